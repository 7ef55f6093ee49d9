/*
 * Runs one controller query against an embedded database and hands the result back through a field
 * plus a signal. Each of the four methods casts its argument to a library. Only if that library
 * reports a database connection does it fetch the command text, attach the library's connection,
 * bind the filter values held in the base class and fill a new typed table into resultSet. Every
 * path ends by setting the event passed to the constructor, so the caller waits on it and then
 * reads resultSet. Filter fields must be set before a method starts, because they are read only
 * while parameters are bound.
 */
using System;
using System.Data.SqlServerCe;
using MelviDor.PartsLibrary.Elements;
using System.Data;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Worker for an embedded database; its SQL text comes from the XML command library, matched to
    /// the library's schema version.
    /// </summary>
    internal class SimpleControllerRepositorySQLCe:SimpleControllerRepository
    {
        /// <summary>
        /// Overwritten on every call, as resultSet is, so one instance serves one query at a time.
        /// </summary>
        Library library;
        /// <summary>
        /// Owned by the caller, which waits on it. This class only sets it and never resets it, so
        /// a reused event stays signalled until its owner resets it.
        /// </summary>
        ManualResetEvent _doneEvent;
        /// <summary>
        /// Stays null when the library is not connected, which tells the caller to move on to the
        /// next library.
        /// </summary>
        internal ControllerSimpleDataSet.ControllerSimpleDataTable resultSet;

        /// <summary>
        /// No query runs here; the worker only keeps the event it will signal when a callback
        /// finishes.
        /// </summary>
        internal SimpleControllerRepositorySQLCe(ManualResetEvent doneEvent)
            : base()
        {
            _doneEvent = doneEvent;
        }

        /// <summary>
        /// Takes the library as a plain object, matching a one-argument callback shape such as
        /// WaitCallback, and runs the command keyed SelectControllerSimpleView with no filter
        /// parameters bound.
        /// </summary>
        internal override void GetDataWithThreadPoolCallBack(object library)
        {
            // Cleared first so a worker reused for another query never reports a stale table.
            resultSet = null;
            // The cast sits inside the try, so a null or non-library argument is caught and
            // reported as a null table rather than escaping before the signal.
            try
            {
            this.library = (Library)library;
            // Any other status skips the query and leaves resultSet null. A connected library
            // whose query matches nothing gets an empty table instead, not null.
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                // A new helper is made per call; anything it throws while looking up the command
                // lands in the catch and yields null.
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectControllerSimpleView",
                                                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                // Uses the library's shared open connection, which is never closed or disposed
                // here.
                cmd.Connection = (SqlCeConnection)this.library._connection;

                // Fill opens the connection only if it is closed, and in that case closes it again
                // afterwards; an already open connection is left open.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);

                // The table is assigned before Fill, but a failing Fill resets the field to null
                // in the catch, so the caller, reading after the signal, never gets a partly
                // filled table.
                resultSet = new ControllerSimpleDataSet.ControllerSimpleDataTable();
                adapter.Fill(resultSet);
            }
            }
            catch (Exception)
            {
                // A failed query is reported like an unconnected library: no table.
                resultSet = null;
            }
            finally
            {
                // Set even if Fill or the command lookup throws, so the caller's wait returns.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Binds four decimal filters in a fixed order, Vout, IoutMax, VinMin and VinMax, and any
        /// of them that is unset goes in as NULL.
        /// </summary>
        internal override void GetDataByWithThreadPoolCallBack(object library)
        {
            resultSet = null;
            try
            {
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectControllerSimpleViewBy",
                                                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.Connection = (SqlCeConnection)this.library._connection;
                
                // The helper may have added parameters already; these are added on top by name,
                // precision 18 and scale 4, so values keep at most four decimal places.
                SqlCeParameter param = new SqlCeParameter("Vout", SqlDbType.Decimal); 
                // Precision 18 with scale 4 leaves 14 digits before the point, so the largest
                // value this parameter holds is 99999999999999.9999.
                param.Precision =18;
                param.Scale = 4;
                if (SQLParameter_Vout != null)
                {
                    param.Value = SQLParameter_Vout.Value;
                }
                else
                {
                    // DBNull rather than a C# null, so the parameter carries a database NULL
                    // instead of being treated as having no value at all.
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                // Same decimal shape as Vout; the four blocks differ only in parameter name and
                // source field.
                param = new SqlCeParameter("IoutMax", SqlDbType.Decimal); 
                param.Precision = 18;
                param.Scale = 4;
                if (SQLParameter_IoutMax != null)
                {
                    param.Value = SQLParameter_IoutMax.Value;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                param = new SqlCeParameter("VinMin", SqlDbType.Decimal); 
                param.Precision = 18;
                param.Scale = 4;
                if (SQLParameter_VinMin != null)
                {
                    param.Value = SQLParameter_VinMin.Value;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                param = new SqlCeParameter("VinMax", SqlDbType.Decimal); 
                param.Precision = 18;
                param.Scale = 4;
                if (SQLParameter_VinMax != null)
                {
                    param.Value = SQLParameter_VinMax.Value;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);

                resultSet = new ControllerSimpleDataSet.ControllerSimpleDataTable();
                adapter.Fill(resultSet);
            }
            }
            catch (Exception)
            {
                resultSet = null;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Binds a single unique-identifier filter and runs the by-ID command; the rows it returns,
        /// if any, fill the table.
        /// </summary>
        internal override void GetDataByIDWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            try
            {
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectControllerSimpleViewByID",
                                                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.Connection = (SqlCeConnection)this.library._connection;

                // Set to the filter copied in by GetDataByID; the NULL branch only matters if the
                // field was never set.
                SqlCeParameter param = new SqlCeParameter("GUID", SqlDbType.UniqueIdentifier);
                if (SQLParameter_GUID != null)
                {
                    param.Value = SQLParameter_GUID.Value;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);

                resultSet = new ControllerSimpleDataSet.ControllerSimpleDataTable();
                adapter.Fill(resultSet);
            }
            }
            catch (Exception)
            {
                resultSet = null;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Same flow as the other callbacks with one text filter, so a part-number lookup has the
        /// same null and empty-table outcomes.
        /// </summary>
        internal override void GetDataByNumberWithThreadPoolCallBack(object library)
        {
            resultSet = null;
            try
            {
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectControllerSimpleViewByPartNumber",
                                                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.Connection = (SqlCeConnection)this.library._connection;

                // No size is given, so it is inferred from the value.
                SqlCeParameter param = new SqlCeParameter("PartNumber", SqlDbType.NVarChar);
                if (SQLParameter_PartNumber != null)
                {
                    // Unlike the decimal filters, this field is assigned directly rather than
                    // through .Value, so whatever non-null object it holds is sent as given.
                    param.Value = SQLParameter_PartNumber;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);

                resultSet = new ControllerSimpleDataSet.ControllerSimpleDataTable();
                adapter.Fill(resultSet);
            }
            }
            catch (Exception)
            {
                resultSet = null;
            }
            finally
            {
                // Reached on every path of this callback too; the caller relies on one signal per
                // call.
                _doneEvent.Set();
            }
        }
    }
}
