// Stand-in for VistaDB's ADO.NET provider (VistaDB.Provider): the members the design-database code
// calls, working on a SQLite file (a .vdb3 here is a SQLite database) through SqliteStandIn.
using System.Data.Common;
using Mono.Data.Sqlite;
using SqliteStandIn;

namespace VistaDB.Provider
{
    public sealed class VistaDBConnection : StandInConnection
    {
        public VistaDBConnection() : base("") { }

        public VistaDBConnection(string connectionString) : base(connectionString) { }

        public new VistaDBCommand CreateCommand()
        {
            return new VistaDBCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }
    }

    public sealed class VistaDBCommand : StandInCommand
    {
        public VistaDBCommand() : this(null, null) { }

        public VistaDBCommand(string commandText) : this(commandText, null) { }

        public VistaDBCommand(string commandText, VistaDBConnection connection)
            : base(commandText, connection, new VistaDBParameterCollection()) { }

        public new VistaDBParameterCollection Parameters
        {
            get { return (VistaDBParameterCollection)base.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return new VistaDBParameter();
        }

        protected override System.Exception TranslateError(SqliteException error)
        {
            return new VistaDB.Diagnostic.VistaDBSQLException(error.Message, error);
        }
    }

    public sealed class VistaDBParameter : StandInParameter
    {
        public VistaDBParameter() : base(null, null) { }

        public VistaDBParameter(string parameterName, object value) : base(parameterName, value) { }
    }

    public sealed class VistaDBParameterCollection : StandInParameterCollection
    {
        internal VistaDBParameterCollection() { }

        public VistaDBParameter AddWithValue(string parameterName, object value)
        {
            VistaDBParameter parameter = new VistaDBParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public sealed class VistaDBDataAdapter : DbDataAdapter
    {
        public VistaDBDataAdapter() { }

        public VistaDBDataAdapter(VistaDBCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }

    public sealed class VistaDBConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource
        {
            get { object value; return TryGetValue("Data Source", out value) ? (string)value : ""; }
            set { this["Data Source"] = value; }
        }

        public VistaDBDatabaseOpenMode OpenMode
        {
            set { this["Open Mode"] = value.ToString(); }
        }
    }
}
