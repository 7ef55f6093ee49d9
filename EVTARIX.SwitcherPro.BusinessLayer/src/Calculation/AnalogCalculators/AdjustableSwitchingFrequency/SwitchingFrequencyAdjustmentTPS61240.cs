/*
 * Sets a channel's switching frequency from its maximum output current, then writes it through the
 * base class into both the spec in use and the defaults.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency
{
    public class SwitchingFrequencyAdjustmentTPS61240 : SwitchingFrequencyAdjustmentBase, ISwitchingFrequencyAdjustment
    {
        #region ISwitchingFrequencyAdjustment Members

        public void AdjustSwitchingFrequency(DesignInput designSpecToUse, int channelNum, DesignInput designSpecDefaults)
        {
            // get specification for this channel
            DesignInputChannel diChannel = designSpecToUse.GetChannel(channelNum);

            // set the default ifreq
            double freqSwitching = designSpecToUse.FrequencySwitching;

            // Linear rule of 3.3 MHz plus 2 MHz per amp, so an IoutMax of 0.5 A gives 4,300,000
            // Hz.
            freqSwitching = (2.0E6 * diChannel.IoutMax) + 3300000.0;

            // update the system
            UpdateSwitchingFrequency(Convert.ToInt32(freqSwitching), designSpecToUse, designSpecDefaults);
        }

        #endregion
    }
}
