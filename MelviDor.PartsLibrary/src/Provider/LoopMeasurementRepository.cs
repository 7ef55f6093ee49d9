using System;
using System.Data;
using System.Data.Common;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Reads measured loop-response rows (frequency, gain, phase) for a board spec, in the same way
    /// as EfficiencyMeasurementRepository reads efficiency rows.
    /// </summary>
    public class LoopMeasurementRepository
    {
        private IMeasuredDbProvider _providerFactory;

        public LoopMeasurementRepository()
            : this(new MeasuredDbProvider())
        {
        }

        public LoopMeasurementRepository(IMeasuredDbProvider provider)
        {
            _providerFactory = provider;
        }

        /// <summary>
        /// Returns the board's rows sorted by the table's second column (frequency).
        /// </summary>
        public BoardMeasurementsDataSet.MeasuredLoopDataTable GetMeasurementsByBoardSpecId(Guid boardId)
        {
            BoardMeasurementsDataSet.MeasuredLoopDataTable dt = new BoardMeasurementsDataSet.MeasuredLoopDataTable();

            using (DbConnection dbConnection = _providerFactory.CreateConnection())
            {
                DbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandText = "Select * from MeasuredLoop where BoardSpecID=@BoardSpecID order by " + dt.Columns[1].ColumnName + " asc;";
                dbCommand.CommandType = CommandType.Text;
                DbParameter boardIdParameter = dbCommand.CreateParameter();
                boardIdParameter.ParameterName = "@BoardSpecID";
                boardIdParameter.Value = boardId;
                dbCommand.Parameters.Add(boardIdParameter);
                DbDataAdapter da = _providerFactory.CreateAdapter();
                da.SelectCommand = dbCommand;
                da.Fill(dt);
            }

            return dt;
        }
    }
}
