/*
 * Declares an adjustment of one channel's switching frequency, given the design spec in use and a
 * defaults spec.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency
{
    public interface ISwitchingFrequencyAdjustment
    {
        void AdjustSwitchingFrequency(DesignInput designSpecToUse, int channelNum, DesignInput designSpecDefaults);
    }
}
