/*
 * Runs each diode query against a SQL Server library on a thread-pool thread, calling named stored
 * procedures. Each callback checks the library's connection status, builds a stored-procedure
 * command from the parameter fields the base class set before queuing, and fills a new DataTable
 * through a SqlDataAdapter on the library's connection. resultSet holds the table or null, and the
 * instance's event is set as the last statement of each callback. Only the Fill call is inside a
 * try.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Each instance serves one query on one library, and the base class discards it after merging.
    /// </summary>
    class DiodeRepositorySQLServer : DiodeRepository
    {
        /// <summary>
        /// Null when the library was not connected or Fill threw. It is read by the base class
        /// after the event is set.
        /// </summary>
        internal DataTable resultSet=null;
        Library library = null;
        /// <summary>
        /// Comes from the caller's array. The caller blocks until this event is set.
        /// </summary>
        System.Threading.ManualResetEvent _doneEvent=null;

        internal DiodeRepositorySQLServer(System.Threading.ManualResetEvent doneEvent)
        {
            this._doneEvent = doneEvent;
        }

        public override void GetDataUserFriendlyValuesWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                // The command text is the stored procedure's name, not a SQL statement.
                SqlCommand cmd = new SqlCommand("SelectDiodeViewUserFriendly");
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;
                // Fill opens the connection itself if it is closed, and closes it again
                // afterwards.
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                // A fresh table per call, so a retry never appends to an older result.
                resultSet = new DataTable();
                try
                {
                    dap.Fill(resultSet);
                }
                catch (Exception)
                {
                    resultSet = null;
                }
            }
            // If the query throws, resultSet is left null so the merge step skips this library,
            // and the event is still set.
            _doneEvent.Set();
        }

        public override void GetDataWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                // Issues the same stored procedure as the user-friendly callback.
                SqlCommand cmd = new SqlCommand("SelectDiodeViewUserFriendly");
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                try
                {
                    dap.Fill(resultSet);
                }
                catch (Exception)
                {
                    resultSet = null;
                }
            }
            _doneEvent.Set();
        }

        public override void GetDataByIDWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand("SelectDiodesByID");
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param1 = new SqlParameter("DiodeID", SqlDbType.UniqueIdentifier);
                // GetDataByID sets the GUID before queuing this callback.
                param1.Value = this.SQLParamter_GUID.Value;
                cmd.Parameters.Add(param1);
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                try
                {
                    dap.Fill(resultSet);
                }
                catch (Exception)
                {
                    resultSet = null;
                }
            }
            _doneEvent.Set();
        }

        public override void GetDataByRecommendedDiodesWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand("ShowRecommendedDiodes");
                cmd.CommandType = CommandType.StoredProcedure;

                // Unlike the Compact variant, no precision or scale is set on this Decimal
                // parameter.
                SqlParameter param1 = new SqlParameter("breakDownVoltage", SqlDbType.Decimal);
                param1.Value = this.SQLParameter_BreakDownVoltage.Value;
                cmd.Parameters.Add(param1);
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                try
                {
                    dap.Fill(resultSet);
                }
                catch (Exception)
                {
                    resultSet = null;
                }
            }
            _doneEvent.Set();
        }

        public override void GetDataByPartNumberWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand("SelectDiodesByPartNumber");
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param1 = new SqlParameter("PartNumber", SqlDbType.NVarChar);
                // Holds an empty string unless GetDataByPartNumber wrote a value.
                param1.Value = this.SQLParameter_PartNumber;
                cmd.Parameters.Add(param1);
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                try
                {
                    dap.Fill(resultSet);
                }
                catch (Exception)
                {
                    resultSet = null;
                }
            }
            _doneEvent.Set();
        }

        public override void GetDataByVinCurrentMountAndPriorityWithThreadPoolCallBack(Object library)
        {
            resultSet = null;
            this.library = (Library)library;
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand("SelectDiodesByVinCurrentTypeAndMountAndPriority");
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter("Vin", SqlDbType.Decimal);
                // The boxed nullable value is passed through. The calling method always sets Vin
                // and Current.
                param.Value = this.SQLParameter_Vin;
                cmd.Parameters.Add(param);

                param = new SqlParameter("Current", SqlDbType.Decimal);
                param.Value = this.SQLParameter_Current;
                cmd.Parameters.Add(param);

                param = new SqlParameter("TypeID", SqlDbType.TinyInt);
                param.Value = this.SQLParameter_TypeID;
                cmd.Parameters.Add(param);

                param = new SqlParameter("MountTypeID", SqlDbType.TinyInt);
                // A missing mount type is sent as DBNull so the procedure receives SQL NULL
                // instead of a null reference.
                if (SQLParameter_MountTypeID == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = this.SQLParameter_MountTypeID;
                cmd.Parameters.Add(param);
                
                param = new SqlParameter("Priority", SqlDbType.TinyInt);
                // Priority is also read later by the base class to choose the sort order.
                param.Value = this.SQLParameter_Priority;
                cmd.Parameters.Add(param);


                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                try
                {
                    // A partly filled table is discarded when Fill throws, because the catch sets
                    // resultSet to null.
                    dap.Fill(resultSet);
                }
                catch (Exception)
                {
                    resultSet = null;
                }
            }
            _doneEvent.Set();
        }
    }
}
