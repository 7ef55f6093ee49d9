/*
 * Shared check that is true for a zero or negative input voltage, which
 * GateVoltageCustomTPS40007Top turns into its -1 result.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public class GateVoltageHelper
    {
        public static bool IsInputVoltageLessThanOrEqualZero( double InputVoltage)
        {
            if( InputVoltage <= 0)
            {
                return true;
            }

            return false;
        }
    }
}
