/*
 * A user control that shows one design's ID, type and creation date and time, and lets the user
 * edit and save a free-text note for it. Data comes from a DesignInfo table adapter keyed by the
 * design ID selected on the main window's user profile. The result is cached in the HttpRuntime
 * cache under "DesignInfo" plus that ID. InitControl, run by Load and by Update, fills the
 * controls from the cached or freshly queried row. Saving writes the note through the adapter and
 * drops the cache entry, so the next load queries again. Designs flagged as EVM are shown
 * read-only, and Update(bool) can force read-only mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SwitcherProDT.WebControls.InfoControls
{
    public partial class DesignInfoControl : UserControl
    {
        #region Properties
        private bool _IsReadOnly;
        /// <summary>
        /// The setter also pushes the value to the input bar; the getter only returns the stored
        /// flag.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                _IsReadOnly = value;
                inputBar1.IsReadOnly = _IsReadOnly;
            }
        }
        #endregion

        #region Constructor
        public DesignInfoControl()
        {
            // Called before InitializeComponent, so whatever it sets is in place before the child
            // controls are created.
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        void txtSendTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        // new Comment property to the user control
        private string _comment;
        /// <summary>
        /// Apart from this setter, only Update(true) assigns the backing field, so reading it
        /// before either gives null.
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// Update() calls this directly with null arguments, so it must not rely on sender or e.
        /// </summary>
        private void DesignInfoControl_Load(object sender, EventArgs e)
        {
            InitControl();

        }

        /// <summary>
        /// Passing false only reloads the data; it does not re-show the save button, hint label or
        /// note box hidden by an earlier call with true.
        /// </summary>
        public void Update(bool readOnly)
        {
            IsReadOnly = readOnly;
            // Reloads through InitControl, which can reset IsReadOnly from the EVM flag; the next
            // line reasserts the caller's value on the input bar.
            this.Update();

            inputBar1.IsReadOnly = readOnly;
            if (readOnly)
            {
                cmdUpdate.Visible = false;
                richTextBox1.Visible = false;
                TextComment.ReadOnly = true;
                // A note holding only spaces trims to length 0, so the empty box is hidden instead
                // of shown read-only.
                if (TextComment.Text.Trim().Length == 0)
                {
                    TextComment.Visible = false;
                }
                inputBar1.BackColor = System.Drawing.Color.Transparent;
                TextComment.BackColor = System.Drawing.Color.FromArgb(189, 219, 255);

                // Save the value in the Comment Property
                _comment = TextComment.Text;


            }
        }

        /// <summary>
        /// This hides the inherited Control.Update rather than overriding it, so a call through a
        /// Control reference still reaches the base method.
        /// </summary>
        public void Update()
        {
            inputBar1.BackColor = this.BackColor;
            DesignInfoControl_Load(null, null);
            // By this point InitControl may have replaced IsReadOnly with the EVM flag of the
            // selected design.
            inputBar1.IsReadOnly = IsReadOnly;
        }

        #endregion

        #region Utility Methods


        /// <summary>
        /// Resets the note and save button to editable first. When the selected ID is 0 or no row
        /// is found, nothing else changes and the labels keep their previous text.
        /// </summary>
        public void InitControl()
        {
            CreatedByUserLabel.Visible = false;
            lblDesignCreatedBy.Visible = false;
            TargetUserEmail.Visible = false;
            txtSendTo.Visible = false;
            btnSendDesign.Visible = false;
            StatusOfLastSend.Visible = false;
            lblSendStatus.Visible = false;
            TextComment.Enabled = true;
            TextComment.ReadOnly = false;
            cmdUpdate.Enabled = true;


            if (Program.MainWindow.UserProfile.DesignIDSelected != 0)
            {
                SwitcherPro2008.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter designInfoTableAdapter1 = new SwitcherPro2008.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter();
                SwitcherPro2008.DataSets.DesignInformation.DesignInfoDataTable designInfoDataTable1;
                // For ID 42 the key is "DesignInfo42". A miss queries and stores the table with a
                // 20-minute sliding expiry, so each read of the entry restarts that timer.
                if (System.Web.HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
                {
                    designInfoDataTable1 = (SwitcherPro2008.DataSets.DesignInformation.DesignInfoDataTable)System.Web.HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected];
                }
                else
                {
                    designInfoDataTable1 = designInfoTableAdapter1.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                    System.Web.HttpRuntime.Cache.Insert("DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected, designInfoDataTable1, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }


                // Only the first row is used.
                if (designInfoDataTable1.Rows.Count > 0)
                {
                    int designID = designInfoDataTable1[0].DesignID;

                    // The IsNull check is needed because the typed row's UserComment property
                    // throws when the column holds DBNull.
                    if (!designInfoDataTable1[0].IsNull("UserComment"))
                    {
                        TextComment.Text = designInfoDataTable1[0].UserComment;
                    }
                    else
                    {
                        TextComment.Text = "";
                    }

                    IsReadOnly = Program.MainWindow.UserProfile.DesignIDSelectedIsEVM;

                    // The non-EVM branch sets a white background, which undoes the blue that
                    // Update(true) applies.
                    if (Program.MainWindow.UserProfile.DesignIDSelectedIsEVM)
                    {
                        cmdUpdate.Enabled = false;
                        TextComment.Enabled = false;
                        TextComment.ReadOnly = true;
                    }
                    else
                    {
                        cmdUpdate.Enabled = true;
                        TextComment.Enabled = true;
                        TextComment.BackColor = System.Drawing.Color.White;
                        TextComment.ReadOnly = false;
                    }

                    lblDesignID.Text = designID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // The numeric type ID is cast to the enum and its name is shown; a value with
                    // no matching member prints as the number.
                    lblDesignType.Text = ((SwitcherPro.BusinessLayer.Enumerations.DesignTypes)designInfoDataTable1[0].DesignTypeID).ToString(System.Globalization.CultureInfo.InvariantCulture);

                    DateTime creationTime = designInfoDataTable1[0].CreatedDate;
                    // ToUniversalTime treats a value of Unspecified kind as local, so for such
                    // values the round trip back to local shows the same wall-clock time.
                    DateTime creationTimeUTC = creationTime.ToUniversalTime();

                    lblDesignCreationDate.Text = creationTimeUTC.ToLocalTime().ToString("dd MMM yyyy");
                    lblDesignCreationTime.Text = creationTimeUTC.ToLocalTime().ToString("hh:mm tt");
                    lblDesignCreatedBy.Text = designInfoDataTable1[0].FirstName + " " + designInfoDataTable1[0].LastName;
                    inputBar1.IsReadOnly = IsReadOnly;
                    inputBar1.Update();


                }
            }
        }
        /// <summary>
        /// The confirmation appears even when the selected ID is 0 and nothing was written.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (Program.MainWindow.UserProfile.DesignIDSelected != 0)
            {
                SwitcherPro2008.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter ta = new SwitcherPro2008.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter();
                ta.UpdateDesignUserComment(Program.MainWindow.UserProfile.DesignIDSelected,  TextComment.Text);

                // Clear cached DesignInfo
                System.Web.HttpRuntime.Cache.Remove("DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected);



            }
            this.Cursor = Cursors.Default;
            MessageBox.Show("Your notes have been saved.", "Saving Notes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


        }

        #endregion

        /// <summary>
        /// Reloads the stored note into the editor, discarding unsaved edits; the other labels are
        /// left as they are.
        /// </summary>
        protected void cmdCancel_Click(object sender, EventArgs e)
        {

            if (Program.MainWindow.UserProfile.DesignIDSelected != 0)
            {
                SwitcherPro2008.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter designInfoTableAdapter1 =
                    new SwitcherPro2008.DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter();
                SwitcherPro2008.DataSets.DesignInformation.DesignInfoDataTable designInfoDataTable1;
                if (System.Web.HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
                {
                    designInfoDataTable1 = (SwitcherPro2008.DataSets.DesignInformation.DesignInfoDataTable)System.Web.HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected];
                }
                else
                {
                    designInfoDataTable1 = designInfoTableAdapter1.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                    System.Web.HttpRuntime.Cache.Insert("DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected, designInfoDataTable1, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }
                // The note text always comes from this fresh query, not from the cached table
                // obtained just above.
                designInfoDataTable1 = designInfoTableAdapter1.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                if (designInfoDataTable1.Rows.Count > 0)
                {
                    if (!designInfoDataTable1[0].IsNull("UserComment"))
                    {
                        TextComment.Text = designInfoDataTable1[0].UserComment;
                    }
                    else
                    {
                        TextComment.Text = "";
                    }
                }

            }

        }



    }
}
