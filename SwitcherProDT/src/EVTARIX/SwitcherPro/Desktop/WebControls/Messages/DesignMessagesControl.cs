/*
 * Shows the selected design's messages in a read-only grid and keeps a second, table form of them
 * with a 1-based channel column. LoadGrid takes the message list from HttpRuntime.Cache under
 * "DesignMessages" plus the selected design id. On a miss it loads the design from the database
 * and caches the list with a 20-minute sliding expiration. Binding the list lets the grid generate
 * columns, which LoadGrid then trims, and the DataBindingComplete handler fills each row's icon.
 * Callers refresh through Update and read results through GetDesignMessages or MessagesTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Web;
using System.Web.Caching;
using System.Web.UI.WebControls;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop.Global;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.Messages
{
    public partial class DesignMessagesControl : UserControl
    {
        /// <summary>
        /// Last list loaded by LoadGrid; it is both the grid's data source and the input to
        /// CreateMessagesTable.
        /// </summary>
        private List<DesignMessage> messages;
        /// <summary>
        /// Null until a LoadGrid call finds messages; rebuilt from scratch each time.
        /// </summary>
        private DataTable _messagesTable = null;

        public DesignMessagesControl()
        {
            // Initialize input restrictions
            InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        /// <summary>
        /// Create a datatable that is later bound to the grid
        /// This datatable has the additional column for channel 1 or channel 2 message
        /// The original datasource #messages# does not have any info about the channel
        /// </summary>
        private void CreateMessagesTable()
        {
            _messagesTable = new DataTable();
            _messagesTable.Columns.Add("Channel", System.Type.GetType("System.String"));
            _messagesTable.Columns.Add("Severity", System.Type.GetType("System.String"));
            _messagesTable.Columns.Add("Message", System.Type.GetType("System.String"));

            foreach (DesignMessage message in messages)
            {
                string messageSeverity = string.Empty;

                // None and any type not listed here both become "N/A".
                switch (message.Type)
                {
                    case DesignMessage.DesignMessageTypes.None:
                        messageSeverity = "N/A";
                        break;
                    case DesignMessage.DesignMessageTypes.Info:
                        messageSeverity = "Information";
                        break;
                    case DesignMessage.DesignMessageTypes.Error:
                        messageSeverity = "Error";
                        break;
                    case DesignMessage.DesignMessageTypes.Warning:
                        messageSeverity = "Warning";
                        break;
                    default:
                        messageSeverity = "N/A";
                        break;
                }

                // ChannelNum is shifted to 1-based, so channel 0 is stored as "1" and channel 1 as
                // "2".
                _messagesTable.Rows.Add(new string[] { (message.ChannelNum + 1).ToString(), messageSeverity, message.Text });
            }
        }

        private void DesignMessagesControl_Load(object sender, EventArgs e)
        {
            RadGrid1.Height = Height;
            RadGrid1.Width = Width;
            RadGrid1.Location = new Point(0, 0);
            // Binding a list then creates one column per public DesignMessage property, next to
            // the designer's unbound Image column; LoadGrid and the icon handler rely on the
            // generated Text and Type columns.
            RadGrid1.AutoGenerateColumns = true;
        }

        /// <summary>
        /// Explicit method to trigger update
        /// </summary>
        public void Update()
        {
            // Reloads from the cache or the database and rebinds the grid.
            LoadGrid();            
        }

        public DesignMessage[] GetDesignMessages() 
        {
            return (messages.ToArray());
        }

        /// <summary>
        /// Expose the datatable containing messages
        /// </summary>
        public DataTable MessagesTable
        {
            get { return _messagesTable; }
        }

        private void LoadGrid()
        {            
            // The key matches the one DesktopProfile.RemoveCachedObjects clears, so after that
            // call the list comes from the database again.
            if (HttpRuntime.Cache["DesignMessages" + Program.MainWindow.UserProfile.DesignIDSelected] != null)
            {                
                messages = (List<DesignMessage>)HttpRuntime.Cache["DesignMessages" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                DesignEngine designEngine = new DesignEngine();
                ControllerTypes controllerType;
                Design design;
                designEngine.LoadDesignObjectFromDatabase(
                    Program.MainWindow.UserProfile.DesignIDSelected,
                    out controllerType,
                    out design);
                // If neither the cache nor the database yields a design, messages keeps whatever
                // it held before.
                if (design != null)
                {
                    messages = design.GetDesignMessages();
                    // Sliding expiration: the entry stays as long as it is read at least every 20
                    // minutes.
                    HttpRuntime.Cache.Insert("DesignMessages" + Program.MainWindow.UserProfile.DesignIDSelected, messages, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20.0));
                }
            }

            // Detaching the source first lets Rows.Clear run, which a data-bound grid would
            // reject.
            RadGrid1.DataSource = null;
            RadGrid1.Rows.Clear();
            if (messages != null)
            {
                RadGrid1.DataSource = messages;
                if (RadGrid1.Rows.Count > 0)
                {
                    RadGrid1.Visible = true;

                    // Only the Image column (fixed at 40 pixels) and the Text column (sized to its
                    // content) stay visible. Other generated columns, Type included, are hidden
                    // but still hold the values the icon handler reads.
                    for (int i = 0; i < RadGrid1.ColumnCount; i++)
                    {
                        switch (RadGrid1.Columns[i].Name.ToLower())
                        {
                            case ("image"):
                                RadGrid1.Columns[i].Width = 40;
                                break;
                            case ("text"):
                                RadGrid1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                                break;
                            default:
                                RadGrid1.Columns[i].Visible = false;
                                break;
                        }
                    }
                }
                else
                {
                    // An empty list hides the grid, but MessagesTable is still rebuilt, with no
                    // rows.
                    RadGrid1.Visible = false;
                }

                // Create an internal datatable that has messages for both channels
                // (we need the addiontal #Channel# column
                // We dont want to modify the original datasource #messages#
                CreateMessagesTable();
            }
        }

        /// <summary>
        /// Runs after each binding and sets every row's Image cell from its Type text: info,
        /// warning and error get their own icons, and any other value shows the warning icon.
        /// </summary>
        private void RadGrid1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i <= RadGrid1.Rows.Count - 1; i++)
            {
                switch (RadGrid1.Rows[i].Cells["Type"].Value.ToString().ToLower())
                {
                    case "info":
                        RadGrid1.Rows[i].Cells["Image"].Value = Properties.Resources.MessageInfo;
                        break;
                    case "warning":
                        RadGrid1.Rows[i].Cells["Image"].Value = Properties.Resources.MessageWarning;
                        break;
                    case "error":
                        RadGrid1.Rows[i].Cells["Image"].Value = Properties.Resources.MessageError;
                        break;
                    default:
                        RadGrid1.Rows[i].Cells["Image"].Value = Properties.Resources.MessageWarning;
                        break;
                }

            }
        }
    }
}
