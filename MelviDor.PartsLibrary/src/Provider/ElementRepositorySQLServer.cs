/*
 * Runs element queries against a full SQL Server library on a thread-pool thread and fills the
 * resultSet DataTable through a SqlDataAdapter. Each callback casts its state object to a Library
 * and calls a stored procedure by name. It passes a parameter taken from an inherited
 * SQLParameter_ field and fills a fresh table. The constructor's ManualResetEvent is set in every
 * callback's finally block, so the caller waits on it and then reads resultSet. A null resultSet
 * means the library was not connected or the query threw.
 */
using System.Data;
using System.Linq;
using MelviDor.PartsLibrary.Provider;
using System.Data.SqlClient;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Data access logic for element details
    /// </summary>
    class ElementRepositorySQLServer : ElementRepository
    {
        /// <summary>
        /// The caller owns this event and decides when to wait. It is set once per callback and
        /// never reset here.
        /// </summary>
        private ManualResetEvent _doneEvent;

        /// <summary>
        /// Stores the result of a data adapter fill
        /// </summary>
        internal DataTable resultSet;

        internal ElementRepositorySQLServer(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        /// <summary>
        /// Used to store the library we are connecting to when we query the element's data.
        /// </summary>
        private Library library;

        #region GetData By...

        /// <summary>
        /// Gets a specified Element from the element library.
        /// </summary>
        protected override void GetDataByPartNumberWithThreadPoolCallBack(object library)
        {
            // The cast of the state object sits inside the try. A state object that is not a
            // Library therefore still ends with a null result and the event set.
            try
            {
            this.library = (Library)library;
            resultSet = null;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                // The string names a stored procedure on the server, not SQL text.
                SqlCommand cmd = new SqlCommand("SelectElementByPartNumber");
                cmd.CommandType = CommandType.StoredProcedure;
                // The connection must be a SqlConnection, or the cast throws and the catch leaves
                // resultSet null.
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlParameter CmdParam_PartNumber = new SqlParameter("PartNumber", SqlDbType.NVarChar);
                CmdParam_PartNumber.Value = SQLParameter_PartNumber;
                cmd.Parameters.Add(CmdParam_PartNumber);
                // A new table is created before Fill. If Fill throws, the catch replaces it with
                // null, so the waiter never sees a partly filled table.
                resultSet = new System.Data.DataTable();
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                // Fill opens the connection if it is closed and restores its earlier state
                // afterwards, so the callback needs no explicit open or close.
                dataAdapter.Fill(resultSet);
            }
            }
            catch (System.Exception)
            {
                // A failed query is reported like an unconnected library: no table.
                resultSet = null;
            }
            finally
            {
            // Setting the event in finally releases a waiter blocked with no timeout, whatever
            // happened above.
            _doneEvent.Set();
            }
        }

        /// <summary>
        /// Gets specified Element family from the element library
        /// </summary>
        protected override void GetDataByElementTypeWithThreadPoolCallBack(object library)
        {
            try
            {
            this.library = (Library)library;
            resultSet = null;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand("SelectElementByElementType");
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;
                // TinyInt is an unsigned byte, so the type ID is sent as a value from 0 to 255.
                SqlParameter CmdParam_ElementTypeID = new SqlParameter("ElementTypeID", SqlDbType.TinyInt);
                CmdParam_ElementTypeID.Value = SQLParameter_ElementTypeID;
                cmd.Parameters.Add(CmdParam_ElementTypeID);
                resultSet = new System.Data.DataTable();
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(resultSet);
            }
            }
            catch (System.Exception)
            {
                resultSet = null;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Gets whole element library 
        /// </summary>
        protected override void GetDataAllWithThreadPoolCallBack(object library)
        {
            try
            {
            this.library = (Library)library;
            resultSet = null;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                // No parameter is bound, so the whole element set of this library is returned.
                SqlCommand cmd = new SqlCommand("SelectAllElements");
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;
                resultSet = new System.Data.DataTable();
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(resultSet);
            }
            }
            catch (System.Exception)
            {
                resultSet = null;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Gets the Element with the specified GUID from the element library
        /// </summary>
        protected override void GetDataWithThreadPoolCallBack(object library)
        {
            try
            {
            this.library = (Library)library;
            resultSet = null;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand("SelectElement");
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlParameter CmdParam_ElementGUID = new SqlParameter("GUID", SqlDbType.UniqueIdentifier);
                // The GUID field must hold a value before the callback is queued, because its
                // Value is read here inside the try.
                CmdParam_ElementGUID.Value = SQLParameter_GUID.Value;
                cmd.Parameters.Add(CmdParam_ElementGUID);
                resultSet = new System.Data.DataTable();
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(resultSet);
            }
            }
            catch (System.Exception)
            {
                resultSet = null;
            }
            finally
            {
                // The event is set on every path, including the not-connected one where resultSet
                // stays null.
                _doneEvent.Set();
            }
        }

        #endregion //GetData By...
    }
}
