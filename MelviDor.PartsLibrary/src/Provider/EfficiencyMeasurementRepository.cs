/*
 * Loads the efficiency measurements for one board spec ID into a typed
 * MeasuredEfficiencyDataTable. The connection and data adapter both come from the
 * IMeasuredDbProvider, so the provider decides which database backend is queried.
 */
using System;
using System.Data;
using System.Data.Common;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public class EfficiencyMeasurementRepository
    {
        private IMeasuredDbProvider _providerFactory;

        public EfficiencyMeasurementRepository()
            : this(new MeasuredDbProvider())
        {

        }
        /// <remarks>There exists to support testing through DI</remarks>
        public EfficiencyMeasurementRepository(IMeasuredDbProvider provider)
        {
            _providerFactory = provider;
        }

        /// <summary>
        /// Returns an empty table, not null, when no rows match the ID.
        /// </summary>
        public BoardMeasurementsDataSet.MeasuredEfficiencyDataTable GetMeasurementsByBoardSpecId(Guid boardId)
        {
            BoardMeasurementsDataSet.MeasuredEfficiencyDataTable dt = new BoardMeasurementsDataSet.MeasuredEfficiencyDataTable();

            using (DbConnection dbConnection = _providerFactory.CreateConnection())
            {
                DbCommand dbCommand = dbConnection.CreateCommand();
                // Rows are sorted ascending by the typed table's second column, whatever it is
                // named; the board ID itself goes in as a parameter.
                dbCommand.CommandText = "Select * from MeasuredEfficiency where BoardSpecID=@BoardSpecID order by " + dt.Columns[1].ColumnName + " asc;";
                dbCommand.CommandType = CommandType.Text;
                DbParameter boardIdParameter = dbCommand.CreateParameter();
                boardIdParameter.ParameterName = "@BoardSpecID";
                boardIdParameter.Value = boardId;
                dbCommand.Parameters.Add(boardIdParameter);
                DbDataAdapter da = _providerFactory.CreateAdapter();
                da.SelectCommand = dbCommand;
                // Fill opens the connection if it is closed and closes it afterwards; the using
                // block then disposes it.
                da.Fill(dt);
            }

            return dt;
        }
    }
}
