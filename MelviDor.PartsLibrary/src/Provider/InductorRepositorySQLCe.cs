/*
 * Runs inductor queries against one embedded library from thread pool callbacks. Each callback
 * picks a command name and builds parameters from the inherited SQLParameter_ filters, replacing
 * unset ones with bounds. FillResultSet then gets the command for the library's version from
 * SQLCeHelper, binds the library's connection and stores the returned table in the inherited
 * resultSet. The constructor's done event is set once per call whether the query succeeds, throws
 * or is skipped, so a waiting thread reads resultSet only after it. The two value-and-rating
 * queries share one parameter builder and differ only by a trailing DCR bound.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Runs one inductor query against one embedded database library on a thread pool thread and
    /// keeps the rows in resultSet for the merge step.
    /// </summary>
    internal class InductorRepositorySQLCe : InductorRepository
    {
        /// <summary>
        /// Owned by the creator, which waits on it; this class only sets it.
        /// </summary>
        ManualResetEvent _doneEvent;
        Library library;

        internal InductorRepositorySQLCe(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        /// <summary>
        /// Runs the named command of the library's schema version with the given parameters. A
        /// library that is not connected leaves resultSet null; the done event is set either way.
        /// </summary>
        private void FillResultSet(object library, string commandName, params SqlCeParameter[] parameters)
        {
            // Reset first, so a failed or skipped library never leaves an earlier call's table
            // behind.
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand sqlCommand = helper.GetCommandObject(commandName, this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                sqlCommand.Connection = (SqlCeConnection)this.library._connection;
                // Parameters are added in the order given; the view commands pass none.
                foreach (SqlCeParameter parameter in parameters)
                {
                    sqlCommand.Parameters.Add(parameter);
                }
                resultSet = helper.ExecuteCommandReturnDataSet(sqlCommand);
            }
            }
            catch (Exception)
            {
                // A failed query is reported like an unconnected library: no table.
                resultSet = null;
            }
            finally
            {
                // Set in finally, so the waiter is released on success, on an exception in the
                // query, or for a disconnected library.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// An unset filter gets the given bound, so it lets every part through.
        /// </summary>
        private static SqlCeParameter DecimalParameter(string name, decimal? value, decimal unsetValue)
        {
            SqlCeParameter parameter = new SqlCeParameter(name, SqlDbType.Decimal);
            // Only an unset value is replaced: a set 0 stays 0, while a null RMSRatingMax becomes
            // 1000.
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
            SqlCeParameter sqlGUID = new SqlCeParameter("GUID", SqlDbType.UniqueIdentifier);
            // The cast to object lets both branches share a type, since Guid and DBNull have none
            // in common; an unset GUID is sent as a database null.
            sqlGUID.Value = SQLParameter_GUID.HasValue ? (object)SQLParameter_GUID.Value : System.DBNull.Value;
            FillResultSet(library, "SelectInductorsByID", sqlGUID);
        }

        internal override void GetDataByRecommendedInductorsWithThreadPoolCallBack(object library)
        {
            // An unset current rating becomes 0 and an unset higher limit becomes 1000.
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

        private SqlCeParameter[] ValueAndRatingParameters(bool withDCR)
        {
            // Nine slots with the DCR bound and eight without, so index 8 is filled only when
            // withDCR is true.
            SqlCeParameter[] parameters = new SqlCeParameter[withDCR ? 9 : 8];
            parameters[0] = DecimalParameter("MaxValue", SQLParameter_MaxValue, 1000);
            parameters[1] = DecimalParameter("MinValue", SQLParameter_MinValue, 0);
            parameters[2] = DecimalParameter("RMSRatingMin", SQLParameter_RMSRatingMin, 0);
            parameters[3] = DecimalParameter("RMSRatingMax", SQLParameter_RMSRatingMax, 1000);
            parameters[4] = DecimalParameter("SATRatingMin", SQLParameter_SATRatingMin, 0);
            parameters[5] = DecimalParameter("SATRatingMax", SQLParameter_SATRatingMax, 1000);
            parameters[6] = DecimalParameter("MaxHeight", SQLParameter_MaxHeight, 10000);
            parameters[7] = new SqlCeParameter("RegionID", SqlDbType.TinyInt);
            // An unset region becomes 0, sent as a TinyInt byte.
            parameters[7].Value = Convert.ToByte(SQLParameter_RegionID.HasValue ? SQLParameter_RegionID.Value : 0);
            if (withDCR)
            {
                // An unset DCR ceiling becomes 1000.
                parameters[8] = DecimalParameter("DCRMax", SQLParameter_DCRMax, 1000);
            }
            return parameters;
        }
    }
}
