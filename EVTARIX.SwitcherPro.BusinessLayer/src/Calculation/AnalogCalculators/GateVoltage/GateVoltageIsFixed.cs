namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    /// <summary>
    /// Gate voltage set by an internal regulator of the controller: a fixed value whatever the input.
    /// </summary>
    public class GateVoltageIsFixed : IGateVoltageCalculation
    {
        private double _fixedVoltage;

        public GateVoltageIsFixed(double FixedVoltage)
        {
            _fixedVoltage = FixedVoltage;
        }

        public double CaclulateGateVoltage(double InputVoltage)
        {
            return _fixedVoltage;
        }
    }
}
