using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using Telerik.WinControls.UI;

using System.Data;
using System.Resources;

using SwitcherPro.Global;

using SwitcherPro2008.DataSets.Core;
using SwitcherPro2008.DataSets;
using SwitcherPro2008.DataSets.DesignMessageDataSetTableAdapters;
using SwitcherPro2008.DataSets.FolderDataSetTableAdapters;
using SwitcherPro2008.DataSets.DesignDataSetTableAdapters;
using SwitcherPro.BusinessLayer.Enumerations;
using Telerik.WinControls.Data;
using System.Drawing;

namespace SwitcherProDT
{
    public partial class DesignListLeft : System.Windows.Forms.UserControl
    {
        #region "Helpers"

        /// <summary>
        /// The state kept in each node's Tag. Value is "category_ID" and Category is
        /// "category_type", both written as numbers. For design nodes, ObjectType holds the type of
        /// the containing folder.
        /// </summary>
        public class NodeProperties
        {
            private String _category;

            private String _value;
            private bool _dragEnabled;
            private bool _dropEnabled;
            private bool _editEnabled;
            private bool _checkable;
            private int _ID;
            private DesignManagerObjectCategories _dmObjectCategory;
            private DesignManagerObjectTypes _dmObjectType;

            public DesignManagerObjectCategories ObjectCategory
            {
                get
                {
                    return _dmObjectCategory;
                }
                set
                {
                    _dmObjectCategory = value;
                }
            }

            public DesignManagerObjectTypes ObjectType   
            {
                get
                {
                    return _dmObjectType;
                }
                set
                {
                    _dmObjectType = value;
                }
            }
            public int ID
            {
                get
                {
                    return _ID;
                }
                set
                {
                    _ID = value;
                }
            }
            public string Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                }
            }
            public bool DragEnabled
            {
                get
                {
                    return _dragEnabled;
                }
                set
                {
                    _dragEnabled = value;
                }
            }
            public bool DropEnabled
            {
                get
                {
                    return _dropEnabled;
                }
                set
                {
                    _dropEnabled = value;
                }
            }
            public bool EditEnabled
            {
                get
                {
                    return _editEnabled;
                }
                set
                {
                    _editEnabled = value;
                }
            }
            public bool Checkable
            {
                get
                {
                    return _checkable;
                }
                set
                {
                    _checkable = value;
                }
            }
            public string Category
            {
                get
                {
                    return _category;
                }
                set
                {
                    _category = value;
                }
            }
        }
         

        #endregion


        /// <summary>
        /// The whole root level is built from the database during construction, so
        /// Program.MainWindow and its UserProfile must already exist when this control is created.
        /// </summary>
        public DesignListLeft()
        {
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            //disable scrolling completely.  without this users may see two scroll bars, because of some odd initial sizing behavior
            //it should appear fine without this it is done to avoid bad first impressions.
            this.VerticalScroll.Enabled = false;
            InitializeComponent();
            tvDesignManager.Nodes.Clear();
            // The tree must be filled before GetUserMyDesignFolderID, which searches its root
            // nodes.
            GenerateTreeView();
            //save out 'my designs' node folder id to local var
            int nMyDesignsUserFolderID = GetUserMyDesignFolderID();
            // Zero means no My Designs node was found, and the selected folder is left as it was.
            if (nMyDesignsUserFolderID != 0)
                Program.MainWindow.UserProfile.SelectedFolderID = nMyDesignsUserFolderID;
            tvDesignManager.HorizontalScroll.Visible = false;
            this.HorizontalScroll.Visible = false;
            tvDesignManager.NodeMouseDown += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(tvDesignManager_NodeMouseDown);
            tvDesignManager.NodeMouseUp += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(tvDesignManager_NodeMouseUp);


            SwitcherProDT.Properties.Settings.Default.PropertyChanged += Default_PropertyChanged;
        }

        /// <summary>
        /// Handles a left click on a node. It updates the folder that receives new designs and, for
        /// a design, the main window's current design. Nodes whose Value has no underscore are
        /// ignored.
        /// </summary>
        void tvDesignManager_NodeMouseUp(object sender, Telerik.WinControls.UI.RadTreeViewMouseEventArgs e)
        {

            Console.WriteLine("NodeMouseUp()");
            if (e.OriginalEventArgs.Button != System.Windows.Forms.MouseButtons.Left) return;
            

            this.Cursor = Cursors.WaitCursor;
            if (null != e.Node)
            {
                NodeProperties NodeProps = e.Node.Tag as NodeProperties;

                Section rootSection = Program.MainWindow.Sections[0];

                int? DesignID = null;


                if (!string.IsNullOrEmpty(NodeProps.Value) && NodeProps.Value.Contains("_"))
                {
                    String[] values = NodeProps.Value.Split('_');

                    try
                    {
                        switch (NodeProps.ObjectCategory)
                        {
                            case DesignManagerObjectCategories.Folder:
                                // A folder that accepts no drops, such as a global folder, cannot
                                // receive designs. The My Designs root becomes the selected
                                // folder, and nothing else changes.
                                if (NodeProps.DropEnabled == false) {
                                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                break;
                            case DesignManagerObjectCategories.Design:
                                // A non-numeric prefix makes Convert.ToByte throw, and the catch
                                // below then drops the click.
                                if (Convert.ToByte(values[0]) == (byte)DesignManagerObjectCategories.Design)
                                {
                                    DesignID = NodeProps.ID;
                                }
                                break;
                        }



                    }
                    catch (Exception)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    this.SetSelectedFolder(e.Node);
                    
                    if (DesignID != null)
                    {
                        // Every place in this class that sets both values assigns DesignName
                        // before DesignIDSelected; keep that order.
                        Program.MainWindow.UserProfile.DesignName = e.Node.Text;
                    }

                    if (DesignID != null) 
                        if (Program.MainWindow.UserProfile.DesignIDSelected != DesignID) 
                            Program.MainWindow.UserProfile.DesignIDSelected = (int)DesignID;

                } 

            } 
            this.Cursor = Cursors.Default;
        }



       

        private void SetSelectedFolder(RadTreeNode Node)
        {

            NodeProperties FolderNodeProps = (NodeProperties)Node.Tag;

            // For a design node, ObjectType holds the type of the folder the design sits in, not a
            // type of its own, because CreateRadTreeDesignNode passes the parent folder's type. A
            // design under a user folder therefore selects that parent folder, and any other
            // design falls back to the My Designs root folder.
            if (FolderNodeProps.ObjectCategory == DesignManagerObjectCategories.Design)
            {
                if (FolderNodeProps.ObjectType == DesignManagerObjectTypes.UserFolder)
                {
                    NodeProperties ParentNodeProps = (NodeProperties)Node.Parent.Tag;
                    Program.MainWindow.UserProfile.SelectedFolderID = ParentNodeProps.ID;
                }
                else if (FolderNodeProps.ObjectType == DesignManagerObjectTypes.MyDesignRoot)
                {
                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                }
                else Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID; 

            }
            else if (FolderNodeProps.ObjectCategory == DesignManagerObjectCategories.Folder)
            {
                 if (FolderNodeProps.ObjectType == DesignManagerObjectTypes.GlobalDesigns)
                 {
                     Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                 }
                 else if (FolderNodeProps.ObjectType == DesignManagerObjectTypes.UserFolder)
                 {
                     Program.MainWindow.UserProfile.SelectedFolderID = FolderNodeProps.ID;
                 }
                else Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID; 


            }
            else Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID; 

        }



        void tvDesignManager_NodeMouseDown(object sender, Telerik.WinControls.UI.RadTreeViewMouseEventArgs e)
        {
            if (e.OriginalEventArgs.Button != System.Windows.Forms.MouseButtons.Right) return;

            if (e.Node.ContextMenu == null) return;

            // The three menus are shared by all nodes, so the clicked node is stored in the menu's
            // Tag for the click handlers to read. Each right click overwrites it.
            e.Node.ContextMenu.Tag = e.Node;
            e.Node.ContextMenu.Show(this.tvDesignManager, e.OriginalEventArgs.Location);
            
        }

        

        public Size TreeSize()   
        {
            return tvDesignManager.Size;
        }


        /// <summary>
        /// Listens to the application settings object, and only the three named properties matter.
        /// IsDirty is set before the visibility check, so a change made while the panel is hidden
        /// is applied by DesignListLeft_VisibleChanged when it is shown again.
        /// </summary>
        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //if  the tree it not set to update the design name or any sort of ID, do nothing
            if (e.PropertyName != "DesignIDSelected" && e.PropertyName != "DesignUpdated" && e.PropertyName != "NewlyCreatedDesignID")
                return;

            //if the tree is configured to update, set dirty flag
            this.IsDirty = true;

            //make sure the window and design manager exist
            if (!this.Visible) return;
            if (Program.MainWindow == null) return;


            switch (e.PropertyName) 
            {
                case "DesignIDSelected": //a different design was selected
                    if (Program.MainWindow.UserProfile.DesignIDSelected == 0) 
                        return;
                    RefreshNodes();
                    break;
                case "DesignUpdated": //the design changed, so only its icon needs updating
                    // This assumes the changed design is the one selected in the tree.
                    // UpdateDesignNodeIcon ignores a null node.
                    UpdateDesignNodeIcon(this.tvDesignManager.SelectedNode);
                    break;
                case "NewlyCreatedDesignID": //a new design was created and has to be added to the tree
                    if (Program.MainWindow.UserProfile.NewlyCreatedDesignID == 0)
                        return;
                    AddNewDesignNodeToTree();
                    UpdateDesignNodeIcon(this.tvDesignManager.SelectedNode);
                    break;
            
            }
        }

        private void AddNewDesignNodeToTree() 
        {
            int SelectedNodeID = Program.MainWindow.UserProfile.SelectedFolderID;
            int DesignID = Program.MainWindow.UserProfile.NewlyCreatedDesignID;
            RadTreeNode NewDesignNode = null;

            //find SelectedNodeID.ToString() + "_" + Folder, if not found do nothing
            string findThisFirst = ((int)DesignManagerObjectCategories.Folder).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + SelectedNodeID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (tvDesignManager.Nodes.Find(findThisFirst, true).Length == 0) return;
            RadTreeNode ParentNode = tvDesignManager.Nodes.Find(findThisFirst, true)[0];
            ParentNode.Expanded = true;
            if (ParentNode.Nodes.Count == 0) TreeViewLoadSubNodes(ParentNode);
            //find DesignID.ToString() - if found do nothing
            string findMeFirst = ((int)DesignManagerObjectCategories.Design).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + DesignID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (ParentNode.Nodes.Find(findMeFirst, true).Length == 0)
            {
                NewDesignNode = this.TreeViewCreateNode(DesignID.ToString(), Program.MainWindow.UserProfile.NewlyCreatedDesignName, DesignManagerObjectCategories.Design, DesignManagerObjectTypes.UserFolder, true, false, true, true);
                NewDesignNode.ContextMenu = DesignContextMenu;

                //parent is already found, so the new design is added to it
                ParentNode.Nodes.Add(NewDesignNode);
            }

            string findMeSecond = ((int)DesignManagerObjectCategories.Design).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + DesignID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            RadTreeNode JustAddedNode = tvDesignManager.Nodes.Find(findMeSecond, true)[0];

            tvDesignManager.SelectedNode = JustAddedNode;

        }

        /// <summary>
        /// Adds one root node for each top-level folder of the current user. Inbox rows are
        /// skipped, and folder types not listed below get every flag false.
        /// </summary>
        private void GenerateTreeView() 
        {
            FoldersTableAdapter adapter = new FoldersTableAdapter();
            FolderDataSet.FoldersDataTable data = adapter.GetData(null, new Guid(Program.MainWindow.UserProfile.GetUser));
            RadTreeNode node = new RadTreeNode();
            
            bool dragEnabled;
            bool dropEnabled;
            bool editEnabled;
            bool checkable;
            DesignManagerObjectTypes dmType;
            foreach (DataRow row in data.Rows)
            {
                node = new RadTreeNode();
                dragEnabled = false;
                dropEnabled = false;
                editEnabled = false;
                checkable = false;

                dmType = (DesignManagerObjectTypes)byte.Parse(row[data.FolderTypeIDColumn.ColumnName].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                switch (dmType)
                {
                    case DesignManagerObjectTypes.MyDesignRoot:
                        {
                            dragEnabled = false;
                            dropEnabled = true;
                            checkable = false;
                            editEnabled = false;
                        }
                        break;
                    case DesignManagerObjectTypes.GlobalDesigns:
                        {
                            dragEnabled = false;
                            dropEnabled = false;
                            checkable = false;
                            editEnabled = false;
                        }
                        break;
                    case DesignManagerObjectTypes.MyInbox:
                        continue;
                }

                node = TreeViewCreateNode(row[data.IDColumn.ColumnName].ToString(), row[data.NameColumn.ColumnName].ToString(), DesignManagerObjectCategories.Folder, dmType, editEnabled, dropEnabled, dragEnabled, checkable);
                // Only the My Designs root gets a menu, which offers New Folder.
                if (dmType == DesignManagerObjectTypes.MyDesignRoot)
                    node.ContextMenu = MyDesignsContextMenu;

                tvDesignManager.Nodes.Add(node);
            }

            //is it possible that there are multiple users using this DB in the past that had designs - if so design folder assignment will be broken - this snippet corrects that somewhat
            if (data.Rows.Count <= 1)
            {
                //no design root exists for plain users. we must create One.
                string ID = DatabaseCreateFolder("-1", "My Designs", DesignManagerObjectTypes.MyDesignRoot).ToString();
                // Zero or one folder row causes both roots to be created in the database and added
                // here. DatabaseCreateFolder returns a nullable ID; if none comes back, the node
                // gets ID 0 from the fallback in TreeViewCreateNode.
                tvDesignManager.Nodes.Add(TreeViewCreateNode(ID, "My Designs", DesignManagerObjectCategories.Folder, DesignManagerObjectTypes.MyDesignRoot, false, true, false, false));

                //no inbox root exists for plain users. we must create One.
                ID = DatabaseCreateFolder("-1", "My Inbox", DesignManagerObjectTypes.MyInbox).ToString();
                tvDesignManager.Nodes.Add(TreeViewCreateNode(ID, "My Inbox", DesignManagerObjectCategories.Folder, DesignManagerObjectTypes.MyInbox, false, false, false, false));
            }
        }

        /// <summary>
        /// Builds a node together with its NodeProperties. Name and Value both take the form
        /// category number, underscore, ID. With a category value of 1 and ID "42", both are
        /// "1_42": Value casts the category to byte and Name casts it to int, which gives the same
        /// digits. Nodes.Find searches by Name while other code splits Value, so both must keep
        /// this format.
        /// </summary>
        private RadTreeNode TreeViewCreateNode(string ID, string Name, DesignManagerObjectCategories Category, DesignManagerObjectTypes Type, bool DragEnabled, bool DropEnabled, bool EditEnabled, bool Checkable)
        {
            RadTreeNode styleNode = new RadTreeNode(Name);
           
            // The image resource key is the two enum names joined, plus a W when the design has
            // errors or warnings. A key with no matching resource leaves the node without an
            // image, since GetObject returns null for an unknown name.
            string imageKeyString = Category.ToString() + Type.ToString(); 

            if (Category == DesignManagerObjectCategories.Design)
            {
                DesignMessagesTableAdapter tempDesignMessagesDA = new DesignMessagesTableAdapter();
                // Design IDs must be numeric here. int.Parse throws otherwise, unlike the fallback
                // used for the ID further down.
                int intDesignID = int.Parse(ID, System.Globalization.CultureInfo.InvariantCulture);
                // This makes one database query per design node, so loading a folder costs a query
                // for every design in it.
                int errorWarningCount = (int)tempDesignMessagesDA.SelectDesignMessagesErrorWarningCount(intDesignID);
                if (errorWarningCount != 0)
                {
                    imageKeyString += "W";
                    styleNode.ToolTipText = "This design contains warnings or errors.";
                }
                if (Type == DesignManagerObjectTypes.GlobalDesigns)
                {
                    // For global designs, this text replaces the warnings tooltip set above.
                    styleNode.ToolTipText = "This is a global design and cannot be edited.  You may make an editable copy by dragging it into the 'My Designs' folder.";
                }
            }

            //this key helps add the item to the right place in the design tree
            styleNode.Name = ((int)Category).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + ID;

              //this tree node tag helps define things for radtreeview control that will help during drag and drop behavior.
            NodeProperties nodeProperties = new NodeProperties();
            styleNode.Tag = nodeProperties;

            // Category holds the category number and the type number, for example "1_3".
            // TreeViewLoadSubNodes and the drag handler read the type part of a folder's Category
            // and use it as the type of the designs inside it.
            nodeProperties.Category = GenerateNodeCategory(Category, Type);


            ResourceManager myResources = new ResourceManager("SwitcherProDT.Properties.Resources", typeof(Properties.Resources).Assembly);

            styleNode.Image = (System.Drawing.Bitmap)myResources.GetObject(imageKeyString);
            
            nodeProperties.ObjectCategory = Category;
            nodeProperties.ObjectType = Type;
            nodeProperties.Value = this.GenerateNodeValue(ID, Category);
            nodeProperties.DragEnabled = DragEnabled;
            nodeProperties.DropEnabled = DropEnabled;
            nodeProperties.EditEnabled = EditEnabled;
            nodeProperties.Checkable = Checkable;

            try
            {
                // A non-numeric ID leaves the node ID at 0.
                nodeProperties.ID = Convert.ToInt32(ID);
            }
            catch (Exception )
            {
                nodeProperties.ID = 0;
            }
            //only nodes that accept drops can be drop targets
            styleNode.AllowDrop = nodeProperties.DropEnabled;               

            return styleNode;

        }

        /// <summary>
        /// Finds the root node labelled "My Designs" and returns its folder ID from Value, or 0
        /// when there is none. If several roots carry that label, the last one wins.
        /// </summary>
        public int GetUserMyDesignFolderID()
        {
            RadTreeNode MyDesignsNode = null;
            foreach (RadTreeNode node in tvDesignManager.Nodes)
            {
                if (node.Text == "My Designs") MyDesignsNode = node;
            }
            if (MyDesignsNode == null) return 0;

            NodeProperties nodeProps = MyDesignsNode.Tag as NodeProperties;
            return int.Parse(nodeProps.Value.Split('_')[1], System.Globalization.CultureInfo.InvariantCulture);
        }
        
        private string GenerateNodeValue(string ObjectID, DesignManagerObjectCategories Category)
        {
            //returns string representing the category (D or F) and node value (id) together
            return ((byte)Category).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + ObjectID;
        }

        private string GenerateNodeCategory(DesignManagerObjectCategories Category, DesignManagerObjectTypes Type)
        {
            //This function returns a string of the object category ("design" or "folder") and the object type, separated by '_'
            byte byteCategory = (byte)Category;
            return byteCategory.ToString(System.Globalization.CultureInfo.InvariantCulture) + '_' + ((byte)Type).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }



        public RadTreeNode FindDesignNode(int designID)
        {
            return FindDesignNode(designID, true);
        }
        /// <summary>
        /// Searches only the direct children of the My Designs root, matching by ID, and selects
        /// the match unless selectNode is false. Returns null when no child matches. The root is
        /// expanded first so that its children are loaded if they are not yet.
        /// </summary>
        public RadTreeNode FindDesignNode(int designID, bool selectNode)
        {
            // The second root node is taken to be My Designs. This depends on the order of the
            // folder rows read in GenerateTreeView, with the inbox row skipped. RefreshNodes and
            // the My Designs New Folder item rely on the same index.
            RadTreeNode MyDesignsNode = tvDesignManager.Nodes[1];
            if (MyDesignsNode.Expanded == false)
            {
                MyDesignsNode.Expand();
            }


            NodeProperties nodeProps;

            foreach (RadTreeNode node in MyDesignsNode.Nodes)
            {
                try
                {
                    // Tags that are not NodeProperties throw on the cast and are skipped.
                    nodeProps = (NodeProperties)node.Tag;
                    if (nodeProps.ID == designID)
                    {
                        if (selectNode) tvDesignManager.SelectedNode = node;
                        return node;
                    }
                }
                catch (Exception) { }
            }

            return null;

        }

        /// <summary>
        /// Looks the node up by its Name key. Nothing happens if the design is not in the loaded
        /// tree.
        /// </summary>
        public void UpdateDesignNodeIcon(int DesignId)
        {
            string findMe = ((int)DesignManagerObjectCategories.Design).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + DesignId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            RadTreeNode[] node = this.tvDesignManager.Nodes.Find(findMe, true);


            if (node.Length > 0) UpdateDesignNodeIcon(node[0]);

        }
        /// <summary>
        /// Recomputes the image key the same way TreeViewCreateNode does, so a design whose last
        /// warning is gone returns to the plain icon. A missing resource leaves the current image
        /// in place.
        /// </summary>
        private void UpdateDesignNodeIcon(RadTreeNode node)
        {
            //update the image we use for the node
            if (node == null) return;
            NodeProperties NodeProps = node.Tag as NodeProperties;
            string imageKeyString = NodeProps.ObjectCategory.ToString() + NodeProps.ObjectType.ToString();
            DesignMessagesTableAdapter tempDesignMessagesDA;
            tempDesignMessagesDA = new DesignMessagesTableAdapter();
            int errorWarningCount = (int)tempDesignMessagesDA.SelectDesignMessagesErrorWarningCount(NodeProps.ID);
            if (errorWarningCount != 0)
            {
                imageKeyString += "W";
                node.ToolTipText = "This design contains warnings or errors.";
            }

            ResourceManager myResources = new ResourceManager("SwitcherProDT.Properties.Resources", typeof(Properties.Resources).Assembly);
            
            if (myResources == null)
            {
                return;
            }

            Image nodeImage = (Bitmap)myResources.GetObject(imageKeyString);

            if (nodeImage == null)
            {
                return;
            }

           node.Image = nodeImage;
        }

        /// <summary>
        /// Brings the tree's selection in line with DesignIDSelected. It does its work at most once
        /// per change: Default_PropertyChanged sets IsDirty, and this method clears it before doing
        /// anything else.
        /// </summary>
        public void RefreshNodes()
        {
            Console.WriteLine("RefreshNodes()");
            if (Program.MainWindow == null) return;

            if (!IsDirty) return;

            //we only get to the line below AFTER having had a dirty flag
            //we must set it back to false so other changes can set it again
            IsDirty = false;


            NodeProperties nodeProps = null;
            RadTreeNode lastActiveNode = null;

            // IsDirty is already cleared above, so returning here still uses up the pending
            // change. The next refresh waits for a new one.
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0 || Program.MainWindow.UserProfile.DesignIDSelectedIsEVM)
                return;

            lastActiveNode = this.tvDesignManager.SelectedNode;

            if (lastActiveNode != null && lastActiveNode.Tag != null)
            {
                nodeProps = lastActiveNode.Tag as NodeProperties;
                if (nodeProps.ID == Program.MainWindow.UserProfile.DesignIDSelected)
                {
                    UpdateDesignNodeIcon(lastActiveNode);
                    return;
                }
            }

            //reset the node props since it was not the selection
            nodeProps = null;
            lastActiveNode = null;

            //check the selection based on the folder stored in the database
            DesignDataSet.DesignsDataTable data = new DesignDataSet.DesignsDataTable();
            DesignsTableAdapter DesignAdapter = new DesignsTableAdapter();
            DesignAdapter.FillByID(data, Program.MainWindow.UserProfile.DesignIDSelected);

            // DesignIDSelected must have a row in the Designs table; with no row, Rows[0] throws.
            int folderID = ((DesignDataSet.DesignsRow)data.Rows[0]).FolderID;
            // FindDesignNode only looks at the direct children of Nodes[1]. Designs kept in
            // subfolders could not be found or placed, so they are skipped.
            if (((NodeProperties)tvDesignManager.Nodes[1].Tag).ID != folderID)
            {
                //only designs directly inside 'My Designs' are synchronized
                return;
            }

            tvDesignManager.SuspendLayout();

            lastActiveNode = FindDesignNode(Program.MainWindow.UserProfile.DesignIDSelected);

            //if we did not find a previous node, create one and point it to the right place
            //please note that this BRAND NEW DESIGN NOT YET IN THE TREE shouldn't have any children...so we add no children or 
            //customise its display behavior...we just 'create' it and 'highlight' it, that's all we have to do
            if (lastActiveNode == null)
            {
                // MyDesignRoot here is the containing folder's type, following the convention for
                // design nodes. The ID and name come from the application settings rather than
                // from UserProfile.
                lastActiveNode = TreeViewCreateNode(SwitcherProDT.Properties.Settings.Default.DesignIDSelected.ToString(), SwitcherProDT.Properties.Settings.Default.DesignName, DesignManagerObjectCategories.Design, DesignManagerObjectTypes.MyDesignRoot, true, false, true, true);
                InsertSubNodeInsideParentInAlphaOrder(tvDesignManager.Nodes[1], lastActiveNode);
                this.tvDesignManager.SelectedNode = lastActiveNode;
            }
            if (null != lastActiveNode && null != lastActiveNode.Tag)
            {
                nodeProps = lastActiveNode.Tag as NodeProperties;

                //only editable nodes get context menus
                if (nodeProps.EditEnabled)
                {
                    switch (nodeProps.ObjectCategory)
                    {
                        case DesignManagerObjectCategories.Design:
                            lastActiveNode.ContextMenu = DesignContextMenu;
                            break;
                        case DesignManagerObjectCategories.Folder:
                            lastActiveNode.ContextMenu = FolderContextMenu;
                            break;
                    }
                }
                


            }
            UpdateDesignNodeIcon(lastActiveNode);
            tvDesignManager.ResumeLayout();

        }

        #region DBOperators

        /// <summary>
        /// A ParentID of "-1" creates a top-level folder with no parent. The user string must be a
        /// GUID, or the Guid constructor throws. The new ID comes back through newID and stays null
        /// if the insert sets none.
        /// </summary>
        private Nullable<int> DatabaseCreateFolder(string ParentID, string NewSubFolderName, DesignManagerObjectTypes FolderType)
        {
            Nullable<int> intParentID;
            if (ParentID == "-1")
                intParentID = null;
            else
                intParentID = int.Parse(ParentID, System.Globalization.CultureInfo.InvariantCulture);

            
            FoldersTableAdapter tempFoldersDA = new FoldersTableAdapter();
            Nullable<int> newID;
            newID = null;

            string tempGuid = Program.MainWindow.UserProfile.GetUser;
            tempFoldersDA.InsertFolderReturnID(NewSubFolderName, intParentID, (byte)FolderType, false, new Guid(tempGuid), ref newID);
            return newID;
        }

        /// <summary>
        /// Rebuilds ParentNode's children from the database: its subfolders, then the designs in
        /// that folder. They are sorted with NodeHandle, so one category prefix comes before the
        /// other and names are alphabetical within each. Existing children are replaced. Only
        /// folder nodes are loaded; a design node is left unchanged.
        /// </summary>
        private void TreeViewLoadSubNodes(RadTreeNode ParentNode)
        {
            /*
             * the two way sort algorithm that we want to use for the design tree is:
                1. Item folders and non-folders
                2. alphabetic sorting
             */
             NodeProperties nodeProps = ParentNode.Tag as NodeProperties;

            if (Program.MainWindow == null) return;

            if (nodeProps.ObjectCategory == DesignManagerObjectCategories.Folder)
            {
                Program.MainWindow.Cursor = Cursors.WaitCursor;
                FoldersTableAdapter myFolders =  new FoldersTableAdapter();
                FolderDataSet.FoldersDataTable myDT = myFolders.GetData(int.Parse(nodeProps.Value.Split('_')[1], System.Globalization.CultureInfo.InvariantCulture),
                                                               new Guid(Program.MainWindow.UserProfile.GetUser));
				RadTreeModel usedTreeModel = ParentNode.TreeModel;
				// BeginUpdate has its matching EndUpdate after the nodes are added back. Both are
				// used only when the node is attached to a tree model.
				if (usedTreeModel != null)
				{
	                usedTreeModel.BeginUpdate();
				}
                RadTreeNode node;
                bool dragEnabled;
                bool dropEnabled;
                bool editEnabled;
                DesignManagerObjectTypes Type;
                //storage and comparison helpers
                ArrayList alphaSortedNodeArr = new ArrayList();
                Hashtable tempNodeHT = new Hashtable();
                NodeHandle tempNodeHandle;
                NodeProperties tempNodeProps;
                foreach (FolderDataSet.FoldersRow tempFolder in myDT)
                {
                    Type = (DesignManagerObjectTypes)byte.Parse(tempFolder["FolderTypeID"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                    dragEnabled = true;
                    dropEnabled = true;
                    editEnabled = true;

                    // Subfolders of type GlobalDesigns cannot be dragged, renamed or dropped onto,
                    // and they get no context menu.
                    if (Type == DesignManagerObjectTypes.GlobalDesigns)
                    {
                        dropEnabled = false;
                        dragEnabled = false;
                        editEnabled = false;
                    }
                    node = TreeViewCreateNode(tempFolder.ID.ToString(System.Globalization.CultureInfo.InvariantCulture), tempFolder.Name.ToString(System.Globalization.CultureInfo.InvariantCulture), DesignManagerObjectCategories.Folder, Type, editEnabled, dropEnabled, dragEnabled, false);

                    if (Type != DesignManagerObjectTypes.GlobalDesigns)
                        node.ContextMenu = FolderContextMenu;

                    //sorting is done here with an own alphabetic sort method, per telerik support case #3183714
                    tempNodeHandle = new NodeHandle();
                    tempNodeProps = node.Tag as NodeProperties;
                    tempNodeHandle.text = node.Text;
                    // The key is the node's Value. Its category prefix keeps a folder and a design
                    // with the same number from colliding; a repeated key would make Hashtable.Add
                    // throw.
                    tempNodeHandle.ID = tempNodeProps.Value;

                    //stuff the sortable array with the nodehandle object for later comparison
                    alphaSortedNodeArr.Add(tempNodeHandle);
                    //store the huge node in a hastable for easier retreival after the array of handles is sorted
                    tempNodeHT.Add(tempNodeHandle.ID, node);

                }

                DesignsTableAdapter myDesigns = new DesignsTableAdapter();
                DesignDataSet.DesignsDataTable myDT2 = myDesigns.GetData(int.Parse(nodeProps.Value.Split('_')[1], System.Globalization.CultureInfo.InvariantCulture));

                NodeProperties ParentNodeProps;

                foreach (DesignDataSet.DesignsRow row in myDT2)
                {
                    ParentNodeProps = ParentNode.Tag as NodeProperties;
                    // Each design takes the folder type from the second part of the parent's
                    // Category string, and that type decides whether the design can be renamed.
                    node = CreateRadTreeDesignNode(row, (DesignManagerObjectTypes)(int)byte.Parse(ParentNodeProps.Category.Split('_')[1], System.Globalization.CultureInfo.InvariantCulture));

                    tempNodeHandle = new NodeHandle();
                    tempNodeProps = node.Tag as NodeProperties;

                    //editable designs get the context menu
                    if (tempNodeProps.EditEnabled)
                        node.ContextMenu = DesignContextMenu;

                    //sorting is done here with an own alphabetic sort method, per telerik support case #3183714
                    tempNodeHandle.text = node.Text;
                    tempNodeHandle.ID = ((NodeProperties)node.Tag).Value;

                    //stuff the sortable array with the nodehandle object for later comparison
                    alphaSortedNodeArr.Add(tempNodeHandle);
                    //store the huge node in a hastable for easier retreival after the array of handles is sorted
                    tempNodeHT.Add(tempNodeHandle.ID, node);

                }
                //now if we're here, all of the folders and designs have been created and stored in our temporary table and array.
                alphaSortedNodeArr.Sort();

                //first clear the nodes, BUT DON'T DISPOSE THE NODE LIKE THIS "ParentNode.Clear()".  Doing that kills any highlights we may have made on it later because we keep getting a 
                //disposed of node back from the hashtable.
                ParentNode.Nodes.Clear();

                //then add the sorted and proper nodes back for use - pull the originals from our HT if called for.
                foreach (Object ob in alphaSortedNodeArr)
                {
                    NodeHandle tempHandle = (NodeHandle)ob;
                    // Each handle maps back to exactly one node, because the keys are unique.
                    RadTreeNode finalNode = (RadTreeNode)tempNodeHT[tempHandle.ID];
                    ParentNode.Nodes.Add(finalNode);
                }
                if (usedTreeModel != null)
				{
					usedTreeModel.EndUpdate();
				}

               
                Program.MainWindow.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Helper to create a radtreenode by passing data from a sql row of a datatable.
        /// </summary>
        /// <param name="designRow"></param>
        /// <returns></returns>
        private RadTreeNode CreateRadTreeDesignNode(DesignDataSet.DesignsRow designRow, DesignManagerObjectTypes ParentFolderType)
        {
            return this.CreateRadTreeDesignNode(designRow.ID.ToString(System.Globalization.CultureInfo.InvariantCulture), designRow.Name, ParentFolderType);
        }

        /// <summary>
        /// Design nodes can always be dragged and checked, and never accept drops. They can be
        /// renamed only inside My Designs, a user folder or the inbox. Designs in a global folder
        /// can therefore be dragged out as copies but not edited.
        /// </summary>
        private RadTreeNode CreateRadTreeDesignNode(string DesignID, string DesignName, DesignManagerObjectTypes ParentFolderType)
        {
            bool EditEnabled = false;

            if (ParentFolderType == DesignManagerObjectTypes.MyDesignRoot || ParentFolderType == DesignManagerObjectTypes.UserFolder || ParentFolderType == DesignManagerObjectTypes.MyInbox)
                EditEnabled = true;

            RadTreeNode node = this.TreeViewCreateNode(DesignID, DesignName, DesignManagerObjectCategories.Design, ParentFolderType, true, false, EditEnabled, true);
            return node;
        }



        #endregion

        #region TelerikTreeViewNodeHelpers

        protected void tvDesignManager_NodeExpand(object sender, RadTreeViewEventArgs e)
        {
            // Children are loaded only when none are present. An empty folder still has no
            // children after loading, so it is read from the database again on every expand.
            if (e.Node.Nodes.Count == 0)
                TreeViewLoadSubNodes(e.Node);
            e.Node.Expanded = true;
        }

        /// <summary>
        /// Applies a finished drag to the database and the tree. A global design dropped on a
        /// folder is copied there, a design dropped on a folder is moved, and a folder dropped on a
        /// folder gets a new parent. Drags from nodes without DragEnabled, or onto nodes without
        /// DropEnabled, change nothing.
        /// </summary>
        protected void tvDesignManager_DragEnded(object sender, RadTreeViewDragEventArgs e)
        {
            RadTreeNode originNode = e.Node;
            RadTreeNode targetNode = e.TargetNode;

            NodeProperties nOriginProps = originNode != null ? originNode.Tag as NodeProperties : null;
            NodeProperties nTargetProps = targetNode != null ? targetNode.Tag as NodeProperties : null;
            if (originNode == null) return;
            //if the origin node doesnt' have the node properties that declare it draggable, do nothing
            if (!nOriginProps.DragEnabled) return;
            // If the target node is null, do nothing
            if (targetNode == null) return;
            //if the destination folder doesn't accept droped items, do nothing -- this stops items from being dropped into places like the global folder
            if (!nTargetProps.DropEnabled) return;



            // Check if the originNode is a parent node of the targetNode. If this
            // is true then do nothing as it is not possible to move a node if its
            // own child node.
            RadTreeNode parentNode = targetNode.Parent;
            // Walks up from the target's parent. If the dragged node is found there, the target
            // lies inside the dragged subtree, and moving a node into its own descendant is
            // refused.
            for (int i = 1; i < targetNode.Level; i++)
            {
                if (originNode == parentNode)
                {
                    return;
                }
                parentNode = parentNode.Parent;
            }

            // If the node being dragged is a global design, make a clone of it named the same, put in the target folder, then exit the routine
            if (nOriginProps.ObjectCategory == DesignManagerObjectCategories.Design && nOriginProps.ObjectType == DesignManagerObjectTypes.GlobalDesigns)
            {
                //first make sure the target node is loaded
                if (!targetNode.Expanded) TreeViewLoadSubNodes(targetNode);

                string GlobalDesignID = nOriginProps.Value.Split('_')[1];
                // The clone procedure must return the new design row; indexing [0] throws on an
                // empty result.
                DesignDataSet.DesignsRow newDesignRow = DatabaseCloneEVMDesignReturnNewDesign(GlobalDesignID,
                    nTargetProps.Value.Split('_')[1])[0];

                RadTreeNode newDesignNode = CreateRadTreeDesignNode(newDesignRow, (DesignManagerObjectTypes)(int)byte.Parse(nTargetProps.Category.Split('_')[1], System.Globalization.CultureInfo.InvariantCulture));
                newDesignNode.ContextMenu = DesignContextMenu;
                InsertSubNodeInsideParentInAlphaOrder(targetNode, newDesignNode);
                // The dragged global node is placed under the first child of the first root node,
                // so Nodes[0].Nodes[0] must exist.
                TreeViewMoveDocument(originNode, tvDesignManager.Nodes[0].Nodes[0]);
                
                targetNode.Expanded = true;
                newDesignNode.Selected = true;

                this.Cursor = Cursors.WaitCursor;
                Program.MainWindow.UserProfile.DesignName = newDesignNode.Text;
                Program.MainWindow.UserProfile.DesignIDSelected = ((NodeProperties)newDesignNode.Tag).ID;
                this.Cursor = Cursors.Default;
                return;
            }
            //if not global, then if the source is a design, and the target is a folder, move it and fix the database
            else if (nOriginProps.Category.Split('_')[0] == ((int)DesignManagerObjectCategories.Design).ToString(System.Globalization.CultureInfo.InvariantCulture))
            {
                //first make sure the target node is loaded
                if (!targetNode.Expanded) TreeViewLoadSubNodes(targetNode);

                string DesignID = nOriginProps.Value.Split('_')[1];

                // The database is updated before the tree, so if the update throws, the tree does
                // not show the move.
                DatabaseUpdateDesignFolderIDField(DesignID, nTargetProps.Value.Split('_')[1]);

                TreeViewMoveDocument(originNode, targetNode);
                originNode.Selected = true;
                if (((NodeProperties)originNode.Tag).ID != Program.MainWindow.UserProfile.DesignIDSelected)
                    Program.MainWindow.UserProfile.DesignIDSelected = ((NodeProperties)originNode.Tag).ID;
            }
            //else if source is a folder, and the target is a folder, move it and fix the database
            else if (nOriginProps.Category.Split('_')[0] == ((int)DesignManagerObjectCategories.Folder).ToString(System.Globalization.CultureInfo.InvariantCulture) &&nTargetProps.DropEnabled == true)
            {
                //first make sure the target node is loaded
                if (!targetNode.Expanded) TreeViewLoadSubNodes(targetNode);


                string FolderID = nOriginProps.Value.Split('_')[1];

                DatabaseUpdateFolderParentIDField(FolderID, nTargetProps.Value.Split('_')[1]);

                TreeViewMoveDocument(originNode, targetNode);

            }
        }

        private int DatabaseDeleteFolder(int FolderID)
        {
            try
            {
                FoldersTableAdapter updateFolders = new FoldersTableAdapter();
                // A VistaDB SQL error is shown to the user and turned into -1; other exceptions
                // are not caught here.
                return updateFolders.Delete(FolderID);
            }
            catch (VistaDB.Diagnostic.VistaDBSQLException)
            {
                MessageBox.Show(string.Format(SwitcherProDT.Properties.Resources.DELETE_DESIGN_ERROR), SwitcherProDT.Properties.Resources.GENERAL_ERROR);
                return -1;
            }
        }

        private int DatabaseDeleteFolderChildren(string FolderID)
        {
            FoldersTableAdapter updateFolders = new FoldersTableAdapter();
            return updateFolders.DeleteFolderChildren(int.Parse(FolderID, System.Globalization.CultureInfo.InvariantCulture));
        }

        private void TreeViewMoveDocument(RadTreeNode sourceNode, RadTreeNode destNode)
        {
            //first, remove the node from it's resting place - copy operations were deprecated when the designmanager was made a single tree
            NodeProperties sourceNodeProps = sourceNode.Tag as NodeProperties;
            NodeProperties destNodeProps = destNode.Tag as NodeProperties;

            // A root node has no Parent, so it is removed from the tree's own collection instead.
            // It is detached before being inserted under destNode so the same node object is added
            // again, keeping its tag and context menu.
            RadTreeNodeCollection nodes = sourceNode.Parent != null ? sourceNode.Parent.Nodes : sourceNode.TreeView.Nodes;
            nodes.Remove(sourceNode);
            InsertSubNodeInsideParentInAlphaOrder(destNode, sourceNode);

            destNode.Expanded = true;

        }

        /// <summary>
        /// Helper to add the node in the right place when moving things with drag and drop operations
        /// </summary>
        /// <param name="ParentNode"></param>
        /// <param name="ChildNode"></param>
        protected void InsertSubNodeInsideParentInAlphaOrder(RadTreeNode ParentNode, RadTreeNode ChildNode)
        {
            if (ParentNode == null) return;
            if (ChildNode == null) return;

            //if theres just a child nde its easy
            if (ParentNode.Nodes.Count <= 1)
            {
                // With zero or one existing child, no comparison is made and the node is added at
                // the end.
                ParentNode.Nodes.Add(ChildNode);
                return;
            }
            //if not, try and figure out a way to stick the "child" node inside the folders "after the parent node" in alphabetic order
            //a node is a folder or design and has accompanying .Text ane .ID vaules

            //plan: combine the child node with the handles of the existing nodes, sort them, and insert the child node at its sorted position.
 
            //holds the handles of the parent's nodes plus the new node
            ArrayList nodeArr = new ArrayList();

            //this is the unsorted parent list.  since childnode is just another telerik RadTreeNode we should be able to add this to the sort later.
            NodeHandle tempNodeHandle;
            foreach (RadTreeNode node in ParentNode.Nodes)
            {
                tempNodeHandle = new NodeHandle();
                tempNodeHandle.index = node.Index;
                tempNodeHandle.text = node.Text;
                // node.Name has the same category_ID form as Value, which CompareTo needs for its
                // prefix.
                tempNodeHandle.ID = node.Name;

                nodeArr.Add(tempNodeHandle);

            }

            //make and add our new node into that mix somewhere...
            NodeHandle newNodeHandle = new NodeHandle();
            newNodeHandle.text = ChildNode.Text;
            newNodeHandle.ID = ChildNode.Name;
            nodeArr.Add(newNodeHandle);

            // The new node's place among the sorted handles is used as its insertion index. That
            // is right only while the existing children already follow the same sort order. For
            // example, children "A" and "C" plus a new "B" sort to A, B, C, so the new node goes
            // in at index 1. IndexOf finds the new handle by reference, because NodeHandle does
            // not override Equals.
            nodeArr.Sort();

            //now try to get the nee child node index back and insert it into the right place in the parent node
            int index = nodeArr.IndexOf(newNodeHandle);
            //indexed to the right place...insert it!
            ParentNode.Nodes.Insert(index, ChildNode);
 
        }

        private int DatabaseCloneNormalDesign(string DesignID)
        {
            DesignsTableAdapter duplicateDesign = new DesignsTableAdapter();
            Nullable<int> newID;
            newID = null;
            DesignDataSet.DesignsDataTable data = duplicateDesign.CloneDesignReturnNewDesignRecord(int.Parse(DesignID, System.Globalization.CultureInfo.InvariantCulture));
            // The clone procedure must return the new record; an empty table throws on Rows[0].
            newID = ((DesignDataSet.DesignsRow)data.Rows[0]).ID;
            if (!newID.HasValue) return 0;

            return newID.Value;
        }

        private DesignDataSet.DesignsDataTable DatabaseCloneEVMDesignReturnNewDesign(string EVMDesignID, string NewParentID)
        {
            DesignsTableAdapter duplicateDesign = new DesignsTableAdapter();
            DesignDataSet.DesignsDataTable data = duplicateDesign.CloneEVMDesignReturnNewDesignRecord(int.Parse(EVMDesignID, System.Globalization.CultureInfo.InvariantCulture),
                new Guid(Program.MainWindow.UserProfile.GetUser), int.Parse(NewParentID, System.Globalization.CultureInfo.InvariantCulture));
            return data;
        }

        private int DatabaseDesignMarkForDeletion(int DesignID)
        {
            DesignsTableAdapter updateDesign = new DesignsTableAdapter();
            return updateDesign.UpdateDesignMarkForDeletion(DesignID);
        }

        private int DatabaseUpdateFolderParentIDField(string ID, string NewParentID)
        {
            FoldersTableAdapter updateFolders = new FoldersTableAdapter();
            return updateFolders.UpdateFolderParent(int.Parse(NewParentID, System.Globalization.CultureInfo.InvariantCulture), int.Parse(ID, System.Globalization.CultureInfo.InvariantCulture));
        }

        private int DatabaseUpdateDesignFolderIDField(string DesignID, string NewFolderID)
        {
            DesignsTableAdapter updateDesign = new DesignsTableAdapter();
            return updateDesign.UpdateDesignFolderID(int.Parse(NewFolderID, System.Globalization.CultureInfo.InvariantCulture), int.Parse(DesignID, System.Globalization.CultureInfo.InvariantCulture));
        }


        /// <summary>
        /// Helper to test if the origin node / selected node in the treeview can be dragged (as determined by node properties)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDesignManager_DragStarting(object sender, RadTreeViewDragCancelEventArgs e)
        {
            RadTreeNode originNode = e.Node;
            NodeProperties nodeProperties = e.Node.Tag as NodeProperties;
            // Cancelling here stops roots and global folders from being dragged at all. DragEnded
            // checks DragEnabled again.
            if (nodeProperties.DragEnabled == false)
            {
                e.Cancel = true;
                return;
            }
        }


        /// <summary>
        /// Event handler for the refresh nodes function find within designmanager, handled when the form is made visible
        /// help to ensure selected on screen design is accurate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DesignListLeft_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                RefreshNodes();
        }

        /// <summary>
        /// A general event handler that intercepts key hits (for the purpose of either launching a special action or handling a special case)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDesignManager_KeyDown(object sender, KeyEventArgs e)
        {
            RadTreeNode node = tvDesignManager.SelectedNode;
            NodeProperties nodeProperties = node != null ? node.Tag as NodeProperties : null;

            //if no node has been selected, do nothing
            if ((node == null) || (node.Tag == null))
                return;

            // Delete acts only on user folders and on designs inside My Designs or a user folder.
            // Other nodes, including roots and global items, ignore the key.
            if (e.KeyCode == Keys.Delete)
            {
                //folder deletion:
                if ((nodeProperties.ObjectCategory == DesignManagerObjectCategories.Folder) && (nodeProperties.ObjectType == DesignManagerObjectTypes.UserFolder))
                {
                    DeleteFolderNode(node);
                }
                //design deletion:
                else if ((nodeProperties.ObjectCategory == DesignManagerObjectCategories.Design) && ((nodeProperties.ObjectType == DesignManagerObjectTypes.UserFolder) || (nodeProperties.ObjectType == DesignManagerObjectTypes.MyDesignRoot)))
                {
                    DeleteDesignNode(node, true);
                }
            }

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // This uses the node that is selected after the tree has handled the key.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    RadTreeNode newNode = tvDesignManager.SelectedNode;
                    NodeProperties newProps = newNode != null ? newNode.Tag as NodeProperties : null;
                    if (newProps != null && newProps.ObjectCategory == DesignManagerObjectCategories.Design)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Program.MainWindow.UserProfile.DesignIDSelected = newProps.ID;
                        this.Cursor = Cursors.Default;
                    }
                }));
            }
        }




        private void RenameDesignNode(RadTreeNode node, string NewName)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;
            node.Text = NewName;
        }

        /// <summary>
        /// Marks the design for deletion in the database and removes its node. Passing false for
        /// confirmDelete skips the dialog. If Value does not split into two numbers, the method
        /// returns without doing anything.
        /// </summary>
        private void DeleteDesignNode(RadTreeNode node, bool confirmDelete)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;

            int intID;
            string message = string.Empty;
            string caption = string.Empty;

            string[] nodeValue;
            try
            {
                nodeValue = nodeProperties.Value.Split('_');
                Convert.ToInt32(nodeValue[0]);
                intID = Convert.ToInt32(nodeValue[1]);
            }
            catch (Exception)
            {

                return;
            }

            message = string.Format(SwitcherProDT.Properties.Resources.CONFIRM_DESIGN_DELETE_MESSAGE, node.Text);
            caption = string.Format(SwitcherProDT.Properties.Resources.CONFIRM_DESIGN_DELETE_CAPTION, intID);
            System.Windows.Forms.DialogResult dlgresult = DialogResult.None;
            if (confirmDelete)
                dlgresult = MessageBox.Show(Program.MainWindow, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            else
                dlgresult = DialogResult.OK;

            if (dlgresult == DialogResult.OK)
            {
                DatabaseDesignMarkForDeletion(int.Parse(nodeProperties.Value.Split('_')[1], System.Globalization.CultureInfo.InvariantCulture));
                // If the node being removed is the selected one, the main window's current design
                // is cleared first.
                if (tvDesignManager.SelectedNode == node)
                {
                    Program.MainWindow.UserProfile.DesignName = string.Empty;
                    Program.MainWindow.UserProfile.DesignIDSelected = 0;
                    tvDesignManager.SelectedNode = null;
                }

                node.Remove();
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the folder row by ID and removes its node. Any
        /// dialog result other than Cancel counts as confirmation.
        /// </summary>
        private void DeleteFolderNode(RadTreeNode node)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;

            int intID;
            string message = string.Empty;
            string caption = string.Empty;

            string[] nodeValue;
            try
            {
                nodeValue = nodeProperties.Value.Split('_');
                Convert.ToInt32(nodeValue[0]);
                intID = Convert.ToInt32(nodeValue[1]);
            }
            catch (Exception)
            {

                return;
            }

            message = string.Format(SwitcherProDT.Properties.Resources.CONFIRM_FOLDER_DELETE_MESSAGE, node.Text);
            caption = string.Format(SwitcherProDT.Properties.Resources.CONFIRM_FOLDER_DELETE_CAPTION, intID);
            DialogResult result = MessageBox.Show(Program.MainWindow, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Cancel)
            {
                //if the selected design is inside the folder, clear the selection
                #region design node search
                string findMe = ((byte)DesignManagerObjectCategories.Design).ToString() + "_" + Program.MainWindow.UserProfile.DesignIDSelected.ToString();
                // Only the folder's loaded descendants are searched.
                RadTreeNode[] nodes = node.Nodes.Find(findMe, true);
                if (nodes.Length > 0)
                {
                    Program.MainWindow.UserProfile.DesignName = string.Empty;
                    Program.MainWindow.UserProfile.DesignIDSelected = 0;
                    tvDesignManager.SelectedNode = null;
                }
                #endregion

                FoldersTableAdapter myFolders = new FoldersTableAdapter();
                myFolders.Delete(nodeProperties.ID);

                //remove the node AFTER you do your searchign and updating...if null null pointer warnings can happen
                node.Remove();
            }

        }

        private void CreateNewFolder(RadTreeNode node)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;

            if (tvDesignManager.SelectedNode != null) tvDesignManager.SelectedNode.Selected = false;
            // Expand runs before the folder is written to the database. If it loads the children
            // from the database, that list does not yet hold the new folder, so inserting the new
            // folder below does not create a duplicate.
            node.Expand();
            RadTreeNode newNode = TreeViewCreateNode(DatabaseCreateFolder(nodeProperties.Value.Split('_')[1], "New Folder", DesignManagerObjectTypes.UserFolder).ToString(), "New Folder", DesignManagerObjectCategories.Folder, DesignManagerObjectTypes.UserFolder, true, true, true, false);
            newNode.ContextMenu = FolderContextMenu;

            newNode.Selected = true;
            InsertSubNodeInsideParentInAlphaOrder(node, newNode);
        }

        /// <summary>
        /// Copies the design in the database and adds a node next to the original. The tree label
        /// is the original name with "_Clone" added, so "Pump" becomes "Pump_Clone". A returned ID
        /// of 0 shows an error instead.
        /// </summary>
        private void CloneDesignNode(RadTreeNode node)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;
            int NewDesignID = DatabaseCloneNormalDesign(nodeProperties.Value.Split('_')[1]);

            if (NewDesignID == 0)
            {
                MessageBox.Show(String.Format(SwitcherProDT.Properties.Resources.ERROR_UNABLE_TO_CLONE_DESIGN_MESSAGE, node.Text),
                                "Design Copy Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                return;
            }

            // UserFolder as the parent type makes the copy editable. The copy goes into the
            // original's parent folder.
            RadTreeNode newNode = CreateRadTreeDesignNode(NewDesignID.ToString(System.Globalization.CultureInfo.InvariantCulture), node.Text + "_Clone", DesignManagerObjectTypes.UserFolder);
            newNode.ContextMenu = DesignContextMenu;

            InsertSubNodeInsideParentInAlphaOrder(node.Parent, newNode);


        }


        /// <summary>
        /// Saves a renamed label. A blank or whitespace-only name restores the text captured in
        /// tvDesignManager_Editing. The node is then taken out and inserted again so its siblings
        /// stay in alphabetical order.
        /// </summary>
        private void tvDesignManager_Edited(object sender, EventArgs e)
        {
            RadTreeNode node = sender as RadTreeNode;
            if (string.IsNullOrEmpty(node.Text.Trim()))
            {
                node.Text = OriginalNodeName;
                return;
            }

            NodeProperties nodeProperties = node.Tag as NodeProperties;

            switch (nodeProperties.ObjectCategory)
            {
                case DesignManagerObjectCategories.Design:
                    DatabaseUpdateDesignNameField(nodeProperties.ID, node.Text);
                    break;
                case DesignManagerObjectCategories.Folder:
                    DatabaseUpdateFolderNameField(nodeProperties.ID, node.Text);
                    break;
                default:
                    node.Text = OriginalNodeName;
                    return;
            }

            // Root nodes are always created with EditEnabled false, so editing them is cancelled
            // and the parent here is never null.
            RadTreeNode parentNode = node.Parent;
            parentNode.Nodes.Remove(node);

            InsertSubNodeInsideParentInAlphaOrder(parentNode, node);


            tvDesignManager.SelectedNode = node;

            if (nodeProperties.ObjectCategory == DesignManagerObjectCategories.Design)
            {
                Program.MainWindow.UserProfile.DesignName = node.Text;
                Program.MainWindow.UserProfile.DesignIDSelected = nodeProperties.ID;
            }
        }

        //telerik labeledit event handle
        private int DatabaseUpdateDesignNameField(int ID, string NewName)
        {
            DesignsTableAdapter updateDesign = new DesignsTableAdapter();
            return updateDesign.UpdateDesignName(NewName, ID);
        }

        //telerik labeledit event handle
        private int DatabaseUpdateFolderNameField(int ID, string NewName)
        {
            FoldersTableAdapter updateFolders = new FoldersTableAdapter();
            return updateFolders.UpdateFolderName(NewName,ID);
        }

        private void tvDesignManager_Editing(object sender, CancelEventArgs e)
        {
            RadTreeNode node = sender as RadTreeNode;
            NodeProperties nodeProperties = node.Tag as NodeProperties;
            // Roots, global folders and designs inside global folders have EditEnabled false.
            if (!nodeProperties.EditEnabled)
            {
                e.Cancel = true;
                return;
            }

			//remember the old name so it can be restored if the edit is invalid
			OriginalNodeName = node.Text;

		}

        #endregion

        #region "Right Click Menu Events"

        private string originalNodeName = string.Empty;
        public string OriginalNodeName
        {
            get
            {
                return originalNodeName;
            }
            set
            {
                originalNodeName = value;
            }
        }
        /// <summary>
        /// Each menu is built once, on first use, and shared by every node that shows it. Dispose
        /// calls these getters, so a menu that was never opened is created just to be disposed.
        /// </summary>
        public RadDropDownMenu MyDesignsContextMenu
        {
            get
            {
                if (ddmMyDesignsContextMenu == null)
                {
                    ddmMyDesignsContextMenu = new RadDropDownMenu();

                    RadMenuItem newFolder = new RadMenuItem();
                    newFolder.Text = "New Folder";
                    newFolder.Image = Properties.Resources.folder;
                    newFolder.Click += new EventHandler(radMenuItem_MyDesignsContextMenu_NewFolder_Click);
                    ddmMyDesignsContextMenu.Items.Add(newFolder);

                }
                return ddmMyDesignsContextMenu;
            }
        }

        RadDropDownMenu DesignContextMenu
        {
            get
            {
                if (ddmDesignContextMenu == null)
                {
                    ddmDesignContextMenu = new RadDropDownMenu();

                    RadMenuItem renameDesign = new RadMenuItem();
                    renameDesign.Text = "Rename";
                    ddmDesignContextMenu.Items.Add(renameDesign);
                    renameDesign.Click += new EventHandler(radMenuItem_DesignContextMenu_Rename_Click);


                    RadMenuItem copyDesign = new RadMenuItem();
                    copyDesign.Text = "Make a Copy";
                    copyDesign.Image = Properties.Resources.DesignClone;
                    copyDesign.Click += new EventHandler(radMenuItem_DesignContextMenu_Copy_Click);
                    ddmDesignContextMenu.Items.Add(copyDesign);

                    RadMenuItem deleteDesign = new RadMenuItem();
                    deleteDesign.Text = "Delete";
                    deleteDesign.Image = Properties.Resources._13Recycle;

                    deleteDesign.Click += new EventHandler(radMenuItem_DesignContextMenu_Delete_Click);
                    ddmDesignContextMenu.Items.Add(deleteDesign);

                }
                return ddmDesignContextMenu;
            }
        }

        RadDropDownMenu FolderContextMenu
        {
            get
            {
                if (ddmFolderContextMenu == null)
                {
                    ddmFolderContextMenu = new RadDropDownMenu();

                    RadMenuItem renameFolder = new RadMenuItem();
                    renameFolder.Text = "Rename";
                    renameFolder.Click += new EventHandler(radMenuItem_FolderContextMenu_Rename_Click);
                    ddmFolderContextMenu.Items.Add(renameFolder);

                    RadMenuItem newSubfolder = new RadMenuItem();
                    newSubfolder.Text = "New Subfolder";
                    newSubfolder.Image = Properties.Resources.folder;
                    newSubfolder.Click += new EventHandler(radMenuItem_FolderContextMenu_NewSubfolder_Click);
                    ddmFolderContextMenu.Items.Add(newSubfolder);

                    RadMenuItem deleteFolder = new RadMenuItem();
                    deleteFolder.Text = "Delete";
                    deleteFolder.Image = Properties.Resources._13Recycle;
                    deleteFolder.Click += new EventHandler(radMenuItem_FolderContextMenu_Delete_Click);
                    ddmFolderContextMenu.Items.Add(deleteFolder);

                }
                return ddmFolderContextMenu;
            }
        }

        void radMenuItem_FolderContextMenu_Rename_Click(object sender, EventArgs e)
        {
            if (FolderContextMenu.Tag == null) return;
            RadTreeNode node = FolderContextMenu.Tag as RadTreeNode;
            this.tvDesignManager.SelectedNode = node;
            node.BeginEdit();
        }

        void radMenuItem_MyDesignsContextMenu_NewFolder_Click(object sender, EventArgs e)
        {

            // New Folder always targets the My Designs root at Nodes[1], not the node in the
            // menu's Tag.
            CreateNewFolder(tvDesignManager.Nodes[1]);
        }

        void radMenuItem_DesignContextMenu_Rename_Click(object sender, EventArgs e)
        {
            if (DesignContextMenu.Tag == null) return;
            RadTreeNode node = DesignContextMenu.Tag as RadTreeNode;
            this.tvDesignManager.SelectedNode = node;
            node.BeginEdit();
        }

        void radMenuItem_DesignContextMenu_Copy_Click(object sender, EventArgs e)
        {
            if (DesignContextMenu.Tag == null) return;
            RadTreeNode node = DesignContextMenu.Tag as RadTreeNode;

            CloneDesignNode(node);
        }

        /// <summary>
        /// Finds the tree node of the given design and deletes it without asking for confirmation.
        /// This allows an outside object to remove a design from the tree without knowing its structure.
        /// </summary>
        /// <param name="DesignId"></param>
        public void radMenuItem_DeleteNodeByDesignID(int DesignId)
        {
            string findMe = ((int)DesignManagerObjectCategories.Design).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + DesignId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            RadTreeNode[] node = this.tvDesignManager.Nodes.Find(findMe, true);
            if (node.Length > 0)
            {
                // This also marks the design for deletion in the database, through
                // DeleteDesignNode.
                DeleteDesignNode(node[0], false);
            }
        }



        public void radMenuItem_RenameDesignNodeByDesignID(int DesignId, string NewName)
        {
            string findMe = ((int)DesignManagerObjectCategories.Design).ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + DesignId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            RadTreeNode[] node = this.tvDesignManager.Nodes.Find(findMe, true);
          
            if (node.Length > 0)
            {
                // Only the tree label changes; the database name and the sibling order stay as
                // they are.
                RenameDesignNode(node[0], NewName);   
            }


        }

        void radMenuItem_DesignContextMenu_Delete_Click(object sender, EventArgs e)
        {
            if (DesignContextMenu.Tag == null) return;
            RadTreeNode node = DesignContextMenu.Tag as RadTreeNode;
            DeleteDesignNode(node, true);
        }

        void radMenuItem_FolderContextMenu_Delete_Click(object sender, EventArgs e)
        {
            if (FolderContextMenu.Tag == null) return;
            RadTreeNode node = FolderContextMenu.Tag as RadTreeNode;
            DeleteFolderNode(node);
        }

        void radMenuItem_FolderContextMenu_NewSubfolder_Click(object sender, EventArgs e)
        {
            if (FolderContextMenu.Tag == null) return;
            RadTreeNode node = FolderContextMenu.Tag as RadTreeNode;
            CreateNewFolder(node);
        }

        #endregion

        #region Helper Classes 
        private class NodeHandle : IComparable
        {
            public string text;
            public string ID;
            public int index;

            //used to sort folders before designs topmost
            DesignManagerObjectCategories category = DesignManagerObjectCategories.Design;
            private int this_category;
            private int TNH_Category;

            /// <summary>
            /// overriden implementation of icompareable, which in conjunction with some standard 
            /// types allows us to sort folders first, then
            /// alphabetize designs alphabetically.
            /// </summary>
            /// <param name="obj">(tells compiler that) any object for comparison</param>
            /// <returns>post the check that it is a nodehandle object it returns the results of string.compare</returns>
            public int CompareTo(object obj)
            {
                if (obj is NodeHandle)
                {
                    NodeHandle otherNodeHandle = (NodeHandle)obj;
                    //It assumes that we are NOT MIXING DESIGN TYPES AT THE SAME LEVEL IN THE TREEVIEW!
                    this_category = Convert.ToInt32(ID.Split('_')[0]);
                    TNH_Category = Convert.ToInt32(otherNodeHandle.ID.Split('_')[0]);



                    if (this_category == TNH_Category)
                        return string.Compare(this.text, otherNodeHandle.text);
                    else if ((this_category == 0) && (TNH_Category == 1))
                        return -1;
                    else if ((this_category == 1) && (TNH_Category == 0))
                        return 1;

                    //if not same category and not interseting case return straight alpha sort.
                    return -1;
                }

                return 0;
            }
        }

        #endregion




    }
}
