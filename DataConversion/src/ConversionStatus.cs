using System.Windows.Forms;

namespace DataConversion
{
    /// <summary>
    /// Shows the progress message of a design database conversion that does not run silently.
    /// </summary>
    public partial class ConversionStatus : Form
    {
        public ConversionStatus()
        {
            InitializeComponent();
        }
    }
}
