/*
 * Maps a design's requested switching frequency onto fixed steps from 250 kHz to 970 kHz. The
 * stepped value goes to the inherited UpdateSwitchingFrequency, together with the design input and
 * its defaults. The channelNum argument is not read.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency
{
    /// <summary>
    /// The step rules sit in the single method below, while the write-back comes from the base
    /// class.
    /// </summary>
    public class SwitchingFrequencyAdjustmentTPS53355 : SwitchingFrequencyAdjustmentBase, ISwitchingFrequencyAdjustment
    {       

        /// <summary>
        /// Conditional statements based on switching frequency.
        /// </summary>
        /// <param name="designSpecToUse"></param>
        /// <param name="channelNum"></param>
        public void AdjustSwitchingFrequency(DesignInput designSpecToUse, int channelNum, DesignInput designSpecDefaults)
        {
            // Snaps the requested frequency down to the nearest supported step. Anything at or
            // above 970 kHz becomes 970 kHz, and 720 kHz becomes 650 kHz.
            double tempSwitchingFrequency = designSpecToUse.FrequencySwitching;

            // Branches run from the highest step down, so each upper-bound test below is already
            // implied by the failed test before it. Lower bounds are inclusive, so exactly 850000
            // stays 850000.
            if (tempSwitchingFrequency >= 970000)
            {
                tempSwitchingFrequency = 970000;
            }
            else if (tempSwitchingFrequency >= 850000 && 
                tempSwitchingFrequency <   970000)
            {
                tempSwitchingFrequency = 850000;
            }
            else if (tempSwitchingFrequency >= 750000 && 
                tempSwitchingFrequency <   850000)
            {
                tempSwitchingFrequency = 750000;
            }
            else if (tempSwitchingFrequency >= 650000 && 
                tempSwitchingFrequency <   750000)
            {
                tempSwitchingFrequency = 650000;
            }
            else if (tempSwitchingFrequency >= 500000 && 
                tempSwitchingFrequency <   650000)
            {
                // For example, a request of 600000 lands here and becomes 500000.
                tempSwitchingFrequency = 500000;
            }
            else if (tempSwitchingFrequency >= 400000 && 
                tempSwitchingFrequency <   500000)
            {
                tempSwitchingFrequency = 400000;
            }
            else if (tempSwitchingFrequency >= 300000 && 
                tempSwitchingFrequency <   400000)
            {
                tempSwitchingFrequency = 300000;
            }
            else if (tempSwitchingFrequency >= 250000 && 
                tempSwitchingFrequency <   300000)
            {
                // Values under 250 kHz match no branch and reach UpdateSwitchingFrequency
                // unchanged apart from rounding, so 200000.4 becomes 200000.
                tempSwitchingFrequency = 250000;
            }

            // Convert.ToInt32 rounds to the nearest integer instead of truncating.
            UpdateSwitchingFrequency(Convert.ToInt32(tempSwitchingFrequency), designSpecToUse, designSpecDefaults);
        }
    }
}
