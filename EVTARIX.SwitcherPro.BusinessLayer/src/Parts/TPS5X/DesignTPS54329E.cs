/*
 * Derives the TPS54329E design from the TPS54329 design, giving it its own schematic name and
 * eco-mode custom messages, and overriding how the low end of the current range for curves is set.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class DesignTPS54329E : DesignTPS54329
    {
        public DesignTPS54329E()
            : base()
        {
            SchematicName = "TPS54329E";
            CustomMessagesBehavior = new CustomMessagesEcoModeBase();
        }

        /// <summary>
        /// Lower end of the curve current range is half the inductor ripple at maximum Vin, never
        /// above iMax.
        /// </summary>
        public override double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
        {
            double inductor_delta_I = Channels.getSocket(0, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent / 2.0;
            // For example, 0.8 A of peak-to-peak ripple gives 0.4 A, which becomes 0.3 A if iMax
            // is 0.3 A.
            double final_minimum_current = Math.Min(inductor_delta_I, iMax);
            return final_minimum_current;
        }
    }
}
