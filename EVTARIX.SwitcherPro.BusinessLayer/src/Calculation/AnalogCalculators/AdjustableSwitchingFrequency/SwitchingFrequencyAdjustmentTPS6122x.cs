/*
 * Computes a switching frequency for one channel from its minimum input voltage, its output
 * voltage and two fixed constants, rounds it to an int and passes it to the base class's
 * UpdateSwitchingFrequency with the design spec and its defaults.
 */
using System;
using System.Windows;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency
{
    public class SwitchingFrequencyAdjustmentTPS6122x : SwitchingFrequencyAdjustmentBase, ISwitchingFrequencyAdjustment
    {
        public void AdjustSwitchingFrequency(DesignInput designSpecToUse, int channelNum, DesignInput designSpecDefaults)
        {
            DesignInputChannel channel = designSpecToUse.GetChannel(channelNum);
            double currentSwitchingF = designSpecToUse.FrequencySwitching;

            double currentLevelInmA = 0.2; // [mA] - Constant for TPS61220/1/2
            double currentLimitInuA = 4.7e-6; // 4.7 [uA] - Constant for TPS61220/1/2

            // For example, VinMin 1.2 V and Vout 3.3 V give 1.2·2.1/(3.3·4.7e-6·0.2) ≈ 812,379; a
            // Vout of 0 gives a non-finite value, which Convert.ToInt32 rejects with
            // OverflowException.
            currentSwitchingF = channel.VinMin * (channel.Vout - channel.VinMin) / (channel.Vout * currentLimitInuA * currentLevelInmA);
            UpdateSwitchingFrequency(Convert.ToInt32(currentSwitchingF), designSpecToUse, designSpecDefaults);
        }
    }
}
