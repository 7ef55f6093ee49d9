// Stand-in for VistaDB's engine-side types (VistaDB, VistaDB.Diagnostic, VistaDB.DDA) that the design
// database code names; packing a database runs SQLite's VACUUM on the file.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace VistaDB
{
    public enum VistaDBDatabaseOpenMode
    {
        NonexclusiveReadWrite
    }
}

namespace VistaDB.Diagnostic
{
    /// <summary>Thrown by VistaDB commands for an error in the SQL or the database.</summary>
    public class VistaDBSQLException : DbException
    {
        public VistaDBSQLException(string message, Exception innerException) : base(message, innerException) { }
    }
}

namespace VistaDB.DDA
{
    /// <summary>Progress information handed to a GaugeHookInfo.</summary>
    public interface IVistaDBHookInfo
    {
    }

    public delegate void GaugeHookInfo(IVistaDBHookInfo hookInfo);

    public interface IVistaDBDDA
    {
        void PackDatabase(string fileName, string password, bool backup, GaugeHookInfo gaugeHook);
    }

    public sealed class VistaDBEngine
    {
        public static readonly VistaDBEngine Connections = new VistaDBEngine();

        private VistaDBEngine() { }

        public IVistaDBDDA OpenDDA()
        {
            return new DirectDataAccess();
        }

        private sealed class DirectDataAccess : IVistaDBDDA
        {
            /// <summary>Rebuilds the file without its free space (SQLite VACUUM); the file carries no password here.</summary>
            public void PackDatabase(string fileName, string password, bool backup, GaugeHookInfo gaugeHook)
            {
                SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
                builder.DataSource = fileName;
                builder.FailIfMissing = true;
                using (SqliteConnection connection = new SqliteConnection(builder.ConnectionString))
                {
                    connection.Open();
                    using (SqliteCommand vacuum = new SqliteCommand("VACUUM", connection))
                        vacuum.ExecuteNonQuery();
                }
            }
        }
    }
}
