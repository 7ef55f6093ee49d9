/*
 * Shows a design's schematic image in a scrolling panel and, when the control is editable,
 * overlays clickable hot-spot labels on it. Setting SelectedDesignID drives everything: it calls
 * loadSchematic, which fetches the image, sizes the picture box and the control, and then either
 * builds the hot-spot labels or shows the messages control below the image. The hot-spot labels
 * come from a design loaded from the database, and clicking one opens a selection dialog whose
 * result marks the user profile's cached data dirty. IsReadOnly must be set before the ID, because
 * the reload reads it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ProFramework.ProTools.PartsLibrary;
using SwitcherPro;
using SwitcherPro.BusinessLayer;
using SwitcherPro.BusinessLayer.Enumerations;
using SwitcherPro.DataConversion;
using SwitcherPro.BusinessLayer.Design;
using SwitcherProDT.WebControls;
using SwitcherPro.Global;

namespace SwitcherProDT.DesignTabs.Schematics
{
    public partial class SchematicControl : UserControl
    {
        private bool _IsReadOnly = false;
        /// <summary>
        /// The setter passes the value straight to the input bar, but it does not reload the
        /// schematic; only a new SelectedDesignID does that.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
                this.inputBar1.IsReadOnly = _IsReadOnly;
            }
        }
        private int _selectedDesignID = 0;
        /// <summary>
        /// Every set reloads the schematic, even when the value is unchanged; zero leaves the
        /// current display untouched.
        /// </summary>
        public int SelectedDesignID
        {
            get
            {
                return _selectedDesignID;
            }
            set
            {
                _selectedDesignID = value;
                loadSchematic(IsReadOnly);
            }
        }
        /// <summary>
        /// The order matters: the read-only flag is set first so that the reload triggered by
        /// SelectedDesignID builds buttons or shows messages for the new mode.
        /// </summary>
        public void Update(int DesignID, bool readOnly)
        {
            this.IsReadOnly = readOnly;
            this.SelectedDesignID = DesignID;
        }
        public SchematicControl()
        {
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }
        public WebControls.Messages.DesignMessagesControl MessagesControl
        {
            get { return this.designMessagesControl1; }
        }
        public PictureBox SchematicPictureBox
        {
            get { return picSchematic; }
        }
        /// <summary>
        /// The control's height follows the image, for example a 500-pixel image at picture box top
        /// 18 gives Height 518 with panel scrolling off. In read-only mode the 216-pixel messages
        /// control is added, giving 734. Images taller than 600 pixels turn scrolling on.
        /// </summary>
        private void loadSchematic(bool loadFromCache)
        {
            if (_selectedDesignID == 0)
                return;
            DesignEngine designEngine = new SwitcherPro.BusinessLayer.Design.DesignEngine();
            System.Drawing.Bitmap designImage = null;
            designImage = designEngine.GetDesignSchematicImage(_selectedDesignID);
            if (designImage != null)
            {
                picSchematic.Image = null;
                picSchematic.Image = designImage;
                picSchematic.Width = designImage.Width;
                picSchematic.Height = designImage.Height;
                if (picSchematic.Height > 600)
                {
                    picPanel.AutoScroll = true;
                }
                else
                {
                    picPanel.AutoScroll = false;
                }
                this.Height = picSchematic.Height + picSchematic.Location.Y;
                if (!this.IsReadOnly)
                {
                    buildButtons();
                }
                picSchematic.Invalidate();
            }
            // This runs even when no image was returned, so the input bar always reflects the
            // current mode.
            this.inputBar1.IsReadOnly = this.IsReadOnly;
            this.inputBar1.Update();
            if (!this.IsReadOnly)
            {
                this.designMessagesControl1.Visible = false;
            }
            else
            {// adjust the messages control visible below the picturebox.
                designMessagesControl1.Visible = true;
                designMessagesControl1.Update();
                designMessagesControl1.Location = new Point(0, (picSchematic.Location.Y + picSchematic.Height));
                this.Height += designMessagesControl1.Height;                
            }
        }
        /// <summary>
        /// Both lists are replaced on every buildButtons call and hold the labels for the current
        /// design only.
        /// </summary>
        private List<Label> theButtons;
        private List<Label> theButtonToolTips;
        /// <summary>
        /// Labels from a previous design are removed by clearing the picture box's child controls
        /// before the new ones are parented. The EVM check uses the main window's selected design
        /// ID, not _selectedDesignID, to choose which click handler each label gets.
        /// </summary>
        private void buildButtons()
        {
            theButtons = new List<Label>(); 
            theButtonToolTips = new List<Label>();
            getDesignSchematicButtons(_selectedDesignID, ref theButtons, ref theButtonToolTips);
            picSchematic.Controls.Clear(); // this needs to be cleared first.
            if (theButtons != null)
            {
                foreach (Label l in theButtons)
                {
                    l.Parent = picSchematic;
                    bool result = new DesignEngine().isDesignEVM(Program.MainWindow.UserProfile.DesignIDSelected);
                    if (result == false)
                        l.Click += new EventHandler(lbl_Click);
                    else
                        l.Click += new EventHandler(lbl_Click_EVMDesign);
                    l.MouseHover += new EventHandler(lbl_MouseHover);
                }
            }
        }
        void lbl_MouseHover(object sender, EventArgs e)
        {
            ((Label)sender).Cursor = Cursors.Hand;
        }
        void lbl_Click_EVMDesign(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("This is an EVM read-only design.", "EVM Design", MessageBoxButtons.OK,MessageBoxIcon.Information);
        }
        /// <summary>
        /// The label Tag is a semicolon-separated list of integers, and its first four values go to
        /// the selection dialog. For example "12;3;7;1" gives 12, 3, 7 and 1. A non-numeric item
        /// makes Convert.ToInt32 throw, and fewer than four items make the indexing throw. Only an
        /// OK result clears the cached objects and flags the current design as updated.
        /// </summary>
        void lbl_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; 
            string tag = ((Label)sender).Tag.ToString();
            string[] tagItems = tag.Split(';');
            int[] tagValues = new int[tagItems.Length];
            for (int i = 0; i < tagItems.Length;i++)
            {
                tagValues[i] = Convert.ToInt32(tagItems[i]);
            }
            
            WebControls.SelectElement selectProductFrm 
                = new WebControls.SelectElement(tagValues[0],tagValues[1],tagValues[2],tagValues[3]);
                   
            if (selectProductFrm.ShowSelection() == System.Windows.Forms.DialogResult.OK)
            {
                Program.MainWindow.UserProfile.RemoveCachedObjects();
                Program.MainWindow.UserProfile.SetControlsDirty = true;
                Program.MainWindow.UserProfile.DesignUpdated =  Program.MainWindow.UserProfile.DesignIDSelected;
            }
            // The cursor is reset only if it is still the wait cursor set at the start.
            if (System.Windows.Forms.Cursor.Current == Cursors.WaitCursor)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// If the database load fails, the method returns early and the lists stay empty, so no hot
        /// spots are shown.
        /// </summary>
        public void getDesignSchematicButtons(int DesignID, ref List<Label> designButtons, ref List<Label> designButtonToolTips)
        {
            SwitcherPro.BusinessLayer.Enumerations.ControllerTypes designControllerType;
            SwitcherPro.BusinessLayer.Design.Design myDesign;
            SwitcherPro.BusinessLayer.Design.OperationResult databaseOperationResult;
            DesignEngine designEngine = new DesignEngine();
            databaseOperationResult = designEngine.LoadDesignObjectFromDatabase
                                                   (DesignID, out designControllerType, out myDesign);
            if (databaseOperationResult.Success == false)
                return;
            getSchematicButtons(myDesign, ref designButtons, ref designButtonToolTips);
        }
        /// <summary>
        /// The design's handles are populated and the inactive ones are hidden before
        /// SchematicHotSpots is read. Each remaining hot spot fills one button label and one
        /// tooltip label, with borders turned off.
        /// </summary>
        private void getSchematicButtons(SwitcherPro.BusinessLayer.Design.Design myDesign, ref List<Label> designButtons, ref List<Label> designButtonToolTips)
        {
            bool showBorder = false; // false <- default for hot spots
            Label designButton;
            Label designButtonToolTip;

            myDesign.PopulateSchematicHandles();
            myDesign.SchematicButtonsHideInactive();

            List<SchematicHandle> schematicHotSpots = myDesign.SchematicHotSpots;
            foreach (SchematicHandle schematicHotSpot in schematicHotSpots)
            {
                schematicHotSpot.ShowBorder = showBorder;
                designButton = new Label();
                designButtonToolTip = new Label();
                schematicHotSpot.ProduceDTButton(ref designButton, ref designButtonToolTip);
                designButtons.Add(designButton);
                // The tooltip is moved 20 pixels right and down from where ProduceDTButton placed
                // it, so (100, 40) becomes (120, 60).
                designButtonToolTip.Location = new Point(designButtonToolTip.Location.X + 20, designButtonToolTip.Location.Y + 20);
                designButtonToolTips.Add(designButtonToolTip);
            }
        }
          
        /// <summary>
        /// This handler is wired to Load in the designer but does nothing; loading happens through
        /// SelectedDesignID.
        /// </summary>
        private void SchematicControl_Load(object sender, EventArgs e)
        {

        }
    }
}
