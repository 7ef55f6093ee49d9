// Stand-in support shared by the SQL Server Compact (System.Data.SqlServerCe) and VistaDB stand-ins:
// their ADO.NET classes derive from these and do the real work on a SQLite file through Mono.Data.Sqlite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqliteStandIn
{
    /// <summary>
    /// A connection to the SQLite file named by "Data Source" (or "DataSource"); the other options of
    /// the connection string (password, open mode, ...) are dropped.
    /// </summary>
    public abstract class StandInConnection : DbConnection
    {
        private SqliteConnection inner;

        protected StandInConnection(string connectionString)
        {
            ConnectionString = connectionString ?? "";
        }

        public override string ConnectionString { get; set; }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = ConnectionString;
                object value;
                return builder.TryGetValue("Data Source", out value) || builder.TryGetValue("DataSource", out value) ? Convert.ToString(value) : "";
            }
        }

        public override string Database { get { return DataSource; } }

        public override string ServerVersion { get { return inner == null ? "" : inner.ServerVersion; } }

        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : inner.State; } }

        internal SqliteConnection Inner { get { return inner; } }

        public override void Open()
        {
            if (State != ConnectionState.Closed)
                throw new InvalidOperationException("The connection is already open.");
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DataSource;
            builder.FailIfMissing = true;
            builder.BinaryGUID = false; // GUIDs are stored as text, so literal '...' GUIDs in SQL text match them
            inner = new SqliteConnection(builder.ConnectionString);
            inner.Open();
        }

        public override void Close()
        {
            if (inner != null)
                inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A command run by SQLite. CommandType.StoredProcedure runs the Body stored under the command's
    /// name in the database's StoredProcedures table; text commands get the few T-SQL forms the
    /// callers' SQL uses that SQLite lacks translated (see Translate).
    /// </summary>
    public abstract class StandInCommand : DbCommand
    {
        private static readonly Regex IfExists = new Regex(@"^\s*if\s+(not\s+)?(exists\s*\(.*\))\s*begin\b(.*)\bend\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex AlterColumn = new Regex(@"^\s*alter\s+table\s+\[?(\w+)\]?\s+alter\s+column\s+\[?(\w+)\]?\s+(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private StandInConnection connection;
        private readonly StandInParameterCollection parameters;

        protected StandInCommand(string commandText, StandInConnection connection, StandInParameterCollection parameters)
        {
            CommandText = commandText;
            CommandType = CommandType.Text;
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.Both;
            this.connection = connection;
            this.parameters = parameters;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public override void Cancel() { }

        public override void Prepare() { }

        /// <summary>Lets a stand-in turn SQLite errors into the exception type its callers catch.</summary>
        protected virtual Exception TranslateError(SqliteException error)
        {
            return null;
        }

        public override int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery(), 0);
        }

        public override object ExecuteScalar()
        {
            object value = Run(command =>
            {
                if (CommandType != CommandType.StoredProcedure)
                    return command.ExecuteScalar();
                // This gives the first column of the first row of the body's last result set,
                // while ADO.NET's ExecuteScalar takes it from the first result set.
                DbDataReader reader = LastResult(command);
                return reader.Read() ? reader.GetValue(0) : null;
            }, null);
            // SQLite gives expressions such as count(*) or max(ID) back as Int64 where the
            // original engines give int.
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(command =>
            {
                if (CommandType != CommandType.StoredProcedure)
                    return command.ExecuteReader(behavior);
                // Only the last row-returning statement of the body is kept, so NextResult offers
                // no earlier result sets, unlike a provider's reader, which steps through each one
                // in turn.
                DbDataReader reader = LastResult(command);
                // The rows are already held in memory, so the connection closes here, before the
                // caller reads. In ADO.NET, CommandBehavior.CloseConnection closes it only when
                // the returned reader is closed.
                if ((behavior & CommandBehavior.CloseConnection) != 0)
                    connection.Close();
                return reader;
            }, new DataTable().CreateDataReader());
        }

        private T Run<T>(Func<SqliteCommand, T> execute, T skipped)
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            try
            {
                string text = CommandText;
                if (CommandType == CommandType.StoredProcedure)
                {
                    using (SqliteCommand lookup = new SqliteCommand("select Body from StoredProcedures where Name = @Name", connection.Inner))
                    {
                        lookup.Parameters.AddWithValue("@Name", CommandText);
                        text = lookup.ExecuteScalar() as string;
                    }
                    if (text == null)
                        throw new SqliteException("Stored procedure " + CommandText + " not found.");
                    return execute(Bind(text));
                }
                text = Translate(text);
                if (text.Trim().Length == 0)
                    return skipped; // an empty batch (as a script split on GO can leave) runs nothing
                Match match = AlterColumn.Match(text);
                if (match.Success)
                {
                    AlterColumnDefinition(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
                    return skipped;
                }
                match = IfExists.Match(text);
                if (match.Success)
                {
                    using (SqliteCommand test = Bind("select " + match.Groups[1].Value + match.Groups[2].Value))
                        if (Convert.ToInt64(test.ExecuteScalar()) == 0)
                            return skipped;
                    text = match.Groups[3].Value;
                }
                return execute(Bind(text));
            }
            catch (SqliteException error)
            {
                Exception translated = TranslateError(error);
                if (translated != null)
                    throw translated;
                throw;
            }
        }

        private SqliteCommand Bind(string text)
        {
            SqliteCommand command = new SqliteCommand(text, connection.Inner);
            command.CommandTimeout = CommandTimeout;
            if (DbTransaction != null)
                command.Transaction = (SqliteTransaction)DbTransaction;
            foreach (StandInParameter parameter in parameters)
            {
                string name = "@" + parameter.ParameterName.TrimStart('@');
                if (parameter.Direction == ParameterDirection.ReturnValue || !Regex.IsMatch(text, Regex.Escape(name) + @"\b", RegexOptions.IgnoreCase))
                    continue;
                SqliteParameter bound = new SqliteParameter(name);
                if (parameter.HasDbType)
                    bound.DbType = parameter.DbType;
                bound.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(bound);
            }
            return command;
        }

        /// <summary>The rows of the last statement of a procedure body that returns rows.</summary>
        private static DbDataReader LastResult(SqliteCommand command)
        {
            DataTable last = new DataTable();
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (!reader.IsClosed && reader.FieldCount > 0)
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    last = table;
                }
            }
            return last.CreateDataReader();
        }

        /// <summary>
        /// T-SQL forms of the callers' SQL that SQLite lacks: "declare @v type; set @v = expr;"
        /// (each later @v becomes (expr)) and CONVERT(type, expr) (becomes CAST(expr AS type)).
        /// "if [not] exists(...) begin ... end" and "alter table t alter column c ..." are run by Run.
        /// </summary>
        private static string Translate(string text)
        {
            foreach (Match declare in Regex.Matches(text, @"\bdeclare\s+(@\w+)\s+\w+\s*(\([^)]*\))?\s*;?", RegexOptions.IgnoreCase))
            {
                string name = declare.Groups[1].Value;
                text = text.Replace(declare.Value, "");
                Match set = Regex.Match(text, @"\bset\s+" + name + @"\s*=\s*([^;]*);", RegexOptions.IgnoreCase);
                if (set.Success)
                {
                    string expression = "(" + set.Groups[1].Value.Trim() + ")";
                    // Each later use of the variable becomes a copy of the expression. The
                    // expression is therefore evaluated wherever it is used, not once at the set
                    // statement as in T-SQL.
                    text = Regex.Replace(text.Remove(set.Index, set.Length), name + @"\b", m => expression, RegexOptions.IgnoreCase);
                }
            }
            // A date/time value stays as it is (text, as SQLite stores dates); CAST to a date type would cut it to its year.
            return Regex.Replace(text, @"\bCONVERT\s*\(\s*(\w+(?:\s*\(\s*\d+(?:\s*,\s*\d+)?\s*\))?)\s*,\s*((?:[^()]|\([^()]*\))*?)\s*\)",
                m => m.Groups[1].Value.IndexOf("date", StringComparison.OrdinalIgnoreCase) >= 0 ? "(" + m.Groups[2].Value + ")" : "CAST(" + m.Groups[2].Value + " AS " + m.Groups[1].Value + ")",
                RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// SQLite has no ALTER COLUMN: the column's definition in the table's stored CREATE TABLE text
        /// is replaced (a type name, NOT NULL or DEFAULT change leaves the stored rows as they are).
        /// </summary>
        private void AlterColumnDefinition(string table, string column, string definition)
        {
            string sql;
            using (SqliteCommand read = new SqliteCommand("select sql from sqlite_master where type = 'table' and name = @Table collate nocase", connection.Inner))
            {
                read.Parameters.AddWithValue("@Table", table);
                sql = read.ExecuteScalar() as string;
            }
            Regex columnDefinition = new Regex(@"([(,]\s*)(\[?" + column + @"\]?|""" + column + @""")\s+(?:[^,()]|\([^()]*\))*", RegexOptions.IgnoreCase);
            if (sql == null || !columnDefinition.IsMatch(sql))
                throw new SqliteException("No column " + column + " in table " + table + ".");
            string altered = columnDefinition.Replace(sql, m => m.Groups[1].Value + m.Groups[2].Value + " " + definition, 1);
            long version;
            using (SqliteCommand read = new SqliteCommand("PRAGMA schema_version", connection.Inner))
                version = Convert.ToInt64(read.ExecuteScalar());
            using (SqliteCommand write = new SqliteCommand("PRAGMA writable_schema = ON; update sqlite_master set sql = @Sql where type = 'table' and name = @Table collate nocase; " +
                "PRAGMA schema_version = " + (version + 1) + "; PRAGMA writable_schema = OFF;", connection.Inner))
            {
                write.Parameters.AddWithValue("@Sql", altered);
                write.Parameters.AddWithValue("@Table", table);
                write.ExecuteNonQuery();
            }
        }
    }

    /// <summary>A parameter; the DbType is passed on to SQLite only when it was set.</summary>
    public abstract class StandInParameter : DbParameter
    {
        private DbType dbType = DbType.String;

        protected StandInParameter(string parameterName, object value)
        {
            ParameterName = parameterName ?? "";
            Value = value;
            Direction = ParameterDirection.Input;
            SourceColumn = "";
            SourceVersion = DataRowVersion.Current;
        }

        internal bool HasDbType { get; private set; }

        public override DbType DbType
        {
            get { return dbType; }
            set { dbType = value; HasDbType = true; }
        }

        public override void ResetDbType()
        {
            dbType = DbType.String;
            HasDbType = false;
        }

        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override byte Precision { get; set; }
        public override byte Scale { get; set; }
    }

    /// <summary>The parameters of a command, in the order they were added.</summary>
    public abstract class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
    }
}
