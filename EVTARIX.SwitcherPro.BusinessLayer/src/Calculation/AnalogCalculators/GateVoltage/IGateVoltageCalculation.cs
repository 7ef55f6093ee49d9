/*
 * Declares a gate voltage calculation taking a single input voltage argument.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public interface IGateVoltageCalculation
    {
        double CaclulateGateVoltage(double InputVoltage);
    }
}
