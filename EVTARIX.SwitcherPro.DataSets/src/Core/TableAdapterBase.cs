/*
 * Runs SQL text or stored procedures against the design database for the Core table adapters.
 * Every FillTable, ExecuteScalar or ExecuteNonQuery call goes through CreateCommand, which builds
 * a fresh connection from the settings string and a command whose parameters come from a flat
 * name, value array. Nothing is shared between calls except the ClearBeforeFill flag.
 */
namespace EVTARIX.SwitcherPro.DataSets.Core {
    using System;
    using System.Data;
    using global::VistaDB.Provider;
    
    
    /// <summary>
    /// Connection and command plumbing shared by the Core table adapters: each command opens the
    /// design database named by Properties.Settings and takes its values as parameters
    /// (name, value, name, value, ...; a null value is sent as DBNull).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TableAdapterBase : global::System.ComponentModel.Component {
        
        /// <summary>
        /// True by default, so a fill replaces the table's rows. False makes FillTable append to
        /// whatever the table already holds.
        /// </summary>
        private bool _clearBeforeFill = true;
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        protected VistaDBCommand CreateCommand(string commandText, CommandType commandType, object[] parameters) {
            VistaDBConnection connection = new VistaDBConnection();
            connection.ConnectionString = global::EVTARIX.SwitcherPro.DataSets.Properties.Settings.Default.VistaDBConnectionString;
            VistaDBCommand command = new VistaDBCommand();
            command.Connection = connection;
            command.CommandText = commandText;
            command.CommandType = commandType;
            // Steps by two over name, value pairs: for ("@DesignID", 5, "@UserComment", null) it
            // adds @DesignID = 5 at i = 0 and @UserComment = DBNull at i = 2, then stops at i = 4.
            // An odd-length array throws when reading parameters[i + 1].
            for (int i = 0; (i < parameters.Length); i = (i + 2)) {
                VistaDBParameter parameter = new VistaDBParameter();
                parameter.ParameterName = ((string)(parameters[i]));
                // An empty Nullable argument boxes to null, so it is sent as DBNull as well.
                parameter.Value = (parameters[(i + 1)] ?? global::System.DBNull.Value);
                command.Parameters.Add(parameter);
            }
            return command;
        }
        
        protected int FillTable(DataTable dataTable, string commandText, CommandType commandType, params object[] parameters) {
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The connection is still closed here; the data adapter opens it for the fill and
            // closes it again afterwards.
            VistaDBDataAdapter adapter = new VistaDBDataAdapter(this.CreateCommand(commandText, commandType, parameters));
            return adapter.Fill(dataTable);
        }
        
        protected object ExecuteScalar(string commandText, CommandType commandType, params object[] parameters) {
            VistaDBCommand command = this.CreateCommand(commandText, commandType, parameters);
            command.Connection.Open();
            try {
                object returnValue = command.ExecuteScalar();
                // Returns null both when the query yields no value and when the value is DBNull,
                // so callers need only one null check.
                return (((returnValue == null) || (returnValue.GetType() == typeof(global::System.DBNull))) ? null : returnValue);
            }
            finally {
                command.Connection.Close();
            }
        }
        
        protected int ExecuteNonQuery(string commandText, CommandType commandType, params object[] parameters) {
            VistaDBCommand command = this.CreateCommand(commandText, commandType, parameters);
            command.Connection.Open();
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                command.Connection.Close();
            }
        }
    }
}
