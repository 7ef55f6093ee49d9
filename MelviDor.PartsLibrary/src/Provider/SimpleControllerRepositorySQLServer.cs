/*
 * Runs the same four controller queries as the embedded worker, but against a server, naming
 * stored procedures directly instead of reading command text from a library. Each method clears
 * resultSet and casts its argument to a library. When that library reports a database connection,
 * it builds a stored-procedure command on the library's connection, binds filter values from the
 * base class and fills a new typed table. A failure inside the try leaves resultSet null, and the
 * finally sets the constructor's event so the waiting caller can read the field.
 */
using System;
using System.Data.SqlClient;
using MelviDor.PartsLibrary.Elements;
using System.Data;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Worker for a server database, calling stored procedures by name over the library's
    /// connection.
    /// </summary>
    internal class SimpleControllerRepositorySQLServer : SimpleControllerRepository
    {
        /// <summary>
        /// Replaced on each call, like resultSet.
        /// </summary>
        Library library;
        ManualResetEvent _doneEvent;
        /// <summary>
        /// Null after a call means the library was not connected or the query threw; an empty table
        /// means the procedure ran and returned no rows.
        /// </summary>
        internal ControllerSimpleDataSet.ControllerSimpleDataTable resultSet;

        /// <summary>
        /// Stores the event for the callbacks to signal; nothing in this class resets it.
        /// </summary>
        internal SimpleControllerRepositorySQLServer(ManualResetEvent doneEvent)
            : base()
        {
            _doneEvent = doneEvent;
        }

        internal override void GetDataWithThreadPoolCallBack(Object library)
        {
            // Cleared so an unconnected library reports null, not an earlier result.
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                // A fresh command is made per call. Only CommandText and the bound parameters
                // change between the four methods, so renaming a procedure on the server means
                // changing its string here.
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SelectControllerSimpleView";
                // With StoredProcedure, SqlClient calls the procedure by name with the bound
                // parameters rather than running the text as a batch.
                cmd.CommandType = CommandType.StoredProcedure;
                // This cast assumes a server library always holds a SqlConnection in _connection.
                cmd.Connection = (SqlConnection)this.library._connection;

                // If the library's connection is closed, Fill opens it and closes it again
                // afterwards; an open one stays open.
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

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
                // Must run for every path, including an exception in Fill, or the caller
                // waits forever.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Sends the four decimal filters, each NULL when unset, to the filtered procedure. What
        /// NULL means for a filter is decided by that procedure.
        /// </summary>
        internal override void GetDataByWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SelectControllerSimpleViewBy";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;

                // Decimal(18,4), so, for example, 3.30005 is rounded to four places when sent.
                SqlParameter param = new SqlParameter("Vout", SqlDbType.Decimal); 
                param.Precision =18;
                param.Scale = 4;
                if (SQLParameter_Vout != null)
                {
                    param.Value = SQLParameter_Vout.Value;
                }
                else
                {
                    // DBNull.Value is needed here: a plain null Value would leave the parameter
                    // unsent, and SqlClient would report the procedure argument as missing.
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                // Same Decimal(18,4) shape as Vout; only the name and source field change.
                param = new SqlParameter("IoutMax", SqlDbType.Decimal); 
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

                param = new SqlParameter("VinMin", SqlDbType.Decimal); 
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

                param = new SqlParameter("VinMax", SqlDbType.Decimal); 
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

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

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
        /// Looks rows up by one unique-identifier filter, with the same null and empty-table
        /// outcomes as the other callbacks.
        /// </summary>
        internal override void GetDataByIDWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SelectControllerSimpleViewByID";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;

                // The parameter name has no @ prefix; it is matched by name to the stored
                // procedure's argument.
                SqlParameter param = new SqlParameter("GUID", SqlDbType.UniqueIdentifier);
                if (SQLParameter_GUID != null)
                {
                    param.Value = SQLParameter_GUID.Value;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);                

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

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
        /// Filters by part number through a single text parameter.
        /// </summary>
        internal override void GetDataByNumberWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SelectControllerSimpleViewByPartNumber";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;

                // No Size is set, so SqlClient sizes the NVarChar parameter from the string value
                // passed.
                SqlParameter param = new SqlParameter("PartNumber", SqlDbType.NVarChar);
                if (SQLParameter_PartNumber != null)
                {
                    // The field is used directly, not through .Value, so it is sent as the value
                    // itself.
                    param.Value = SQLParameter_PartNumber;
                }
                else
                {
                    param.Value = DBNull.Value;
                }
                cmd.Parameters.Add(param);

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);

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
                // Signals once per call whatever happened; this is the last step before the caller
                // may read resultSet.
                _doneEvent.Set();
            }
        }
    }
}
