/*
 * Placeholder panel with a title, a fixed hint, an optional zoomed picture and a hidden count
 * line. Setting SelectedLibrary rewrites the count text, and CountVisible decides whether that
 * text is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using MelviDor.PartsLibrary;

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Overlay a right-hand view shows while it has nothing to show: its title, a hint, an
    /// optional picture and, for a library, the library's name and part counts.
    /// </summary>
    public class FriendlyMessage : UserControl
    {
        private Label lblTitle;
        private Label lblMessage;
        private Label lblCount;
        private PictureBox pictureBox;
        private Library _selectedLibrary;

        public FriendlyMessage(string title)
        {
            InitializeComponent();
            lblTitle.Text = title;
        }

        public Image FriendlyMessageImage
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; }
        }

        public Library SelectedLibrary
        {
            get { return _selectedLibrary; }
            set
            {
                _selectedLibrary = value;
                // A null library clears the text. Otherwise each of the four counts is queried on
                // every set, giving text such as "Lib: 3 inductors, 5 capacitors, 2 MOSFETs, 4
                // diodes".
                lblCount.Text = value == null ? string.Empty :
                    string.Format("{0}: {1} inductors, {2} capacitors, {3} MOSFETs, {4} diodes", value.Name,
                                  value.GetInductorCount(), value.GetCapacitorCount(), value.GetMosfetCount(), value.GetDiodeCount());
            }
        }

        public bool CountVisible
        {
            get { return lblCount.Visible; }
            set { lblCount.Visible = value; }
        }

        #region Component Initialization

        /// <summary>
        /// Docked controls are laid out from the last one added to the first. Adding the title last
        /// puts it at the very top, with the hint and count below it and the picture filling what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblMessage = new Label();
            lblCount = new Label();
            pictureBox = new PictureBox();
            SuspendLayout();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            lblTitle.Height = 32;
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 24;
            lblMessage.Text = "Select an item in the list on the left to show it here.";
            lblCount.Dock = DockStyle.Top;
            lblCount.Height = 24;
            lblCount.Visible = false;
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            BackColor = Color.White;
            Controls.Add(pictureBox);
            Controls.Add(lblCount);
            Controls.Add(lblMessage);
            Controls.Add(lblTitle);
            Name = "FriendlyMessage";
            ResumeLayout(false);
        }

        #endregion
    }
}
