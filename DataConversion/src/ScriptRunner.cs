using System.Windows.Forms;

namespace DataConversion
{
    /// <summary>
    /// Shows the progress of the design database migration: the scripts run so far
    /// (totalProgressBar), the batches of the current script (SubscriptProgressBar) and its messages.
    /// </summary>
    public partial class ScriptRunner : Form
    {
        public ScriptRunner()
        {
            InitializeComponent();
        }
    }
}
