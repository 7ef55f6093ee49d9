namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    /// <summary>
    /// Gate voltage as a straight line of the input voltage: Vin * scalingFactor + offSet.
    /// </summary>
    public class GateVoltageLinearEstimation : IGateVoltageCalculation
    {
        private double _scalingFactor;
        private double _offSet;
        
        #region Constructors
        public GateVoltageLinearEstimation(double scalingFactor, double offSet)
        {
            _scalingFactor = scalingFactor;
            _offSet = offSet;
        }
        #endregion

        /// <summary>
        /// Calculates Gate Voltage for the given inputVoltage. The constactor is used to initialze 
        /// the scaling factor and offset.
        /// </summary>
        /// <param name="inputVoltage"></param>
        /// <returns></returns>
        public double CaclulateGateVoltage(double inputVoltage)
        {
            //Added to Avoid infinite float issues if some higher authority call the function with Vin<=0
            if (GateVoltageHelper.IsInputVoltageLessThanOrEqualZero(inputVoltage))
            {
                // -1.0 here matches the "not available" value returned by GateVoltageNotAvailable.
                return -1.0;
            }
            // For example a factor of 0.5 and an offset of 1 with Vin = 12 gives 7 V.
            return inputVoltage * this._scalingFactor + this._offSet;
        }
    }
}
