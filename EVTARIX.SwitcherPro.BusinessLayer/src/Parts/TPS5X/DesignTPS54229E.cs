using System;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class DesignTPS54229E : DesignTPS54229
    {
        /// <summary>
        /// The base constructor runs first, so the schematic map and default inputs come from
        /// DesignTPS54229; only the name and message behaviour change here.
        /// </summary>
        public DesignTPS54229E()
        {
            this.SchematicName = "TPS54229E";
            CustomMessagesBehavior = new CustomMessagesEcoModeBase();
        }

        /// <summary>
        /// In the case of E models Maximum current swing must be adjusted to be no greater than Peak_To_Peak_Current value (E devices only).
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <returns></returns>
        public override double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
        {
            // Half the inductor peak-to-peak current at maximum input voltage, read from channel
            // 0. For example, 0.6 A peak-to-peak gives 0.3.
            var ripple = Channels.getSocket(0, ElementRoles.Inductor).
                    ActualCalulatedWithVinMax.PeakToPeakCurrent / 2.0;
            // The result never exceeds iMax; iMin is not used.
            return Math.Min(ripple, iMax);
        }


    }
}
