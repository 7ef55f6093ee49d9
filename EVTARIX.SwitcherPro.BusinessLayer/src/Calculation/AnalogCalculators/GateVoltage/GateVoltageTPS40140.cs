/*
 * Two gate-drive voltage rules. GateVoltageTPS40140 returns a fixed 5 V whatever the input.
 * GateVoltageIsVin returns the input voltage plus an offset supplied to its constructor, or -1
 * when GateVoltageHelper flags that sum.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public class GateVoltageTPS40140 : IGateVoltageCalculation
    {
        public double CaclulateGateVoltage(double InputVoltage)
        {
            return 5.0;
        }
    }

    public class GateVoltageIsVin : IGateVoltageCalculation
    {
        private double _offsetVoltage = 0.0;

        public GateVoltageIsVin(double VoltagOffset)
        {
            _offsetVoltage = VoltagOffset;
        }

        public double CaclulateGateVoltage(double InputVoltage)
        {
            // The offset may be negative. For example, 12 V in with an offset of -0.7 gives 11.3
            // V, and it is this sum, not the raw input, that the helper checks.
            double gateVoltage = InputVoltage + _offsetVoltage;
            if (GateVoltageHelper.IsInputVoltageLessThanOrEqualZero(gateVoltage) == true)
                return -1.0;
            return gateVoltage;
        }
    }
}
