/*
 * Declares a diode loss calculation from the design inputs, earlier calculations and element
 * channels, plus reverse voltage, duty cycle, junction temperature and channel count.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss
{
    public interface IDiodeLossCalculation
    {
        double CalculateLoss(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, double ReverseVoltage, double DutyCycle, double JunctionTemp, int NumChannels);
    }
}
