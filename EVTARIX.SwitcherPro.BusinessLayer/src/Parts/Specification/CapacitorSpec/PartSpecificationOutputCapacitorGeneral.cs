/*
 * Sizes the output bulk capacitors for one channel. It first derives an ESR limit and a
 * capacitance from the inductor ripple current and the allowed output ripple. It then moves that
 * capacitance to meet the controller's LC corner limits and the channel's LC target. A
 * load-transient check may tighten both values. The capacitance is split over targetNumOutCaps
 * parallel parts, rounded up to standard values and clamped to the controller's total output
 * capacitance range. A type is picked by value, ESR, count and design priority, and each automatic
 * pick is passed through SetUserSpecifiedTargetOutputCapType. The results go into the socket's
 * Target, which is returned as the spec.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class PartSpecificationOutputCapacitorGeneral : IPartSpecificationCapacitor
    {
        #region IPartSpecificationCapacitor Members

        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc,   ElementChannels elChannels, int ChannelNum,  ElementRoles theRole)
        {
            elementSpec = null;
            Socket socOutBulk = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            ElementTypes targetCapType = socOutBulk.Target.TargetType;

            DesignInputChannel iChannel = inputs.GetChannel(ChannelNum);


            // The peak-to-peak inductor current at Vin max drives both the ESR limit and the
            // ripple capacitance below.
            double iLISource = elChannels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;

            // The Inductor socket must hold an Inductor component, or this cast fails.
            double dblLValue = ((Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).Value;

            // Check target number of caps
            if (targetNumOutCaps <= 0)
            {
                // Zero or negative counts are rejected before anything is divided by the count,
                // and elementSpec stays null.
                return new OperationResult(false, String.Format("Invalid Value {0} for TargetNumberOfOutputCaps", targetNumOutCaps));
            }

            // force polymer electrolytic because so many were needed
            if (targetNumOutCaps > 4 && targetCapType != ElementTypes.CapPolymerAluminum)
            {
                // Later automatic type rules act only on non-polymer types, so this choice holds
                // unless the user-specified type replaces it.
                targetCapType = ElementTypes.CapPolymerAluminum;
            }


            // that value will be used for Max ESR
            double maxESR = iChannel.VoRipple / iLISource;
            // Parallel ESRs divide by the count, so each part may have n times the total limit.
            // For example, 33 mV of ripple over 0.3 A gives 0.11 ohm in total, or 0.22 ohm per
            // part when two parts are used.
            double desiredESR = maxESR * targetNumOutCaps; // calculate ESR target with the assumption that caps in parallel are used

            targetCapType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(targetCapType, inputs);

            // This is the capacitance for the allowed ripple: ripple current divided by 8, by the
            // switching frequency and by the ripple voltage. For example, 0.3 A / 8 / 300 kHz / 33
            // mV is about 3.8 uF.
            double Cout = iLISource / 8 / inputs.FrequencySwitching / iChannel.VoRipple;

            double Fczero = 1.0 / (2.0 * Math.PI * Math.Sqrt(dblLValue * Cout));

            if ((Fczero < _Controller.FreqCornerMin) && (_Controller.FreqCornerMin != 0.0))
            {
                // Solving f = 1/(2*pi*sqrt(L*C)) for C puts the LC resonance exactly at the
                // controller's corner limit. A limit of 0.0 turns this clamp off, and the upper
                // limit below works the same way.
                Cout = Math.Pow(1.0 / (2.0 * Math.PI * _Controller.FreqCornerMin), 2) * 1.0 / dblLValue;
            }

            if ((Fczero > _Controller.FreqCornerMax) && (_Controller.FreqCornerMax != 0.0))
            {
                Cout = Math.Pow(1.0 / (2.0 * Math.PI * _Controller.FreqCornerMax), 2) * 1.0 / dblLValue;
            }

            DesignChannelCalculation cChannel = elChannels.getCalculation(ChannelNum);

            // Fczero still holds the resonance of the ripple-based Cout, not of any clamped value.
            // When the channel's LC target lies below it, Cout is resized to resonate at that
            // target, replacing any clamp result.
            if (cChannel.FreqLCTarget < Fczero)
            {
                Cout = Math.Pow(1.0 / (2.0 * Math.PI * cChannel.FreqLCTarget), 2) * 1.0 / dblLValue;
            }



            // Each parallel part gets an equal share, rounded up to a standard value with
            // FindLarger.
            double singleCapValue = Cout / targetNumOutCaps;


            singleCapValue = DesignCalculations.FindStandardValueCapacitor(singleCapValue, StandardValueOptions.FindLarger);

            // We have to use by default ceramic capacitors to support load transients in these cases we may need high switching frequency
            if (targetCapType != ElementTypes.CapPolymerAluminum)
            {
                // Aluminum is chosen only when the per-part ESR allowance is at least 50 milliohm,
                // each part exceeds 100 uF and at most two parts are used. Otherwise up to four
                // parts go ceramic, and more than four keep their current type.
                if ((desiredESR >= 0.05) && (singleCapValue > 0.0001) && (targetNumOutCaps <= 2))
                {
                    targetCapType = ElementTypes.CapAluminum;
                }
                else if (targetNumOutCaps <= 4)
                {
                    targetCapType = ElementTypes.CapCeramic;
                }
            }

            targetCapType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(targetCapType, inputs);

            bool Transient_Check = true;

            if (Transient_Check)
            {
                double VTargetMin = iChannel.TransientStepVoltageMax / 100.0 * iChannel.Vout;  // minimum (Vout*x%)                                                                            
                double IOutStepMax = iChannel.WorstCaseTransientStep / 100.0 * iChannel.IoutMax;  // max output  current change (Worse Case Output Current Transient)



                // Both the voltage deviation and the load step are percentages, of Vout and
                // IoutMax. For example, 5% of 3.3 V is 0.165 V and 50% of 3 A is 1.5 A, which
                // gives RTargetMin = 0.11 ohm.
                double RTargetMin = VTargetMin / IOutStepMax;  // target ESR
                // This capacitance puts the corner formed with RTargetMin at the crossover target,
                // 1/(2*pi*fco*R). It is then split per part and rounded up like the ripple value.
                double Cout_FeildBack_Filter = 1.0 / (2.0 * Math.PI * cChannel.FreqCrossOverTarget * RTargetMin);


                double val = Cout_FeildBack_Filter / targetNumOutCaps;
                val = DesignCalculations.FindStandardValueCapacitor(val, StandardValueOptions.FindLarger);


                // Target values set in this block are written again further down; the transient
                // branch carries its limits there through desiredESR and singleCapValue.
                if (RTargetMin > maxESR )
                {
                    // it means that transient response is not defining minimum capacitance
                    socOutBulk.Target.ResistanceMax = desiredESR;
                    socOutBulk.Target.ValueMin = singleCapValue;
                    socOutBulk.Target.QtyMax = targetNumOutCaps;
                }
                else
                {
                    // The per-part ESR again scales with the count, and the per-part minimum is
                    // the larger of the transient and ripple values.
                    socOutBulk.Target.ResistanceMax = RTargetMin * targetNumOutCaps;
                    if (val > singleCapValue)
                    {
                        socOutBulk.Target.ValueMin = val;
                    }
                    else
                    {
                        socOutBulk.Target.ValueMin = singleCapValue;
                    }
                    // The transient limits carry through to the final limits below.
                    desiredESR = socOutBulk.Target.ResistanceMax;
                    singleCapValue = socOutBulk.Target.ValueMin;

                    if (targetCapType != ElementTypes.CapPolymerAluminum)
                    {
                        // A part needing over 100 uF with under 50 milliohm becomes polymer, and
                        // one allowed up to 0.5 ohm becomes ceramic. Above 0.5 ohm the type is
                        // kept.
                        if ((socOutBulk.Target.ValueMin > 0.0001) && (socOutBulk.Target.ResistanceMax < 0.05))
                        {
                            targetCapType = ElementTypes.CapPolymerAluminum;
                        }
                        else if (socOutBulk.Target.ResistanceMax <= 0.5)
                        {
                            targetCapType = ElementTypes.CapCeramic;
                        }
                    }

                    targetCapType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(targetCapType, inputs);
                }
            }
            

            // The per-part upper bound comes from the controller total and is taken before
            // singleCapValue is clamped below. A zero or negative total falls back to three times
            // the per-part minimum, for example 3 x 22 uF = 66 uF.
            double capValueMax = (_Controller.CapacitanceOutputMax / targetNumOutCaps);
                    
            if (capValueMax <= 0)
            {
                capValueMax = singleCapValue * 3;
            }


            // The total is first capped at the controller maximum and then raised to the
            // controller minimum, so the minimum wins if the two conflict.
            if ((_Controller.CapacitanceOutputMax > 0) && (_Controller.CapacitanceOutputMax < (singleCapValue * targetNumOutCaps)))
            {
                singleCapValue = _Controller.CapacitanceOutputMax / targetNumOutCaps;
            }

            if (_Controller.CapacitanceOutputMin > (singleCapValue * targetNumOutCaps))
            {
                singleCapValue = _Controller.CapacitanceOutputMin / targetNumOutCaps;
            }


            // These final rules use the clamped per-part value. Ceramic above 200 uF, or above 100
            // uF when cost has priority, becomes polymer. Aluminum above 100 uF becomes polymer
            // unless size has priority.
            if (targetCapType == ElementTypes.CapCeramic)
            {
                // capacitor value is too large even for 4 pcs. Polymer choice is required
                if (singleCapValue > 0.0002)
                {
                    targetCapType = ElementTypes.CapPolymerAluminum;
                }
                else if (singleCapValue > 0.0001 && inputs.DesignPriority == DesignPriorities.Cost)
                {
                    targetCapType = ElementTypes.CapPolymerAluminum;
                }
            }
            else if (targetCapType == ElementTypes.CapAluminum && (singleCapValue > 0.0001) && inputs.DesignPriority != DesignPriorities.Size)
            {
                targetCapType = ElementTypes.CapPolymerAluminum;
            }

            targetCapType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(targetCapType, inputs);

            socOutBulk.Target.TargetType = targetCapType;
            // These writes replace whatever the transient block stored in Target.
            socOutBulk.Target.ValueMin = singleCapValue;
            socOutBulk.Target.ValueMax = capValueMax;
            socOutBulk.Target.QtyMax = targetNumOutCaps;
            // The ESR limit is the ripple-based desiredESR, or the tighter one the transient path
            // set above.
            socOutBulk.Target.ResistanceMax = desiredESR;

            socOutBulk.Target.CurrentRmsMax = DesignCalculations.GetLarger(socOutBulk.ActualCalulatedWithVinMax.RMSCurrent, socOutBulk.ActualCalulatedWithVinMin.RMSCurrent) / targetNumOutCaps;

            elementSpec = socOutBulk.Target;

            string userMessage = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(singleCapValue, elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax , elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax, targetNumOutCaps, desiredESR, targetCapType);


            return new OperationResult(true, userMessage);
        }


        #endregion




    }
}
