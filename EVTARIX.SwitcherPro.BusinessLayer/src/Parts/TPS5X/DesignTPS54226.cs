/*
 * A variant of the base design that inherits its positions, schematic lookup, divider, inductor
 * current floors and soft-start rules. It changes the Vdd capacitor table, moves the lower edge of
 * the 3.3 µH inductor band, installs eco-mode custom messages, and derives the minimum current for
 * curves from inductor ripple.
 */
using System;

using MelviDor.DesignReport;

using Model = MelviDor.ModelLibrary.Model;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54226:DesignTPS54225
    {
        #region Constructors
        public DesignTPS54226()
        {

            // The base constructor has already run, so this replaces its output bulk capacitor
            // spec with a new object holding the same part and quantity.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "C3216X5R0J226M";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 2;

            CustomMessagesBehavior = new CustomMessagesEcoModeBase();
        }
        #endregion

        /// <summary>
        /// Uses the same fixed decoupling parts as the base, then a Vdd capacitor table with more
        /// bands. Ranges are tested before exact values, so exact 3.3, 5, 1.8 and 2.5 are reached
        /// only after the range branches miss them. Any Vout below 1.8 V, and NaN, reaches the
        /// final branch.
        /// </summary>
        protected override OperationResult Decouple(int channelNum)
        {

            OperationResult opResult = new OperationResult(true, "\nDecouple Routine Started.");

            OperationResult result = this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorOptional2, 0.1 * Math.Pow(10, -6), 16, ToleranceSpecifications.TenPercent);
            opResult.AddToUserMessage(result.UserMessage);
            result = this.SelectVirtualResistorForRole(channelNum, ElementRoles.ResistorSlew, 100E3, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(result.UserMessage);
            result = this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorOptional1, 1 * Math.Pow(10, -6), 50, ToleranceSpecifications.TenPercent);
            opResult.AddToUserMessage(result.UserMessage);


            DesignInput Spec = this._DesignSpecToUse;
            DesignInputChannel channelSpec = Spec.GetChannel(channelNum);

            // The table is: 51 pF above 3.3 and below 4 V, 47 pF from 4 to below 5 V, 56 pF at
            // exactly 3.3, 39 pF at exactly 5, 33 pF above 5, 68 pF between 2.5 and 3.3, 120 pF
            // between 1.8 and 2.5, 180 pF at exactly 1.8, and 82 pF at exactly 2.5.
            if ((channelSpec.Vout > 3.3) && (channelSpec.Vout < 4))
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 5.1e-11, 25, ToleranceSpecifications.TenPercent);

            }
            else if ((channelSpec.Vout >= 4) && (channelSpec.Vout < 5))
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 4.7e-11, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout == 3.3)
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 5.6e-11, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout == 5)
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 3.9e-11, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout > 5)
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 3.3e-11, 25, ToleranceSpecifications.TenPercent);
            }
            else if ((channelSpec.Vout > 2.5) && (channelSpec.Vout < 3.3))
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 6.8e-11, 25, ToleranceSpecifications.TenPercent);
            }
            else if ((channelSpec.Vout > 1.8) && (channelSpec.Vout < 2.5))
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 1.2e-10, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout == 1.8)
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 1.8e-10, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout == 2.5)
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 8.2e-11, 25, ToleranceSpecifications.TenPercent);
            }
            else
            {
                this.SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 100001d, 25, ToleranceSpecifications.TenPercent);
            }

            opResult.AddToUserMessage(result.UserMessage);
            return opResult;
        }

        #region Inductor Calc Stuff
        /// <summary>
        /// Same steps as the base, except the middle band starts at 1.8 V inclusive instead of
        /// above 1.2 V. So 1.5 V gets 2.2 µH here but 3.3 µH in the base.
        /// </summary>
        protected override double CalculateInductorTargetValue(int channelNum, double ioutToUse)
        {
            DesignInput Spec = this._DesignSpecToUse;
            DesignInputChannel channelSpec = Spec.GetChannel(channelNum);
            double inductorTarget = 2.2E-6;
            if ((channelSpec.Vout >= 1.8) && (channelSpec.Vout <= 3.3))
            {
                inductorTarget = 3.3E-6;
            }
            else if (channelSpec.Vout > 3.3)
            {
                inductorTarget = 4.7E-6;
            }
            return inductorTarget;
        }
        #endregion

        /// <summary>
        /// Ignores the iMin passed in and uses half the peak-to-peak current from the inductor's
        /// ActualCalulatedWithVinMax, always from channel 0, capped at iMax. Example: 1.2 A
        /// peak-to-peak gives 0.6 A, unless iMax is 0.6 A or less, in which case iMax is returned.
        /// </summary>
        public override double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
        {
            iMin = Channels.getSocket(0, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent / 2;
            if (iMin >= iMax)
            {
                return iMax;
            }
            return iMin;
        }

    }
}
