/*
 * A dialog in which the user changes the inputs of the selected design and applies them through a
 * presenter. The constructor stores the design's folder in the user profile, then creates the
 * presenter with that profile. On Apply, subscribers to onApplyClickEvent receive the shared event
 * args, and the model in those args is what DesignModificationDetails then reads. Valid, changed
 * input is saved by the presenter, the old design node is removed from the design list, and the
 * new design becomes selected.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SwitcherPro.UILogicPresenters.DesignOptions;
using SwitcherProDT.NewDesignWizard;

namespace SwitcherProDT.WebControls.DesignOptions
{
    public partial class DesignOptionForm : Form, IDesignOptionFormView
    {
        private IDesignOptionFormPresenter designFormPresenter;
        /// <summary>
        /// Holds the model that DesignModificationDetails reads and writes; the same object is
        /// passed to Apply subscribers.
        /// </summary>
        private DesignOptionEventArgs eveArgs;
        private string errorMessage;
        public string oldDesignId;

        public event DesignOptionApplyClickHandler onApplyClickEvent;

        public DesignOptionForm()
        {
            this.Cursor = Cursors.WaitCursor;
            InitializeComponent();
            this.Text = "Switcherpro- change your inputs- Calteza";
            eveArgs = new DesignOptionEventArgs();

            SwitcherPro2008.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter designsAdapter = new SwitcherPro2008.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            SwitcherPro2008.DataSets.Core.DesignDataSet.DesignsDataTable designs = designsAdapter.GetDataByID(Program.MainWindow.UserProfile.DesignIDSelected);
            // Expects the query for the selected design to return at least one row. Its FolderID
            // is stored in the profile before the presenter is created with that profile.
            int folderId = ((SwitcherPro2008.DataSets.Core.DesignDataSet.DesignsRow)designs.Rows[0]).FolderID;
            Program.MainWindow.UserProfile.SelectedFolderID = folderId;

            designFormPresenter = new DesignOptionFormPresenter(this, Program.MainWindow.UserProfile);
            this.Cursor = Cursors.Default;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Handlers run first, so the model checked below is whatever they left in the shared
            // event args.
            if (onApplyClickEvent != null)
            {
                onApplyClickEvent(this, eveArgs);
            }

            // Invalid input ends the click with the form still open and DesignUpdated unchanged.
            if (DesignModificationDetails.IsUserInputValid)
            {
                if (DesignModificationDetails.DesignChangeStatus == DesignChangeStatus.Changed)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The old ID is kept here because, on success, the profile's selected ID is
                    // replaced by the new design's ID.
                    int previousDesignId = Program.MainWindow.UserProfile.DesignIDSelected;
                    bool updated = designFormPresenter.UpdateDesign();
                    if (updated)
                    {
                        ((DesignListLeft)Program.MainWindow.GetSection(MainWnd.SectionID.DesignList).Left).radMenuItem_DeleteNodeByDesignID(previousDesignId);
                        Program.MainWindow.UserProfile.NewlyCreatedDesignID = NewlyCreatedDesignID;
                        Program.MainWindow.UserProfile.DesignIDSelected = NewlyCreatedDesignID;
                        Close();
                    }
                    else
                    {
                        // On failure the form is hidden while the error dialog is shown modally,
                        // then shown again.
                        this.Visible = false;
                        ErrorOccurred errorForm = new ErrorOccurred(UserErrorText);
                        errorForm.ShowDialog();
                        errorForm.Focus();
                        errorForm.BringToFront();
                        errorForm.Select();
                        this.Visible = true;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    Close();
                }
                // Set for every valid input, whether the design was unchanged, saved or failed to
                // save.
                Program.MainWindow.UserProfile.DesignUpdated = 1;
            }
        }

        public bool IsWinForms
        {
            get
            {
                string setting = ConfigurationManager.AppSettings["IsWinFormsApplication"].ToString();
                // Any value other than "0" counts as a WinForms application.
                if (setting == "0")
                {
                    return false;
                }
                return true;
            }
        }

        public DesignOptionModel DesignModificationDetails
        {
            get { return eveArgs.MyDesignOptionModel; }
            set { eveArgs.MyDesignOptionModel = value; }
        }

        public string UserErrorText
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        public string OldDesignId
        {
            get { return oldDesignId; }
            set { oldDesignId = value; }
        }

        public int NewlyCreatedDesignID { get; set; }
    }
}
