/*
 * Runs each diode query against a SQL Server Compact library on a thread-pool thread. Each
 * callback checks that the library is connected. It then gets the command text from SQLCeHelper by
 * query name and the library's version numbers, adds parameters from the fields the base class set
 * before queuing, and runs the command on the library's connection. The table, or null, is left in
 * resultSet for the base class to merge, and the whole body sits inside a try whose finally sets
 * the instance's event.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Each instance serves one query on one library and is discarded afterwards.
    /// </summary>
    class DiodeRepositorySQLCe : DiodeRepository
    {
        /// <summary>
        /// Null means the library was not connected or the query threw. The base class reads this
        /// field only after _doneEvent is set.
        /// </summary>
        internal DataTable resultSet=null;
        Library library = null;
        /// <summary>
        /// Comes from the caller's event array. The caller waits on it and it is set exactly once
        /// per callback.
        /// </summary>
        System.Threading.ManualResetEvent _doneEvent=null;

        internal DiodeRepositorySQLCe(System.Threading.ManualResetEvent doneEvent)
        {
            this._doneEvent = doneEvent;
        }

        /// <summary>
        /// Runs on a pool thread. The event is set on every path, a failed query included, so the
        /// waiting caller is released even when nothing is queried.
        /// </summary>
        public override void GetDataUserFriendlyValuesWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            // Keeps the library so the command can use its connection and version numbers.
            this.library = (Library)library;
            try
            {
            // When the library is not connected, no command runs and resultSet stays null.
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                // The command text is looked up by name together with the library's major and
                // minor SQL version.
                SqlCeCommand cmd = helper.GetCommandObject("SelectDiodeViewUserFriendly",
                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;
                // The command runs on the connection held by the library object.
                cmd.Connection = (SqlCeConnection) this.library._connection;
                resultSet = helper.ExecuteCommandReturnDataSet(cmd);
            }
            }
            catch (Exception)
            {
                // A failed query is reported like an unconnected library: no table.
                resultSet = null;
            }
            finally
            {
                // Set even if the query throws, so the caller waiting on this event is released.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Issues the same named command as the user-friendly callback.
        /// </summary>
        public override void GetDataWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectDiodeViewUserFriendly",
                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (SqlCeConnection)this.library._connection;
                resultSet = helper.ExecuteCommandReturnDataSet(cmd);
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

        public override void GetDataByIDWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectDiodesByID",
                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;

                SqlCeParameter param1 = new SqlCeParameter("DiodeID", SqlDbType.UniqueIdentifier);
                // GetDataByID always sets the GUID before queuing. If it were null, .Value would
                // throw, and the catch would leave resultSet null.
                param1.Value = this.SQLParamter_GUID.Value;
                cmd.Parameters.Add(param1);
                cmd.Connection = (SqlCeConnection)this.library._connection;
                resultSet = helper.ExecuteCommandReturnDataSet(cmd);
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

        public override void GetDataByRecommendedDiodesWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("ShowRecommendedDiodes",
                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;

                // A Decimal parameter with precision 10 and scale 3 allows seven digits before the
                // point and three after, for example 1234567.891.
                SqlCeParameter param1 = new SqlCeParameter("breakDownVoltage", SqlDbType.Decimal);
                param1.Value = this.SQLParameter_BreakDownVoltage.Value;
                param1.Precision = 10;
                param1.Scale = 3;
                cmd.Parameters.Add(param1);
                cmd.Connection = (SqlCeConnection)this.library._connection;
                resultSet = helper.ExecuteCommandReturnDataSet(cmd);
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

        public override void GetDataByPartNumberWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectDiodesByPartNumber",
                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;

                SqlCeParameter param1 = new SqlCeParameter("PartNumber", SqlDbType.NVarChar);
                // Holds an empty string unless GetDataByPartNumber wrote a value.
                param1.Value = this.SQLParameter_PartNumber;
                cmd.Parameters.Add(param1);
                cmd.Connection = (SqlCeConnection)this.library._connection;
                resultSet = helper.ExecuteCommandReturnDataSet(cmd);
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

        public override void GetDataByVinCurrentMountAndPriorityWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand cmd = helper.GetCommandObject("SelectDiodesByVinCurrentTypeAndMountAndPriority",
                    this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                cmd.CommandType = CommandType.Text;

                SqlCeParameter param = new SqlCeParameter("Vin", SqlDbType.Decimal);
                // The nullable value is boxed as is. GetDataByVinCurrentMountAndPriority always
                // sets it before queuing.
                param.Value = this.SQLParameter_Vin;
                param.Precision = 10;
                param.Scale = 3;
                cmd.Parameters.Add(param);

                param = new SqlCeParameter("Current", SqlDbType.Decimal);
                param.Value = this.SQLParameter_Current;
                param.Precision = 10;
                param.Scale = 3;
                cmd.Parameters.Add(param);

                param = new SqlCeParameter("TypeID", SqlDbType.TinyInt);
                param.Value = this.SQLParameter_TypeID;
                cmd.Parameters.Add(param);

                param = new SqlCeParameter("MountTypeID", SqlDbType.TinyInt);
                // The missing mount type is sent explicitly as DBNull, because a boxed null
                // Nullable would be a null reference rather than SQL NULL.
                if (SQLParameter_MountTypeID == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = this.SQLParameter_MountTypeID;
                cmd.Parameters.Add(param);

                param = new SqlCeParameter("Priority", SqlDbType.TinyInt);
                // Priority is passed through to the command. The base class also uses it
                // afterwards to choose the sort order.
                param.Value = this.SQLParameter_Priority;
                cmd.Parameters.Add(param);
                
                cmd.Connection = (SqlCeConnection)this.library._connection;
                resultSet = helper.ExecuteCommandReturnDataSet(cmd);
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
    }
}
