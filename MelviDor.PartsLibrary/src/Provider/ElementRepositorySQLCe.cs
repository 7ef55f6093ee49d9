/*
 * Runs element queries against a SQL Server Compact library on a thread-pool thread and returns
 * the resulting DataTable through the resultSet field. Each callback takes the Library as its
 * state object and asks SQLCeHelper for a command by name and by the library's SQL version. It
 * binds a value from an inherited SQLParameter_ field and executes the command. The
 * ManualResetEvent passed to the constructor is set when each callback ends, so a caller must wait
 * on it before reading resultSet. A null resultSet then means the library was not connected or the
 * query threw.
 */
using System.Data;
using System.Linq;
using System.Data.SqlServerCe;
using MelviDor.PartsLibrary.Provider;
using System.Data.SqlClient;
using System.Threading;


namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Data access logic for element details.
    /// </summary>
    class ElementRepositorySQLCe : ElementRepository
    {
        /// <summary>
        /// Owned by the caller that created this repository, and set once in every callback's
        /// finally block. It is never reset here, so after the first callback a second wait on it
        /// returns at once.
        /// </summary>
        private ManualResetEvent _doneEvent;

        /// <summary>
        /// Stores the result of the command executed against the library
        /// </summary>
        internal DataTable resultSet;

        /// <summary>
        /// Used to store the library we are connecting to when we query the element's data.
        /// </summary>
        private Library library;

        internal ElementRepositorySQLCe(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        #region GetData By...

        /// <summary>
        /// Gets a specified Element from the element library.
        /// </summary>
        protected override void GetDataByPartNumberWithThreadPoolCallBack(object library)
        {
            // Overwrites the shared library field on each call, so the instance keeps only the
            // library of its latest query.
            this.library = (Library)library;
            // Clearing first means a skipped or failed query never leaves the previous call's
            // table visible to the waiter.
            resultSet = null;
            try
            {
            // A library in any other connection state is skipped and resultSet stays null, the
            // same outcome as a failed query.
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper SqlHelper = new SQLCeHelper();
                // The helper looks the command up by name together with the library's major and
                // minor SQL version numbers.
                SqlCeCommand cmd = SqlHelper.GetCommandObject("SelectElementByPartNumber", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                // The command is run as plain text rather than as a stored procedure.
                cmd.CommandType = CommandType.Text;
                // The library's connection must be a SqlCeConnection. Any other type throws
                // InvalidCastException here, which the catch turns into a null result.
                cmd.Connection = (SqlCeConnection)this.library._connection;
                SqlCeParameter CmdParam_PartNumber = new SqlCeParameter("PartNumber", SqlDbType.NVarChar);
                // The part number comes from an inherited field, which must be set before the
                // callback is queued. It is sent as NVarChar.
                CmdParam_PartNumber.Value = SQLParameter_PartNumber;
                cmd.Parameters.Add(CmdParam_PartNumber);
                resultSet = SqlHelper.ExecuteCommandReturnDataSet(cmd);
            }
            }
            catch (System.Exception)
            {
                // A failed query is reported like an unconnected library: no table.
                resultSet = null;
            }
            finally
            {
                // Setting the event in finally wakes the waiter even after an exception. Without
                // it, a caller blocked on the event with no timeout would wait forever.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Gets specified Element family from the element library
        /// </summary>
        protected override void GetDataByElementTypeWithThreadPoolCallBack(object library)
        {
            this.library = (Library)library;
            resultSet = null;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper SqlHelper = new SQLCeHelper();
                SqlCeCommand cmd = SqlHelper.GetCommandObject("SelectElementByElementType", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (SqlCeConnection)this.library._connection;
                SqlCeParameter CmdParam_ElementTypeID = new SqlCeParameter("ElementTypeID", SqlDbType.TinyInt);
                // TinyInt is an unsigned byte, so the type ID is sent as a value from 0 to 255.
                CmdParam_ElementTypeID.Value = SQLParameter_ElementTypeID;
                cmd.Parameters.Add(CmdParam_ElementTypeID);
                resultSet = SqlHelper.ExecuteCommandReturnDataSet(cmd);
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
        /// Gets whole element library in a asynchronously manner through ThreadPool call back.
        /// </summary>
        protected override void GetDataAllWithThreadPoolCallBack(object library)
        {
            this.library = (Library)library;
            resultSet = null;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper SqlHelper = new SQLCeHelper();
                // No parameter is bound, so this library's whole element set comes back.
                SqlCeCommand cmd = SqlHelper.GetCommandObject("SelectAllElements", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (SqlCeConnection)this.library._connection;
                resultSet = SqlHelper.ExecuteCommandReturnDataSet(cmd);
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
            this.library = (Library)library;
            resultSet = null;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper SqlHelper = new SQLCeHelper();
                SqlCeCommand cmd = SqlHelper.GetCommandObject("SelectElement", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (SqlCeConnection)this.library._connection;
                SqlCeParameter CmdParam_ElementGUID = new SqlCeParameter("GUID", SqlDbType.UniqueIdentifier);
                // The GUID field must hold a value before the callback is queued, because its
                // Value is read here inside the try.
                CmdParam_ElementGUID.Value = SQLParameter_GUID.Value;
                cmd.Parameters.Add(CmdParam_ElementGUID);
                resultSet = SqlHelper.ExecuteCommandReturnDataSet(cmd);
            }
            }
            catch (System.Exception)
            {
                resultSet = null;
            }
            finally
            {
                // The event is set on every path, including the not-connected one where nothing
                // runs.
                _doneEvent.Set();
            }
        }
        #endregion //GetData By...
    }
}
