/*
 * Queries a single SQL Server Compact library on a thread-pool thread as one worker of the
 * capacitor repository's fan-out. Each callback clears resultSet and stores the library passed as
 * state. Only when the library reports a database connection does it fetch a named command from
 * SQLCeHelper for the library's SQL major and minor version, attach the library's connection, add
 * parameters built from the inherited filter fields, and run the command into resultSet. On every
 * path the finally block sets the event handed to the constructor, and the waiting caller reads
 * resultSet only after that.
 */
using System;
using MelviDor.PartsLibrary.Elements;
using System.Data.SqlServerCe;
using System.Threading;
using System.Data;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// One instance serves one library for one query; the repository builds a fresh one per library
    /// on every call.
    /// </summary>
    internal class CapacitorRepositorySQLCe : CapacitorRepository
    {
        /// <summary>
        /// Written on the pool thread and read by the caller only after _doneEvent is set. Null
        /// means this library added nothing, either because it was not connected or because the
        /// query failed.
        /// </summary>
        internal DataTable resultSet;
        /// <summary>
        /// The caller creates and waits on this event; each callback sets it exactly once, in
        /// finally.
        /// </summary>
        ManualResetEvent _doneEvent;
        /// <summary>
        /// Kept from the callback state so the command can use the library's version numbers and
        /// connection.
        /// </summary>
        Library library;

        internal CapacitorRepositorySQLCe(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }



        /// <summary>
        /// Get the Capacitor records
        /// </summary>
        internal override void GetDataWithThreadPoolCallBack(object library)
        {
            // Cleared first so a library that is not connected reports null rather than a table
            // left from an earlier call on this instance.
            resultSet = null;
            this.library = (Library)library;

            try
            {
                // Any other connection status skips the query and leaves resultSet null without
                // raising an error.
                if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
                {
                    SQLCeHelper helper = new SQLCeHelper();

                    SqlCeCommand sqlCommand = helper.GetCommandObject("SelectCapacitorView", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                    // The library's connection is cast to the CE type; if it is not a
                    // SqlCeConnection, the cast throws and the catch leaves no table.
                    sqlCommand.Connection = (SqlCeConnection)this.library._connection;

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
                // Must run on every path, because the caller waits on this event with no timeout;
                // a missed Set would block it forever.
                _doneEvent.Set();
            }
        }
        /// <summary>
        /// Get the Capacitor records bu GUID
        /// </summary>
        internal override void GetDataByIDWithThreadPoolCallBack(object library)
        {
            // Reset per call, as in the callback above.
            resultSet = null;
            this.library = (Library)library;

            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();

                SqlCeCommand sqlCommand = helper.GetCommandObject("SelectCapacitorsByID", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                sqlCommand.Connection = (SqlCeConnection)this.library._connection;

                //add capacitor id parameter
                SqlCeParameter sqlCapacitorGUID = new SqlCeParameter("ElementGUID", SqlDbType.UniqueIdentifier);

                if (SQLParameter_GUID.HasValue)
                {
                    sqlCapacitorGUID.Value = SQLParameter_GUID.Value;
                }
                else
                {
                    sqlCapacitorGUID.Value = System.DBNull.Value;
                }

                sqlCommand.Parameters.Add(sqlCapacitorGUID);

                resultSet = helper.ExecuteCommandReturnDataSet(sqlCommand);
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
        /// Get the PDM RRecommended Capacitors Repositorys 
        /// </summary>
        internal override void GetDataByRecommendedCapacitorsWithThreadPoolCallBack(object library)
        {
            resultSet = null;
            this.library = (Library)library;

            try
            {
                if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
                {
                    SQLCeHelper helper = new SQLCeHelper();

                    SqlCeCommand sqlCommand = helper.GetCommandObject("ShowRecommendedCapacitors", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                    sqlCommand.Connection = (SqlCeConnection)this.library._connection;

                    // Precision 16 with scale 8 allows 8 digits on each side of the point, so a
                    // rating of 450.5 is sent as 450.50000000.
                    SqlCeParameter sqlCapVoltageRating = new SqlCeParameter("capVoltageRating", SqlDbType.Decimal);
                    // A null rating throws InvalidOperationException here, which leaves no table; the
                    // done event is still set.
                    sqlCapVoltageRating.Value = (Decimal)SQLParameter_VoltageRating.Value;
                    sqlCapVoltageRating.Precision = 16;
                    sqlCapVoltageRating.Scale = 8;
                    sqlCommand.Parameters.Add(sqlCapVoltageRating);

                    // Reached only if the rating converted above; otherwise the catch leaves
                    // resultSet null.
                    resultSet = helper.ExecuteCommandReturnDataSet(sqlCommand);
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
        /// Get data for Capacitor Output Window
        /// </summary>
        internal override void GetDataBySelectCapacitorOutputWithThreadPoolCallBack(object library)
        {
            // Builds ten typed parameters, one per filter field. Each one is added even when its
            // filter is unset, so the command always receives the full set.
            resultSet = null;
            this.library = (Library)library;

            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();

                SqlCeCommand sqlCommand = helper.GetCommandObject("SelectCapacitorOutput", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                sqlCommand.Connection = (SqlCeConnection)this.library._connection;

                // Unset filters are not sent as null; each gets the fixed value in its else branch
                // (MaxValue 1000, MinValue 0 and so on). TypeID is the only one that falls back to
                // DBNull.
                SqlCeParameter sqlMaxValue = new SqlCeParameter("MaxValue", SqlDbType.Decimal);
                if (SQLParameter_MaxValue.HasValue)
                {
                    sqlMaxValue.Value = SQLParameter_MaxValue;
                }
                else
                {
                    sqlMaxValue.Value = (decimal)1000;
                }
                // Precision 28 with scale 14 leaves 14 digits before and 14 after the point, so a
                // value such as 0.0000001 keeps all its decimals.
                sqlMaxValue.Precision = 28;
                sqlMaxValue.Scale = 14;
                sqlCommand.Parameters.Add(sqlMaxValue);

                SqlCeParameter sqlMinValue = new SqlCeParameter("MinValue", SqlDbType.Decimal);
                if (SQLParameter_MinValue.HasValue)
                {
                    sqlMinValue.Value = SQLParameter_MinValue;
                }
                else
                {
                    sqlMinValue.Value = (decimal)0;
                }
                sqlMinValue.Precision = 28;
                sqlMinValue.Scale = 14;
                sqlCommand.Parameters.Add(sqlMinValue);

                SqlCeParameter sqlTypeID = new SqlCeParameter("TypeID", SqlDbType.TinyInt);
                if (SQLParameter_TypeID.HasValue)
                {
                    sqlTypeID.Value = SQLParameter_TypeID;
                }
                else
                {
                    sqlTypeID.Value = System.DBNull.Value;
                }
                sqlCommand.Parameters.Add(sqlTypeID);

                SqlCeParameter sqlVoltageRating = new SqlCeParameter("VoltageRating", SqlDbType.Decimal);
                if (SQLParameter_VoltageRating.HasValue)
                {
                    sqlVoltageRating.Value = SQLParameter_VoltageRating;
                }
                else
                {
                    sqlVoltageRating.Value = (decimal)0;
                }
                // The ratings and ESR limits use precision 16 and scale 8, narrower than the value
                // range above: at most 8 integral and 8 fractional digits.
                sqlVoltageRating.Precision = 16; 
                sqlVoltageRating.Scale = 8;
                sqlCommand.Parameters.Add(sqlVoltageRating);

                SqlCeParameter sqlACCurrentRating = new SqlCeParameter("ACCurrentRating", SqlDbType.Decimal);
                if (SQLParameter_ACCurrentRating.HasValue)
                {
                    sqlACCurrentRating.Value = SQLParameter_ACCurrentRating;
                }
                else
                {
                    sqlACCurrentRating.Value = (decimal)0;
                }
                sqlACCurrentRating.Precision = 16;
                sqlACCurrentRating.Scale = 8;
                sqlCommand.Parameters.Add(sqlACCurrentRating);

                SqlCeParameter sqlMinESR = new SqlCeParameter("MinESR", SqlDbType.Decimal);
                if (SQLParameter_MinESR.HasValue)
                {
                    sqlMinESR.Value = SQLParameter_MinESR;
                }
                else
                {
                    sqlMinESR.Value = (decimal)0;
                }
                sqlMinESR.Precision = 16;
                sqlMinESR.Scale = 8;
                sqlCommand.Parameters.Add(sqlMinESR);

                SqlCeParameter sqlMaxESR = new SqlCeParameter("MaxESR", SqlDbType.Decimal);
                if (SQLParameter_MaxESR.HasValue)
                {
                    sqlMaxESR.Value = SQLParameter_MaxESR;
                }
                else
                {
                    sqlMaxESR.Value = (decimal)1000;
                }
                sqlMaxESR.Precision = 16;
                sqlMaxESR.Scale = 8;
                sqlCommand.Parameters.Add(sqlMaxESR);

                SqlCeParameter sqlTolerance = new SqlCeParameter("Tolerance", SqlDbType.TinyInt);
                if (SQLParameter_Tolerance.HasValue)
                {
                    sqlTolerance.Value = SQLParameter_Tolerance;
                }
                else
                {
                    sqlTolerance.Value = (int)99;
                }
                sqlCommand.Parameters.Add(sqlTolerance);

                SqlCeParameter sqlMaxHeight = new SqlCeParameter("MaxHeight", SqlDbType.SmallInt);
                if (SQLParameter_MaxHeight.HasValue)
                {
                    sqlMaxHeight.Value = SQLParameter_MaxHeight;
                }
                else
                {
                    sqlMaxHeight.Value = (decimal)10000;
                }
                sqlCommand.Parameters.Add(sqlMaxHeight);

                SqlCeParameter sqlRegionID = new SqlCeParameter("RegionID", SqlDbType.TinyInt);
                if (SQLParameter_RegionID.HasValue)
                {
                    sqlRegionID.Value = SQLParameter_RegionID;
                }
                else
                {
                    sqlRegionID.Value = (decimal)0;
                }
                sqlCommand.Parameters.Add(sqlRegionID);

                resultSet = helper.ExecuteCommandReturnDataSet(sqlCommand);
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
        /// Get the Capacitor records for the capacitor VIews
        /// </summary>
        internal override void GetDataUserFriendlyValuesWithThreadPoolCallBack(object library)
        {
            // Same steps as the plain capacitor query, with the user-friendly view command and no
            // parameters.
            resultSet = null;
            this.library = (Library)library;

            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();

                SqlCeCommand sqlCommand = helper.GetCommandObject("SelectCapacitorViewUserFriendly", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                sqlCommand.Connection = (SqlCeConnection)this.library._connection;

                resultSet = helper.ExecuteCommandReturnDataSet(sqlCommand);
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
        /// Get the Capacitor records via their part number
        /// </summary>
        internal override void GetDataByPartNumberWithThreadPoolCallBack(object library)
        {
            // Reads the SQLParameter_PartNumber that GetDataByPartNumber copied onto this worker
            // before queueing it.
            resultSet = null;
            this.library = (Library)library;

            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();

                SqlCeCommand sqlCommand = helper.GetCommandObject("SelectCapacitorsByPartNumber", this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                sqlCommand.Connection = (SqlCeConnection)this.library._connection;

                //add capacitor part number parameter
                SqlCeParameter sqlCapacitorPartNumber = new SqlCeParameter("PartNumber", SqlDbType.NVarChar);

                // Only the empty string counts as unset and is sent as DBNull; a null part number
                // does not match it and is assigned as is.
                if (SQLParameter_PartNumber != string.Empty)
                {
                    sqlCapacitorPartNumber.Value = SQLParameter_PartNumber;
                }
                else
                {
                    sqlCapacitorPartNumber.Value = System.DBNull.Value;
                }

                sqlCommand.Parameters.Add(sqlCapacitorPartNumber);

                resultSet = helper.ExecuteCommandReturnDataSet(sqlCommand);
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
