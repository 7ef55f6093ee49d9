/*
 * Fetches capacitor rows from one server library by calling a stored procedure on that library's
 * connection, and is meant to run as a thread pool callback. Each callback picks a procedure name
 * and turns the inherited SQLParameter_ filters into parameters, putting an unset value in place
 * of each null. FillResultSet then runs the query into this class's resultSet field. The
 * constructor's done event is set whether the query succeeds, throws or is skipped, so whoever
 * waits on it reads resultSet afterwards. Because resultSet and library are instance fields, one
 * instance serves one query at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Worker for one server library. It calls stored procedures of the same names as the compact
    /// commands, so both kinds of library return matching columns.
    /// </summary>
    internal class CapacitorRepositorySQLServer : CapacitorRepository
    {
        /// <summary>
        /// Stays null when the library is not connected, so the merge step skips this library.
        /// </summary>
        internal DataTable resultSet;
        /// <summary>
        /// Supplied by the creator, which waits on it; this class only sets it and never resets it.
        /// </summary>
        ManualResetEvent _doneEvent;
        Library library;

        internal CapacitorRepositorySQLServer(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        private void FillResultSet(object library, string procedureName, params SqlParameter[] parameters)
        {
            // Cleared before anything else, so a table left by an earlier call on this instance is
            // never read as this call's result.
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand(procedureName);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parameters);
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                dap.Fill(resultSet);
            }
            }
            catch (Exception)
            {
                // A failed query is reported like an unconnected library: no table.
                resultSet = null;
            }
            finally
            {
                // Set in finally, so the waiter is released whether the query succeeded, threw, or
                // was skipped as not connected.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// The unset values are the same as the compact worker's.
        /// </summary>
        private static SqlParameter Parameter(string name, SqlDbType type, object value, object unsetValue)
        {
            SqlParameter parameter = new SqlParameter(name, type);
            // A null value takes the unset value: for example, a null MaxValue is sent as 1000 and
            // a null TypeID as a database null.
            parameter.Value = value ?? unsetValue;
            return parameter;
        }

        internal override void GetDataWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectCapacitorView");
        }

        internal override void GetDataUserFriendlyValuesWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectCapacitorViewUserFriendly");
        }

        internal override void GetDataByIDWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectCapacitorsByID", Parameter("ElementGUID", SqlDbType.UniqueIdentifier, SQLParameter_GUID, System.DBNull.Value));
        }

        internal override void GetDataByPartNumberWithThreadPoolCallBack(object library)
        {
            // An empty part number is turned into null, so it reaches the procedure as a database
            // null, the same as an unset one.
            object partNumber = SQLParameter_PartNumber != string.Empty ? SQLParameter_PartNumber : null;
            FillResultSet(library, "SelectCapacitorsByPartNumber", Parameter("PartNumber", SqlDbType.NVarChar, partNumber, System.DBNull.Value));
        }

        internal override void GetDataByRecommendedCapacitorsWithThreadPoolCallBack(object library)
        {
            // The voltage rating is read through .Value, so this query needs it set; the null
            // unset value is never reached.
            FillResultSet(library, "ShowRecommendedCapacitors", Parameter("capVoltageRating", SqlDbType.Decimal, SQLParameter_VoltageRating.Value, null));
        }

        internal override void GetDataBySelectCapacitorOutputWithThreadPoolCallBack(object library)
        {
            // Unset filters get wide bounds: a null MinValue goes out as 0, MaxESR as 1000,
            // MaxHeight as 10000 and Tolerance as 99, while TypeID goes as a database null.
            FillResultSet(library, "SelectCapacitorOutput",
                Parameter("MaxValue", SqlDbType.Decimal, SQLParameter_MaxValue, (decimal)1000),
                Parameter("MinValue", SqlDbType.Decimal, SQLParameter_MinValue, (decimal)0),
                Parameter("TypeID", SqlDbType.TinyInt, SQLParameter_TypeID, System.DBNull.Value),
                Parameter("VoltageRating", SqlDbType.Decimal, SQLParameter_VoltageRating, (decimal)0),
                Parameter("ACCurrentRating", SqlDbType.Decimal, SQLParameter_ACCurrentRating, (decimal)0),
                Parameter("MinESR", SqlDbType.Decimal, SQLParameter_MinESR, (decimal)0),
                Parameter("MaxESR", SqlDbType.Decimal, SQLParameter_MaxESR, (decimal)1000),
                Parameter("Tolerance", SqlDbType.TinyInt, SQLParameter_Tolerance, 99),
                Parameter("MaxHeight", SqlDbType.SmallInt, SQLParameter_MaxHeight, 10000),
                Parameter("RegionID", SqlDbType.TinyInt, SQLParameter_RegionID, 0));
        }
    }
}
