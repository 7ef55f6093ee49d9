/*
 * Builds a two-level tree of part libraries from LibraryManager.Instance, with one top node per
 * library and four child nodes for inductor, capacitor, MOSFET and diode under it. Each node
 * carries a LibraryInfo in its Tag and a numeric Name taken from the shared nodeCount counter.
 * Selecting a node writes that number and the node type into the profile, then raises
 * onLibraryManagerTreeNodeClick. Nodes of user libraries get context menus whose items open an
 * AddComponentsForm for the chosen type and library, while system library nodes get disabled
 * menus. GetNodeNameByTypeAndLibrary walks the same tree to map a type and library back to a node
 * name.
 */
namespace EVTARIX.SwitcherPro.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using MelviDor.PartsLibrary;
    using EVTARIX.SwitcherPro.Desktop.Properties;
    using EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl;
    using EVTARIX.SwitcherPro.BusinessLayer;

    using Telerik.WinControls.UI;
    using EVTARIX.SwitcherPro.DataSets;
    using EVTARIX.SwitcherPro.Desktop.WebControls;

    /// <summary>
    /// Library Tree view in Left view
    /// </summary>
    public partial class LibraryManagerLeftView : UserControl
    {
        /// <summary>
        /// TreeView for component repository
        /// </summary>
        public RadTreeView treeViewLibManager;
        
        /// <summary>
        /// Node count to set node name
        /// </summary>
        private int nodeCount;
        
        /// <summary>
        /// Profile for storing states
        /// </summary>
        private IProfile profile;
        /// <summary>
        /// Raised from TreeView_Clicked only after the profile has been updated, so handlers
        /// already see the new SelectedLibraryIndex and SelectedRepository.
        /// </summary>
        public event OnLibraryMangerNodeClickHandler onLibraryManagerTreeNodeClick;

        /// <summary>
        /// Initializes a new instance of the LibraryManagerLeftView class
        /// </summary>
        /// <param name="Profile">provides an Intefact to store states</param>
        public LibraryManagerLeftView(IProfile Profile)
        {            
            // Must run first, because it creates treeViewLibManager, which every later line uses.
            this.InitializeComponent();
            this.profile = Profile;
            // Leaves the tree empty, so Nodes.Count is 0 when CreateTreeNodes names the first
            // library node.
            this.treeViewLibManager.Nodes.Clear();
            this.treeViewLibManager.AllowMultiselect = false;
            // The handler casts the sender to RadTreeNode and reads the LibraryInfo that
            // CreateTreeNodes stores in each node's Tag.
            this.treeViewLibManager.Selected += new EventHandler(this.TreeView_Clicked);
            this.CreateTreeNodes();
        }

        /// <summary>
        /// Method gets hit whenever a node is clicked in library tree
        /// </summary>
        /// <param name="sender">triggers event for an object</param>
        /// <param name="e">Event Handler property</param>
        private void TreeView_Clicked(object sender, EventArgs e)
        {
            // With a null sender there is no node to read, so the profile is left unchanged and
            // the event is not raised.
            if (sender == null)
            {
                return;
            }

            LibraryInfo libInfo = new LibraryInfo();
            // Every node built here has a LibraryInfo in its Tag, so the cast holds for them.
            libInfo = (LibraryInfo)((RadTreeNode)sender).Tag;
            // Node names are the decimal strings written from nodeCount, so they convert back to
            // the same number.
            this.profile.SelectedLibraryIndex = Convert.ToInt32(((RadTreeNode)sender).Name);
            // This is an empty string for a library node and the component type constant for a
            // child node.
            this.profile.SelectedRepository = libInfo.NodeType;
            if (this.onLibraryManagerTreeNodeClick != null)
            {
                this.onLibraryManagerTreeNodeClick(sender, e);
            }
        }
      
        #region TreeView Data Generators

        /// <summary>
        /// Create tree nodes from library data
        /// </summary>
        private void CreateTreeNodes()
        {
            // Get all the Libraries from PartLibrary.
            Library[] myDataSource = LibraryManager.Instance.Libraries;
            string displayName = string.Empty;            
            LibraryInfo libInfo;
            Image inductorImg;
            Image capacitorImg;
            Image mosfetImg;
            Image diodeImg;

            // For each library, the top node is added and named first, then its four children in a
            // fixed order, which gives depth-first numbering.
            foreach (Library component in myDataSource)
            {                               
                RadTreeNode node = new RadTreeNode(component.Name);
                libInfo = new LibraryInfo();
                libInfo.LibraryDetails = component;
                libInfo.IsParent = true;
                libInfo.NodeType = string.Empty;
                // The first library node takes the counter's current value; later library nodes advance it first.
                node.Name = (this.treeViewLibManager.Nodes.Count > 0 ? ++this.nodeCount : this.nodeCount).ToString();
                // A system library node gets a disabled, empty menu and a locked icon.
                if (component.IsSystemLibrary)
                {
                    // Show system Lib name as System Part Library
                    displayName = LibraryManagerConstants.SystemPartText;
                    node.ContextMenu = new RadDropDownMenu();
                    node.ContextMenu.Enabled = false;                             
                    node.Image = Resources.library_locked;
                }
                else
                {
                    displayName = this.GetUserPartLibraryName(component.Name);
                    // A user library whose compatibility status is none of these three gets no
                    // context menu on its top node, although its child nodes still get one in
                    // CreateSubNodes.
                    if (component.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.AddedExtension ||
                        component.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.CreatedNewLibrary ||
                        component.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.UpdatedNewLibrary)
                    {
                        // The node has IsParent set, so this menu lists all four "Add" items.
                        node.ContextMenu = this.CreateContextMenuByType(libInfo);
                    }
                    
                    node.Image = Resources.library;
                }

                node.Tag = libInfo;
                node.Text = displayName;
                // Added before its children so that the next library sees Nodes.Count above 0 and
                // advances the counter.
                this.treeViewLibManager.Nodes.Add(node);

                // Create Sub lib nodes
                // Inductor Node
                inductorImg = component.IsSystemLibrary ? Resources.inductor_locked : Resources.inductor;
                // With a counter starting at 0, the first library node is "0" and its children are
                // "1" to "4". The second library node is "5", with children "6" to "9".
                this.CreateSubNodes(node, LibraryManagerConstants.LibInductor, libInfo.LibraryDetails, inductorImg);
                
                // capacitor Node
                capacitorImg = component.IsSystemLibrary ? Resources.capacitor_locked : Resources.capacitor;
                this.CreateSubNodes(node, LibraryManagerConstants.LibCapacitor, libInfo.LibraryDetails, capacitorImg);
                
                // Mosfet Node
                mosfetImg = component.IsSystemLibrary ? Resources.mosfet_locked : Resources.mosfet;
                this.CreateSubNodes(node, LibraryManagerConstants.LibMosfet, libInfo.LibraryDetails, mosfetImg);
                
                // diode Node
                diodeImg = component.IsSystemLibrary ? Resources.diode_locked : Resources.diode;
                this.CreateSubNodes(node, LibraryManagerConstants.LibDiode, libInfo.LibraryDetails, diodeImg);
            }

            // Applied once all nodes exist, so every library shows its four children expanded.
            this.treeViewLibManager.ItemHeight = 22;
            this.treeViewLibManager.ExpandAll();
        }

        /// <summary>
        /// Get User library name from repository
        /// </summary>
        /// <param name="myLib">Library path</param>
        /// <returns>Library name</returns>
        private string GetUserPartLibraryName(string myLib)
        {
            // Only the last path segment (split on a backslash or a slash) is kept, and a name with
            // no separator is used whole.
            string[] strArray = myLib.Split('\\', '/');
            // For "dir\\sub/name" this keeps "name".
            string myLibName = strArray[strArray.Length - 1];
            // Everything from the first occurrence of the user library extension to the end is
            // dropped. If the extension is absent, IndexOf returns -1 and Remove throws.
            return myLibName.Remove(myLibName.IndexOf(LibraryManagerConstants.UserPartLibExtension), myLibName.Length - myLibName.IndexOf(LibraryManagerConstants.UserPartLibExtension));
        }

        /// <summary>
        /// Create subnode node to add node types
        /// </summary>
        /// <param name="parentNode">Parent Node</param>
        /// <param name="componentType">Component type</param>
        /// <param name="lib">library detail</param>
        /// <param name="img">Node Image</param>
        private void CreateSubNodes(RadTreeNode parentNode, string componentType, Library lib, Image img)
        {
            RadTreeNode node = new RadTreeNode(componentType);
            LibraryInfo libInfo = new LibraryInfo();
            // Incremented before use, so each child takes the number after the previous node's.
            this.nodeCount++;
            libInfo.LibraryDetails = lib;
            libInfo.IsParent = false;
            libInfo.NodeType = componentType;
            node.Name = this.nodeCount.ToString();
            node.Image = img;
            // Child nodes of a system library get a disabled, empty menu, matching their parent.
            if (lib.IsSystemLibrary)
            {
                // Show system Lib name
                node.ContextMenu = new  RadDropDownMenu();
                node.ContextMenu.Enabled = false;                
            }
            else
            {
                // Built for a child, so the menu holds only the one item for this node's type.
                node.ContextMenu = this.CreateContextMenuByType(libInfo);
            }

            node.Tag = libInfo;
            parentNode.Nodes.Add(node);
        }

        /// <summary>
        /// Create tree view dynamic node context menu
        /// </summary>
        /// <param name="libInfo">Library info</param>
        /// <returns>Rad Context menu</returns>
        public RadDropDownMenu CreateContextMenuByType(LibraryInfo libInfo)
        {
            bool isParentNode = libInfo.IsParent;
            string nodeType = libInfo.NodeType;
            RadDropDownMenu newMenuContainer = new RadDropDownMenu();
            // A parent node passes every check and collects all four items in order. A child stops
            // at the block that matches its NodeType.
            if (nodeType == LibraryManagerConstants.LibInductor || isParentNode)
            {
                RadMenuItem addNewInductor = new RadMenuItem();
                addNewInductor.Name = LibraryManagerConstants.LibInductor;
                addNewInductor.Text = "Add " + LibraryManagerConstants.LibInductor;
                addNewInductor.Tag = libInfo.LibraryDetails;
                addNewInductor.Click += new EventHandler(this.RadLibraryContextMenu_Click);
                addNewInductor.Image = Resources.menu_inductor;   
            
                newMenuContainer.Items.Add(addNewInductor);
                if (isParentNode == false)
                {
                    // A child node returns with just its own item, skipping the later checks.
                    return newMenuContainer;
                }
            }
            
            if (nodeType == LibraryManagerConstants.LibCapacitor || isParentNode)
            {
                RadMenuItem addNewCapacitor = new RadMenuItem();
                addNewCapacitor.Name = LibraryManagerConstants.LibCapacitor;
                addNewCapacitor.Text = "Add " + LibraryManagerConstants.LibCapacitor;
                addNewCapacitor.Tag = libInfo.LibraryDetails;
                addNewCapacitor.Click += new EventHandler(this.RadLibraryContextMenu_Click);
                addNewCapacitor.Image = Resources.menu_Capacitor;
                    
                newMenuContainer.Items.Add(addNewCapacitor);
                if (isParentNode == false)
                {
                    return newMenuContainer;
                }
            }          

            if (nodeType == LibraryManagerConstants.LibMosfet || isParentNode)
            {
                RadMenuItem addNewMosfet = new RadMenuItem();
                addNewMosfet.Name = LibraryManagerConstants.LibMosfet;
                addNewMosfet.Text = "Add " + LibraryManagerConstants.LibMosfet;
                addNewMosfet.Tag = libInfo.LibraryDetails;
                addNewMosfet.Click += new EventHandler(this.RadLibraryContextMenu_Click);
                addNewMosfet.Image = Resources.menu_Mosfet;
                newMenuContainer.Items.Add(addNewMosfet);
                if (isParentNode == false)
                {
                    return newMenuContainer;
                }
            }          

            if (nodeType == LibraryManagerConstants.LibDiode || isParentNode)
            {
                RadMenuItem addNewDiode = new RadMenuItem();
                addNewDiode.Name = LibraryManagerConstants.LibDiode;
                addNewDiode.Text = "Add " + LibraryManagerConstants.LibDiode;
                addNewDiode.Tag = libInfo.LibraryDetails;
                addNewDiode.Click += new EventHandler(this.RadLibraryContextMenu_Click);                
                addNewDiode.Image = Resources.menu_diode;
                newMenuContainer.Items.Add(addNewDiode);
                if (isParentNode == false)
                {
                    return newMenuContainer;
                }                              
            }

            // Reached by parent nodes with all four items, or by a child whose NodeType matches
            // none of the four constants, which gets an empty menu.
            return newMenuContainer;
        }

        /// <summary>
        /// Triggers add component based on its type when context menu is clicked
        /// </summary>
        /// <param name="sender">Context menu item</param>
        /// <param name="e">Event handler</param>
        private void RadLibraryContextMenu_Click(object sender, EventArgs e)
        {
            // The item's Name is the component type constant and its Tag is the Library, both set
            // in CreateContextMenuByType.
            AddComponentsForm ac = new AddComponentsForm(((RadMenuItem)sender).Name, (Library)((RadMenuItem)sender).Tag);
            // Gives the form a reference back to this view before it is rendered.
            ac.LeftView = this;
            ac.RenderForm();
        }

        #endregion

        /// <summary>
        /// Get node key by provided component type and library
        /// </summary>
        /// <param name="componentType">Component type</param>
        /// <param name="lib">Library</param>
        /// <returns>Return node key</returns>
        public string GetNodeNameByTypeAndLibrary(string componentType, Library lib)
        {
            // Returned for any system library and when nothing matches in an empty tree. It is
            // also the name the first library node receives.
            string key = "0";
            // System libraries are never searched, so they always yield "0".
            if (!lib.IsSystemLibrary)
            {
                foreach (RadTreeNode parentNode in this.treeViewLibManager.Nodes)
                {
                    LibraryInfo parentData = (LibraryInfo)parentNode.Tag;
                    // Top-level nodes are built with an empty NodeType, so without a child match
                    // the key ends up as the name of the last top node visited.
                    if (string.IsNullOrEmpty(parentData.NodeType))
                    {
                        key = parentNode.Name;
                    }

                    foreach (RadTreeNode childNode in parentNode.Nodes)
                    {
                        LibraryInfo subData = (LibraryInfo)childNode.Tag;
                        // The comparison is by reference, so only the same Library instance held
                        // in the tree matches, not an equal copy.
                        if ((object)subData.LibraryDetails == (object)lib && componentType == subData.NodeType)
                        {
                            key = childNode.Name;
                            return key;
                        }
                    }
                }
            }

            // Without a child match, the result is the last top node's name, or "0".
            return key;
        }
    }
}
