/*
 * Chooses a gate voltage from the input voltage: -1 when GateVoltageHelper finds the input zero or
 * negative, 4.5 below 8, otherwise 8.0.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public class GateVoltageCustomTPS40007Top : IGateVoltageCalculation
    {
        public double CaclulateGateVoltage( double InputVoltage )
        {
            if( GateVoltageHelper.IsInputVoltageLessThanOrEqualZero( InputVoltage ) )
            {
                return -1;
            }

            if( InputVoltage < 8 )
            {
                return 4.5;
            }

            return 8.0;
        }
    }
}
