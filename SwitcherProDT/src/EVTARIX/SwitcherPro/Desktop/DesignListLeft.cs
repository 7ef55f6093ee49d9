/*
 * Shows a user's design folders and designs in a Telerik tree, keeps that tree in step with the
 * database through table adapters, and writes the user's chosen folder and design to
 * Program.MainWindow.UserProfile. The constructor loads the top-level folders; deeper levels load
 * the first time a node is expanded, and most later changes (drag and drop, copy, delete, new
 * folder) write to the database first and then move or insert the tree node in sorted place. Each
 * node's Name and its NodeProperties tag encode a category number and a database ID as
 * "<category>_<id>", which lookups, sorting and ID parsing all rely on. Changes to the settings
 * DesignIDSelected, DesignUpdated and NewlyCreatedDesignID mark the control dirty and update the
 * tree while it is visible, and becoming visible runs RefreshNodes. Several methods take Nodes[1]
 * to be the My Designs root, which depends on the order in which GenerateTreeView adds top-level
 * nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.Desktop.Global;
using FolderDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.FolderDataSetTableAdapters;
using DesignDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using DesignMessageDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignMessageDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Must be built after Program.MainWindow and its UserProfile exist, because the constructor
    /// reads the user GUID and writes SelectedFolderID through them. All tree state lives in
    /// tvDesignManager. Each of the three context menus is shared by every node of its kind and
    /// learns which node to act on from its Tag.
    /// </summary>
    public class DesignListLeft : UserControl
    {
        #region Class Variables

        /// <summary>
        /// Designer container, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only child control. Every node's Tag is a NodeProperties and its Name is
        /// "&lt;category number&gt;_&lt;database ID&gt;", which is the key used by each Nodes.Find
        /// call in this control.
        /// </summary>
        private RadTreeView tvDesignManager;
        /// <summary>
        /// Built on first use by the DesignContextMenu property. One instance serves every editable
        /// design node, and its Tag is set to the right-clicked node just before it is shown.
        /// </summary>
        private RadDropDownMenu ddmDesignContextMenu;
        /// <summary>
        /// Built on first use by FolderContextMenu and shared by all editable subfolders;
        /// tvDesignManager_NodeMouseDown stores the target node in its Tag.
        /// </summary>
        private RadDropDownMenu ddmFolderContextMenu;
        /// <summary>
        /// Built on first use by MyDesignsContextMenu; GenerateTreeView gives it only to the My
        /// Designs root node.
        /// </summary>
        private RadDropDownMenu ddmMyDesignsContextMenu;
        /// <summary>
        /// Text a node had when editing began. tvDesignManager_Editing saves it, and
        /// tvDesignManager_Edited puts it back when the new text is blank or the node is neither a
        /// design nor a folder.
        /// </summary>
        private string originalNodeName = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Loads the top-level folders and then records the My Designs folder as the selected
        /// folder. GetUserMyDesignFolderID returns 0 when no top-level node is titled My Designs,
        /// and in that case SelectedFolderID is left as it was.
        /// </summary>
        public DesignListLeft()
        {
            InputValidation.SetEnglishOnly();
            VerticalScroll.Enabled = false;
            InitializeComponent();
            this.tvDesignManager.Nodes.Clear();

            GenerateTreeView();

            int userFolderMyDesignsId = GetUserMyDesignFolderID();
            if (userFolderMyDesignsId != 0)
            {
                Program.MainWindow.UserProfile.SelectedFolderID = userFolderMyDesignsId;
            }

            tvDesignManager.HorizontalScroll.Visible = false;
            HorizontalScroll.Visible = false;


            // A right press opens the node's own context menu, and a left release turns the click
            // into a folder or design selection.
            this.tvDesignManager.NodeMouseDown += new RadTreeView.TreeViewMouseEventHandler(tvDesignManager_NodeMouseDown);
            this.tvDesignManager.NodeMouseUp += new RadTreeView.TreeViewMouseEventHandler(tvDesignManager_NodeMouseUp);

            // Listens to the shared application settings; Default_PropertyChanged ignores every
            // property except DesignIDSelected, DesignUpdated and NewlyCreatedDesignID.
            Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Reading each menu property builds that menu if it was never opened, so all three menus
        /// exist by the time they are disposed here, whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.MyDesignsContextMenu.Dispose();
            this.DesignContextMenu.Dispose();
            this.FolderContextMenu.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// LabelEdit and AllowEdit allow in-place renaming, which tvDesignManager_Editing cancels
        /// for nodes whose EditEnabled is false. AllowDragDrop enables moves that DragStarting and
        /// DragEnded filter by the DragEnabled and DropEnabled flags. AfterExpand goes to
        /// tvDesignManager_NodeExpand, which loads a folder's children when it has none.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvDesignManager = new RadTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.tvDesignManager)).BeginInit();
            this.SuspendLayout();
            // 
            // tvDesignManager
            // 
            this.tvDesignManager.AccessibleName = "RadTreeView";
            this.tvDesignManager.AccessibleRole = AccessibleRole.List;
            this.tvDesignManager.AllowDragDrop = true;
            this.tvDesignManager.AllowEdit = true;
            this.tvDesignManager.BackColor = Color.Transparent;
            this.tvDesignManager.Cursor = Cursors.Default;
            this.tvDesignManager.Dock = DockStyle.Fill;
            this.tvDesignManager.Font = new Font("Tahoma", 9.75F);
            this.tvDesignManager.ForeColor = SystemColors.ControlText;
            this.tvDesignManager.ImageScalingSize = new Size(20, 20);
            this.tvDesignManager.LabelEdit = true;
            this.tvDesignManager.LoadOnDemand = true;
            this.tvDesignManager.Location = new Point(0, 0);
            this.tvDesignManager.Margin = new Padding(5);
            this.tvDesignManager.Name = "tvDesignManager";
            this.tvDesignManager.RightToLeft = RightToLeft.No;
            this.tvDesignManager.ShowLines = true;
            this.tvDesignManager.ShowRootLines = false;
            this.tvDesignManager.Size = new Size(250, 250);
            this.tvDesignManager.TabIndex = 0;
            this.tvDesignManager.Text = "radTreeView1";
            this.tvDesignManager.DragEnded += new RadTreeView.DragEndedHandler(this.tvDesignManager_DragEnded);
            this.tvDesignManager.KeyDown += new KeyEventHandler(this.tvDesignManager_KeyDown);
            this.tvDesignManager.DragStarting += new RadTreeView.DragStartingHandler(this.tvDesignManager_DragStarting);
            this.tvDesignManager.AfterExpand += new RadTreeView.AfterExpandHandler(this.tvDesignManager_NodeExpand);
            this.tvDesignManager.Edited += new EventHandler(this.tvDesignManager_Edited);
            this.tvDesignManager.Editing += new CancelEventHandler(this.tvDesignManager_Editing);
            // 
            // DesignListLeft
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tvDesignManager);
            this.Name = "DesignListLeft";
            this.Size = new Size(250, 250);
            this.VisibleChanged += new EventHandler(this.DesignListLeft_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tvDesignManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set whenever a watched setting changes, even while the control is hidden, and cleared by
        /// RefreshNodes, which only does work when the flag was set.
        /// </summary>
        private bool _isDirty = false;
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>
        /// tvDesignManager_Editing fills this with the pre-edit text and tvDesignManager_Edited
        /// restores from it.
        /// </summary>
        public string OriginalNodeName
        {
            get { return originalNodeName; }
            set { originalNodeName = value; }
        }

        #endregion

        #region Context Menus

        /// <summary>
        /// Public and built lazily with a single New Folder item. Its click handler always adds
        /// under Nodes[1] and ignores the menu's Tag, so the menu only fits the My Designs root.
        /// </summary>
        public RadDropDownMenu MyDesignsContextMenu
        {
            get
            {
                if (ddmMyDesignsContextMenu == null)
                {
                    ddmMyDesignsContextMenu = new RadDropDownMenu();

                    RadMenuItem menuItem = new RadMenuItem();
                    menuItem.Text = "New Folder";
                    menuItem.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.folder;
                    menuItem.Click += new EventHandler(radMenuItem_MyDesignsContextMenu_NewFolder_Click);
                    ddmMyDesignsContextMenu.Items.Add(menuItem);
                }

                return ddmMyDesignsContextMenu;
            }
        }

        /// <summary>
        /// Built lazily with Rename, Make a Copy and Delete. Each handler acts on the node stored
        /// in the menu's Tag by tvDesignManager_NodeMouseDown and returns at once when no node has
        /// been stored.
        /// </summary>
        private RadDropDownMenu DesignContextMenu
        {
            get
            {
                if (ddmDesignContextMenu == null)
                {
                    ddmDesignContextMenu = new RadDropDownMenu();

                    RadMenuItem menuItem = new RadMenuItem();
                    menuItem.Text = "Rename";
                    ddmDesignContextMenu.Items.Add(menuItem);
                    menuItem.Click += new EventHandler(radMenuItem_DesignContextMenu_Rename_Click);

                    menuItem = new RadMenuItem();
                    menuItem.Text = "Make a Copy";
                    menuItem.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.DesignClone;
                    menuItem.Click += new EventHandler(radMenuItem_DesignContextMenu_Copy_Click);
                    ddmDesignContextMenu.Items.Add(menuItem);

                    menuItem = new RadMenuItem();
                    menuItem.Text = "Delete";
                    menuItem.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources._13Recycle;
                    menuItem.Click += new EventHandler(radMenuItem_DesignContextMenu_Delete_Click);
                    ddmDesignContextMenu.Items.Add(menuItem);
                }

                return ddmDesignContextMenu;
            }
        }

        /// <summary>
        /// Built lazily with Rename, New Subfolder and Delete. It is attached to non-EVM subfolders
        /// loaded by TreeViewLoadSubNodes and to folders made by CreateNewFolder.
        /// </summary>
        private RadDropDownMenu FolderContextMenu
        {
            get
            {
                if (ddmFolderContextMenu == null)
                {
                    ddmFolderContextMenu = new RadDropDownMenu();

                    RadMenuItem menuItem = new RadMenuItem();
                    menuItem.Text = "Rename";
                    menuItem.Click += new EventHandler(radMenuItem_FolderContextMenu_Rename_Click);
                    ddmFolderContextMenu.Items.Add(menuItem);

                    menuItem = new RadMenuItem();
                    menuItem.Text = "New Subfolder";
                    menuItem.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.folder;
                    menuItem.Click += new EventHandler(radMenuItem_FolderContextMenu_NewSubfolder_Click);
                    ddmFolderContextMenu.Items.Add(menuItem);

                    menuItem = new RadMenuItem();
                    menuItem.Text = "Delete";
                    menuItem.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources._13Recycle;
                    menuItem.Click += new EventHandler(radMenuItem_FolderContextMenu_Delete_Click);
                    ddmFolderContextMenu.Items.Add(menuItem);
                }

                return ddmFolderContextMenu;
            }
        }

        /// <summary>
        /// Selects the folder and opens its label for editing. The new name is saved by
        /// tvDesignManager_Edited once editing ends.
        /// </summary>
        private void radMenuItem_FolderContextMenu_Rename_Click(object sender, EventArgs e)
        {
            if (this.FolderContextMenu.Tag == null) return;

            RadTreeNode node = this.FolderContextMenu.Tag as RadTreeNode;
            tvDesignManager.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary>
        /// Creates a folder directly under Nodes[1], whichever node was right-clicked.
        /// </summary>
        private void radMenuItem_MyDesignsContextMenu_NewFolder_Click(object sender, EventArgs e)
        {
            CreateNewFolder(tvDesignManager.Nodes[1]);
        }

        private void radMenuItem_DesignContextMenu_Rename_Click(object sender, EventArgs e)
        {
            if (this.DesignContextMenu.Tag == null) return;

            RadTreeNode node = this.DesignContextMenu.Tag as RadTreeNode;
            tvDesignManager.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary>
        /// Copies the right-clicked design in the database and adds the copy beside it; see
        /// CloneDesignNode.
        /// </summary>
        private void radMenuItem_DesignContextMenu_Copy_Click(object sender, EventArgs e)
        {
            if (this.DesignContextMenu.Tag == null) return;

            RadTreeNode node = this.DesignContextMenu.Tag as RadTreeNode;
            CloneDesignNode(node);
        }

        /// <summary>
        /// Public entry that removes a design node without asking. It builds the design key
        /// "&lt;design category&gt;_&lt;id&gt;", searches the whole tree, and passes the first
        /// match to DeleteDesignNode with confirmDelete false, which still marks the design for
        /// deletion in the database. Nothing happens when no loaded node has that key, for example
        /// when the design's folder has never been expanded.
        /// </summary>
        public void radMenuItem_DeleteNodeByDesignID(int DesignId)
        {
            string i = ((int)DesignManagerObjectCategories.Design).ToString(CultureInfo.InvariantCulture) + "_" + DesignId.ToString(CultureInfo.InvariantCulture);

            RadTreeNode[] foundNodes = tvDesignManager.Nodes.Find(i, true);

            if (foundNodes.Length > 0)
            {
                DeleteDesignNode(foundNodes[0], false);
            }
        }

        /// <summary>
        /// Finds the first loaded node with the design key and changes only its visible text.
        /// Nothing is written to the database and the node is not moved to a new sorted place.
        /// </summary>
        public void radMenuItem_RenameDesignNodeByDesignID(int DesignId, string NewName)
        {
            string i = ((int)DesignManagerObjectCategories.Design).ToString(CultureInfo.InvariantCulture) + "_" + DesignId.ToString(CultureInfo.InvariantCulture);

            RadTreeNode[] foundNodes = tvDesignManager.Nodes.Find(i, true);

            if (foundNodes.Length > 0)
            {
                RenameDesignNode(foundNodes[0], NewName);
            }
        }

        /// <summary>
        /// Deletes the right-clicked design after a confirmation dialog.
        /// </summary>
        private void radMenuItem_DesignContextMenu_Delete_Click(object sender, EventArgs e)
        {
            if (this.DesignContextMenu.Tag == null) return;

            RadTreeNode node = this.DesignContextMenu.Tag as RadTreeNode;
            DeleteDesignNode(node, true);
        }

        /// <summary>
        /// Deletes the right-clicked folder; DeleteFolderNode always asks for confirmation.
        /// </summary>
        private void radMenuItem_FolderContextMenu_Delete_Click(object sender, EventArgs e)
        {
            if (this.FolderContextMenu.Tag == null) return;

            RadTreeNode node = this.FolderContextMenu.Tag as RadTreeNode;
            DeleteFolderNode(node);
        }

        /// <summary>
        /// Adds a New Folder child under the right-clicked folder.
        /// </summary>
        private void radMenuItem_FolderContextMenu_NewSubfolder_Click(object sender, EventArgs e)
        {
            if (this.FolderContextMenu.Tag == null) return;

            RadTreeNode node = this.FolderContextMenu.Tag as RadTreeNode;
            CreateNewFolder(node);
        }

        #endregion

        #region Tree View Events

        /// <summary>
        /// Turns a left click into profile changes. It reads the clicked node's NodeProperties and
        /// splits its Value at the underscore. For a design it takes the design's ID; for a folder
        /// that does not accept drops it points SelectedFolderID at the My Designs root and stops.
        /// Otherwise SetSelectedFolder sets the folder, and for a design the profile's DesignName
        /// and DesignIDSelected follow.
        /// </summary>
        private void tvDesignManager_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            System.Console.WriteLine("NodeMouseUp()");
            if (e.OriginalEventArgs.Button != MouseButtons.Left)
            {
                return;
            }

            // The wait cursor is reset before each return below.
            this.Cursor = Cursors.WaitCursor;
            
            if (e.Node != null)
            {
                NodeProperties nodeProperties = e.Node.Tag as NodeProperties;

                var section = Program.MainWindow.Sections[0];

                int? designID = null;

                // Only a node whose Value has the "<category>_<id>" form is acted on. A Value
                // without an underscore leaves the profile untouched.
                if (!String.IsNullOrEmpty(nodeProperties.Value) && nodeProperties.Value.Contains("_"))
                {
                    string[] temp = nodeProperties.Value.Split('_');

                    try
                    {
                        switch (nodeProperties.ObjectCategory)
                        {
                            //switch on the prefix e.g. 0_1
                            case DesignManagerObjectCategories.Folder:

                                // GenerateTreeView builds every top-level node except My Designs
                                // with DropEnabled false, and TreeViewLoadSubNodes does the same
                                // for EVM folders. Clicking any of them selects the My Designs
                                // root folder and does nothing else.
                                if (nodeProperties.DropEnabled == false)
                                {

                                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                break;
                            case DesignManagerObjectCategories.Design:

                                // The category prefix of Value is checked again as a byte. A
                                // prefix that does not parse as a byte throws, and the catch below
                                // then leaves the selection unchanged.
                                if (Convert.ToByte(temp[0]) == (byte) DesignManagerObjectCategories.Design)
                                {
                                    designID = nodeProperties.ID;
                                    // The design must have a parent node carrying NodeProperties;
                                    // otherwise the exception is caught below and the click is
                                    // ignored.
                                    NodeProperties parentProperties = e.Node.Parent.Tag as NodeProperties;
                                    if (parentProperties.DropEnabled)
                                    {
                                        int? parentFolderID = parentProperties.ID;
                                    }
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Runs for folders that accept drops and for designs alike; see
                    // SetSelectedFolder for how the folder ID is chosen.
                    this.SetSelectedFolder(e.Node);

                    if (designID.HasValue) Program.MainWindow.UserProfile.DesignName = e.Node.Text;
                    // DesignIDSelected is assigned only when it differs, so clicking the design
                    // that is already selected does not reassign it.
                    if (designID.HasValue && Program.MainWindow.UserProfile.DesignIDSelected != designID.Value) Program.MainWindow.UserProfile.DesignIDSelected = (int)designID;
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps a node to the folder that later actions, such as AddNewDesignNodeToTree, use. A
        /// Normal folder gives its own ID and a Normal design gives its parent's ID. Every other
        /// case, including EVM folders, root folders and designs of any other type, falls back to
        /// MyDesignRootFolderID. For example, clicking a Normal design whose parent has ID 12 sets
        /// SelectedFolderID to 12, and clicking an EVM folder sets it to the My Designs root ID.
        /// </summary>
        private void SetSelectedFolder(RadTreeNode Node)
        {
            NodeProperties nodeProperties = (NodeProperties)Node.Tag;
    
            //Designs
            if (nodeProperties.ObjectCategory == DesignManagerObjectCategories.Design)
            {
                if (nodeProperties.ObjectType == DesignManagerObjectTypes.Normal)
                {
                    // Design nodes are only added under folder nodes in this control, so Parent is
                    // expected to be set and to carry NodeProperties.
                    NodeProperties parentProperties = (NodeProperties)Node.Parent.Tag;
                    Program.MainWindow.UserProfile.SelectedFolderID = parentProperties.ID;
                }
                else if (nodeProperties.ObjectType == DesignManagerObjectTypes.MyDesignsRoot)
                {
                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                }
                else
                {
                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                    return;
                }

            }
            //Folders
            else if (nodeProperties.ObjectCategory == DesignManagerObjectCategories.Folder)
            {
                if (nodeProperties.ObjectType == DesignManagerObjectTypes.EVM)
                {
                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                }
                else if (nodeProperties.ObjectType == DesignManagerObjectTypes.Normal)
                {
                    Program.MainWindow.UserProfile.SelectedFolderID = nodeProperties.ID;
                }
                else
                {
                    Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
                }
            }
            //Inbox
            else
            {
                Program.MainWindow.UserProfile.SelectedFolderID = Program.MainWindow.UserProfile.MyDesignRootFolderID;
            }
        }

        /// <summary>
        /// Opens the node's own context menu on a right press. Storing the node in the menu's Tag
        /// is how the shared menu's item handlers learn which node to act on. Nodes without a
        /// ContextMenu, such as EVM folders and non-editable designs, get no menu.
        /// </summary>
        private void tvDesignManager_NodeMouseDown(object sender, RadTreeViewMouseEventArgs e)
        {
            if (e.OriginalEventArgs.Button != MouseButtons.Right) return;
            if (e.Node.ContextMenu == null) return;

            e.Node.ContextMenu.Tag = e.Node;
            // The location comes from the mouse event, so the menu opens at the pointer within the
            // tree.
            e.Node.ContextMenu.Show(this.tvDesignManager, e.OriginalEventArgs.Location);
        }


        /// <summary>
        /// The tree is docked to Fill, so this is also the area it occupies inside the control.
        /// </summary>
        public Size TreeSize()
        {
            return tvDesignManager.Size;
        }
        #endregion

        #region Design Select Updating

        /// <summary>
        /// IsDirty is set before the visibility check, so a change made while the control is hidden
        /// is still picked up by RefreshNodes when DesignListLeft_VisibleChanged fires. While the
        /// control is visible, a non-zero DesignIDSelected refreshes the selection, DesignUpdated
        /// recomputes the selected node's warning icon, and a non-zero NewlyCreatedDesignID inserts
        /// and selects the new design and then sets its icon.
        /// </summary>
        void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "DesignIDSelected" && e.PropertyName != "DesignUpdated" && e.PropertyName != "NewlyCreatedDesignID")
            {
                return;
            }

            this.IsDirty = true;

            if (!this.Visible || Program.MainWindow == null) return;
            switch (e.PropertyName)
            {
                case "DesignIDSelected":
                    // Zero is the no-selection value that the delete methods assign, and it needs
                    // no tree work.
                    if (Program.MainWindow.UserProfile.DesignIDSelected == 0) return;

                    this.RefreshNodes();

                    break;
                case "DesignUpdated":
                    this.UpdateDesignNodeIcon(this.tvDesignManager.SelectedNode);

                    break;
                case "NewlyCreatedDesignID":
                    if(Program.MainWindow.UserProfile.NewlyCreatedDesignID == 0) return;

                    this.AddNewDesignNodeToTree();
                    // AddNewDesignNodeToTree has just selected the new node when its folder was
                    // found, so this call targets that node; otherwise it targets whatever node
                    // was selected before.
                    this.UpdateDesignNodeIcon(this.tvDesignManager.SelectedNode);

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Puts the design named by NewlyCreatedDesignID into the folder named by SelectedFolderID
        /// and selects it. The folder node must already be loaded; if no node has the key
        /// "&lt;folder category&gt;_&lt;SelectedFolderID&gt;", nothing happens. Children are loaded
        /// before the existence check, so a design the database already lists under that folder
        /// arrives through that load and is not added a second time.
        /// </summary>
        private void AddNewDesignNodeToTree()
        {
            int selectedFolderID = Program.MainWindow.UserProfile.SelectedFolderID;
            int newlyCreatedDesignID = Program.MainWindow.UserProfile.NewlyCreatedDesignID;

            RadTreeNode newDesignNode = null;

            string parentNodeName = ((int)DesignManagerObjectCategories.Folder).ToString(CultureInfo.InvariantCulture) + "_" + selectedFolderID.ToString(CultureInfo.InvariantCulture);
            if (this.tvDesignManager.Nodes.Find(parentNodeName, true).Length == 0)
            {
                return;
            }

            RadTreeNode parentNode = this.tvDesignManager.Nodes.Find(parentNodeName, true)[0];

            // The explicit load below runs only while the folder still has no children, so
            // children already in the tree are kept as they are.
            parentNode.Expanded = true;
            if (parentNode.Nodes.Count == 0)
            {
                this.TreeViewLoadSubNodes(parentNode);
            }

            string i = ((int)DesignManagerObjectCategories.Design).ToString(CultureInfo.InvariantCulture) + "_" + newlyCreatedDesignID.ToString(CultureInfo.InvariantCulture);
            // The search covers only this folder's subtree. A missing node is built with type
            // Normal and appended at the end, not in sorted place.
            if (parentNode.Nodes.Find(i, true).Length == 0)
            {
                newDesignNode = this.TreeViewCreateNode(newlyCreatedDesignID.ToString(), Program.MainWindow.UserProfile.NewlyCreatedDesignName, DesignManagerObjectCategories.Design, DesignManagerObjectTypes.Normal, true, false, true, true);
                newDesignNode.ContextMenu = this.DesignContextMenu;

                parentNode.Nodes.Add(newDesignNode);
            }
            string j = ((int)DesignManagerObjectCategories.Design).ToString(CultureInfo.InvariantCulture) + "_" + newlyCreatedDesignID.ToString(CultureInfo.InvariantCulture);

            // By now the node exists under this folder, either loaded or just added, so the
            // whole-tree search returns at least one match.
            RadTreeNode lastDesignNode = this.tvDesignManager.Nodes.Find(j, true)[0];
            tvDesignManager.SelectedNode = lastDesignNode;
        }

        #endregion

        #region Create and Manage Radtree Nodes and Methods

        /// <summary>
        /// Builds the top level from the user's folders fetched with a null parent, the same null
        /// that DatabaseCreateFolder stores for "-1". Top-level nodes cannot be dragged, edited or
        /// checked. Only the My Designs root accepts drops and gets a context menu, and Inbox rows
        /// are skipped. When the query returns 0 or 1 rows, a My Designs and a My Inbox folder are
        /// created in the database and both are added after any node from that row.
        /// </summary>
        private void GenerateTreeView()
        {
            var adapter = new FolderDataSetTableAdapters.FoldersTableAdapter();
            FolderDataSet.FoldersDataTable dataTable = adapter.GetData(null, new Guid(Program.MainWindow.UserProfile.GetUser));

            foreach (DataRow dataRow in dataTable.Rows)
            {
                RadTreeNode mdBaseNode = new RadTreeNode();

                bool dropEnabled = false, editEnabled = false, dragEnabled = false, checkable = false;
                // FolderTypeID is read as text and parsed as a byte into the type enum; text that
                // is not a byte throws out of the constructor.
                DesignManagerObjectTypes objectType = (DesignManagerObjectTypes)byte.Parse(dataRow["FolderTypeID"].ToString(), CultureInfo.InvariantCulture);
                switch (objectType)
                {
                    case DesignManagerObjectTypes.MyDesignsRoot:
                        dropEnabled = true;
                        editEnabled = false;
                        dragEnabled = false;
                        checkable = false;
                        break;
                    case DesignManagerObjectTypes.EVM:
                        dropEnabled = false;
                        editEnabled = false;
                        dragEnabled = false;
                        checkable = false;
                        break;
                    case DesignManagerObjectTypes.InboxRoot:
                        // continue skips the row entirely, so an Inbox folder read from the
                        // database never appears at the top level.
                        continue;
                    default:
                        // Any other type keeps the all-false defaults: no drag, drop, edit or
                        // check.
                        break;
                }

                mdBaseNode = TreeViewCreateNode(dataRow["ID"].ToString(), dataRow["Name"].ToString(), DesignManagerObjectCategories.Folder, objectType, dragEnabled, dropEnabled, editEnabled, checkable);

                if (objectType == DesignManagerObjectTypes.MyDesignsRoot)
                {
                    mdBaseNode.ContextMenu = this.MyDesignsContextMenu;
                }

                tvDesignManager.Nodes.Add(mdBaseNode);
            }

            // The new My Designs node accepts drops and the new My Inbox node accepts nothing.
            // Neither node gets a context menu. My Inbox is shown here even though the loop above
            // skips Inbox rows when it reads them.
            if (dataTable.Rows.Count <= 1)
            {
                // DatabaseCreateFolder returns a nullable ID. A null becomes empty text, which
                // TreeViewCreateNode turns into ID 0.
                string mdRootFolder = this.DatabaseCreateFolder("-1", "My Designs", DesignManagerObjectTypes.MyDesignsRoot).ToString();
                tvDesignManager.Nodes.Add(this.TreeViewCreateNode(mdRootFolder, "My Designs", DesignManagerObjectCategories.Folder, DesignManagerObjectTypes.MyDesignsRoot, false, true, false, false));

                string inboxFolder = this.DatabaseCreateFolder("-1", "My Inbox", DesignManagerObjectTypes.InboxRoot).ToString();
                tvDesignManager.Nodes.Add(this.TreeViewCreateNode(inboxFolder, "My Inbox", DesignManagerObjectCategories.Folder, DesignManagerObjectTypes.InboxRoot, false, false, false, false));
            }
        }

        /// <summary>
        /// Builds a detached node and its NodeProperties; nothing is written to the database. The
        /// icon is the resource named by Category then Type, plus W for a design with warnings or
        /// errors: a Normal design with 2 warnings looks up "DesignNormalW", and an EVM folder
        /// looks up "FolderEVM". A missing resource leaves the node without an image. Name and
        /// Value both become "&lt;category number&gt;_&lt;ID&gt;", and Category becomes
        /// "&lt;category number&gt;_&lt;type number&gt;".
        /// </summary>
        private RadTreeNode TreeViewCreateNode(string ID, string Name, DesignManagerObjectCategories Category, DesignManagerObjectTypes Type, bool DragEnabled, bool DropEnabled, bool EditEnabled, bool Checkable)
        {
            RadTreeNode newnode = new RadTreeNode(Name);

            string cat = Category.ToString() + Type.ToString();

            // Only designs query the warning count, with one database call per design node. Their
            // ID must parse as an integer here, before the guarded conversion further down.
            if (Category == DesignManagerObjectCategories.Design)
            {
                DesignMessageDataSetTableAdapters.DesignMessagesTableAdapter dmtAdap = new DesignMessageDataSetTableAdapters.DesignMessagesTableAdapter();
                int designID = int.Parse(ID, CultureInfo.InvariantCulture);
                int warningCount = (int)dmtAdap.SelectDesignMessagesErrorWarningCount(designID);

                if(warningCount != 0)
                {
                    cat += "W";
                    newnode.ToolTipText = "This design contains warnings or errors.";
                }

                // Set after the warning text, so an EVM design shows this tooltip even when it has
                // warnings; its icon still gets the W suffix.
                if (Type == DesignManagerObjectTypes.EVM)
                {
                    newnode.ToolTipText = "This is a global design and cannot be edited.  You may make an editable copy by dragging it into the 'My Designs' folder.";
                }
            }

            // This Name is the key for every Nodes.Find call in this control and matches the
            // "<category>_<id>" strings those calls build.
            newnode.Name = ((int)Category).ToString(CultureInfo.InvariantCulture) + "_" + ID;

            
            NodeProperties nodeProps = new NodeProperties();
            newnode.Tag = nodeProps;

            // The second part of Category is how a design inherits its parent folder's type in
            // TreeViewLoadSubNodes and DragEnded.
            nodeProps.Category = GenerateNodeCategory(Category, Type);

            // GetObject returns null for a name the resources do not contain, which leaves Image
            // null.
            ResourceManager resourceManager = new ResourceManager("EVTARIX.SwitcherPro.Desktop.Properties.Resources", typeof(EVTARIX.SwitcherPro.Desktop.Properties.Resources).Assembly);

            newnode.Image = (Bitmap)resourceManager.GetObject(cat);
            nodeProps.ObjectCategory = Category;
            nodeProps.ObjectType = Type;
            nodeProps.Value = GenerateNodeValue(ID, Category);
            nodeProps.DragEnabled = DragEnabled;
            nodeProps.DropEnabled = DropEnabled;
            nodeProps.EditEnabled = EditEnabled;
            nodeProps.Checkable = Checkable;

            // A non-numeric or empty ID gives ID 0 instead of throwing, and a null ID also
            // converts to 0.
            try
            {
                nodeProps.ID = Convert.ToInt32(ID);
            }
            catch (Exception) //If design isn't in the database yet (saving to the disk), don't get an IDs
            {
                nodeProps.ID = 0;
            }

            // AllowDrop mirrors DropEnabled, so the tree only offers drops on nodes meant to take
            // them; DragEnded checks DropEnabled again.
            newnode.AllowDrop = nodeProps.DropEnabled;//By default, other Rad treeview nodes will be able to be dropped onto all nodes.

            return newnode;
        }

        /// <summary>
        /// Looks only at top-level nodes and matches the visible text "My Designs". If several
        /// match, the last one wins because the loop does not stop at the first. The result is the
        /// part of Value after the underscore, so "&lt;category&gt;_17" returns 17, and 0 means no
        /// match.
        /// </summary>
        public int GetUserMyDesignFolderID()
        {
            RadTreeNode myDesignNode = null;

            foreach (RadTreeNode baseNode in tvDesignManager.Nodes)
            {
                if (baseNode.Text == "My Designs")
                {
                    myDesignNode = baseNode;
                }
            }

            if (myDesignNode == null) return 0;

            NodeProperties nodeProps = myDesignNode.Tag as NodeProperties;
            return int.Parse(nodeProps.Value.Split('_')[1], CultureInfo.InvariantCulture);
        }

        //Ex. 1_2 = (1) A Design, (_), and the ID number of the design
        private string GenerateNodeValue(string ObjectID, DesignManagerObjectCategories Category)
        {
            // Produces the same "<category>_<ObjectID>" form as the node Name, so values parsed
            // from Value and keys found by Name refer to the same object.
            string cat = ((byte)Category).ToString(CultureInfo.InvariantCulture);
            return string.Concat(cat, "_", ObjectID);
        }

        //Ex. 0_1 = (0) A Folder, (_), and the object type
        private string GenerateNodeCategory(DesignManagerObjectCategories Category, DesignManagerObjectTypes Type)
        {
            // A category numbered 0 with a type numbered 3 gives "0_3"; other methods read the
            // type back from the part after the underscore.
            byte cat = (byte)Category;
            return string.Concat(cat.ToString(CultureInfo.InvariantCulture), "_", ((byte)Type).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Finds a design directly under Nodes[1] and also selects it.
        /// </summary>
        public RadTreeNode FindDesignNode(int designID)
        {
            return this.FindDesignNode(designID, true);
        }

        /// <summary>
        /// Scans only the direct children of Nodes[1], taken as the My Designs root, so a design
        /// inside a subfolder is not found and null is returned. Matching is by NodeProperties.ID
        /// alone. A child without a NodeProperties tag throws inside the loop and is skipped. When
        /// selectNode is true, the found node also becomes the tree's selection.
        /// </summary>
        public RadTreeNode FindDesignNode(int designID, bool selectNode)
        {
            RadTreeNode myDesignNode = tvDesignManager.Nodes[1];

            // The root is expanded first; tvDesignManager_NodeExpand, wired to AfterExpand, loads
            // its children when it has none.
            if (!myDesignNode.Expanded)
            {
                myDesignNode.Expand();
            }

            foreach (RadTreeNode node in myDesignNode.Nodes)
            {
                try
                {
                    NodeProperties properties = node.Tag as NodeProperties;
                    if (properties.ID == designID)
                    {
                        if (selectNode == true)
                        {
                            this.tvDesignManager.SelectedNode = node;
                        }

                        return node;
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            return null;
        }

        /// <summary>
        /// For callers that know only the design ID. It searches the whole tree for the design key
        /// and does nothing when the design's node is not loaded.
        /// </summary>
        public void UpdateDesignNodeIcon(int DesignId)
        {
            string i = ((int)DesignManagerObjectCategories.Design).ToString(CultureInfo.InvariantCulture) + "_" + DesignId.ToString(CultureInfo.InvariantCulture);

            RadTreeNode[] foundNodes = tvDesignManager.Nodes.Find(i, true);

            if (foundNodes.Length > 0)
            {
                UpdateDesignNodeIcon(foundNodes[0]);
            }
        }

        /// <summary>
        /// Recomputes the icon from the node's category, its type and the current warning count,
        /// with one database query per call. A count of 0 keeps the plain icon name and leaves the
        /// tooltip as it was. If no resource matches the computed name, the old image stays. A null
        /// node, such as an empty SelectedNode, returns at once.
        /// </summary>
        private void UpdateDesignNodeIcon(RadTreeNode node)
        {
            if (node == null) return;

            NodeProperties nodeProps = node.Tag as NodeProperties;

            string category = nodeProps.ObjectCategory.ToString() + nodeProps.ObjectType.ToString();

            DesignMessageDataSetTableAdapters.DesignMessagesTableAdapter dmtAdap = new DesignMessageDataSetTableAdapters.DesignMessagesTableAdapter();
            int warningCount = (int)dmtAdap.SelectDesignMessagesErrorWarningCount(nodeProps.ID);

            if (warningCount != 0)
            {
                category += "W";
                node.ToolTipText = "This design contains warnings or errors.";
            }

            ResourceManager resourceManager = new ResourceManager("EVTARIX.SwitcherPro.Desktop.Properties.Resources", typeof(EVTARIX.SwitcherPro.Desktop.Properties.Resources).Assembly);
            if (resourceManager == null) return;

            Image image = (Bitmap)resourceManager.GetObject(category);

            if (image == null) return;
            node.Image = image;
        }

        /// <summary>
        /// Brings the tree in line with the profile's selected design, once per dirty mark. IsDirty
        /// is read and cleared right after the MainWindow check, so a refresh that stops early
        /// still uses up the mark. It stops when no design or an EVM design is selected, and only
        /// recomputes the icon when the selected node already shows that design. Otherwise it reads
        /// the design's folder and acts only when that folder is Nodes[1], finding or adding the
        /// design's node there.
        /// </summary>
        public void RefreshNodes()
        {
            System.Console.WriteLine("RefreshNodes()");
            
            if (Program.MainWindow == null) return;
            //Only continue if the tree view is out of date
            bool treeViewIsOutdated = this.IsDirty;
            this.IsDirty = false;
            if (!treeViewIsOutdated) return;

            NodeProperties nodeProps = null;
            RadTreeNode selectedNode = null;

            //confirms a design node is selected, and is not an EVM root
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0 ||
                Program.MainWindow.UserProfile.DesignIDSelectedIsEVM)
            {
                return;
            }

            //Confirms a change has actually taken place
            selectedNode = tvDesignManager.SelectedNode;
            if (selectedNode != null && selectedNode.Tag != null)
            {
                nodeProps = selectedNode.Tag as NodeProperties;
                

                //If the selected design node is the same as it was before, break out
                if (nodeProps.ID == Program.MainWindow.UserProfile.DesignIDSelected)
                {
                    this.UpdateDesignNodeIcon(selectedNode);
                    return;
                }
            }

            nodeProps = null;
            selectedNode = null;

            //Make a query to get the newly selected design
            DesignDataSet.DesignsDataTable designDataTable = new DesignDataSet.DesignsDataTable();
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter dtAdap = new DesignDataSetTableAdapters.DesignsTableAdapter();
            // Precondition: the selected ID has a Designs row, since Rows[0] is read without a
            // count check.
            dtAdap.FillByID(designDataTable, Program.MainWindow.UserProfile.DesignIDSelected);

            //Get the new designs folder id
            int selectedDesignFolderID = ((DesignDataSet.DesignsRow)designDataTable.Rows[0]).FolderID;

            //Is the selected design from user's folder structure
            if (((NodeProperties)tvDesignManager.Nodes[1].Tag).ID != selectedDesignFolderID)
            {
                return;
            }

            // Layout is suspended while a node may be added and selected, and resumed at the end
            // of this path.
            this.tvDesignManager.SuspendLayout();
            // The one-argument overload also selects the node when it is found.
            selectedNode = this.FindDesignNode(Program.MainWindow.UserProfile.DesignIDSelected);

            //If the node is not there it was probably just saved, so add it.
            //If it is there, update the icon (warnings)
            if (selectedNode == null)
            {
                // A missing node is built from Properties.Settings.Default's DesignIDSelected and
                // DesignName with type MyDesignsRoot, which matches how CreateRadTreeDesignNode
                // types a design under the My Designs root.
                selectedNode = this.TreeViewCreateNode(Properties.Settings.Default.DesignIDSelected.ToString(), 
                    Properties.Settings.Default.DesignName, DesignManagerObjectCategories.Design,
                    DesignManagerObjectTypes.MyDesignsRoot, true, false, true, true);

                this.InsertSubNodeInsideParentInAlphaOrder(tvDesignManager.Nodes[1], selectedNode);

                tvDesignManager.SelectedNode = selectedNode;


            }

            if (selectedNode != null && selectedNode.Tag != null)
            {
                nodeProps = selectedNode.Tag as NodeProperties;
                // Only editable nodes get a context menu. This matters for the node just created,
                // which TreeViewCreateNode leaves without one.
                if (nodeProps.EditEnabled == true)
                {
                    switch (nodeProps.ObjectCategory)
                    {
                        case DesignManagerObjectCategories.Design:
                            selectedNode.ContextMenu = this.DesignContextMenu;
                            break;
                        case DesignManagerObjectCategories.Folder:
                            selectedNode.ContextMenu = this.FolderContextMenu;
                            break;
                    }
                }
            }

            this.UpdateDesignNodeIcon(selectedNode);
            this.tvDesignManager.ResumeLayout();
        }
        #endregion

        #region Database Methods

        /// <summary>
        /// "-1" marks a top-level folder and becomes a null parent; any other ParentID must parse
        /// as an integer. The returned ID is whatever InsertFolderReturnID writes to the ref
        /// parameter, and callers turn it into text for TreeViewCreateNode.
        /// </summary>
        private Nullable<int> DatabaseCreateFolder(string ParentID, string NewSubFolderName, DesignManagerObjectTypes FolderType)
        {
            Nullable<int> folderParentID = null;
            if (ParentID == "-1")
            {
                folderParentID = null;
            }
            else
            {
                folderParentID = int.Parse(ParentID, CultureInfo.InvariantCulture);
            }

            var fadapter = new FolderDataSetTableAdapters.FoldersTableAdapter();
            Nullable<int> newFolderID = null;
            string globalFlag = Program.MainWindow.UserProfile.GetUser;
            // The fourth argument is false for every folder created by this control. globalFlag
            // holds the GUID text from UserProfile.GetUser.
            fadapter.InsertFolderReturnID(NewSubFolderName, folderParentID, (byte)FolderType, false, new Guid(globalFlag), ref newFolderID);

            return newFolderID;
        }

        /// <summary>
        /// Replaces a folder's children with fresh rows: first the child folders for this folder
        /// and user, then the folder's designs. All of them are sorted with NodeHandle by category
        /// prefix and then by text. Existing children are cleared, so the result is exactly what
        /// the database holds. A design takes its parent's type from the second part of the
        /// parent's Category, and that type decides the design's editability and icon. Nodes that
        /// are not folders are ignored.
        /// </summary>
        private void TreeViewLoadSubNodes(RadTreeNode ParentNode)
        {
            NodeProperties node = ParentNode.Tag as NodeProperties;

            // Program.MainWindow is needed for the cursor and the user GUID.
            if (Program.MainWindow == null) return;

            if (node.ObjectCategory == DesignManagerObjectCategories.Folder)
            {
                Program.MainWindow.Cursor = Cursors.WaitCursor;
                FolderDataSetTableAdapters.FoldersTableAdapter fadapter = new FolderDataSetTableAdapters.FoldersTableAdapter();
                // The folder's database ID is the part of Value after the underscore, for example
                // 17 from "<category>_17".
                int selectedFolderID = int.Parse(node.Value.Split('_')[1], CultureInfo.InvariantCulture);
                FolderDataSet.FoldersDataTable childFoldersDataTable = fadapter.GetData(selectedFolderID, new Guid(Program.MainWindow.UserProfile.GetUser));

                ArrayList nodes = new ArrayList();
                Hashtable nodesHash = new Hashtable();

                DesignManagerObjectTypes objectType;
                foreach (FolderDataSet.FoldersRow dataRow in childFoldersDataTable)
                {
                    objectType = (DesignManagerObjectTypes)byte.Parse(dataRow["FolderTypeID"].ToString(), CultureInfo.InvariantCulture);
                    // Subfolders default to editable, draggable and droppable. EVM folders are
                    // read-only, take no drops and get no context menu.
                    bool drag = true, drop = true, edit = true;
                    if (objectType == DesignManagerObjectTypes.EVM)
                    {
                        edit = false;
                        drop = false;
                        drag = false;
                    }
                    
                    RadTreeNode mdBaseNode = TreeViewCreateNode(dataRow.ID.ToString(CultureInfo.InvariantCulture), dataRow.Name.ToString(CultureInfo.InvariantCulture), DesignManagerObjectCategories.Folder, objectType, drag, drop, edit, false);

                    if (objectType != DesignManagerObjectTypes.EVM)
                    {
                        mdBaseNode.ContextMenu = this.FolderContextMenu;
                    }

                    // NodeHandle carries the text and Value used for sorting, and the Hashtable
                    // maps that Value back to the node. A folder and a design with the same number
                    // get different keys because of the category prefix, so both fit in the table.
                    DesignListLeft.NodeHandle nodeHandle1 = new DesignListLeft.NodeHandle();
                    NodeProperties nodeProps = mdBaseNode.Tag as NodeProperties;
                    nodeHandle1.text = mdBaseNode.Text;
                    nodeHandle1.ID = nodeProps.Value;
                    nodes.Add(nodeHandle1);
                    nodesHash.Add(nodeHandle1.ID, mdBaseNode);
                }

                var dadapter = new DesignDataSetTableAdapters.DesignsTableAdapter();
                DesignDataSet.DesignsDataTable designDataTable = dadapter.GetData(int.Parse(node.Value.Split('_')[1], CultureInfo.InvariantCulture));
                foreach (DesignDataSet.DesignsRow designRow in designDataTable)
                {
                    NodeProperties parentNodeProps = ParentNode.Tag as NodeProperties;

                    // The parent folder's type becomes the design's ObjectType. For example,
                    // designs under an EVM folder get EVM type, are not editable and get no
                    // context menu.
                    RadTreeNode designTreeNode = CreateRadTreeDesignNode(designRow, (DesignManagerObjectTypes)byte.Parse(parentNodeProps.Category.Split('_')[1], CultureInfo.InvariantCulture));

                    DesignListLeft.NodeHandle nodeHandle1 = new DesignListLeft.NodeHandle();
                    NodeProperties nodeProps = designTreeNode.Tag as NodeProperties;

                    if (nodeProps.EditEnabled == true)
                    {
                        designTreeNode.ContextMenu = this.DesignContextMenu;
                    }

                    nodeHandle1.text = designTreeNode.Text;
                    nodeHandle1.ID = ((NodeProperties)designTreeNode.Tag).Value;
                    nodes.Add(nodeHandle1);
                    nodesHash.Add(nodeHandle1.ID, designTreeNode);
                }
            
            
                // With NodeHandle's ordering, keys 0_4 "Beta", 0_9 "Alpha" and 1_2 "Aaa" come out
                // as Alpha, Beta, Aaa, because prefix 0 sorts before prefix 1 whatever the text.
                nodes.Sort();
                // Clearing happens only after all rows are read, so the old children are replaced
                // in one pass.
                ParentNode.Nodes.Clear();

                foreach (object item in nodes)
                {
                    DesignListLeft.NodeHandle nodeHandle1 = (DesignListLeft.NodeHandle)item;
                    RadTreeNode temp = (RadTreeNode)nodesHash[nodeHandle1.ID];
                    ParentNode.Nodes.Add(temp);
                }
                Program.MainWindow.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Takes the ID and the name from a Designs row.
        /// </summary>
        private RadTreeNode CreateRadTreeDesignNode(DesignDataSet.DesignsRow designRow, DesignManagerObjectTypes ParentFolderType)
        {
            return CreateRadTreeDesignNode(designRow.ID.ToString(CultureInfo.InvariantCulture), designRow.Name, ParentFolderType);
        }

        /// <summary>
        /// A design node carries its parent folder's type as ObjectType, not a document type. That
        /// type decides editability here and, through TreeViewCreateNode, the icon resource name.
        /// For example, a design under a My Designs root looks up "DesignMyDesignsRoot", or
        /// "DesignMyDesignsRootW" when it has warnings.
        /// </summary>
        private RadTreeNode CreateRadTreeDesignNode(string DesignID, string DesignName, DesignManagerObjectTypes ParentFolderType)
        {
            bool editEnabled = false;
            // Designs under My Designs, Normal and Inbox folders are editable; designs of EVM or
            // any other type are not.
            if (ParentFolderType == DesignManagerObjectTypes.MyDesignsRoot || ParentFolderType == DesignManagerObjectTypes.Normal || ParentFolderType == DesignManagerObjectTypes.InboxRoot)
            {
                editEnabled = true;
            }

            // Designs are always draggable and never accept drops, so they can be moved but
            // nothing can be dropped onto them.
            RadTreeNode designTreeNode = TreeViewCreateNode(DesignID, DesignName, DesignManagerObjectCategories.Design, ParentFolderType, true, false, editEnabled, true);

            return designTreeNode;
        }

        /// <summary>
        /// Loads children only when the node has none, so re-expanding a loaded folder keeps its
        /// nodes, including ones inserted by hand, and makes no query. A folder that is truly empty
        /// is queried again on each expansion.
        /// </summary>
        protected void tvDesignManager_NodeExpand(object sender, RadTreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count == 0)
            {
                TreeViewLoadSubNodes(e.Node);
            }

            e.Node.Expanded = true;
        }

        /// <summary>
        /// Commits a drop to the database and the tree. The dragged node must allow dragging, the
        /// target must allow drops, and a node may not land inside its own subtree. An EVM design
        /// is copied into the target and the copy is selected; any other design is moved and
        /// selected; a folder is reparented. In each case the target's children are loaded before
        /// the database write, so the loaded rows do not already contain the moved or copied item.
        /// </summary>
        protected void tvDesignManager_DragEnded(object sender, RadTreeViewDragEventArgs e)
        {
            RadTreeNode sourceNode = e.Node;
            RadTreeNode destNode = e.TargetNode;

            NodeProperties sourceNodeProperties = sourceNode.Tag as NodeProperties;
            NodeProperties destNodeProperties = destNode.Tag as NodeProperties;

            if (sourceNode == null || sourceNodeProperties.DragEnabled == false) return;
            if (destNode == null || destNodeProperties.DropEnabled == false) return;

            RadTreeNode checkNode = destNode.Parent;
            // Walks up from the target's parent for Level - 1 steps. Meeting the dragged node
            // means the target lies under it, and the drop is ignored.
            for (int i = 1; i < destNode.Level; i++)
            {
                if (sourceNode == checkNode) return;//cannot drag object onto itself
                checkNode = checkNode.Parent;
            }
            // An EVM design is never moved: the database makes a copy in the target folder for the
            // current user, and the original stays where it was.
            if (sourceNodeProperties.ObjectCategory == DesignManagerObjectCategories.Design &&
                     sourceNodeProperties.ObjectType == DesignManagerObjectTypes.EVM
            )
            {
                // Loading before the clone matters in two ways. The new row is not yet in the
                // database, so it is not loaded and then inserted again. The target also gets its
                // other children now, because tvDesignManager_NodeExpand skips loading a node that
                // already holds the inserted copy.
                if (destNode.Expanded == false) this.TreeViewLoadSubNodes(destNode);

                string sourceDesignID = sourceNodeProperties.Value.Split('_')[1];
                string destinationFolderID = destNodeProperties.Value.Split('_')[1];

                var dtab = this.DatabaseCloneEVMDesignReturnNewDesign(sourceDesignID, destinationFolderID);
                DesignDataSet.DesignsRow dRow = dtab[0];

                // The copy takes the target folder's type from the second part of its Category, so
                // under My Designs or a Normal folder it is editable.
                RadTreeNode designTreeNode = this.CreateRadTreeDesignNode(dRow, (DesignManagerObjectTypes)byte.Parse(destNodeProperties.Category.Split('_')[1], CultureInfo.InvariantCulture));
                designTreeNode.ContextMenu = this.DesignContextMenu;
                this.InsertSubNodeInsideParentInAlphaOrder(destNode, designTreeNode);

                // TreeViewMoveDocument re-inserts the dragged global node, sorted, under its own
                // parent. Only the copy ends up in destNode.
                this.TreeViewMoveDocument(sourceNode, sourceNode.Parent);
                destNode.Expanded = true;
                designTreeNode.Selected = true;
                
                this.Cursor = Cursors.WaitCursor;
                // Both profile values name the copy, not the dragged EVM design; DesignName is set
                // before DesignIDSelected.
                Program.MainWindow.UserProfile.DesignName = designTreeNode.Text;
                Program.MainWindow.UserProfile.DesignIDSelected = (designTreeNode.Tag as NodeProperties).ID;
                this.Cursor = Cursors.Default;

                return;
            }

            // Compares the category prefix of Category, as text, with the design number. The EVM
            // case has already returned, so this branch handles every other design.
            if (sourceNodeProperties.Category.Split('_')[0] == ((byte)DesignManagerObjectCategories.Design).ToString(CultureInfo.InvariantCulture))
            {
                if (destNode.Expanded == false) this.TreeViewLoadSubNodes(destNode);

                string sourceDesignID = sourceNodeProperties.Value.Split('_')[1];
                string destinationFolderID = destNodeProperties.Value.Split('_')[1];

                // The database row is moved first, then the node is moved into sorted place under
                // the target.
                this.DatabaseUpdateDesignFolderIDField(sourceDesignID, destinationFolderID);
                this.TreeViewMoveDocument(sourceNode, destNode);

                sourceNode.Selected = true;

                // Dropping a design also selects it, and DesignIDSelected is assigned only when it
                // changes.
                int newSelectedID = (sourceNode.Tag as NodeProperties).ID;
                if (newSelectedID != Program.MainWindow.UserProfile.DesignIDSelected)
                {
                    Program.MainWindow.UserProfile.DesignIDSelected = (sourceNode.Tag as NodeProperties).ID;
                }

                return;
            }

            // A folder drop changes only the folder's parent. Its loaded children move with the
            // node and are not reloaded.
            if (sourceNodeProperties.Category.Split('_')[0] == ((byte)DesignManagerObjectCategories.Folder).ToString(CultureInfo.InvariantCulture))
            {
                if (destNode.Expanded == false) this.TreeViewLoadSubNodes(destNode);

                string sourceFolderID = sourceNodeProperties.Value.Split('_')[1];
                string destinationFolderID = destNodeProperties.Value.Split('_')[1];

                // Arguments are the source folder and then the new parent;
                // DatabaseUpdateFolderParentIDField passes them to UpdateFolderParent with the
                // parent first.
                this.DatabaseUpdateFolderParentIDField(sourceFolderID, destinationFolderID);
                this.TreeViewMoveDocument(sourceNode, destNode);
            }          
        }

        /// <summary>
        /// Deletes a folder row by ID and returns the adapter's result. A VistaDB SQL error is
        /// shown to the user with the design-delete error text and reported as -1.
        /// </summary>
        private Int32 DatabaseDeleteFolder(int FolderID)
        {
            try
            {
                var fAdapter = new FolderDataSetTableAdapters.FoldersTableAdapter();

                return fAdapter.Delete(FolderID);
            }
            catch (VistaDB.Diagnostic.VistaDBSQLException)
            {
                MessageBox.Show(EVTARIX.SwitcherPro.Desktop.Properties.Resources.DELETE_DESIGN_ERROR, EVTARIX.SwitcherPro.Desktop.Properties.Resources.GENERAL_ERROR);
                return -1;
            }

        }

        /// <summary>
        /// Calls DeleteFolderChildren for the folder whose ID is given as text, which must parse as
        /// an integer.
        /// </summary>
        private Int32 DatabaseDeleteFolderChildren(string FolderID)
        {
            var fadapter = new FolderDataSetTableAdapters.FoldersTableAdapter();
            return fadapter.DeleteFolderChildren(int.Parse(FolderID, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Detaches sourceNode from its parent's collection, or from the tree's top level when it
        /// has no parent, re-inserts it in sorted place under destNode, and expands destNode.
        /// Passing the node's own parent, as the EVM copy path does, just re-sorts it where it is.
        /// No database work happens here.
        /// </summary>
        private void TreeViewMoveDocument(RadTreeNode sourceNode, RadTreeNode destNode)
        {
            NodeProperties sourceNodeProperties = sourceNode.Tag as NodeProperties;
            NodeProperties destNodeProperties = destNode.Tag as NodeProperties;
            RadTreeNodeCollection sourceNodeCollection = (sourceNode.Parent != null) ? sourceNode.Parent.Nodes : sourceNode.TreeView.Nodes;
            sourceNodeCollection.Remove(sourceNode);
            this.InsertSubNodeInsideParentInAlphaOrder(destNode, sourceNode);
            destNode.Expanded = true;
        }

        /// <summary>
        /// Inserts a node among children that are already sorted, using NodeHandle ordering. With
        /// zero or one existing child the node is appended without comparing. Otherwise, handles
        /// for the existing children and the new node are sorted, and the new handle's position
        /// becomes the insert index. Example: children 0_5 "B", 1_7 "A", 1_9 "C" plus a new 1_8
        /// "Bz" sort to B, A, Bz, C, so the node goes in at index 2. A null parent or child does
        /// nothing.
        /// </summary>
        protected void InsertSubNodeInsideParentInAlphaOrder(RadTreeNode ParentNode, RadTreeNode ChildNode)
        {
            if (ParentNode == null) return;
            if (ChildNode == null) return;

            if (ParentNode.Nodes.Count <= 1)
            {
                ParentNode.Nodes.Add(ChildNode);
                return;
            }

            ArrayList list = new ArrayList();

            foreach (RadTreeNode existingNode in ParentNode.Nodes)
            {
                DesignListLeft.NodeHandle nodeHandle = new DesignListLeft.NodeHandle();

                nodeHandle.index = existingNode.Index;
                nodeHandle.text = existingNode.Text;
                nodeHandle.ID = existingNode.Name;
                list.Add(nodeHandle);

            }

            DesignListLeft.NodeHandle nodeHandleToAdd = new DesignListLeft.NodeHandle();
            nodeHandleToAdd.text = ChildNode.Text;
            nodeHandleToAdd.ID = ChildNode.Name;
            list.Add(nodeHandleToAdd);

            list.Sort();

            // NodeHandle does not override Equals, so IndexOf matches by reference and finds only
            // the new handle.
            int index = list.IndexOf(nodeHandleToAdd);
            ParentNode.Nodes.Insert(index, ChildNode);
        }

        /// <summary>
        /// Copies a design through CloneDesignReturnNewDesignRecord and returns the new ID from the
        /// first returned row, which must exist. CloneDesignNode treats 0 as a failed copy.
        /// DesignID must parse as an integer.
        /// </summary>
        private int DatabaseCloneNormalDesign(string DesignID)
        {
            DesignDataSetTableAdapters.DesignsTableAdapter adap = new DesignDataSetTableAdapters.DesignsTableAdapter();
            Nullable<Int32> newDesignID;
            newDesignID = null;//not needed in sp
            DesignDataSet.DesignsDataTable newDesignDT = adap.CloneDesignReturnNewDesignRecord(new Nullable<int>(int.Parse(DesignID, CultureInfo.InvariantCulture)));
            newDesignID = ((EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.DesignsRow)(newDesignDT.Rows[0])).ID;

            //If cloned sucessfully, the row designID should return.
            if (!newDesignID.HasValue) return 0;
            //else step out
            return (int)newDesignID;
        }

        /// <summary>
        /// Copies an EVM design into folder NewParentID for the current user and returns the new
        /// design's rows; DragEnded builds the node from the first row.
        /// </summary>
        private DesignDataSet.DesignsDataTable DatabaseCloneEVMDesignReturnNewDesign(string EVMDesignID, string NewParentID)
        {
            DesignDataSetTableAdapters.DesignsTableAdapter adap = new DesignDataSetTableAdapters.DesignsTableAdapter();
            DesignDataSet.DesignsDataTable dTable = adap.CloneEVMDesignReturnNewDesignRecord(int.Parse(EVMDesignID, CultureInfo.InvariantCulture), new Guid(Program.MainWindow.UserProfile.GetUser), int.Parse(NewParentID, CultureInfo.InvariantCulture));

            return dTable;
        }

        /// <summary>
        /// Marks the design through UpdateDesignMarkForDeletion and returns the adapter's result;
        /// DeleteDesignNode removes the node whatever that result is.
        /// </summary>
        private int DatabaseDesignMarkForDeletion(int DesignID)
        {
            DesignDataSetTableAdapters.DesignsTableAdapter adap = new DesignDataSetTableAdapters.DesignsTableAdapter();
            return adap.UpdateDesignMarkForDeletion(DesignID);
        }

        /// <summary>
        /// Both IDs arrive as text from node Values and must parse as integers; the adapter takes
        /// the new parent first and then the folder ID.
        /// </summary>
        private int DatabaseUpdateFolderParentIDField(string ID, string NewParentID)
        {
            FolderDataSetTableAdapters.FoldersTableAdapter adap = new FolderDataSetTableAdapters.FoldersTableAdapter();
            return adap.UpdateFolderParent(int.Parse(NewParentID, CultureInfo.InvariantCulture), int.Parse(ID, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Both IDs arrive as text from node Values and must parse as integers; the adapter takes
        /// the new folder first and then the design ID.
        /// </summary>
        private int DatabaseUpdateDesignFolderIDField(string DesignID, string NewFolderID)
        {
            DesignDataSetTableAdapters.DesignsTableAdapter adap = new DesignDataSetTableAdapters.DesignsTableAdapter();
            return adap.UpdateDesignFolderID(int.Parse(NewFolderID, CultureInfo.InvariantCulture), int.Parse(DesignID, CultureInfo.InvariantCulture));
        }



        /// <summary>
        /// Cancels the drag of any node whose DragEnabled is false, so top-level nodes and EVM
        /// folders cannot be picked up; DragEnded repeats the check.
        /// </summary>
        private void tvDesignManager_DragStarting(object sender, RadTreeViewDragCancelEventArgs e)
        {
            RadTreeNode node = e.Node;

            NodeProperties nodeProperties = e.Node.Tag as NodeProperties;

            if (nodeProperties.DragEnabled == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// RefreshNodes runs each time the control becomes visible, and does work only if IsDirty
        /// was set since the last refresh.
        /// </summary>
        private void DesignListLeft_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.RefreshNodes();
            }
        }

        /// <summary>
        /// Delete removes a Normal folder, or a design of type MyDesignsRoot or Normal, each after
        /// a confirmation; Delete on any other node does nothing. Up and Down change the profile's
        /// selected design.
        /// </summary>
        private void tvDesignManager_KeyDown(object sender, KeyEventArgs e)
        {
            RadTreeNode node = this.tvDesignManager.SelectedNode;

            if (node == null || (node.Tag == null)) return;

            NodeProperties nodeProperties = node.Tag as NodeProperties;

            //Delete key pressed
            if (e.KeyCode == Keys.Delete)
            {
                //Delete folder
                if (nodeProperties.ObjectCategory == DesignManagerObjectCategories.Folder
                    && (nodeProperties.ObjectType == DesignManagerObjectTypes.Normal))
                {
                    // Only Normal folders are deleted from the keyboard; root folders and EVM
                    // folders are not.
                    DeleteFolderNode(node);
                    return;
                }
                //Delete Design file
                if (nodeProperties.ObjectCategory == DesignManagerObjectCategories.Design
                    && (nodeProperties.ObjectType == DesignManagerObjectTypes.MyDesignsRoot || nodeProperties.ObjectType == DesignManagerObjectTypes.Normal))
                {
                    // Designs typed EVM or InboxRoot, taken from their parent folders, are not
                    // deleted from the keyboard.
                    DeleteDesignNode(node, true);
                    return;
                }
            }
                //Up/down arrow pressed
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // The tree moves its selection after this event, so the design is taken from the
                // node that is selected once the tree has handled the key.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    RadTreeNode newNode = this.tvDesignManager.SelectedNode;
                    NodeProperties newProperties = newNode != null ? newNode.Tag as NodeProperties : null;
                    if (newProperties != null && newProperties.ObjectCategory == DesignManagerObjectCategories.Design)
                    {
                        // Only a design node changes the profile; moving onto a folder leaves
                        // DesignIDSelected as it is.
                        this.Cursor = Cursors.WaitCursor;
                        Program.MainWindow.UserProfile.DesignIDSelected = newProperties.ID;
                        this.Cursor = Cursors.Default;
                    }
                }));
            }
        }

        #endregion

        #region Node Modification Methods

        /// <summary>
        /// Changes only the node text, with no database write, no re-sort and no profile update.
        /// </summary>
        private void RenameDesignNode(RadTreeNode node, string NewName)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;

            node.Text = NewName;
        }

        /// <summary>
        /// Deletes a design node
        /// </summary>
        /// <param name="node">Design node</param>
        /// <param name="confirmDelete">true to display message dialog to user</param>
        private void DeleteDesignNode(RadTreeNode node, bool confirmDelete)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;
            int designID;
            string message = string.Empty;
            string caption = string.Empty;

            string[] tempCat;
            // Value must split into two integer parts; otherwise the method returns without asking
            // or deleting. The first part is converted only to check that it is numeric.
            try
            {
                tempCat = nodeProperties.Value.Split('_');
                Convert.ToInt32(tempCat[0]);
                designID = Convert.ToInt32(tempCat[1]);
            }
            catch (Exception)
            {
                return;
            }

            //Confirm message for the current nodename
            message = string.Format(EVTARIX.SwitcherPro.Desktop.Properties.Resources.CONFIRM_DESIGN_DELETE_MESSAGE, node.Text);
            // The resource strings are format patterns: the message receives the node text and the
            // caption receives the design ID.
            caption = string.Format(EVTARIX.SwitcherPro.Desktop.Properties.Resources.CONFIRM_DESIGN_DELETE_CAPTION, designID);
            DialogResult dlgResult = DialogResult.None;
            // With confirmDelete false the dialog is skipped and the delete goes ahead as if OK
            // had been clicked.
            if (confirmDelete)
            {
                dlgResult = MessageBox.Show(Program.MainWindow, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                dlgResult = DialogResult.OK;
            }

            //When the user clicks ok, confirm it, then remove the node at that level
            if (dlgResult == DialogResult.OK)
            {

                // The ID is parsed from Value again and is the same number as designID above.
                int r = this.DatabaseDesignMarkForDeletion(int.Parse(nodeProperties.Value.Split('_')[1], CultureInfo.InvariantCulture));

                // When the deleted design is the selected node, the profile is cleared first.
                // DesignIDSelected 0 is the no-selection value that Default_PropertyChanged and
                // RefreshNodes ignore.
                if (tvDesignManager.SelectedNode == node)
                {
                    Program.MainWindow.UserProfile.DesignName = string.Empty;
                    Program.MainWindow.UserProfile.DesignIDSelected = 0;
                    this.tvDesignManager.SelectedNode = null;
                }
                node.Remove();
            }
        }

        /// <summary>
        /// Deletes a folder node
        /// </summary>
        /// <param name="node"></param>
        private void DeleteFolderNode(RadTreeNode node)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;
            int folderID;
            string message = string.Empty;
            string caption = string.Empty;

            string[] tempCat;
            try
            {
                // Value must split into two integer parts; otherwise the method returns before any
                // dialog.
                tempCat = nodeProperties.Value.Split('_');
                Convert.ToInt32(tempCat[0]);
                folderID = Convert.ToInt32(tempCat[1]);
            }
            catch (Exception)
            {
                return;
            }

            //Confirm message for the current nodename
            message = string.Format(EVTARIX.SwitcherPro.Desktop.Properties.Resources.CONFIRM_FOLDER_DELETE_MESSAGE, node.Text);
            caption = string.Format(EVTARIX.SwitcherPro.Desktop.Properties.Resources.CONFIRM_FOLDER_DELETE_CAPTION, folderID);
            // The dialog has OK and Cancel buttons and only Cancel stops the delete, so in
            // practice OK continues.
            DialogResult dlgResult = MessageBox.Show(Program.MainWindow, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            if (dlgResult == DialogResult.Cancel)
            {
                return;
            }
                
            //find all children, if children exists, clear user profile selected design information           
            string mask = 1.ToString() + "_" + Program.MainWindow.UserProfile.DesignIDSelected.ToString();
            RadTreeNode[] ft = node.Nodes.Find(mask, true);
            if (ft.Length > 0)
            {
                Program.MainWindow.UserProfile.DesignName = string.Empty;
                Program.MainWindow.UserProfile.DesignIDSelected = 0;
                this.tvDesignManager.SelectedNode = null;
            }

            //delete the folder itself
            FolderDataSetTableAdapters.FoldersTableAdapter adap = new FolderDataSetTableAdapters.FoldersTableAdapter();
            // Deletes by NodeProperties.ID directly through the adapter; DatabaseDeleteFolder is
            // not used here.
            adap.Delete(nodeProperties.ID);

            //Finally, the node itself
            node.Remove();
        }


        /// <summary>
        /// Creates a Normal folder named New Folder under node in the database, then inserts its
        /// node in sorted place and selects it. The parent is expanded before the database insert,
        /// so its existing children are loaded first and the new row is not read back a second
        /// time. The parent's database ID is the part of its Value after the underscore.
        /// </summary>
        private void CreateNewFolder(RadTreeNode node)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;

            // Clears the old selection so only the new folder shows as selected.
            if (tvDesignManager.SelectedNode != null) this.tvDesignManager.SelectedNode.Selected = false;
            node.Expand();
            // Every flag except Checkable is true, so the new folder can be renamed, moved and
            // dropped onto straight away.
            RadTreeNode newNode = TreeViewCreateNode(this.DatabaseCreateFolder(nodeProperties.Value.Split('_')[1], "New Folder", DesignManagerObjectTypes.Normal).ToString(), "New Folder", DesignManagerObjectCategories.Folder, DesignManagerObjectTypes.Normal, true, true, true, false);
            newNode.ContextMenu = this.FolderContextMenu;
            newNode.Selected = true;
            InsertSubNodeInsideParentInAlphaOrder(node, newNode);
        }

        /// <summary>
        /// Copies a design in the database and places the copy in sorted place under the same
        /// parent, named after the original plus _Clone in the tree; for example "Plan" becomes
        /// "Plan_Clone". The copy is typed Normal whatever the parent is, so it is editable and
        /// gets the design menu. A result of 0 means the copy failed: a message names the design
        /// and nothing is added.
        /// </summary>
        private void CloneDesignNode(RadTreeNode node)
        {
            NodeProperties nodeProperties = node.Tag as NodeProperties;
            int cloneStatus = 0;

            cloneStatus = DatabaseCloneNormalDesign(nodeProperties.Value.Split('_')[1]);

            //If unable to clone, break out and show the message
            if (cloneStatus == 0)
            {
                MessageBox.Show(string.Format(EVTARIX.SwitcherPro.Desktop.Properties.Resources.ERROR_UNABLE_TO_CLONE_DESIGN_MESSAGE, node.Text), "Design Copy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            RadTreeNode copiedDesignTreeNode = this.CreateRadTreeDesignNode(cloneStatus.ToString(), node.Text + "_Clone", DesignManagerObjectTypes.Normal);
            copiedDesignTreeNode.ContextMenu = this.DesignContextMenu;
            InsertSubNodeInsideParentInAlphaOrder(node.Parent, copiedDesignTreeNode);
        }

        #endregion

        /// <summary>
        /// Saves a finished rename. Blank text is rejected by restoring OriginalNodeName. For a
        /// design or folder, the name is written to the database by ID, then the node is taken out
        /// and re-inserted in sorted place and stays selected. Renaming a design also makes it the
        /// profile's selected design under its new name. Example: renaming folder "Zeta" to "Alpha"
        /// beside folders Beta and Gamma moves it to index 0.
        /// </summary>
        private void tvDesignManager_Edited(object sender, EventArgs e)
        {
            RadTreeNode node = sender as RadTreeNode;
            // The text is checked after trimming, but the untrimmed text is what gets saved.
            if (string.IsNullOrEmpty(node.Text.Trim()))
            {
                node.Text = this.OriginalNodeName;
                return;
            }

            NodeProperties nodeProperties = node.Tag as NodeProperties;

            switch (nodeProperties.ObjectCategory)
            {
                case DesignManagerObjectCategories.Design:
                    this.DatabaseUpdateDesignNameField(nodeProperties.ID, node.Text);
                    break;
                case DesignManagerObjectCategories.Folder:
                    this.DatabaseUpdateFolderNameField(nodeProperties.ID, node.Text);
                    break;
                default:
                    node.Text = this.OriginalNodeName;
                    return;
            }

            //Remove the node and reinsert it so it is sorted correctly
            RadTreeNode parent = node.Parent;
            // Top-level nodes are built with EditEnabled false, so Editing cancels them and an
            // edited node always has a parent here.
            parent.Nodes.Remove(node);
            this.InsertSubNodeInsideParentInAlphaOrder(parent, node);
            this.tvDesignManager.SelectedNode = node;

            //If the design renamed was in the current design structure, update profile
            if (nodeProperties.ObjectCategory == DesignManagerObjectCategories.Design)
            {
                Program.MainWindow.UserProfile.DesignName = node.Text;
                Program.MainWindow.UserProfile.DesignIDSelected = nodeProperties.ID;
            }
        }

        /// <summary>
        /// Writes the new design name; the adapter takes the name first and then the ID.
        /// </summary>
        private int DatabaseUpdateDesignNameField(int ID, string NewName)
        {
            DesignDataSetTableAdapters.DesignsTableAdapter adap = new DesignDataSetTableAdapters.DesignsTableAdapter();
            return adap.UpdateDesignName(NewName, ID);
        }

        /// <summary>
        /// Writes the new folder name; the adapter takes the name first and then the ID.
        /// </summary>
        private int DatabaseUpdateFolderNameField(int ID, string NewName)
        {
            FolderDataSetTableAdapters.FoldersTableAdapter adap = new FolderDataSetTableAdapters.FoldersTableAdapter();
            return adap.UpdateFolderName(NewName, ID);
        }

        /// <summary>
        /// Cancels editing for nodes whose EditEnabled is false, such as top-level folders, EVM
        /// folders and EVM designs; otherwise it saves the current text for tvDesignManager_Edited
        /// to restore.
        /// </summary>
        private void tvDesignManager_Editing(object sender, CancelEventArgs e)
        {
            RadTreeNode node = sender as RadTreeNode;
            NodeProperties nodeProperties = node.Tag as NodeProperties;

            if (nodeProperties.EditEnabled == false)
            {
                e.Cancel = true;
                return;
            }

            this.OriginalNodeName = node.Text;
        }

        /// <summary>
        /// Utility class to data bind to our Design Manager Rad Treeview
        /// </summary>
        public class NodeProperties
        {
            #region Class variables
            /// <summary>
            /// Held as "&lt;category number&gt;_&lt;type number&gt;"; TreeViewLoadSubNodes and
            /// DragEnded parse the type back out of the second part.
            /// </summary>
            string _category;
            /// <summary>
            /// Held as "&lt;category number&gt;_&lt;database ID&gt;", the same text as the node's
            /// Name.
            /// </summary>
            string _value;
            /// <summary>
            /// Flags set once in TreeViewCreateNode and read by the drag, drop, edit and
            /// context-menu code.
            /// </summary>
            bool _dragEnabled;
            bool _dropEnabled;
            bool _editEnabled;
            bool _checkable;
            /// <summary>
            /// Numeric database ID, or 0 when the ID text could not be converted.
            /// </summary>
            int _ID;
            DesignManagerObjectCategories _dmObjectCategory;
            DesignManagerObjectTypes _dmObjectType;
            #endregion

            #region Public Routines

            public DesignManagerObjectCategories ObjectCategory
            {
                get { return _dmObjectCategory; }
                set { _dmObjectCategory = value; }
            }

            public DesignManagerObjectTypes ObjectType
            {
                get { return _dmObjectType; }
                set { _dmObjectType = value; }
            }

            public int ID
            {
                get { return _ID; }
                set { _ID = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }

            public bool DragEnabled
            {
                get { return _dragEnabled; }
                set { _dragEnabled = value; }
            }

            public bool DropEnabled
            {
                get { return _dropEnabled; }
                set { _dropEnabled = value; }
            }

            public bool EditEnabled
            {
                get { return _editEnabled; }
                set { _editEnabled = value; }
            }

            public bool Checkable
            {
                get { return _checkable; }
                set { _checkable = value; }
            }

            public string Category
            {
                get { return _category; }
                set { _category = value; }
            }
            #endregion
        }

        /// <summary>
        /// Sort key for sibling nodes: ID holds a "&lt;category&gt;_&lt;id&gt;" key and text holds
        /// the node text. CompareTo puts prefix 0 before prefix 1, and within one prefix compares
        /// text with string.Compare, which uses the current culture. Any other pair of differing
        /// prefixes returns -1.
        /// </summary>
        private class NodeHandle : IComparable
        {
            public string text;
            public string ID;
            public int index;

            DesignManagerObjectCategories c = DesignManagerObjectCategories.Design;
            private int this_category;
            private int TNH_Category;

            public int CompareTo(object obj)
            {
                if (obj is NodeHandle)
                {
                    NodeHandle TNH = (NodeHandle)obj;
                    //Confirm they are from the same category (e.g. 0_*)
                    this_category = System.Convert.ToInt32(ID.Split('_')[0]);
                    TNH_Category = System.Convert.ToInt32(TNH.ID.Split('_')[0]);

                    if (this_category == TNH_Category)
                    {
                        return string.Compare(this.text, TNH.text);
                    }
                    //Always place Docuements below folders
                    else
                    {
                        if (this_category == 0 && TNH_Category == 1)
                        {
                            return -1;
                        }
                        else if (this_category == 1 && TNH_Category == 0)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                // Comparing with anything that is not a NodeHandle reports equality.
                return 0;
            }
        }

    }
}
