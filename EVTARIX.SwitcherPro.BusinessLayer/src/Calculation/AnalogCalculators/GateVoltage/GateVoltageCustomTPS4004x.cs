/*
 * Maps an input voltage to a gate voltage: -1 when the helper rejects the input, unchanged from 3
 * V up, otherwise 0.3 V lower (2.5 gives 2.2).
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public class GateVoltageCustomTPS4004x : IGateVoltageCalculation
    {

        public double CaclulateGateVoltage(double InputVoltage)
        {
            if (GateVoltageHelper.IsInputVoltageLessThanOrEqualZero(InputVoltage)) return -1;

            if (InputVoltage >= 3)
            {
                return InputVoltage;
            }
            else
            {
                return InputVoltage - 0.3;
            }
        }
    }
}
