/*
 * Shows the stored details of the design selected in the main window's user profile, and lets the
 * user edit and save a free-text note for it. Loading runs through InitControl, which the Load
 * event and both Update overloads reach. It reads the design row from a process-wide HttpRuntime
 * cache keyed by "DesignInfo" plus the design ID, and falls back to the table adapter on a miss.
 * Saving writes the note through the adapter and evicts that cache entry. IsReadOnly is mirrored
 * onto inputBar1, and InitControl overwrites it from the profile's EVM flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.Web.Caching;
using EVTARIX.SwitcherPro.DataSets;
using DesignInformationTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignInformationTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.Desktop.Global;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls
{
    public partial class DesignInfoControl : UserControl
    {
        #region Properties

        private bool _IsReadOnly = false;

        /// <summary>
        /// Setting this also pushes the value to inputBar1, so it must not be set before
        /// InitializeComponent has created that control.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                _IsReadOnly = value;
                this.inputBar1.IsReadOnly = _IsReadOnly;
            }
        }
        public DesignInfoControl()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();                      
        }

        private void txtSendTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private string _comment;

        /// <summary>
        /// Inside this class only the read-only branch of Update(bool) writes the backing field,
        /// copying the note text at that moment; later edits do not update it.
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        } 
        #endregion
        
        private void DesignInfoControl_Load(object sender, EventArgs e)
        {      
            InitControl();            
        }

        /// <summary>
        /// Reloads first and styles afterwards, because the reload through InitControl resets
        /// IsReadOnly from the EVM flag and re-enables the note box. The caller's flag is therefore
        /// pushed to inputBar1 again after the reload.
        /// </summary>
        public void Update(bool readOnly)
        {
            this.IsReadOnly = readOnly;
            Update();
            this.inputBar1.IsReadOnly = readOnly;

            if (readOnly)
            {
                this.cmdUpdate.Visible = false;
                this.richTextBox1.Visible = false;
                this.TextComment.ReadOnly = true;
                // In read-only mode a note that is empty or only whitespace is hidden rather than
                // shown as a blank box.
                if (this.TextComment.Text.Trim().Length == 0)
                {
                    this.TextComment.Visible = false;
                }

                this.inputBar1.BackColor = System.Drawing.Color.Transparent;
                this.TextComment.BackColor = System.Drawing.Color.FromArgb(189, 219, 255);
                this._comment = TextComment.Text;
            }
        }

        /// <summary>
        /// Copies this control's background to inputBar1 and reruns the Load handler to reload the
        /// data. It then reasserts IsReadOnly on inputBar1, since the reload may have changed it.
        /// </summary>
        public void Update()
        {           
            this.inputBar1.BackColor = this.BackColor;          
            DesignInfoControl_Load(null, null);
            this.inputBar1.IsReadOnly = this.IsReadOnly;
        }

        public void InitControl()
        {
                // Each call first hides the send-related controls and makes the note editable, so
                // state from a previous design does not carry over. When no design is selected (ID
                // 0) or no row comes back, only this reset happens, and the detail labels keep
                // whatever text they already had.
                CreatedByUserLabel.Visible = false;
                lblDesignCreatedBy.Visible = false;
                TargetUserEmail.Visible = false;
                txtSendTo.Visible = false;
                btnSendDesign.Visible = false;
                StatusOfLastSend.Visible = false;
                lblSendStatus.Visible = false;
                this.TextComment.Enabled = true;
                this.TextComment.ReadOnly = false;
                this.cmdUpdate.Enabled = true;

                if (Program.MainWindow.UserProfile.DesignIDSelected != 0)
                {
                    DesignInformationTableAdapters.DesignInfoTableAdapter da = new DesignInformationTableAdapters.DesignInfoTableAdapter();
                    DesignInformation.DesignInfoDataTable designTable;
                    // The cached table is shared by every load of the same design ID. It expires
                    // after 20 minutes without access (sliding expiration), and cmdUpdate_Click
                    // removes it after a save.
                    if (HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
                    {
                        designTable = (DesignInformation.DesignInfoDataTable)HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected];
                    }
                    else
                    {
                        designTable = da.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                        HttpRuntime.Cache.Insert("DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected, designTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                    }
                    if (designTable.Rows.Count > 0)
                    {
                        int designID = designTable[0].DesignID;
                        // UserComment can be null in the row, and reading the typed property on a
                        // null value throws, so IsNull is checked first.
                        if (designTable[0].IsNull("UserComment") == false)
                        {
                            this.TextComment.Text = designTable[0].UserComment;
                        }
                        else
                        {
                            this.TextComment.Text = "";
                        }
                        // EVM designs are shown read-only, with saving and note editing disabled.
                        // Otherwise the box is set back to white, undoing the blue read-only
                        // background that Update(bool) may have applied.
                        this.IsReadOnly = Program.MainWindow.UserProfile.DesignIDSelectedIsEVM;
                        if (Program.MainWindow.UserProfile.DesignIDSelectedIsEVM)
                        {
                            this.cmdUpdate.Enabled = false;
                            this.TextComment.Enabled = false;
                            this.TextComment.ReadOnly = true;
                        }
                        else
                        {
                            this.cmdUpdate.Enabled = true;
                            this.TextComment.Enabled = true;
                            this.TextComment.BackColor = System.Drawing.Color.White;
                            this.TextComment.ReadOnly = false;
                        }


                        this.lblDesignID.Text =
                            designID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        // DesignTypeID is cast to the DesignTypes enumeration and shown by member
                        // name; an ID with no matching member prints as its number.
                        this.lblDesignType.Text = ((BusinessLayer.Enumerations.DesignTypes)(int)(designTable[0].DesignTypeID)).ToString(
                                CultureInfo.InvariantCulture);


                        DateTime createdDate = designTable[0].CreatedDate;
                        // A value with Utc kind is shown in local time after this round trip,
                        // while an unspecified or local value is treated as local and comes back
                        // unchanged.
                        DateTime createdDateUtc = createdDate.ToUniversalTime();

                       
                        // The date shows day, abbreviated month name and four-digit year, and the
                        // time uses a 12-hour clock with the AM/PM designator, both formatted in
                        // the current culture.
                        this.lblDesignCreationDate.Text = createdDateUtc.ToLocalTime().ToString("dd MMM yyyy");
                        this.lblDesignCreationTime.Text = createdDateUtc.ToLocalTime().ToString("hh:mm tt");

                        this.lblDesignCreatedBy.Text = designTable[0].FirstName + " " + designTable[0].LastName;

                        this.inputBar1.IsReadOnly = this.IsReadOnly;

                        this.inputBar1.Update();
                    }
                }                      
        }


        /// <summary>
        /// Writes the current note text for the selected design, then evicts its cached row so the
        /// next InitControl reads the saved text from the database rather than the old cached copy.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (Program.MainWindow.UserProfile.DesignIDSelected != 0)
            {
                DesignInformationTableAdapters.DesignInfoTableAdapter da = new DesignInformationTableAdapters.DesignInfoTableAdapter();
                da.UpdateDesignUserComment(Program.MainWindow.UserProfile.DesignIDSelected, TextComment.Text);
                HttpRuntime.Cache.Remove("DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected);
            }
            this.Cursor = Cursors.Default;
            MessageBox.Show("Your notes have been saved.", "Saving Notes", MessageBoxButtons.OK, MessageBoxIcon.Information);      
        }

        /// <summary>
        /// Discards edits by reloading the stored note into the text box, using the same
        /// cache-then-adapter lookup as InitControl; a null comment becomes an empty box.
        /// </summary>
        protected void cmdCancel_Click(object sender, EventArgs e)
        {
                      
        if (Program.MainWindow.UserProfile.DesignIDSelected != 0)
                {
                    DesignInformationTableAdapters.DesignInfoTableAdapter da = new DesignInformationTableAdapters.DesignInfoTableAdapter();
                    DesignInformation.DesignInfoDataTable designTable;
                    if (HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
                    {
                        designTable = (DesignInformation.DesignInfoDataTable)HttpRuntime.Cache["DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected];
                    }
                    else
                    {
                        designTable = da.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                        HttpRuntime.Cache.Insert("DesignInfo" + Program.MainWindow.UserProfile.DesignIDSelected, designTable, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                    }
                   designTable = da.GetData(Program.MainWindow.UserProfile.DesignIDSelected);
                    if (designTable.Rows.Count > 0)
                   {
                    if (designTable[0].IsNull("UserComment") == false)
                       {
                        this.TextComment.Text = designTable[0].UserComment;
                     }
                     else
                       {
                         this.TextComment.Text = "";
                       }    
                   }
                }                   
        }
    }
    }
