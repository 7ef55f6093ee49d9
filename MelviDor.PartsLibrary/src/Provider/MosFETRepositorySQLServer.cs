/*
 * Runs MOSFET queries against a SQL Server library on a thread-pool worker and signals when each
 * one is done. Each callback picks a stored procedure and builds its parameters from the
 * SQLParameter_ values inherited from MosFETRepository, then passes them to FillResultSet.
 * FillResultSet fills the inherited resultSet and then sets the event given at construction. The
 * caller sets the parameter values before queueing a callback and waits on the event before
 * reading resultSet. Each instance holds a single resultSet, so it is read before the next query
 * starts.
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
    internal class MosFETRepositorySQLServer : MosFETRepository
    {
        /// <summary>
        /// Set once by every FillResultSet call, whether the query ran, was skipped or failed. A
        /// ManualResetEvent stays set until it is reset, so the waiter resets it before queueing
        /// another query.
        /// </summary>
        ManualResetEvent _doneEvent;
        /// <summary>
        /// The library of the latest query, taken from the callback's state object.
        /// </summary>
        Library library;

        internal MosFETRepositorySQLServer(ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
        }

        private void FillResultSet(Object library, string procedureName, params SqlParameter[] parameters)
        {
            // Cleared first, so a skipped or failed query leaves null rather than the previous
            // table.
            resultSet = null;
            this.library = (Library)library;
            try
            {
            // An unconnected library is not queried and leaves resultSet null without an error.
            if (this.library.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                SqlCommand cmd = new SqlCommand(procedureName);
                cmd.CommandType = CommandType.StoredProcedure;
                // With CommandType.StoredProcedure, SqlClient matches these parameters by name, so
                // their order in the call does not matter.
                cmd.Parameters.AddRange(parameters);
                cmd.Connection = (SqlConnection)this.library._connection;
                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                resultSet = new DataTable();
                // Fill opens the connection itself if it is closed, and leaves it in the state it
                // found it.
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
                // Set in finally, so the waiting thread is released even after an exception.
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Sends unsetValue instead of a database null, so the procedure always gets a number. For
        /// example, an unset MaxGateCharge is sent as 1000.
        /// </summary>
        private static SqlParameter DecimalParameter(string name, decimal? value, decimal unsetValue)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.Decimal);
            parameter.Value = value.HasValue ? value.Value : unsetValue;
            return parameter;
        }

        /// <summary>
        /// An unset value is sent as a database null, which the command reads as "any".
        /// </summary>
        private static SqlParameter NullableParameter(string name, SqlDbType type, object value)
        {
            SqlParameter parameter = new SqlParameter(name, type);
            // For example, a null SQLParameter_PartNumber becomes DBNull.Value, while "ABC" is
            // sent as it is.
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
            FillResultSet(library, "SelectMosFETsByID", NullableParameter("GUID", SqlDbType.UniqueIdentifier, SQLParameter_GUID));
        }

        internal override void GetDataByPartNumberWithThreadPoolCallBack(Object library)
        {
            FillResultSet(library, "SelectMosFETsByPartNumber", NullableParameter("PartNumber", SqlDbType.NVarChar, SQLParameter_PartNumber));
        }

        internal override void GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMountWithThreadPoolCallBack(Object library)
        {
            // Mixes both kinds of parameter. With nothing set, IsTypeNFet and MountType go as
            // DBNull, MinVoltage and MinForwardCurrent go as 0, MaxGateCharge as 1000 and
            // MaxHeight as 10000.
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
            // Unlike the view filter, this query sends an unset gate voltage as 1000 rather than
            // null.
            FillResultSet(library, "ShowRecommendedMosFETs",
                DecimalParameter("breakDownVoltage", SQLParameter_BreakDownVoltage, 0),
                DecimalParameter("gateVoltage", SQLParameter_GateVoltage, 1000));
        }

        internal override void GetInternalMosFETsDataByControllerIDWithThreadPoolCallBack(Object library)
        {
            FillResultSet(library, "SelectInternalMosFETsByControllerID",
                NullableParameter("ControllerGUID", SqlDbType.UniqueIdentifier, SQLParameter_ControllerGUID));
        }

        internal override void GetInternalMosFETsDataByControllerIDAndPositionWithThreadPoolCallBack(Object library)
        {
            // Each narrower controller query adds one parameter to the previous one:
            // ControllerGUID, then Position, then ChannelNo.
            FillResultSet(library, "SelectInternalMosFETsByControllerIDAndPosition",
                NullableParameter("ControllerGUID", SqlDbType.UniqueIdentifier, SQLParameter_ControllerGUID),
                NullableParameter("Position", SqlDbType.TinyInt, SQLParameter_Position));
        }

        internal override void GetInternalMosFETsDataByControllerIDAndPositionAndChannelWithThreadPoolCallBack(Object library)
        {
            FillResultSet(library, "SelectInternalMosFETsByControllerIDAndPositionAndChannel",
                NullableParameter("ControllerGUID", SqlDbType.UniqueIdentifier, SQLParameter_ControllerGUID),
                NullableParameter("Position", SqlDbType.TinyInt, SQLParameter_Position),
                NullableParameter("ChannelNo", SqlDbType.Int, SQLParameter_ChannelNo));
        }
    }
}
