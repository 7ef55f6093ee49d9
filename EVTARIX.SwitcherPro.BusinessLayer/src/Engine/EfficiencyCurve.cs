/*
 * Collects up to 150 efficiency points for a curve, each pairing a load current with efficiency
 * percentages at the highest and lowest input voltage. Points are appended in call order and read
 * back as a fresh array of copies.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This class stores efficiency curve details.
    /// The underlying data arrays is limited to 150 values
    /// </summary>
    [Serializable()]
    public class EfficiencyCurve
    {
        #region Private variables
        
        private EfficiencyGraphData[] _data;
        private int _NumPoints;

        /// <summary>
        /// These public axis and peak fields have no checks and are not read or written by this
        /// class's own methods.
        /// </summary>
        public double MinCurrentOnAxis;
        public double MaxCurrentOnAxis;
        public double CurrentIntervalToLabel;
        public double CurrentMajorMarkInterval;
        public double PeakEfficiency;
        #endregion

        #region Public Properties
        public int NumberOfPoints
        {
            get { return _NumPoints; }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// Initializes a new data structure to store EfficiencyCurve Data
        /// </summary>
        public EfficiencyCurve()
        {
            _NumPoints = 0;
            _data = new EfficiencyGraphData[150];
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Get a copy of the data in the data structures
        /// </summary>
        /// <returns></returns>
        public EfficiencyGraphData[] GetEfficiencyData()
        {
            // An empty curve returns null, not an empty array.
            if (_NumPoints == 0)
                return null;
            EfficiencyGraphData[] output = new EfficiencyGraphData[_NumPoints];
            for (int i = 0; i < _NumPoints; i++)
            {
                // Each point is rebuilt through the three-argument constructor, so the caller gets
                // new objects; stored percentages are already within 0 to 100, so they come
                // through unchanged.
                output[i] = new EfficiencyGraphData(_data[i].Current, _data[i].PercentageForVinMax, _data[i].PercentageForVinMin );
            }
            return output;
        }

        /// <summary>
        /// Adds Data to the cureve  - up to 150 times.
        /// </summary>
        /// <param name="PointToAdd"></param>
        /// <returns></returns>
        public bool AddGraphData(EfficiencyGraphData PointToAdd)
        {
            if (_NumPoints < 150)
            {
                // The count is raised before the store, so the point lands at index count-1; the
                // 151st and any later call returns false and the point is dropped.
                _NumPoints++;
                _data[_NumPoints - 1] = PointToAdd;
                return true;
            }
            else return false;
        }
        #endregion






    }

    [Serializable()]
    public class EfficiencyGraphData
    {
        private double _PercentageForVinMax;
        private double _PercentageForVinMin;
        private double _Current;

        public EfficiencyGraphData(double Current, double PercentageForVinMax, double PercentageForVinMin)
        {
            _Current = Current; 
            // A percentage outside 0 to 100, or NaN, becomes 0 rather than being limited: 105 is
            // stored as 0, not 100.
            if (PercentageForVinMax >= 0d & PercentageForVinMax <= 100d)
                _PercentageForVinMax = PercentageForVinMax;
            else
                _PercentageForVinMax = 0d;
            if (PercentageForVinMin >= 0d & PercentageForVinMin <= 100d)
                _PercentageForVinMin = PercentageForVinMin;
            else
                _PercentageForVinMin = 0d;
        }
        /// <summary>
        /// This form sets only the VinMax percentage; PercentageForVinMin keeps its default of 0.
        /// </summary>
        public EfficiencyGraphData(double current, double efficiencyPercentage)
        {
            _Current = current; 
            if (efficiencyPercentage >= 0d & efficiencyPercentage <= 100d)
                _PercentageForVinMax = efficiencyPercentage;
            else
                _PercentageForVinMax = 0d;
        }        

        public double PercentageForVinMax
        {
            get { return _PercentageForVinMax; }            
        }

        public double PercentageForVinMin
        {
            get { return _PercentageForVinMin; }            
        }

        public double Current
        {
            get { return _Current; }
        }
    }

}
