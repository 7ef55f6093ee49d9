namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    /// <summary>
    /// Gate drive voltage is taken to be the input voltage itself, with no range check.
    /// </summary>
    public class GateVoltageEqualToVin : IGateVoltageCalculation
    {
        /// <summary>
        /// Calculates the Gate Voltage for Equal To Vin Controllers.It 
            /// Takes only one single Input which is input voltage.
        /// </summary>
        /// <param name="inputVoltage"></param>
        /// <returns></returns>
        public double CaclulateGateVoltage(double inputVoltage)
        {
            return inputVoltage;
        }
    }
}
