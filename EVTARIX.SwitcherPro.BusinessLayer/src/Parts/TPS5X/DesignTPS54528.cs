/*
 * Reuses the whole DesignTPS54527 design unchanged except for three things: the schematic name, a
 * CustomMessagesEcoModeBase message behavior, and the lower bound of the current range used for
 * curves.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gi;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class DesignTPS54528 : DesignTPS54527
    {
        public DesignTPS54528()
            : base()
        {
            SchematicName = "TPS54528";

            CustomMessagesBehavior = new CustomMessagesEcoModeBase();
        }

        /// <summary>
        /// Returns half the channel 0 inductor's peak-to-peak ripple at VinMax, capped at iMax, and
        /// ignores iMin; e.g. ripple 1.2 A with iMax 3 gives 0.6, while ripple 8 A gives 3.
        /// </summary>
        public override double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
        {
            //Determine core saturation point to use as a minimum for the iMin
            //Since ALL Simple Switchers Buck have 1 inductor only we can do this
            double cs = Channels.getSocket(0, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent / 2;

            double retval = Math.Min(cs, iMax);

            return retval;
        }

       
    }
}
