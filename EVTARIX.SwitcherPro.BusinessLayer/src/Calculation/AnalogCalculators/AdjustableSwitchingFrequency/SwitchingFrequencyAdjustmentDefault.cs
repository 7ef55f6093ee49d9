/*
 * Gives the switching-frequency adjustment contract a variant that does nothing, so the channel's
 * design inputs and defaults stay exactly as they were passed in.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency
{
    public class SwitchingFrequencyAdjustmentDefault : ISwitchingFrequencyAdjustment
    {
        #region ISwitchingFrequencyAdjustment Members

        /// <summary>
        /// Has an empty body, so calling it in any order with any channel number, null included,
        /// has no effect.
        /// </summary>
        public void AdjustSwitchingFrequency(DesignInput designSpecToUse, int channelNum, DesignInput designSpecDefaults)
        {
        }

        #endregion


    }

}
