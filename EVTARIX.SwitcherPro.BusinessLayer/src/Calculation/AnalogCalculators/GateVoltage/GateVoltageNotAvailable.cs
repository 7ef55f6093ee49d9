namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    /// <summary>
    /// Used by controllers that have no gate voltage equation.
    /// </summary>
    public class GateVoltageNotAvailable:IGateVoltageCalculation
    {
        public double CaclulateGateVoltage(double InputVoltage)
        {
            // -1.0 is the marker value that callers read as "not available".
            return -1.0; //We don't support Gate Voltage for this equation. Hence it returns -1.0 . Hard coding because its for sake of older softwares.
        }
    }
}
