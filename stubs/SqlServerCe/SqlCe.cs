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

        /// <summary>
        /// SQL Server Compact computes on numeric columns in numeric, SQLite in REAL: a computed column (no declared
        /// type) that SQLite types as REAL, or not at all (no row, or null first), is filled as decimal. The columns
        /// are added in the reader's order.
        /// </summary>
        protected override int Fill(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
        {
            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                Type type = dataReader.GetFieldType(i);
                if (dataReader.GetDataTypeName(i) == "" && (type == typeof(double) || type == typeof(object)))
                    type = typeof(decimal);
                if (!dataTables[0].Columns.Contains(dataReader.GetName(i)))
                    dataTables[0].Columns.Add(dataReader.GetName(i), type);
            }
            return base.Fill(dataTables, dataReader, startRecord, maxRecords);
        }
    }
}
