/*
 * Reads controller rows from every connected library, server or embedded, into a single typed
 * table. The three public queries differ only in command name and one optional parameter. All of
 * them go through GetData, which walks the library list in order, skips libraries that are not
 * connected and appends each library's rows to the same table. Everything runs on the caller's
 * thread, and an exception from any library's query reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Full controller rows (ControllerView) from every connected library, gathered into one typed
    /// table in library order.
    /// </summary>
    public class ControllerRepository : IControllerRepository
    {
        private List<Library> libList;

        public ControllerRepository(LibraryManager libraryManager)
        {
            // Holds the manager's own list object, so later changes to that list are seen by later
            // queries.
            libList = libraryManager.libraryList;
        }

        public ControllerDataSet.ControllerViewDataTable GetDataControllerView()
        {
            return GetData("SelectControllerView", null, null);
        }

        public ControllerDataSet.ControllerViewDataTable GetDataByPartNumber(string ControllerPartNumber)
        {
            return GetData("SelectControllerViewByPartNumber", "PartNumber", ControllerPartNumber);
        }

        public ControllerDataSet.ControllerViewDataTable GetDataSelectControllersByID(Guid ControllerGUID)
        {
            return GetData("SelectControllersByID", "ControllerGUID", ControllerGUID);
        }

        /// <summary>
        /// Runs the named command (a stored procedure on server libraries) on each connected
        /// library; the rows of all libraries are appended to the same table.
        /// </summary>
        private ControllerDataSet.ControllerViewDataTable GetData(string commandName, string parameterName, object parameterValue)
        {
            // An empty list throws, while a list whose libraries are all disconnected yields an
            // empty table.
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }
            ControllerDataSet.ControllerViewDataTable resultSet = new ControllerDataSet.ControllerViewDataTable();
            foreach (Library library in libList)
            {
                if (library.LibraryConnectionStatus != LibraryConnectionStatus.ConnectedToTheDatabase)
                {
                    continue;
                }
                if (library._isSQLServerLibrary)
                {
                    SqlCommand cmd = new SqlCommand(commandName);
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (parameterName != null)
                    {
                        // A null parameter name means no parameter is added; a null value is sent
                        // as a database null.
                        cmd.Parameters.AddWithValue(parameterName, parameterValue ?? System.DBNull.Value);
                    }
                    cmd.Connection = (SqlConnection)library._connection;
                    // Fill adds this library's rows to the table that already holds the earlier
                    // libraries' rows.
                    new SqlDataAdapter(cmd).Fill(resultSet);
                }
                else
                {
                    SQLCeHelper helper = new SQLCeHelper();
                    // Instead of a stored procedure, an embedded library takes its command from
                    // SQLCeHelper by name and by the library's version numbers.
                    SqlCeCommand cmd = helper.GetCommandObject(commandName, library.SQLMajorVersion, library.SQLMinorVersion);
                    if (parameterName != null)
                    {
                        cmd.Parameters.AddWithValue(parameterName, parameterValue ?? System.DBNull.Value);
                    }
                    cmd.Connection = (SqlCeConnection)library._connection;
                    new SqlCeDataAdapter(cmd).Fill(resultSet);
                }
            }
            return resultSet;
        }
    }
}
