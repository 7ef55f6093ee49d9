/*
 * Shows the right pane of a library manager: a header with the library name and an add-part
 * button, above a panel holding a parts grid or a full-size help message. The constructor
 * subscribes to the left view's tree-node click event. A parent node shows the message, and a leaf
 * node builds a grid for the repository named in the profile: capacitor, inductor, MOSFET or
 * diode. For user libraries the grid allows row deletion and the add-part button appears, carrying
 * the library in its Tag for the click handler. The four grid controls live in fields, are
 * disposed when replaced, and are disposed again on Dispose.
 */
using SwitcherProDT.WebControls.LibraryManagerControl;

namespace SwitcherProDT
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Properties;



    public class LibraryManagerRightView : System.Windows.Forms.UserControl
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        private Label lblSelectedLib;
        private Label lblLibName;
        private Panel ComponentPanel;
        private Panel HeaderPanel;
        private Label lblComponentType;
        private Label label1;
        /// <summary>
        /// Visible only after a user-library grid is built; its Tag holds the Library that
        /// btnAddPart_Click casts back.
        /// </summary>
        protected internal RadButton btnAddPart;


        private void InitializeComponent()
        {
            this.lblSelectedLib = new System.Windows.Forms.Label();
            this.lblLibName = new System.Windows.Forms.Label();
            this.ComponentPanel = new System.Windows.Forms.Panel();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.btnAddPart = new Telerik.WinControls.UI.RadButton();
            this.lblComponentType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.HeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddPart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedLib
            // 
            this.lblSelectedLib.AutoSize = true;
            this.lblSelectedLib.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedLib.Location = new System.Drawing.Point(137, 4);
            this.lblSelectedLib.Name = "lblSelectedLib";
            this.lblSelectedLib.Size = new System.Drawing.Size(132, 17);
            this.lblSelectedLib.TabIndex = 3;
            this.lblSelectedLib.Text = "Selected Library:";
            // 
            // lblLibName
            // 
            this.lblLibName.AutoSize = true;
            this.lblLibName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLibName.Location = new System.Drawing.Point(267, 4);
            this.lblLibName.Name = "lblLibName";
            this.lblLibName.Size = new System.Drawing.Size(52, 17);
            this.lblLibName.TabIndex = 2;
            this.lblLibName.Text = "label1";
            // 
            // ComponentPanel
            // 
            this.ComponentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.ComponentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComponentPanel.Location = new System.Drawing.Point(0, 0);
            this.ComponentPanel.Name = "ComponentPanel";
            this.ComponentPanel.Size = new System.Drawing.Size(588, 483);
            this.ComponentPanel.TabIndex = 4;
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.HeaderPanel.Controls.Add(this.btnAddPart);
            this.HeaderPanel.Controls.Add(this.lblComponentType);
            this.HeaderPanel.Controls.Add(this.label1);
            this.HeaderPanel.Controls.Add(this.lblSelectedLib);
            this.HeaderPanel.Controls.Add(this.lblLibName);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(588, 44);
            this.HeaderPanel.TabIndex = 5;
            // 
            // btnAddPart
            // 
            this.btnAddPart.Location = new System.Drawing.Point(3, 5);
            this.btnAddPart.Name = "btnAddPart";
            this.btnAddPart.Size = new System.Drawing.Size(109, 31);
            this.btnAddPart.TabIndex = 7;
            this.btnAddPart.ThemeName = "Telerik_NDW";
            this.btnAddPart.Click += new System.EventHandler(this.btnAddPart_Click);
            // 
            // lblComponentType
            // 
            this.lblComponentType.AutoSize = true;
            this.lblComponentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentType.Location = new System.Drawing.Point(264, 23);
            this.lblComponentType.Name = "lblComponentType";
            this.lblComponentType.Size = new System.Drawing.Size(46, 17);
            this.lblComponentType.TabIndex = 5;
            this.lblComponentType.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(200, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Available";
            // 
            // LibraryManagerRightView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.HeaderPanel);
            this.Controls.Add(this.ComponentPanel);
            this.Name = "LibraryManagerRightView";
            this.Size = new System.Drawing.Size(588, 483);
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddPart)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gets rid of items that are currently taking up system resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs whether or not disposing is true, so the grid controls are released even when
            // components is null.
            DisposePartGridControls();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The IsDisposed checks stop a second Dispose on a grid that was already disposed, for
        /// example by an earlier call to this method.
        /// </summary>
        private void DisposePartGridControls()
        {
            if (capacitorListControl != null && !capacitorListControl.IsDisposed)
            {
                this.capacitorListControl.Dispose();
            }

            if (inductorListControl != null && !inductorListControl.IsDisposed)
            {
                this.inductorListControl.Dispose();
            }

            if (mosfetListControl != null && !mosfetListControl.IsDisposed)
            {
                this.mosfetListControl.Dispose();
            }

            if (diodeListControl != null && !diodeListControl.IsDisposed)
            {
                this.diodeListControl.Dispose();
            }
        }


        #endregion

        private LibraryManagerLeftView leftview;
        private FriendlyMessage frndMsg;
        private SwitcherPro.IProfile profile;
        /// <summary>
        /// At most one of these four grids is shown at a time. The others keep whatever control
        /// they last held until they are replaced or the view is disposed.
        /// </summary>
        private CapacitorList capacitorListControl;
        private InductorList inductorListControl;
        private MosFETList mosfetListControl;
        private DiodeList diodeListControl;

        /// <summary>
        /// Need default constructor for Device Form Designer
        /// </summary>
        public LibraryManagerRightView()
        {
            // InitializeComponent is not called on this path, so the labels, panels and button
            // stay null, and the grid fields are still null when added here.
            this.components = new System.ComponentModel.Container();
            this.components.Add(this.capacitorListControl);
            this.components.Add(this.inductorListControl);
            this.components.Add(this.mosfetListControl);
            this.components.Add(this.diodeListControl);
            

        }
        /// <summary>
        /// This is the library manager view which handle the scrolling 
        /// UI on the right hand side of the library manager.  It will refresh
        /// its contents depending on the left tree view
        /// </summary>
        public LibraryManagerRightView(LibraryManagerLeftView left, SwitcherPro.IProfile Profile)
        {
            // Must run before the lines below, which use btnAddPart and the control collection it
            // fills.
            InitializeComponent();
            this.Controls.Add(frndMsg);
            leftview = left; // the left view holds the library manager control
            // The handler gets the clicked RadTreeNode as sender and reads its Tag.
            leftview.onLibraryManagerTreeNodeClick += new OnLibraryMangerNodeClickHandler(RenderLibraryManagerControl); //raised when the node is clicked, uses event bubbling
            // The message becomes a child of this view only when ShowFriendlyMessage sets its
            // Parent.
            frndMsg = new FriendlyMessage("Library Manager"); 
            profile = Profile;
            btnAddPart.Location = new Point(3, 5);

        }

        /// <summary>
        /// Draws the view
        /// </summary>
        public void Draw()
        {            
            this.SuspendLayout();
            this.Invalidate();
            this.ResumeLayout(true);
        }

        //called when the tree view is clicked
        private void RenderLibraryManagerControl(object sender, EventArgs args)
        {
            // The sender must be a RadTreeNode whose Tag is a LibraryInfo. Any other sender throws
            // InvalidCastException, and a null Tag throws on the IsParent read.
            LibraryInfo myLibraryNode = (LibraryInfo)((RadTreeNode)sender).Tag;

            if (!myLibraryNode.IsParent)
            {               
                // The message is hidden before the grid is built, so the header and panel are
                // visible again when the new grid appears.
                ShowFriendlyMessage(false, myLibraryNode.LibraryDetails);
                CreateComponentGrid(myLibraryNode);
            }
            else
            {
                // The 2000-by-2000 size is temporary: ShowFriendlyMessage resizes the message to
                // this view and docks it to fill.
                frndMsg.Location = new Point(0,0);
                frndMsg.Height = 2000;
                frndMsg.Width = 2000;               
                ShowFriendlyMessage(true, myLibraryNode.LibraryDetails);               
            }
        }

        private void CreateComponentGrid(LibraryInfo myLib)
        {          
            // Clear only detaches the previous grid. Each branch below disposes the old control of
            // its own type before creating a new one.
            ComponentPanel.Controls.Clear();
            ComponentPanel.SuspendLayout();

            this.lblLibName.Text = GetUserPartLibraryName(myLib.LibraryDetails.Name);
            this.lblComponentType.Text = myLib.NodeType;
            // The button starts hidden and only the user-library branches show it. A system
            // library, or a repository matching no constant, leaves it hidden.
            this.btnAddPart.Visible = false;

            // The grid type comes from profile.SelectedRepository, not from the node. If no
            // constant matches, the labels still update but the panel stays empty.
            if (profile.SelectedRepository == LibraryManagerConstants.LibCapacitor)
            {
                if (this.capacitorListControl != null)
                {
                    // Releases the previous capacitor grid, which Clear detached but did not
                    // dispose.
                    this.capacitorListControl.Dispose();
                }

                this.capacitorListControl = new CapacitorList(myLib.LibraryDetails);
                SwitcherPro2008.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter adapter = new SwitcherPro2008.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();

                //check to see if the library type is a user library
                if (!this.capacitorListControl.LibrarySource.IsSystemLibrary)
                {
                    // Row deletion is switched on only for user libraries. System libraries keep
                    // the grid's own setting.
                    this.capacitorListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = Resources.AddCap;
                    Size imgSize = Resources.AddCap.Size;
                    // The button is one pixel larger than its image each way; a 32x32 image gives
                    // a 33x33 button.
                    btnAddPart.Size = new Size(imgSize.Width + 1, imgSize.Height + 1);
                }

                // Rows come from the adapter, filtered by the library the grid was built with.
                this.capacitorListControl.DataGridView.DataSource = adapter.GetDataUserFriendlyValuesFromLibrary(this.capacitorListControl.LibrarySource);
                this.capacitorListControl.Parent = ComponentPanel;
                this.capacitorListControl.Dock = DockStyle.Fill;
                ComponentPanel.Controls.Add(this.capacitorListControl);
            }
            else if (profile.SelectedRepository == LibraryManagerConstants.LibInductor)
            {
                if (this.inductorListControl != null)
                {
                    // Same replace, configure and bind steps as the capacitor branch, using the
                    // inductor grid and adapter.
                    this.inductorListControl.Dispose();
                }
                this.inductorListControl = new InductorList(myLib.LibraryDetails);
                SwitcherPro2008.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter adapter = new SwitcherPro2008.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter();

                //check to see if the library type is a user library
                if (!this.inductorListControl.LibrarySource.IsSystemLibrary)
                {       
                    this.inductorListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = Resources.AddInductor;
                    Size imgSize = Resources.AddInductor.Size;
                    btnAddPart.Size = new Size(imgSize.Width + 1, imgSize.Height + 1);
                }
                this.inductorListControl.DataGridView.DataSource = adapter.GetDataUserFriendlyValuesFromLibrary(this.inductorListControl.LibrarySource);
                this.inductorListControl.Parent = ComponentPanel;
                this.inductorListControl.Dock = DockStyle.Fill;
                ComponentPanel.Controls.Add(this.inductorListControl);
            }
            else if (profile.SelectedRepository == LibraryManagerConstants.LibMosfet)
            {
                if (this.mosfetListControl != null)
                {
                    // Same pattern as the capacitor branch, for the MOSFET grid and adapter.
                    this.mosfetListControl.Dispose();
                }

                this.mosfetListControl = new MosFETList(myLib.LibraryDetails);
                SwitcherPro2008.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter adapter = new SwitcherPro2008.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();

                //check to see if the library type is a user library
                if (!this.mosfetListControl.LibrarySource.IsSystemLibrary)
                {                   
                    this.mosfetListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = Resources.AddMosFET;
                    Size imgSize = Resources.AddMosFET.Size;
                    btnAddPart.Size = new Size(imgSize.Width + 1, imgSize.Height + 1);
                }
                this.mosfetListControl.DataGridView.DataSource = adapter.GetDataUserFriendlyValuesFromLibrary(this.mosfetListControl.LibrarySource);
                this.mosfetListControl.Parent = ComponentPanel;
                this.mosfetListControl.Dock = DockStyle.Fill;
                ComponentPanel.Controls.Add(this.mosfetListControl);
            }
            else if (profile.SelectedRepository == LibraryManagerConstants.LibDiode)
            {
                if (this.diodeListControl != null)
                {
                    // Same pattern as the capacitor branch, for the diode grid and adapter.
                    this.diodeListControl.Dispose();
                }
                this.diodeListControl = new DiodeList(myLib.LibraryDetails);
                SwitcherPro2008.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter adapter = new SwitcherPro2008.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter();

                //check to see if the library type is a user library
                if (!this.diodeListControl.LibrarySource.IsSystemLibrary)
                {                    
                    this.diodeListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = Resources.AddDiode;
                    Size imgSize = Resources.AddDiode.Size;
                    btnAddPart.Size = new Size(imgSize.Width + 1, imgSize.Height + 1);
                }
                this.diodeListControl.DataGridView.DataSource = adapter.GetDataUserFriendlyValuesFromLibrary(this.diodeListControl.LibrarySource);
                this.diodeListControl.Parent = ComponentPanel;
                this.diodeListControl.Dock = DockStyle.Fill;
                ComponentPanel.Controls.Add(this.diodeListControl);
            }

            ComponentPanel.BringToFront();
            ComponentPanel.Invalidate();
            // Pairs with SuspendLayout at the start of this method, so the panel lays out once
            // after the new grid is added.
            ComponentPanel.ResumeLayout(true);
        }

        /// <summary>
        /// Sets the Tag that btnAddPart_Click reads, and resets the location after the size change
        /// made by the caller.
        /// </summary>
        private void ShowAddPartButton(LibraryInfo myLib)
        {
            this.btnAddPart.Visible = true;
            this.btnAddPart.Tag = myLib.LibraryDetails;
            this.btnAddPart.Location = new Point(3, 5);
        }

        /// <summary>
        /// Takes the text after the last backslash and cuts it from the first match of the
        /// user-library extension to the end. For "C:\Libs\MyCaps" followed by that extension, the
        /// result is "MyCaps". If the extension is missing, IndexOf returns -1 and Remove throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetUserPartLibraryName(string myLib)
        {        
            string[] fileNameSplit = myLib.Split('\\');
            string fileName = fileNameSplit[fileNameSplit.Length-1];
            return fileName.Remove(fileName.IndexOf(LibraryManagerConstants.UserPartLibExtension), (fileName.Length - fileName.IndexOf(LibraryManagerConstants.UserPartLibExtension)));          
        }

       
        /// <summary>
        /// When _show is true, the header and grid panel are hidden and the message fills the view.
        /// When false, the message is hidden and the header is placed over the grid panel.
        /// </summary>
        private void ShowFriendlyMessage(bool _show, ProFramework.ProTools.PartsLibrary.Library myLib)
        {
            if (_show)
            {
                ComponentPanel.Visible = false;
                HeaderPanel.Visible = false;
                ComponentPanel.SendToBack();
                ComponentPanel.SendToBack();
                frndMsg.Height = this.Height;
                frndMsg.Width = this.Width;
                frndMsg.Visible = true;
                frndMsg.BringToFront();
                // Setting Parent adds the message to this view's controls; docking then overrides
                // the width and height set above.
                frndMsg.Parent = this;
                frndMsg.Dock = DockStyle.Fill;
                frndMsg.FriendlyMessageImage = Resources.switcherpro_library_manager_help_screen;
                // The message gets the clicked library and shows its count, along with the
                // help-screen image.
                frndMsg.SelectedLibrary = myLib;
                frndMsg.CountVisible = true;

            }
            else
            {
                frndMsg.Visible = false;               
                frndMsg.SendToBack();                
                ComponentPanel.BringToFront();
                ComponentPanel.Visible = true;
                HeaderPanel.Visible = true;
                // The header is brought forward after the panel so that, with the panel docked to
                // fill, it stays on top.
                HeaderPanel.BringToFront();
                
            }
        }

        private void btnAddPart_Click(object sender, EventArgs e)
        {
            // The Tag was set by ShowAddPartButton; a button clicked before any user library was
            // shown would have a null Tag.
            ProFramework.ProTools.PartsLibrary.Library library = (ProFramework.ProTools.PartsLibrary.Library)((RadButton)sender).Tag;

            // Repeats the system-library check made when the button was shown, so a system library
            // never opens the form.
            if (!library.IsSystemLibrary)
            {
                // With no repository selected the click does nothing, since the form is built for
                // a single repository type.
                if (!string.IsNullOrEmpty(profile.SelectedRepository))
                {
                    AddComponentsForm addComponentForm = new AddComponentsForm(profile.SelectedRepository, library);
                    // The form is given the left tree view before RenderForm is called.
                    addComponentForm.LeftView = leftview;

                   
                    addComponentForm.RenderForm();
                }
            }

        }
    }
}
