/*
 * Builds the output capacitor specification for the current-mode SWIFT case, first through
 * PartSpecificationOutputCapacitorCurrentModeSWIFT. When electrolytic or aluminum parts exceed a
 * total-capacitance threshold, it switches to a mixed bulk-capacitor calculation. That path
 * derives an ESR window from inductor ripple current and a capacitance from the load-transient
 * step, then clamps it to the controller's limits. Everything is written into the channel's
 * CapacitorOutBulk socket Target, which is returned as the specification. The four tuning fields
 * come from the constructor and are read only by these calculations.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class PartSpecificationMixedOutputCapacitorCurrentModeSWIFT : IPartSpecificationCapacitor
    {
        private double mixedOutputBulkCapMin = 0.0001;
        private double maxOutputBulkCapValueNonMixedCapDesign = 0.00002;
        private double mixedCapBulkEsrFactor = 6;
        private double mixedCapBulkEsrMin = 0.1;

        /// <summary>
        /// Each argument replaces its default only when it is zero or positive; a negative one
        /// keeps the field initializer.
        /// </summary>
        public PartSpecificationMixedOutputCapacitorCurrentModeSWIFT(double mixedOutputBulkCapMin, double maxOutputBulkCapValueNonMixedCapDesign, double mixedCapBulkEsrFactor, double mixedCapBulkEsrMin)
        {
            if (mixedOutputBulkCapMin >= 0)
            {
                this.mixedOutputBulkCapMin = mixedOutputBulkCapMin;
            }

            if (maxOutputBulkCapValueNonMixedCapDesign >= 0)
            {
                this.maxOutputBulkCapValueNonMixedCapDesign = maxOutputBulkCapValueNonMixedCapDesign;
            }

            if (mixedCapBulkEsrFactor >= 0)
            {
                this.mixedCapBulkEsrFactor = mixedCapBulkEsrFactor;
            }

            if (mixedCapBulkEsrMin >= 0)
            {
                this.mixedCapBulkEsrMin = mixedCapBulkEsrMin;
            }
        }
        /// <summary>
        /// A failed result from the first calculation is returned unchanged. Example: ValueMin 1e-5
        /// with 3 caps totals 3e-5, above the default 2e-5, so both result and elementSpec are
        /// replaced by the mixed calculation.
        /// </summary>
        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps,
               DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum,
               ElementRoles theRole)
        {
            PartSpecificationOutputCapacitorCurrentModeSWIFT partSpecificationOutputcapacitorCurrentModeSWIFT = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            OperationResult result = partSpecificationOutputcapacitorCurrentModeSWIFT.CalculateSpecForOutputCapacitor(out elementSpec, _Controller, targetNumOutCaps, inputs, designCalc, elChannels, ChannelNum, theRole);

            if (result.Success == true)
            {
                if ((inputs.OutputCapacitorTypes == ElementTypes.Electrolytic) || (inputs.OutputCapacitorTypes == ElementTypes.CapAluminum))
                {
                    double capValue = elementSpec.ValueMin;
                    if ((capValue * targetNumOutCaps) > maxOutputBulkCapValueNonMixedCapDesign)
                    {
                        result = CalculateMixedOutputCapacitorSpec(out elementSpec, _Controller, targetNumOutCaps, inputs, designCalc, elChannels, ChannelNum, theRole);
                    }
                }
            }
            return result;
        }

        //current mode SWIFT specific calculations for mixed mode calculation
        private OperationResult CalculateMixedOutputCapacitorSpec(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps,
           DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum,
           ElementRoles theRole)
        {
            // Assigned first so the out parameter is set on each early return.
            elementSpec = null;

            Socket outputCapSocket = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            ElementTypes capType = outputCapSocket.Target.TargetType;

            DesignInput theInputs = inputs;
            DesignInputChannel theChannel = theInputs.GetChannel(ChannelNum);

            //current mode, determine ripple current from Vin max and Vin min
            double inductor = ((Engine.Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).Value;

            // Checked before the ripple formulas divide by these values.
            if (inductor == 0 ||
                theChannel.VinMax == 0 ||
                theChannel.VinMin == 0 ||
                theInputs.FrequencySwitching == 0)
            {
                return new OperationResult(false, string.Format("Unable to calculate ripple current due to zero inductor value, Vin or switching frequency."));
            }

            // ΔI = (Vin − Vout)·Vout/(L·Vin·f); e.g. Vin 12, Vout 3, L 1e-5 and f 5e5 give 27/60 =
            // 0.45.
            double RippleCurrentVinMax = (theChannel.VinMax - theChannel.Vout) * theChannel.Vout / (inductor * theChannel.VinMax * theInputs.FrequencySwitching);
            double RippleCurrentVinMin = (theChannel.VinMin - theChannel.Vout) * theChannel.Vout / (inductor * theChannel.VinMin * theInputs.FrequencySwitching);

            // Checked before the first division by the cap count.
            if (targetNumOutCaps <= 0)
            {
                return new OperationResult(false, string.Format("Invalid Value {0} for TargetNumberOfOutputCaps", targetNumOutCaps));
            }

            double ripVoltagePerCap;
            // Zero ripple falls back to 1 per cap. Otherwise VoRipple/ΔI is scaled by
            // mixedCapBulkEsrFactor and floored at mixedCapBulkEsrMin. Example: 0.03/0.45 ≈ 0.067,
            // × 6 = 0.4 per cap, so with 2 caps targetBulkEsr = 0.8.
            if (RippleCurrentVinMax == 0)
                ripVoltagePerCap = 1;
            else
            {
                double bulkCap = theChannel.VoRipple / RippleCurrentVinMax;
                ripVoltagePerCap = Math.Max(mixedCapBulkEsrFactor * bulkCap, mixedCapBulkEsrMin);
            }
            double targetBulkEsr = ripVoltagePerCap * targetNumOutCaps;

            // calculate capacitance based on transient voltage drop
            double transientStepVoltage = theChannel.TransientStepVoltageMax / 100.0 * theChannel.Vout;
            double worstCaseTransientStep = theChannel.WorstCaseTransientStep / 100.0 * theChannel.IoutMax; // calculate capacitance based on current step
            // C = 2·ΔIstep/(f·ΔV), with both steps given as percentages. Example: 5% of 3 V = 0.15
            // and 50% of 4 A = 2 give 4/(5e5 × 0.15) ≈ 5.3e-5.
            double targetCapacitanceByCurrentStep = 2 * worstCaseTransientStep / (theInputs.FrequencySwitching * transientStepVoltage);

            // Raised to at least mixedOutputBulkCapMin; with the default 1e-4 the example becomes
            // 1e-4, or 5e-5 per cap for 2 caps.
            double targetCapacitance = Math.Max(targetCapacitanceByCurrentStep, mixedOutputBulkCapMin);
            double targetCapPerOutputCap = targetCapacitance / targetNumOutCaps;

            //we are here due to the failure of single output cap design,so output cap type is electrolytic or aluminum polymer
            capType = ElementTypes.CapAluminum;

            // Set User Defined Target Cap Type, unless it is Ceramic
            capType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(capType, inputs);

            // Clamps the total to the controller's range; the minimum check runs last, so it wins
            // if the two limits conflict.
            if (_Controller.CapacitanceOutputMax < (targetCapPerOutputCap * targetNumOutCaps))
            {
                targetCapPerOutputCap = (_Controller.CapacitanceOutputMax / targetNumOutCaps);
            }

            if (_Controller.CapacitanceOutputMin > (targetCapPerOutputCap * targetNumOutCaps))
            {
                targetCapPerOutputCap = (_Controller.CapacitanceOutputMin / targetNumOutCaps);
            }
            // Results go into the socket's Target, which is then returned as elementSpec.
            outputCapSocket.Target.TargetType = capType;
            outputCapSocket.Target.ValueMin = targetCapPerOutputCap;

            outputCapSocket.Target.QtyMax = targetNumOutCaps;
            outputCapSocket.Target.ResistanceMax = targetBulkEsr;
            // Minimum ESR is normally mixedCapBulkEsrMin. It becomes 80% of the target when the
            // total target is below that floor times the cap count. Example: 0.8 against 0.1 × 2 =
            // 0.2 keeps 0.1.
            double targetMinEsr = mixedCapBulkEsrMin;
            if (targetBulkEsr < (mixedCapBulkEsrMin * targetNumOutCaps))
            {
                //added slight guardband
                targetMinEsr = (targetBulkEsr * 0.8);
            }
            // Math.Min keeps ResistanceMin from exceeding ResistanceMax.
            outputCapSocket.Target.ResistanceMin = Math.Min(targetBulkEsr, targetMinEsr);
            // Ripple current is split evenly over the caps at each input extreme, and the larger
            // per-cap value becomes the RMS limit.
            outputCapSocket.ActualCalulatedWithVinMax.RMSCurrent = RippleCurrentVinMax / targetNumOutCaps;
            outputCapSocket.ActualCalulatedWithVinMin.RMSCurrent = RippleCurrentVinMin / targetNumOutCaps;

            outputCapSocket.Target.CurrentRmsMax = DesignCalculations.GetLarger(outputCapSocket.ActualCalulatedWithVinMax.RMSCurrent, outputCapSocket.ActualCalulatedWithVinMin.RMSCurrent);

            elementSpec = outputCapSocket.Target;

            // The message reports the clamped per-cap capacitance, the socket's voltage limit, the
            // RMS limit, the cap count, the bulk ESR and the chosen type.
            string msg = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(targetCapPerOutputCap, elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax, outputCapSocket.Target.CurrentRmsMax, targetNumOutCaps, targetBulkEsr, capType);

            return new OperationResult(true, msg);
        }
    }
}
