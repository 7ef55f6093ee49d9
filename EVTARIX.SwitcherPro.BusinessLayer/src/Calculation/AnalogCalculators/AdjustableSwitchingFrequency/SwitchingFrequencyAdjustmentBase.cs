/*
 * Pushes one switching frequency into both the design spec in use and the system defaults so they
 * stay equal.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency
{
    public abstract class SwitchingFrequencyAdjustmentBase
    {
        /// <summary>
        /// A negative value is ignored by both targets.
        /// </summary>
        public void UpdateSwitchingFrequency(int switchingFreq, DesignInput designSpecToUse, DesignInput designSpecDefaults)
        {
            // update broadcast design spec
            designSpecToUse.OverrideFrequencySwitching(switchingFreq);

            // update system default 
            designSpecDefaults.OverrideFrequencySwitching(switchingFreq);
        }
    }
}
