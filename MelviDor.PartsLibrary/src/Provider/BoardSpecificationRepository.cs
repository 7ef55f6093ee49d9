/*
 * Reads board specification rows for a controller into a typed BoardSpecificationsDataTable, using
 * connections and adapters from an injectable provider that defaults to MeasuredDbProvider. It
 * first queries rows for the controller's own GUID. When none come back, it queries rows for the
 * core controllers that SpinCoreRef maps the given spin controller to.
 */
using System;
using System.Data.Common;
using System.Data;
using MelviDor.PartsLibrary.Elements;
using System.Data.SqlClient;
namespace MelviDor.PartsLibrary.Provider
{
    public class BoardSpecificationRepository
    {
        private IMeasuredDbProvider _providerFactory;
        public BoardSpecificationRepository()
            : this(new MeasuredDbProvider())
        {
        }

        public BoardSpecificationRepository(IMeasuredDbProvider provider)
        {
            _providerFactory = provider;
        }


        /// <summary>
        /// Efficiency data takes precedence: when both flags are true, only rows with
        /// HasEfficiencyData=1 are read, ordered by VinMax ascending, while loop-data rows come
        /// back unordered. The GUID goes into the query in its default hyphenated string form.
        /// </summary>
        public BoardMeasurementsDataSet.BoardSpecificationsDataTable GetBoardSpecsByControllerId(Guid controllerId, bool needEfficinecyData,bool needLoopData)
        {
            BoardMeasurementsDataSet.BoardSpecificationsDataTable dt = new BoardMeasurementsDataSet.BoardSpecificationsDataTable();
            using (DbConnection conn = _providerFactory.CreateConnection())
            {
                 DbCommand cmd = conn.CreateCommand();
                if (needEfficinecyData)
                    cmd.CommandText = "Select * from BoardSpecifications where ControllerGUID='" + controllerId + "' and HasEfficiencyData=1 order by VinMax asc;";
                else if (needLoopData)
                    cmd.CommandText = "Select * from BoardSpecifications where ControllerGUID='" + controllerId + "' and HasLoopData=1;";
                cmd.CommandType = CommandType.Text;
                DbDataAdapter da = _providerFactory.CreateAdapter();
                da.SelectCommand = cmd;
                // The adapter opens the connection itself when it is closed and closes it again
                // afterwards; the using block disposes it at the end.
                da.Fill(dt);
                if (dt.Rows.Count <= 0)//This means maybe this controller is a spin or slave controller,
                {
                    cmd.CommandText = "";
                    dt.Clear();

                    if (needEfficinecyData)
                        cmd.CommandText = "select * from BoardSpecifications where ControllerGUID in (select CoreControllerGUID from SpinCoreRef where SpinControllerGUID = '" + controllerId + "') and HasEfficiencyData = 1 order by VinMax asc;";
                    else if (needLoopData)
                        cmd.CommandText = "select * from BoardSpecifications where ControllerGUID in (select CoreControllerGUID from SpinCoreRef where SpinControllerGUID = '" + controllerId + "') and HasLoopData = 1;";

                    // Refills the same table through the same command, whose text now holds the
                    // SpinCoreRef subquery; if neither query returns rows, the caller gets an
                    // empty table.
                    da.Fill(dt);
                }

            }
            return dt;
        }
    }
}
