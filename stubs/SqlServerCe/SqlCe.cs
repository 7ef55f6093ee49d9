// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the members the parts library and the data
// conversion call, working on a SQLite file (a .plib here is a SQLite database) through SqliteStandIn.
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using SqliteStandIn;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : StandInConnection
    {
        public SqlCeConnection() : base("") { }

        public SqlCeConnection(string connectionString) : base(connectionString) { }

        protected override DbCommand CreateDbCommand()
        {
            SqlCeCommand command = new SqlCeCommand();
            command.Connection = this;
            return command;
        }
    }

    public sealed class SqlCeCommand : StandInCommand
    {
        public SqlCeCommand() : this(null) { }

        public SqlCeCommand(string commandText) : base(commandText, null, new SqlCeParameterCollection()) { }

        public new SqlCeParameterCollection Parameters
        {
            get { return (SqlCeParameterCollection)base.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }
    }

    public sealed class SqlCeParameter : StandInParameter
    {
        public SqlCeParameter() : base(null, null) { }

        public SqlCeParameter(string parameterName, SqlDbType dbType) : base(parameterName, null)
        {
            // The DbType that SqlClient gives each SqlDbType (UniqueIdentifier -> Guid, Money -> Currency, ...).
            SqlParameter mapping = new SqlParameter();
            mapping.SqlDbType = dbType;
            DbType = mapping.DbType;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(parameterName, dbType)
        {
            Size = size;
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceColumn = sourceColumn ?? "";
            SourceVersion = sourceVersion;
            Value = value;
        }
    }

    public sealed class SqlCeParameterCollection : StandInParameterCollection
    {
        internal SqlCeParameterCollection() { }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            base.Add(value);
            return value;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value;
            return Add(parameter);
        }
    }

    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
