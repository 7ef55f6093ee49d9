using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This class stores loop response details.
    /// The underlying data arrays is limited to 150 values
    /// </summary>
    [Serializable()]
    public class LoopResponseCurve
    {
        #region Private variables
        private LoopResponseConditions _Conditions;
        private LoopResponseChartTypes _Type;

        /// <summary>
        /// Fixed store of 150 slots; only the first _NumPoints entries are valid.
        /// </summary>
        private GainPhaseGraphData[] _data;
        private int _NumPoints;
        #endregion

        #region Public Properties
        public int NumberOfPoints
        {
            get { return _NumPoints; }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// Initializes a new data structure to store loop response data
        /// </summary>
        /// <param name="TypeOfCurve"></param>
        /// <param name="Conditions"></param>
        public LoopResponseCurve(LoopResponseChartTypes TypeOfCurve, LoopResponseConditions Conditions)
        {
            _Type = TypeOfCurve;
            _Conditions = Conditions;
            _NumPoints = 0;
            // The capacity of 150 must match the limit checked in AddGraphData.
            _data = new GainPhaseGraphData[150]; 
        }
        #endregion

        #region Public methods


        public LoopResponseConditions Conditions
        {
            get { return _Conditions; }
        }

        public LoopResponseChartTypes Type
        {
            get { return _Type; }
        }

        /// <summary>
        /// Get a copy of the data in the data structures
        /// </summary>
        /// <returns></returns>
        public GainPhaseGraphData[] GetGraphData()
        {
            // An empty curve returns null rather than an empty array, so callers must check for
            // null.
            if (_NumPoints == 0)
                return null;
            GainPhaseGraphData[] output = new GainPhaseGraphData[_NumPoints];
            for (int i = 0; i < _NumPoints; i++)
            {
                // Each point is rebuilt so callers cannot reach the stored instances; a null point
                // added earlier would throw here.
                output[i] = new GainPhaseGraphData(_data[i].Gain, _data[i].Phase,_data[i].Freq );
            }
            return output;
        }

        /// <summary>
        /// Adds Data to the cureve  - up to 150 times.
        /// </summary>
        /// <param name="PointToAdd"></param>
        /// <returns></returns>
        public bool AddGraphData(GainPhaseGraphData PointToAdd)
        {
            // Once 150 points are stored, further points are dropped and false is returned instead
            // of growing the array.
            if (_NumPoints < 150)
            {
                _NumPoints++;
                // The count is incremented first, so the new point lands at the old count's index.
                _data[_NumPoints - 1] = PointToAdd;
                return true;
            }
            else return false;
        }
        #endregion






    }

    /// <summary>
    /// Immutable gain/phase/frequency sample; no units or ranges are enforced.
    /// </summary>
    [Serializable()]
    public class GainPhaseGraphData
    {
        private double _Gain;
        private double _Phase;
        private double _Freq;

        public GainPhaseGraphData(double Gain, double Phase, double Freq)
        {
            _Gain = Gain;
            _Phase = Phase; 
            _Freq = Freq;
        }

        public double Gain
        {
            get { return _Gain; }
        }

        public double Phase
        {
            get { return _Phase; }
        }

        public double Freq
        {
            get { return _Freq; }
        }

    }


}
