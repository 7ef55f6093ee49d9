/*
 * Maps an input voltage to a gate voltage: -1 when
 * GateVoltageHelper.IsInputVoltageLessThanOrEqualZero returns true, otherwise 2*Vin-1 while that
 * stays below 4.5, else the larger of Vin and 4.5 (Vin 2 gives 3, Vin 3 gives 4.5, Vin 6 gives 6).
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public class GateVoltageCustomTPS40021 : IGateVoltageCalculation
    {
        public double CaclulateGateVoltage(double InputVoltage)
        {
            if (GateVoltageHelper.IsInputVoltageLessThanOrEqualZero(InputVoltage) == true)
            {
                return -1;
            }

            double computedGate = ((InputVoltage * 2) - 1);
            if (computedGate < 4.5)
            {
                return computedGate;
            }

            if (InputVoltage > 4.5)
            {
                return InputVoltage;
            }
            return 4.5;
        }
    }
}
