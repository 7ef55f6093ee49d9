/*
 * Reuses all of DesignTPS54425's positions, selection and calculation steps, changing only the
 * schematic name, the custom message behavior and how the minimum current for a curve is chosen.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54426 : DesignTPS54425
    {

        public DesignTPS54426()
        {
            SchematicName = "TPS54426";
            CustomMessagesBehavior = new CustomMessagesEcoModeBase();
        }

        /// <summary>
        /// Returns half of channel 0's inductor peak-to-peak current at maximum Vin, capped at
        /// iMax; for example, 1.2 A with iMax 4 A gives 0.6 A.
        /// </summary>
        public override double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
        {
            double halfPeakToPeak = this.Channels.getSocket(0, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent / 2.0;

            return Math.Min(halfPeakToPeak, iMax);

        }
    }

}
