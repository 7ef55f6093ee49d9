/*
 * Shows the messages of the currently selected design in a read-only grid, with an icon on each
 * row. Update calls LoadGrid, which takes the message list from the process-wide HttpRuntime cache
 * under "DesignMessages" plus the design ID. If the list is not cached, it loads the design
 * through DesignEngine and caches its messages. Binding the list raises DataBindingComplete, which
 * sets each row's icon from its Type column. LoadGrid then hides every column except the image and
 * text ones and rebuilds MessagesTable from the same list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SwitcherPro.BusinessLayer.Design;
using System.Web.Caching;

namespace SwitcherProDT.WebControls.Messages
{
    public partial class DesignMessagesControl : UserControl
    {
        /// <summary>
        /// Holds the list from the last LoadGrid call. The grid binding, CreateMessagesTable and
        /// GetDesignMessages all read it.
        /// </summary>
        private List<DesignMessage> messages;
        /// <summary>
        /// String copy of messages for callers of MessagesTable. It is null until LoadGrid has run
        /// with a non-null list.
        /// </summary>
        private System.Data.DataTable _messagesTable;

        public DesignMessagesControl()
        {
            //Set regular expression format
            SwitcherPro.Global.InputValidation.SetEnglishOnly();

            InitializeComponent();
        }

        #region CreateMessagesTable
        /// <summary>
        /// Builds a new table on each call, so it always matches the current messages list. It
        /// reads messages without a null check, and LoadGrid only calls it inside its non-null
        /// branch.
        /// </summary>
        private void CreateMessagesTable()
        {
            _messagesTable = new System.Data.DataTable();
            _messagesTable.Columns.Add("Channel", System.Type.GetType("System.String"));
            _messagesTable.Columns.Add("Severity", System.Type.GetType("System.String"));
            _messagesTable.Columns.Add("Message", System.Type.GetType("System.String"));
                
            foreach (DesignMessage msg in this.messages)
            {
                string type = string.Empty;
                switch (msg.Type)
                {
                    case DesignMessage.DesignMessageTypes.N_A:
                        type = "N/A";
                        break;
                    case DesignMessage.DesignMessageTypes.Info:
                        type = "Information";
                        break;
                    case DesignMessage.DesignMessageTypes.Warning:
                        type = "Warning";
                        break;
                    case DesignMessage.DesignMessageTypes.Error:
                        type = "Error";
                        break;
                    // Any type value outside the four named cases is shown as "N/A", the same as
                    // N_A.
                    default:
                        type = "N/A";
                        break;
                }
                // ChannelNum is zero-based and the table shows it one-based; for example, channel
                // 0 is written as "1".
                _messagesTable.Rows.Add(new string[] { (msg.ChannelNum + 1).ToString(), type, msg.Text });
            }
        }
        #endregion

        #region DesignMessagesControl_Load
        private void DesignMessagesControl_Load(object sender, EventArgs e)
        {
            this.RadGrid1.Height = this.Height;
            this.RadGrid1.Width = this.Width;
            this.RadGrid1.Location = new Point(0, 0);
            // Columns are generated from DesignMessage's public properties when LoadGrid binds the
            // list. LoadGrid and the DataBindingComplete handler rely on the generated Text and
            // Type columns.
            this.RadGrid1.AutoGenerateColumns = true;
        }
        #endregion

        #region Update
        /// <summary>
        /// Update all grid control with new data.
        /// </summary>
        public void Update()
        {
            LoadGrid();
        }
        #endregion

        /// <summary>
        /// Returns an array copy, so callers cannot change the list held here. It needs an earlier
        /// LoadGrid that set messages.
        /// </summary>
        public DesignMessage[] GetDesignMessages()
        {
            return this.messages.ToArray(); ;
        }

        public System.Data.DataTable MessagesTable
        {
            get 
            {
                return _messagesTable;
            }
        }

        #region LoadGrid
        /// <summary>
        /// Load the grid controll with new data
        /// </summary>
        private void LoadGrid()
        {
            // The key joins a fixed prefix with the selected design ID, so each design has its own
            // entry. The cache is process-wide, so any instance showing the same design reuses the
            // entry.
            if (((System.Web.HttpRuntime.Cache["DesignMessages" + Program.MainWindow.UserProfile.DesignIDSelected]) != null))
            {
                messages = (List<DesignMessage>)System.Web.HttpRuntime.Cache["DesignMessages" + Program.MainWindow.UserProfile.DesignIDSelected];
            }
            else
            {
                DesignEngine db = new DesignEngine();
                SwitcherPro.BusinessLayer.Enumerations.ControllerTypes controllertype;
                Design design;
                db.LoadDesignObjectFromDatabase(Program.MainWindow.UserProfile.DesignIDSelected, out controllertype, out design);
                // If the design cannot be loaded, nothing is cached and messages keeps whatever it
                // held before. A later call then goes to the database again.
                if (design != null)
                {
                    messages = design.GetDesignMessages();
                    // Sliding expiration: the entry stays as long as it is read at least once
                    // every 20 minutes.
                    System.Web.HttpRuntime.Cache.Insert("DesignMessages" + Program.MainWindow.UserProfile.DesignIDSelected, messages, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes((double)(20)));
                }
            }

            // Dropping the old source and rows first means the new list is bound into an empty
            // grid.
            RadGrid1.DataSource = null;
            RadGrid1.Rows.Clear();
            
            if (messages != null)
            {
                RadGrid1.DataSource = messages;

                // An empty list hides the whole grid instead of showing an empty one.
                if (RadGrid1.Rows.Count > 0)
                {
                    // we need to setup for this Code Architecture
                    RadGrid1.Visible = true;
                    for (int i = 0; i < RadGrid1.ColumnCount; i++)
                    {
                        // The "columnname" are from the "columnbinding" from DataGrid
                        switch (RadGrid1.Columns[i].Name.ToLower())
                        {
                            case "image":
                                RadGrid1.Columns[i].Width = 40;
                                break;
                            case "text":
                                // autosize won't work in the constructor.  Everything else works.
                                // hence, why this is done here
                                RadGrid1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                                break;
                            default:
                                // Every other generated column, Type included, is hidden but keeps
                                // its values, so the DataBindingComplete handler can still read
                                // Type.
                                RadGrid1.Columns[i].Visible = false;
                                break;
                        }
                    }
                }
                else
                {
                    // No error messages
                    RadGrid1.Visible = false;
                }

                CreateMessagesTable();
            }
        }
        #endregion

        /// <summary>
        /// Sets each row's icon from its Type text: info and error get their own icons, and any
        /// other value gets the warning icon. This also runs after DataSource is set to null; the
        /// grid then has no rows, so the loop does nothing.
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
                    case "error":
                        RadGrid1.Rows[i].Cells["Image"].Value = Properties.Resources.MessageError;
                        break;
                    default: // includes warning
                        RadGrid1.Rows[i].Cells["Image"].Value = Properties.Resources.MessageWarning;
                        break;
                }
            }
        }
    }
}
