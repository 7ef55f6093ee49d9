/*
 * Hosts a design's schematic. Setting SelectedDesignID reloads the schematic using the current
 * read-only flag, so Update sets IsReadOnly first and the design ID second, making the reload use
 * the new mode. IsReadOnly also passes the flag to the input bar, and the messages control and
 * picture box are exposed to callers.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using VistaDB.DDA;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.WebControls;

namespace EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics
{
    public partial class SchematicControl : UserControl
    {
        #region Vars

        bool _IsReadOnly = false;
        int _selectedDesignID = 0; 
        

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set { _IsReadOnly = value; inputBar1.IsReadOnly = _IsReadOnly; }
        }
        public int SelectedDesignID
        {
            get { return _selectedDesignID; }
            // Every assignment reloads, even if the value is unchanged. Assigning zero reaches
            // loadSchematic, which returns at once.
            set { _selectedDesignID = value; loadSchematic(this.IsReadOnly); }
        }
        public void Update(int DesignID, bool readOnly)
        {
            IsReadOnly = readOnly;
            SelectedDesignID = DesignID;
        }

        public SchematicControl()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
           
        }
        private void SchematicControl_Load(object sender, EventArgs e)
        {

        }
        public EVTARIX.SwitcherPro.Desktop.WebControls.Messages.DesignMessagesControl MessagesControl
        {
            get
            {
                return designMessagesControl1;
            }
        }
        public PictureBox SchematicPictureBox
        {
            get
            {
                return picSchematic;
            }
        }
        
    }
}
