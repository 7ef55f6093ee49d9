/*
 * Shows the parts of whichever library the user picks in the library manager's tree, on the right
 * side of the window. Node clicks from the left view arrive in RenderLibraryManagerControl. Parent
 * nodes show a full-size help message. Leaf nodes rebuild a grid for the capacitor, inductor,
 * MOSFET or diode repository named by the profile, filled through that type's table adapter. For
 * user libraries the grid allows row deletion, and an add-part button is shown that carries the
 * library in its Tag to open AddComponentsForm. One grid field per part type is kept; each rebuild
 * disposes the old grid of that type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop
{
    public class LibraryManagerRightView : UserControl
    {
        #region Local Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSelectedLib;
        private System.Windows.Forms.Label lblLibName;
        private System.Windows.Forms.Panel ComponentPanel;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Label lblComponentType;
        private System.Windows.Forms.Label label1;
        protected internal Telerik.WinControls.UI.RadButton btnAddPart;

        /// <summary>
        /// Raises the node-click event this view listens to, and is handed on to AddComponentsForm
        /// when a part is added.
        /// </summary>
        private LibraryManagerLeftView leftview;
        private FriendlyMessage frndMsg;
        /// <summary>
        /// Its SelectedRepository string, not the clicked node, decides which of the four grid
        /// types CreateComponentGrid builds.
        /// </summary>
        private EVTARIX.SwitcherPro.BusinessLayer.IProfile profile = null;

        /// <summary>
        /// One field per part type holds the grid last built for it; CreateComponentGrid replaces
        /// it, and DisposePartGridControls releases whatever is left.
        /// </summary>
        private EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.CapacitorList capacitorListControl;
        private EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.InductorList inductorListControl;
        private EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.MosFETList mosfetListControl;
        private EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.DiodeList diodeListControl;


        #endregion Local Variables

        #region Constructor

        public LibraryManagerRightView(LibraryManagerLeftView left, EVTARIX.SwitcherPro.BusinessLayer.IProfile Profile)
        {
            // The header, panels and add button exist only after this call, so every later line in
            // this constructor depends on it.
            InitializeComponent();
            this.Controls.Add(frndMsg);
            leftview = left;
            // From here on, every tree node click in the left view runs
            // RenderLibraryManagerControl with the clicked RadTreeNode as sender.
            leftview.onLibraryManagerTreeNodeClick += new OnLibraryMangerNodeClickHandler(RenderLibraryManagerControl);
            frndMsg = new FriendlyMessage("Library Manager");
            this.profile = Profile;
            // Puts the button at the same top-left spot of the header that ShowAddPartButton uses
            // each time it shows it.
            this.btnAddPart.Location = new System.Drawing.Point(3, 5);
        }

        #endregion Constructor



        #region Dispose components
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs whether or not disposing is true, after the designer container and before the
            // base control is released.
            DisposePartGridControls();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each grid is disposed only when it is non-null and not already disposed, so grid types
        /// never opened and grids already disposed by CreateComponentGrid are passed over.
        /// </summary>
        private void DisposePartGridControls()
        {
                if (capacitorListControl != null && !capacitorListControl.IsDisposed)
                    capacitorListControl.Dispose();
                if (inductorListControl != null && !inductorListControl.IsDisposed)
                    inductorListControl.Dispose();
                if (mosfetListControl != null && !mosfetListControl.IsDisposed)
                    mosfetListControl.Dispose();
                if (diodeListControl != null && !diodeListControl.IsDisposed)
                    diodeListControl.Dispose();
        }

     
        #endregion Dispose components

        #region Constructor
        /// <summary>
        /// Only creates the components container and adds the four grid fields to it; no header,
        /// panels or button are created here.
        /// </summary>
        public LibraryManagerRightView()
        {
            components = new System.ComponentModel.Container();
            components.Add(this.capacitorListControl);
            components.Add(this.inductorListControl);
            components.Add(this.mosfetListControl);
            components.Add(this.diodeListControl);
        }
        #endregion

        #region Draw
        /// <summary>
        /// Invalidate queues a repaint, and ResumeLayout(true) also forces a pending layout pass to
        /// run at once.
        /// </summary>
        public void Draw()
        {
            this.SuspendLayout();
            this.Invalidate();
            this.ResumeLayout(true);
        }

        #endregion Draw

        #region Create ComponentGrid
        /// <summary>
        /// The sender is cast to RadTreeNode and its Tag to LibraryInfo, so any other sender or Tag
        /// type throws InvalidCastException.
        /// </summary>
        private void RenderLibraryManagerControl(object sender, EventArgs args)
        {
            //recived node parameters from leftview treenode
             LibraryInfo myLib = (LibraryInfo)(((Telerik.WinControls.UI.RadTreeNode)sender).Tag);
            // Leaf nodes get the part grid; the message is hidden first so the header and panel
            // are visible when the grid is built.
            if (!myLib.IsParent)
            {
                //show componant view
                ShowFriendlyMessage(false, myLib.LibraryDetails);
                CreateComponentGrid(myLib);
            }
            else 
            {
                //show friendly message
                frndMsg.Location =new System.Drawing.Point(0, 0);
                // This 2000 by 2000 size is replaced straight away by ShowFriendlyMessage, which
                // sizes the message to this view and docks it to fill.
                frndMsg.Height = 2000;
                frndMsg.Width = 2000;
              
                ShowFriendlyMessage(true, myLib.LibraryDetails);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch on every leaf click: header labels first, then one branch
        /// per repository type, then a layout pass once the new grid is in place. If
        /// SelectedRepository matches none of the four constants, the panel stays empty and the add
        /// button stays hidden.
        /// </summary>
        private void CreateComponentGrid(LibraryInfo myLib)
        {
           
            // Clear only detaches the old grid; freeing it is left to the Dispose call in the
            // matching branch below.
            ComponentPanel.Controls.Clear();
            this.ComponentPanel.SuspendLayout();

            this.lblLibName.Text = GetUserPartLibraryName(myLib.LibraryDetails.Name);
            this.lblComponentType.Text = myLib.NodeType;
            // Hidden by default so system libraries and unmatched repositories show no add button;
            // only the non-system branches below show it again.
            this.btnAddPart.Visible = false;

            if (profile.SelectedRepository == LibraryManagerConstants.LibCapacitor)
            {
                // Disposes the previous grid of this type before the field is overwritten, so it
                // is not left unreleased.
                if (capacitorListControl != null) capacitorListControl.Dispose();
                //create grid
                capacitorListControl = new EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.CapacitorList(myLib.LibraryDetails);
                //fill grid
                EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter capTableAdap = new EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();
                // Only user libraries get row deletion and the add button; system libraries stay
                // read-only here.
                if (!capacitorListControl.LibrarySource.IsSystemLibrary)
                {
                    capacitorListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddCap;
                    var size = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddCap.Size;
                    // The button is made one pixel wider and taller than its image, e.g. a 100 by
                    // 30 image gives a 101 by 31 button.
                    btnAddPart.Size = new System.Drawing.Size(size.Width + 1, size.Height + 1);
                }
                // The adapter query takes the grid's own LibrarySource, so the rows come from the
                // same library the grid was built for.
                capacitorListControl.DataGridView.DataSource = capTableAdap.GetDataUserFriendlyValuesFromLibrary(capacitorListControl.LibrarySource);
                capacitorListControl.Parent = this.ComponentPanel;
                capacitorListControl.Dock = DockStyle.Fill;
                this.ComponentPanel.Controls.Add(capacitorListControl);
            }
            else if (profile.SelectedRepository == LibraryManagerConstants.LibInductor)
            {
                if (inductorListControl != null) inductorListControl.Dispose();
                //create grid
                 inductorListControl = new EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.InductorList(myLib.LibraryDetails);
                //fill grid
                EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter InductorTableAdap = new EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter();
                //if it is not a system library show add button
                if (!inductorListControl.LibrarySource.IsSystemLibrary)
                {
                    inductorListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddInductor;
                    var size = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddInductor.Size;
                    btnAddPart.Size = new System.Drawing.Size(size.Width + 1, size.Height + 1);
                }
                inductorListControl.DataGridView.DataSource = InductorTableAdap.GetDataUserFriendlyValuesFromLibrary(inductorListControl.LibrarySource);
                inductorListControl.Parent = this.ComponentPanel;
                inductorListControl.Dock = DockStyle.Fill;
                this.ComponentPanel.Controls.Add(inductorListControl);
            }
            else if (profile.SelectedRepository == LibraryManagerConstants.LibMosfet)
            {
                if (mosfetListControl != null) mosfetListControl.Dispose();
                //create grid
                mosfetListControl = new EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.MosFETList(myLib.LibraryDetails);
                //fill grid
                EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter mosFetTableAdap = new EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();
                //if it is not a system library show add button
                if (!mosfetListControl.LibrarySource.IsSystemLibrary)
                {
                    mosfetListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddMosFET;
                    var size = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddMosFET.Size;
                    btnAddPart.Size = new System.Drawing.Size(size.Width + 1, size.Height + 1);
                }
                mosfetListControl.DataGridView.DataSource = mosFetTableAdap.GetDataUserFriendlyValuesFromLibrary(mosfetListControl.LibrarySource);
                mosfetListControl.Parent = this.ComponentPanel;
                mosfetListControl.Dock = DockStyle.Fill;
                this.ComponentPanel.Controls.Add(mosfetListControl);
           }
            else if (profile.SelectedRepository == LibraryManagerConstants.LibDiode)
            {
                if (diodeListControl != null) diodeListControl.Dispose();
                 //create grid
                diodeListControl = new EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.DiodeList(myLib.LibraryDetails);
                //fill grid
                EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter DiodeTableAdap = new EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter();
                //if it is not a system library show add button
                if (!diodeListControl.LibrarySource.IsSystemLibrary)
                {
                    diodeListControl.IsRowDeleteActive = true;
                    ShowAddPartButton(myLib);
                    btnAddPart.Image = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddDiode;
                    var size = EVTARIX.SwitcherPro.Desktop.Properties.Resources.AddDiode.Size;
                    btnAddPart.Size = new System.Drawing.Size(size.Width + 1, size.Height + 1);
                }
                diodeListControl.DataGridView.DataSource = DiodeTableAdap.GetDataUserFriendlyValuesFromLibrary(diodeListControl.LibrarySource);
                diodeListControl.Parent = this.ComponentPanel;
                diodeListControl.Dock = DockStyle.Fill;
                this.ComponentPanel.Controls.Add(diodeListControl);
             }


            // WinForms docks controls in reverse z-order, so bringing this Fill panel to the front
            // lets the Top header dock first and the grid take only the space below it.
            ComponentPanel.BringToFront();
            this.ComponentPanel.Invalidate();
            this.ComponentPanel.ResumeLayout(true);
        }

        private void ShowAddPartButton(LibraryInfo myLib)
        {
            btnAddPart.Visible = true;
            // btnAddPart_Click reads this Tag back as the library to add parts to, so it must be
            // set before the button can be clicked.
            btnAddPart.Tag = myLib.LibraryDetails;
            this.btnAddPart.Location = new System.Drawing.Point(3, 5);
        }

        /// <summary>
        /// Keeps the last path segment (split on a backslash or a slash) and cuts it at the first occurrence of the
        /// user-library extension. For example, a path ending in \MyCaps followed by the extension
        /// gives "MyCaps". If the extension is absent, IndexOf returns -1 and Remove throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetUserPartLibraryName(string myLib)
        {
            string[] libArray = myLib.Split('\\', '/');
            string libraryName = libArray[libArray.Length - 1];
            // The count is the length left from the match, so everything from the first extension
            // onward is dropped, including any text after it.
            return libraryName.Remove(libraryName.IndexOf(LibraryManagerConstants.UserPartLibExtension), libraryName.Length - libraryName.IndexOf(LibraryManagerConstants.UserPartLibExtension));
        }
        
        #endregion CreateComponentGrid

        #region Show FriendlyMessage

        private void ShowFriendlyMessage(bool _show,MelviDor.PartsLibrary.Library myLib)
        {
            // True hides the header and grid behind the help message; false reverses that and
            // hides the message.
            if (_show)
            {
                //send headerpanel and componenemtpanel to back
                this.ComponentPanel.Visible = false;
                this.HeaderPanel.Visible = false;
                ComponentPanel.SendToBack();
                this.ComponentPanel.SendToBack();

                //set height and width
                frndMsg.Height = this.Height;
                frndMsg.Width = this.Width;

                //show friendly message
                frndMsg.Visible = true;
                frndMsg.BringToFront();
                // Setting Parent adds the message to this view's controls if it is not there
                // already, which Dock Fill needs to size it to the view.
                frndMsg.Parent = this;
                frndMsg.Dock = DockStyle.Fill;
                frndMsg.FriendlyMessageImage = EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_library_manager_help_screen;
                // Passes the clicked parent node's library to the message, together with
                // CountVisible.
                frndMsg.SelectedLibrary = myLib;
                frndMsg.CountVisible = true;
            }
            else
            {
                //show component panel and header panel 
                frndMsg.Visible = false;
                frndMsg.SendToBack();
                this.ComponentPanel.BringToFront();
                this.ComponentPanel.Visible = true;
                this.HeaderPanel.Visible = true;
                // The header is brought in front of the panel here; CreateComponentGrid later
                // brings the panel back to the front for docking.
                this.HeaderPanel.BringToFront();
            }
        }
        #endregion


        #region Component Initialization

        /// <summary>
        /// Builds a 44-pixel header docked at the top above a fill panel for the grid. The header
        /// holds the add button and the library name and type labels, whose "label1" and "label2"
        /// texts are only placeholders until CreateComponentGrid sets them. The button's Click is
        /// wired to btnAddPart_Click.
        /// </summary>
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
            this.btnAddPart.Click += new System.EventHandler(btnAddPart_Click);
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
        #endregion Component Inialization

        #region Add part


        /// <summary>
        /// The Tag is the library set by ShowAddPartButton. The form opens only for a non-system
        /// library when a repository is selected; it gets the left view so it can work with the
        /// tree.
        /// </summary>
        private void btnAddPart_Click(object sender, EventArgs e)
        {
            MelviDor.PartsLibrary.Library myLib = (MelviDor.PartsLibrary.Library) ((Telerik.WinControls.UI.RadButton)sender).Tag;

            if (!myLib.IsSystemLibrary && !String.IsNullOrEmpty(profile.SelectedRepository))
            {
                EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.AddComponentsForm form = new EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl.AddComponentsForm(profile.SelectedRepository, myLib);
                form.LeftView = leftview;
                form.RenderForm();  
            }

        }

        #endregion Add part
    }
}
