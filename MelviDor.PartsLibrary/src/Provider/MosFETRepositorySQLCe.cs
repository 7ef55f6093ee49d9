/*
 * Runs MOSFET queries against one embedded library from thread pool callbacks, one query per call.
 * Each callback names a command and builds parameters from the inherited SQLParameter_ filters
 * with two helpers: DecimalParameter puts a numeric bound in place of an unset value, and
 * NullableParameter sends a database null. FillResultSet then fetches the version-matched command
 * from SQLCeHelper, binds the library's connection, stores the returned table in the inherited
 * resultSet and sets the done event whether the query succeeds, throws or is skipped. The internal
 * MOSFET queries narrow step by step, adding position and then channel to the controller GUID.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Runs one MOSFET query against one embedded database library on a thread pool thread and
    /// keeps the rows in resultSet for the merge step.
    /// </summary>
    internal class MosFETRepositorySQLCe : MosFETRepository
    {
        /// <summary>
        /// Supplied by the creator, which waits on it; it is set here once per query and never
        /// reset.
        /// </summary>
        ManualResetEvent _doneEvent;
        Library library;

        internal MosFETRepositorySQLCe(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        /// <summary>
        /// Runs the named command of the library's schema version with the given parameters. A
        /// library that is not connected leaves resultSet null; the done event is set either way.
        /// </summary>
        private void FillResultSet(Object library, string commandName, params SqlCeParameter[] parameters)
        {
            // Reset first, so a skipped or failed call never exposes the previous call's table.
            resultSet = null;
            this.library = (Library)library;
            try
            {
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SQLCeHelper helper = new SQLCeHelper();
                SqlCeCommand sqlCommand = helper.GetCommandObject(commandName, this.library.SQLMajorVersion, this.library.SQLMinorVersion);
                sqlCommand.Connection = (SqlCeConnection)this.library._connection;
                // Added in the order passed; the two view commands pass none.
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
                // Set in finally, so the waiter is released after an exception in the query or for
                // a disconnected library as well as on success.
                _doneEvent.Set();
            }
        }

        private static SqlCeParameter DecimalParameter(string name, decimal? value, decimal unsetValue)
        {
            SqlCeParameter parameter = new SqlCeParameter(name, SqlDbType.Decimal);
            // A set value passes through unchanged; null takes the bound, so a null MaxGateCharge
            // is sent as 1000.
            parameter.Value = value.HasValue ? value.Value : unsetValue;
            return parameter;
        }

        /// <summary>
        /// An unset value is sent as a database null, which the command reads as "any".
        /// </summary>
        private static SqlCeParameter NullableParameter(string name, SqlDbType type, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(name, type);
            parameter.Value = value ?? System.DBNull.Value;
            return parameter;
        }

        internal override void GetDataMosFETviewWithThreadPoolCallBack(Object library)
        {
            FillResultSet(library, "SelectMosFETView");
        }

        internal override void GetDataByUserFriendlyWithThreadPoolCallBack(Object library)
        {
            FillResultSet(library, "SelectMosFETViewUserFriendly");
        }

        internal override void GetDataByIDWithThreadPoolCallBack(Object library)
        {
            // An unset GUID reaches the command as a database null.
            FillResultSet(library, "SelectMosFETsByID", NullableParameter("GUID", SqlDbType.UniqueIdentifier, SQLParameter_GUID));
        }

        internal override void GetDataByPartNumberWithThreadPoolCallBack(Object library)
        {
            // Unlike the capacitor worker, an empty part number is sent as an empty string; only
            // null becomes a database null.
            FillResultSet(library, "SelectMosFETsByPartNumber", NullableParameter("PartNumber", SqlDbType.NVarChar, SQLParameter_PartNumber));
        }

        internal override void GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMountWithThreadPoolCallBack(Object library)
        {
            // The type and mount filters send database nulls when unset, while the numeric bounds
            // use 0 for the minimums, 1000 for gate charge and 10000 for height.
            FillResultSet(library, "SelectMosFETsByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount",
                NullableParameter("IsTypeNFet", SqlDbType.Bit, SQLParameter_IsTypeNFet),
                DecimalParameter("MinVoltage", SQLParameter_MinVoltage, 0),
                DecimalParameter("MaxGateCharge", SQLParameter_MaxGateCharge, 1000),
                DecimalParameter("MinForwardCurrent", SQLParameter_MinForwardCurrent, 0),
                DecimalParameter("MaxHeight", SQLParameter_MaxHeight, 10000),
                NullableParameter("MountType", SqlDbType.TinyInt, SQLParameter_MountType));
        }

        internal override void GetDataByRecommendedMosfetsWithThreadPoolCallBack(Object library)
        {
            // An unset breakdown voltage becomes 0 and an unset gate voltage becomes 1000.
            FillResultSet(library, "ShowRecommendedMosFETs",
                DecimalParameter("breakDownVoltage", SQLParameter_BreakDownVoltage, 0),
                DecimalParameter("gateVoltage", SQLParameter_GateVoltage, 1000));
        }

        internal override void GetInternalMosFETsDataByControllerIDWithThreadPoolCallBack(Object library)
        {
            // Keyed only by the controller GUID; the next two queries add position, then channel.
            FillResultSet(library, "SelectInternalMosFETsByControllerID",
                NullableParameter("ControllerGUID", SqlDbType.UniqueIdentifier, SQLParameter_ControllerGUID));
        }

        internal override void GetInternalMosFETsDataByControllerIDAndPositionWithThreadPoolCallBack(Object library)
        {
            FillResultSet(library, "SelectInternalMosFETsByControllerIDAndPosition",
                NullableParameter("ControllerGUID", SqlDbType.UniqueIdentifier, SQLParameter_ControllerGUID),
                NullableParameter("Position", SqlDbType.TinyInt, SQLParameter_Position));
        }

        internal override void GetInternalMosFETsDataByControllerIDAndPositionAndChannelWithThreadPoolCallBack(Object library)
        {
            // ChannelNo is sent as Int while Position is TinyInt; each unset key is sent as a
            // database null.
            FillResultSet(library, "SelectInternalMosFETsByControllerIDAndPositionAndChannel",
                NullableParameter("ControllerGUID", SqlDbType.UniqueIdentifier, SQLParameter_ControllerGUID),
                NullableParameter("Position", SqlDbType.TinyInt, SQLParameter_Position),
                NullableParameter("ChannelNo", SqlDbType.Int, SQLParameter_ChannelNo));
        }
    }
}
