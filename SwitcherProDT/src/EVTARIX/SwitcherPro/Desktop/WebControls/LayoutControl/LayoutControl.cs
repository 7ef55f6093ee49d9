/*
 * Shows the selected design's layout image and description in an embedded browser, below an input
 * bar. Update reads the first schematics row for the current design, resolves the image path under
 * the base directory, writes a temporary HTML page holding the image and the description, and
 * points the browser at it. The read-only flag is pushed to the input bar when it is set and again
 * on each Update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl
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
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
            
        }


        public void Update()
        {
            inputBar1.IsReadOnly = IsReadOnly;
            inputBar1.Update();

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter1 = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.SchematicsDataTable schematicsDataTable1 = schematicsTableAdapter1.GetDataByDesignID(Program.MainWindow.UserProfile.DesignIDSelected);

            // At least one schematics row must exist for the selected design, or Rows[0] throws.
            string layoutPath = schematicsDataTable1.Rows[0]["LayoutFileName"].ToString();

            // Turns an app-relative path into one under the base directory, e.g. "~/img/a.png"
            // becomes "img/a.png" ("img\a.png" on Windows).
            layoutPath = layoutPath.Replace("~/", "");
            layoutPath = layoutPath.Replace('/', System.IO.Path.DirectorySeparatorChar);
            string imagePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, layoutPath);
            Bitmap bitmap = null;

            if (System.IO.File.Exists(imagePath))
            {
                bitmap = new Bitmap(imagePath);
                // The path is recorded only when the file exists; otherwise the previous value is
                // kept.
                _layoutFilePath = imagePath;
            }

            // Passing false overwrites, so each Update replaces the same temp.html in the base
            // directory.
            System.IO.StreamWriter tempFile = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "temp.html", false);
            // The description is inserted unescaped, so it renders as HTML after the image.
            tempFile.Write("<html><p><img src='" + imagePath + "' alt='" + layoutPath + "'></p>" + schematicsDataTable1.Rows[0]["LayoutDescription"].ToString() + "</html>");
            tempFile.Flush();
            tempFile.Close();
            tempFile.Dispose();

            // An absolute path such as "C:\app\temp.html" becomes a file URI the browser can load.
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
