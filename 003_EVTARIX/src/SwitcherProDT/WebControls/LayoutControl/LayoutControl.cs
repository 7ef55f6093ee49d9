using System;
using System.Drawing;
using System.Windows.Forms;

namespace SwitcherProDT.WebControls.LayoutControl
{
    public partial class LayoutControl : UserControl
    {
        
        bool _IsReadOnly;
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                _IsReadOnly = value;
                inputBar1.IsReadOnly = _IsReadOnly;
            }
        }

        string _layoutFilePath;
        public string LayoutFilePath
        {
            get { return _layoutFilePath; }
            set { _layoutFilePath = value; }
        }

        string _layoutDescription;
        public string LayoutDescription
        {
            get { return _layoutDescription; }
            set { _layoutDescription = value; }
        }

        public LayoutControl()
        {
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
            
        }


        public void Update()
        {
            // Applies IsReadOnly again so the bar matches before it refreshes.
            inputBar1.IsReadOnly = IsReadOnly;
            inputBar1.Update();

            SwitcherPro2008.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter1 = new SwitcherPro2008.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            SwitcherPro2008.DataSets.Core.DesignDataSet.SchematicsDataTable schematicsDataTable1 = schematicsTableAdapter1.GetDataByDesignID(Program.MainWindow.UserProfile.DesignIDSelected);

            // Needs at least one schematics row for the selected design; with none, Rows[0]
            // throws.
            string layoutPath = schematicsDataTable1.Rows[0]["LayoutFileName"].ToString();

            // Turns an app-relative path into one under the base directory, e.g. "~/img/a.png"
            // becomes "img\a.png".
            layoutPath = layoutPath.Replace("~/", "");
            layoutPath = layoutPath.Replace("/", "\\");
            string imagePath = AppDomain.CurrentDomain.BaseDirectory + layoutPath;
            Bitmap bitmap = null;

            if (System.IO.File.Exists(imagePath))
            {
                bitmap = new Bitmap(imagePath);
                // Set only when the image exists, so a missing file leaves the previous
                // LayoutFilePath.
                _layoutFilePath = imagePath;
            }

            System.IO.StreamWriter tempFile = new System.IO.StreamWriter("temp.html", false);
            // The description is written as raw HTML after the image, so its markup is rendered.
            tempFile.Write("<html><p><img src='" + imagePath + "' alt='" + layoutPath + "'></p>" + schematicsDataTable1.Rows[0]["LayoutDescription"].ToString() + "</html>");
            tempFile.Flush();
            tempFile.Close();
            tempFile.Dispose();

            Uri url = new Uri(AppDomain.CurrentDomain.BaseDirectory + "temp.html");
            _layoutDescription = schematicsDataTable1.Rows[0]["LayoutDescription"].ToString();
            layoutDescription.Url = url;
            if (bitmap != null)
            {
                bitmap.Dispose();
            }

            
        }

    }
}
