/*
 * Declares a fall-time calculation whose inputs come from the implementing object.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.MosFET
{
    public interface IFallTimeCalculator
    {
        double CalculateFallTime();
    }
}
