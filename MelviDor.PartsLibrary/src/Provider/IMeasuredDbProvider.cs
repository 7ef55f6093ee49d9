/*
 * Declares a factory for ADO.NET command, connection and data adapter objects.
 */
using System.Data.Common;

namespace MelviDor.PartsLibrary.Provider
{
    public interface IMeasuredDbProvider
    {
        DbCommand CreateCommand();
        DbConnection CreateConnection();
        DbDataAdapter CreateAdapter();

    }
}
