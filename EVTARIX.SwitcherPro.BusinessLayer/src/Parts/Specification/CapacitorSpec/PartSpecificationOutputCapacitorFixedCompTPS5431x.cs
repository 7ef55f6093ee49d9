/*
 * Sets the output bulk-capacitor limits for one channel from the inductor's ripple current and a
 * target number of capacitors. It derives a per-bank ESR from the ripple voltage and a minimum
 * capacitance from ripple and switching frequency. That capacitance is pulled into the
 * controller's corner-frequency limits and the channel's LC target, then rounded up to a standard
 * value. A transient-step check can tighten the ESR and raise the capacitance, after which
 * controller capacitance limits and design priority adjust the value and capacitor type. Results
 * are written into the CapacitorOutBulk socket's Target, which is also returned through
 * elementSpec.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    /// <summary>
    /// Output capacitor specification for fixed compensation TPS5431x devices.
    /// </summary>
    public class PartSpecificationOutputCapacitorFixedCompTPS5431x : IPartSpecificationCapacitor
    {
        #region Public Methods
        /// <summary>
        /// Reads the inductor socket's ripple current at VinMax and its component value, so the
        /// inductor must be sized before this runs. A count of zero or less returns failure with
        /// elementSpec null.
        /// </summary>
        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller,
                                                              int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc, 
                                                              ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            elementSpec = null;
            Socket SocketComp = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            // The capacitor type starts from whatever the socket's target already holds and is
            // adjusted step by step below.
            ElementTypes capType = SocketComp.Target.TargetType; //default 
            DesignInput SupportedInputs = inputs;
            DesignInputChannel SupportedInputsChannel = SupportedInputs.GetChannel(ChannelNum);
            double outputCurrentAmplitude = elChannels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
            double inductorValue = ((Inductor)(elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor))).Value;
            
            if (targetNumOutCaps <= 0)
            {
                return new OperationResult(false, string.Format("Invalid Value {0} for TargetNumberOfOutputCaps", targetNumOutCaps));
            }

            // More than four capacitors forces polymer aluminum, so the type block further down
            // only ever sees counts of four or fewer.
            if ((targetNumOutCaps > 4) && (capType != ElementTypes.CapPolymerAluminum))
            {
                capType = ElementTypes.CapPolymerAluminum;
            }


            // ESRstar is the bank ESR that keeps ripple within VoRipple, e.g. 0.03 V / 0.6 A =
            // 0.05 ohm; with n equal parts in parallel each may have n times that, so 2 caps allow
            // 0.1 ohm.
            double ESRstar = (double)(SupportedInputsChannel.VoRipple / (outputCurrentAmplitude));
            double totalESR = ESRstar * targetNumOutCaps;
            //MinCapRequirement
            double capacitanceModulation = (outputCurrentAmplitude / (8 * inputs.FrequencySwitching * SupportedInputsChannel.VoRipple));
            //Check for FoLoop
            double cornerFreqCalc = 1 / (2 * Math.PI * Math.Sqrt((double)(inductorValue * capacitanceModulation)));

            // If the LC corner falls outside a non-zero controller limit, C is recomputed as
            // 1/((2πf)²L) at that limit. With L = 10 µH and f = 10 kHz this gives about 25.3 µF.
            if (cornerFreqCalc < _Controller.FreqCornerMin && _Controller.FreqCornerMin != 0)
            {
                capacitanceModulation = Math.Pow(1 / (2 * Math.PI * _Controller.FreqCornerMin), 2) * (1 / inductorValue);
            }
            if (cornerFreqCalc > _Controller.FreqCornerMax && _Controller.FreqCornerMax != 0)
            {
                capacitanceModulation = Math.Pow(1 / (2 * Math.PI * _Controller.FreqCornerMax), 2) * (1 / inductorValue);
            }
            DesignChannelCalculation calculation = elChannels.getCalculation(ChannelNum);
            // Applied after the controller limits, so an LC target below the computed corner
            // overrides them.
            if (calculation.FreqLCTarget < cornerFreqCalc)
            {
                capacitanceModulation = Math.Pow(1 / (2 * Math.PI * calculation.FreqLCTarget), 2) * (1 / inductorValue);
            }

            // Split across the target count and rounded up to the next standard value, so the bank
            // never ends below the requirement.
            double cominalCapValue = capacitanceModulation / targetNumOutCaps;
            cominalCapValue = DesignCalculations.FindStandardValueCapacitor(cominalCapValue, StandardValueOptions.FindLarger);

            // At most four parts reach this block, so it always chooses a type: aluminum when the
            // ESR is at least 50 mΩ, each part exceeds 100 µF and there are at most two parts,
            // otherwise ceramic.
            if (capType != ElementTypes.CapPolymerAluminum)
            {
                if (totalESR >= .05 && cominalCapValue > 0.0001 && targetNumOutCaps <= 2)
                {
                    capType = ElementTypes.CapAluminum; //poss Al Cap
                }
                else if (targetNumOutCaps <= 4)
                {
                    capType = ElementTypes.CapCeramic; //POss Ceramic
                }
            }
                

            // Check for Transient Step Requirement
            bool checkTransStep = true;//no support to enable disable

            // checkTransStep is always true, so the transient check always runs.
            if (checkTransStep)
            {
                // The allowed dip is a percentage of Vout and the step current a percentage of
                // IoutMax. For example, 5% of 3.3 V is 0.165 V and 50% of 3 A is 1.5 A, so the
                // step needs at most 0.11 ohm.
                double TransStepLoadLow = ((SupportedInputsChannel.TransientStepVoltageMax / 100.0) * SupportedInputsChannel.Vout);
                double I2Tran = ((SupportedInputsChannel.WorstCaseTransientStep / 100.0) * SupportedInputsChannel.IoutMax);
                double TransStepUpgradeFactor = (TransStepLoadLow / I2Tran);
                // This capacitance, 1/(2π·fc·R), is the bank value that keeps the crossover with
                // the transient ESR; it is split per part and rounded up like the ripple value.
                double FreqCrossOverTemp = 1 / (2 * Math.PI * calculation.FreqCrossOverTarget * TransStepUpgradeFactor);
                double cominalCapTemp = FreqCrossOverTemp / targetNumOutCaps;
                cominalCapTemp = DesignCalculations.FindStandardValueCapacitor(cominalCapTemp, StandardValueOptions.FindLarger);

                //Check to see if Transient step is greater than output slew phase current
                if (TransStepUpgradeFactor > ESRstar)
                {
                    //case1 is that transient is smaller than phase current; phase current is worst case
                    SocketComp.Target.ResistanceMax = totalESR;
                    // The ripple limit is the tighter one here; these Target values are written
                    // again at the end, after the controller limits adjust the capacitance.
                    SocketComp.Target.ValueMin = cominalCapValue;
                    SocketComp.Target.QtyMax = targetNumOutCaps;
                }
                else
                {
                    //case2  peak transient step from steady state is worst case
                    totalESR = (TransStepUpgradeFactor * targetNumOutCaps);
                    // The transient ESR replaces the ripple ESR for the rest of the method,
                    // including the final ResistanceMin.
                    SocketComp.Target.ResistanceMax = totalESR;
                    // The transient branch keeps the larger of the ripple and transient
                    // capacitances, and these values carry through to the final limits.
                    cominalCapValue = (cominalCapTemp > cominalCapValue) ? cominalCapTemp : cominalCapValue;
                    SocketComp.Target.ValueMin = cominalCapValue;

                    if (capType != ElementTypes.CapPolymerAluminum)
                    {
                        // The type is re-chosen from the limits just written: above 100 µF with
                        // under 50 mΩ gives polymer, otherwise 0.5 ohm or less gives ceramic.
                        if (SocketComp.Target.ValueMin > .0001 && SocketComp.Target.ResistanceMax < .05)
                        {
                            capType = ElementTypes.CapPolymerAluminum;
                        }
                        else if (SocketComp.Target.ResistanceMax <= 0.5)
                            capType = ElementTypes.CapCeramic;
                    }
                }
            }
           

            /////////////////////////////////////// Common//Check for Upper limits and Lower limits  ////////////////////////////////////
          double cominalCapValueUpperLimit = _Controller.CapacitanceOutputMax / targetNumOutCaps;
			
			// Without a controller maximum, the upper limit per part falls back to three times the
			// nominal value, e.g. 47 µF gives 141 µF.
			if (cominalCapValueUpperLimit <= 0) {
				cominalCapValueUpperLimit = cominalCapValue*3;
			}

            //Adjust Upper Limit
            if (_Controller.CapacitanceOutputMax > 0 && _Controller.CapacitanceOutputMax < (cominalCapValue * targetNumOutCaps))
            {
                //Step II Re-iterate cap calc based on upper limit (point 8)
                cominalCapValue = _Controller.CapacitanceOutputMax / targetNumOutCaps;
            }
            //Step II
            if (_Controller.CapacitanceOutputMin > (cominalCapValue * targetNumOutCaps))
            {
                // The controller minimum is applied after the maximum, so it wins when both bounds
                // conflict.
                cominalCapValue = _Controller.CapacitanceOutputMin / targetNumOutCaps;
            }

            

            // Large values move to polymer: ceramic above 200 µF, or above 100 µF when size is the
            // priority; aluminum above 100 µF also moves unless cost is the priority.
            if (capType == ElementTypes.CapCeramic)
            {
                if (cominalCapValue > .0002)
                {
                    capType = ElementTypes.CapPolymerAluminum;
                }
                else if (cominalCapValue > .0001 && inputs.DesignPriority == DesignPriorities.Size)
                {
                    capType = ElementTypes.CapPolymerAluminum;
                }
            }
            //If Material is likely to exceed 1A and not operating in cost reduction mode
            else if ((capType == ElementTypes.CapAluminum) && (cominalCapValue > .0001) && (inputs.DesignPriority != DesignPriorities.Cost))
            {
                capType = ElementTypes.CapPolymerAluminum;
            }

            //phase 4 update the spec object's limits
            SocketComp.Target.TargetType = capType;
            SocketComp.Target.ValueMin = cominalCapValue;
            SocketComp.Target.ValueMax = cominalCapValueUpperLimit;
            SocketComp.Target.QtyMax = targetNumOutCaps;
            SocketComp.Target.ResistanceMax = totalESR;
            // The minimum ESR is 60% of the maximum, e.g. 0.1 ohm gives 0.06 ohm.
            SocketComp.Target.ResistanceMin = totalESR * .6;
            // The worse RMS current of the VinMax and VinMin cases is shared equally across the
            // target count.
            SocketComp.Target.CurrentRmsMax = DesignCalculations.GetLarger (SocketComp.ActualCalulatedWithVinMax.RMSCurrent, SocketComp.ActualCalulatedWithVinMin.RMSCurrent) / targetNumOutCaps; 
            elementSpec = SocketComp.Target;

            // The message reads voltage and RMS limits back from the same socket, so it reflects
            // the values just stored.
            string message = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(
                cominalCapValue,
                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax,
                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax,
                targetNumOutCaps,
                totalESR,
                SocketComp.Target.TargetType);

            return new OperationResult(true, message);
        }
        #endregion
    }
}
