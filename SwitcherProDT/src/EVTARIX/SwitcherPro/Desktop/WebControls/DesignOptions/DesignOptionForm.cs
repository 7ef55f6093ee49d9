/*
 * A dialog for changing the inputs of the design currently selected in the user profile. The
 * constructor loads that design's row, copies its folder ID into the profile, and builds the
 * presenter with this form as its view. Apply raises onApplyClickEvent with eveArgs and then reads
 * DesignModificationDetails from those same arguments. When the input is valid and everything
 * changed, the presenter updates the design: on success the old design's node is removed from the
 * list and the new ID is selected; on failure an error dialog shows UserErrorText.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.DesignOptions {
    public partial class DesignOptionForm : Form, IDesignOptionFormView {
        private IDesignOptionFormPresenter designFormPresenter;
        private DesignOptionEventArgs eveArgs;
        private string errorMessage;
        public string oldDesignId;

        public event DesignOptionApplyClickHandler onApplyClickEvent;

        public DesignOptionForm() {
            this.Cursor = Cursors.WaitCursor;
            InitializeComponent();
            this.Text = "Switcherpro- change your inputs- Example Devices";
            eveArgs = new DesignOptionEventArgs();
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter designsAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            // Requires the selected design ID to match a row, because an empty result throws when
            // Rows[0] is read.
            EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.DesignsDataTable designs = designsAdapter.GetDataByID(Program.MainWindow.UserProfile.DesignIDSelected);
            int folderId = ((EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.DesignsRow)designs.Rows[0]).FolderID;
            // Stored on the profile before the presenter is built with that same profile object.
            Program.MainWindow.UserProfile.SelectedFolderID = folderId;
            designFormPresenter = new DesignOptionFormPresenter(this, Program.MainWindow.UserProfile);
            this.Cursor = Cursors.Default;
        }

        private void btnApply_Click(object sender, EventArgs e) {
            if (onApplyClickEvent != null) {
                onApplyClickEvent(this, eveArgs);
            }
            // Read after the apply handlers ran with eveArgs, which carries this same model.
            if (DesignModificationDetails.IsUserInputValid) {
                // Only EverythingChanged triggers a save; every other status just closes the form.
                if (DesignModificationDetails.DesignChangeStatus == DesignChangeStatus.EverythingChanged) {
                    this.Cursor = Cursors.WaitCursor;
                    // Captured before UpdateDesign, because the success path replaces
                    // DesignIDSelected and this ID is still needed to delete the old list node.
                    int previousDesignId = Program.MainWindow.UserProfile.DesignIDSelected;
                    bool updated = designFormPresenter.UpdateDesign();
                    if (updated) {
                        ((DesignListLeft)Program.MainWindow.GetSection(MainWnd.SectionID.DesignList).Left).radMenuItem_DeleteNodeByDesignID(previousDesignId);
                        Program.MainWindow.UserProfile.NewlyCreatedDesignID = NewlyCreatedDesignID;
                        Program.MainWindow.UserProfile.DesignIDSelected = NewlyCreatedDesignID;
                        Close();
                    } else {
                        // The form is hidden only while the modal error dialog is open and shown
                        // again afterwards, so the user can correct the input.
                        this.Visible = false;
                        EVTARIX.SwitcherPro.Desktop.NewDesignWizard.ErrorOccurred errorDialog = new EVTARIX.SwitcherPro.Desktop.NewDesignWizard.ErrorOccurred(UserErrorText);
                        errorDialog.ShowDialog();
                        errorDialog.Focus();
                        errorDialog.BringToFront();
                        errorDialog.Select();
                        this.Visible = true;
                    }
                    this.Cursor = Cursors.Default;
                } else {
                    Close();
                }
                // Set for all valid input, whether the design was saved, the save failed, or
                // nothing was changed.
                Program.MainWindow.UserProfile.DesignUpdated = 1;
            }
        }

        public bool IsWinForms {
            get {
                // The IsWinFormsApplication key must exist, since a missing key gives null and
                // ToString then throws; any value other than "0" counts as true.
                string setting = ConfigurationManager.AppSettings["IsWinFormsApplication"].ToString();
                if (setting == "0") {
                    return false;
                }
                return true;
            }
        }

        public DesignOptionModel DesignModificationDetails {
            get { return eveArgs.MyDesignOptionModel; }
            set { eveArgs.MyDesignOptionModel = value; }
        }

        public string UserErrorText {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        public string OldDesignId {
            get { return oldDesignId; }
            set { oldDesignId = value; }
        }

        /// <summary>
        /// Read right after a successful UpdateDesign to select the new design; it stays 0 until it
        /// is assigned.
        /// </summary>
        public int NewlyCreatedDesignID { get; set; }
    }
}
