using System;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Measured evaluation-board data lives in the system parts library, so the objects it hands
    /// out work on the SystemPartsLibrary connection string.
    /// </summary>
    public class MeasuredDbProvider : IMeasuredDbProvider
    {
        public DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        public DbConnection CreateConnection()
        {
            if (ConfigurationManager.ConnectionStrings["SystemPartsLibrary"] == null)
                throw new Exception("System Parts Library connection string not defined");
            return new SqlCeConnection(ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ConnectionString);
        }

        public DbDataAdapter CreateAdapter()
        {
            return new SqlCeDataAdapter(new SqlCeCommand());
        }
    }
}
