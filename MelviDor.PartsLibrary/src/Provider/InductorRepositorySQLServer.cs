/*
 * Runs inductor queries against one server library as stored procedure calls, from thread pool
 * callbacks. The callbacks build SqlParameter lists from the inherited SQLParameter_ filters,
 * using the same unset values as the embedded inductor worker. FillResultSet runs the procedure on
 * the library's connection and fills a fresh table into the inherited resultSet. The constructor's
 * done event is set once per call whether the query succeeds, throws or is skipped; a null
 * resultSet after it means the library was offline or the query failed.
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
    internal class InductorRepositorySQLServer : InductorRepository
    {
        /// <summary>
        /// Given by the creator, which waits on it; it is only set here, never reset.
        /// </summary>
        ManualResetEvent _doneEvent;
        Library library;

        internal InductorRepositorySQLServer(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        private void FillResultSet(object library, string procedureName, params SqlParameter[] parameters)
        {
            // Cleared before the connection check, so no earlier table survives a skipped or
            // failed call.
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand(procedureName);
                cmd.CommandType = CommandType.StoredProcedure;
                // AddRange takes the whole array; the view procedures receive an empty one.
                cmd.Parameters.AddRange(parameters);
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                // Fill opens the connection for the call if it is closed and leaves it as it found
                // it.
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
                // In finally, so the waiter is released even after an exception in the query.
                _doneEvent.Set();
            }
        }

        private static SqlParameter DecimalParameter(string name, decimal? value, decimal unsetValue)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.Decimal);
            // A value that is set passes through unchanged, even 0; only null takes unsetValue.
            parameter.Value = value.HasValue ? value.Value : unsetValue;
            return parameter;
        }

        internal override void GetDataWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectInductorView");
        }

        internal override void GetDataUserFriendlyValuesWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectInductorViewUserFriendly");
        }

        internal override void GetDataByIDWithThreadPoolCallBack(object library)
        {
            SqlParameter param = new SqlParameter("GUID", SqlDbType.UniqueIdentifier);
            // Both branches are cast to object because Guid and DBNull share no other type; an
            // absent GUID is sent as a database null.
            param.Value = SQLParameter_GUID.HasValue ? (object)SQLParameter_GUID.Value : System.DBNull.Value;
            FillResultSet(library, "SelectInductorsByID", param);
        }

        internal override void GetDataByRecommendedInductorsWithThreadPoolCallBack(object library)
        {
            // An unset current rating goes as 0 and an unset higher limit as 1000.
            FillResultSet(library, "ShowRecommendedInductors",
                DecimalParameter("CurrentRating", SQLParameter_CurrentRating, 0),
                DecimalParameter("CurrentRatingHigherLim", SQLParameter_CurrentRatingHigherLim, 1000));
        }

        internal override void GetDataByValueAndRmsAndSATandHeightAndRegionWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectInductorsByValueAndRmsAndSATandHeightAndRegion", ValueAndRatingParameters(false));
        }

        internal override void GetDataByValueAndRmsAndSATandHeightAndRegionAndDCRWithThreadPoolCallBack(object library)
        {
            FillResultSet(library, "SelectInductorsByValueAndRmsAndSATandHeightAndRegionAndDCR", ValueAndRatingParameters(true));
        }

        private SqlParameter[] ValueAndRatingParameters(bool withDCR)
        {
            // Index 8 exists only when withDCR is true, which gives nine parameters instead of
            // eight.
            SqlParameter[] parameters = new SqlParameter[withDCR ? 9 : 8];
            parameters[0] = DecimalParameter("MaxValue", SQLParameter_MaxValue, 1000);
            parameters[1] = DecimalParameter("MinValue", SQLParameter_MinValue, 0);
            parameters[2] = DecimalParameter("RMSRatingMin", SQLParameter_RMSRatingMin, 0);
            parameters[3] = DecimalParameter("RMSRatingMax", SQLParameter_RMSRatingMax, 1000);
            parameters[4] = DecimalParameter("SATRatingMin", SQLParameter_SATRatingMin, 0);
            parameters[5] = DecimalParameter("SATRatingMax", SQLParameter_SATRatingMax, 1000);
            parameters[6] = DecimalParameter("MaxHeight", SQLParameter_MaxHeight, 10000);
            parameters[7] = new SqlParameter("RegionID", SqlDbType.TinyInt);
            // A null region is sent as 0.
            parameters[7].Value = Convert.ToByte(SQLParameter_RegionID.HasValue ? SQLParameter_RegionID.Value : 0);
            if (withDCR)
            {
                parameters[8] = DecimalParameter("DCRMax", SQLParameter_DCRMax, 1000);
            }
            return parameters;
        }
    }
}
