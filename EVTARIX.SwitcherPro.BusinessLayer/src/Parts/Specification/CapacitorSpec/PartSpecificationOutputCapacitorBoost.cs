/*
 * Computes the target specification for a boost channel's bulk output capacitor and writes it onto
 * that channel's CapacitorOutBulk socket. It reads the inductor ripple and inductance, the maximum
 * duty cycle and the ripple and transient requirements. From these it derives a per-capacitor
 * minimum capacitance and ESR limit, then clamps the capacitance with the controller's output
 * capacitance limits. The capacitor technology is chosen in several passes, and the user-specified
 * type from OutputCapSelectionUtilities is reapplied after each pass. The socket's Target is
 * changed in place and also returned through elementSpec, so the inductor component and the
 * channel calculations must already be set before the call.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class PartSpecificationOutputCapacitorBoost : IPartSpecificationCapacitor
    {
        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller,
            int targetNumOutCaps,
            DesignInput inputs, DesignCalculations designCalc,
            ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            // elementSpec stays null if the count check below fails.
            elementSpec = null;
            Socket socket = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            ElementTypes outputCapTypeSpec = socket.Target.TargetType;
            DesignInput theInputSpec = inputs;
            DesignInputChannel theChannel = theInputSpec.GetChannel(ChannelNum);
            double r_CIn_HighFreq_Min, r_COut_Bulk_Min, C_COut_Bulk_Min;
            // Ripple is taken from the minimum-input-voltage operating point.
            double I_Ind_PtoP = elChannels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent;
            double L_Ind = ((Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).Value;
            double I_o = theChannel.IoutMax;
            double maxDutyCyc = elChannels.getCalculation(ChannelNum).DutyCycleMax;


            // Rejecting zero or negative counts here also guards every later division by
            // targetNumOutCaps.
            if (targetNumOutCaps <= 0)
            {
                return new OperationResult(false, String.Format("Invalid Value {0} for TargetNumberOfOutputCaps", targetNumOutCaps));
            }

            //Output Capacitance Calculation
            if(targetNumOutCaps >4  && outputCapTypeSpec != ElementTypes.CapPolymerAluminum)
            {
                 // More than four parallel caps forces polymer aluminum, though the user-specified
                 // type applied next can replace it.
                 outputCapTypeSpec = ElementTypes.CapPolymerAluminum;
            }
            //Calculation for Capacitance            
            double delta_Isw, dute_Off;
            dute_Off = 1 - maxDutyCyc;
            // Peak switch current is Io/(1-D) plus half the ripple; e.g. Io=2 A, D=0.5 and ripple
            // 1 A give 4.5 A, leaving 2.5 A after Io is subtracted.
            delta_Isw = I_o / dute_Off + I_Ind_PtoP / 2;
            r_CIn_HighFreq_Min = delta_Isw - I_o;
           
            // The floor keeps the next division finite and positive.
            if (r_CIn_HighFreq_Min <= 0)
                r_CIn_HighFreq_Min = 0.001;

            // Despite its name this is ripple voltage over current, a resistance; multiplied by
            // the count on the next line it becomes the per-capacitor ESR limit.
            C_COut_Bulk_Min = (0.875 * theChannel.VoRipple) / r_CIn_HighFreq_Min;
            //Output Max ESR
            r_COut_Bulk_Min = C_COut_Bulk_Min * targetNumOutCaps;
            outputCapTypeSpec = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(outputCapTypeSpec, theInputSpec);

            //new fix check if Vsw_ripple is less than 0 to not have negative values fro C_COut_Bulk_Min
            r_CIn_HighFreq_Min = theInputSpec.FrequencySwitching * theChannel.VoRipple;
            // The variable is reused for fsw times ripple, again floored so the
            // effective-capacitance division stays positive.
            if (r_CIn_HighFreq_Min <= 0)
                r_CIn_HighFreq_Min = 0.001;

            //for minimum effective capacitance  from Eq (27)
            double C_o_EFF_Min = 8 * I_o * maxDutyCyc / r_CIn_HighFreq_Min;
            // Resonant frequency of the inductor with the minimum effective capacitance, used to
            // test against the corner limits.
            double v_FreqResonance = 1 / (2 * Math.PI * Math.Sqrt(L_Ind * C_o_EFF_Min));            

            // A zero corner means no limit; otherwise C is set so LC resonates at the corner, C =
            // 1/((2πf)²L); e.g. f=10 kHz, L=1.5 µH gives about 169 µF.
            if (v_FreqResonance < _Controller.FreqCornerMin && _Controller.FreqCornerMin != 0)
            {
                C_o_EFF_Min = Math.Pow(1 / (2 * Math.PI * _Controller.FreqCornerMin), 2) * (1 / L_Ind);
            }
            // Both corner checks compare the original resonance, which is not recomputed after the
            // first adjustment.
            if (v_FreqResonance > _Controller.FreqCornerMax && _Controller.FreqCornerMax != 0)
            {
                C_o_EFF_Min = Math.Pow(1 / (2 * Math.PI * _Controller.FreqCornerMax), 2) * (1 / L_Ind);
            }
            DesignChannelCalculation chanCalc = elChannels.getCalculation(ChannelNum);
            // Applied last, the channel's LC target frequency overrides either corner adjustment
            // when it is below the resonance.
            if (chanCalc.FreqLCTarget < v_FreqResonance)
                C_o_EFF_Min = Math.Pow(1 / (2 * Math.PI * chanCalc.FreqLCTarget), 2) * (1 / L_Ind);

            //to determine actual capacitance need to divides by the target Num out Caps
            double C_COut_Bulk_Min_Selected = C_o_EFF_Min / targetNumOutCaps;
            // The total is split across the parallel caps, then rounded up to a standard value.
            C_COut_Bulk_Min_Selected = DesignCalculations.FindStandardValueCapacitor(C_COut_Bulk_Min_Selected, StandardValueOptions.FindLarger);

            // Aluminum is chosen only for an ESR limit of at least 50 mΩ, more than 100 µF per cap
            // and at most two caps; otherwise ceramic for up to four caps, else the type is left
            // as is.
            if (outputCapTypeSpec != ElementTypes.CapPolymerAluminum)
            {                
                //Pick cap part type
                if (r_COut_Bulk_Min >= 50e-3 && C_COut_Bulk_Min_Selected > 0.1 * 1e-3 && targetNumOutCaps <= 2)
                {
                    outputCapTypeSpec = ElementTypes.CapAluminum;
                }
                else if (targetNumOutCaps <= 4)
                {
                    outputCapTypeSpec = ElementTypes.CapCeramic;
                }
            }           

            outputCapTypeSpec = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(outputCapTypeSpec, theInputSpec);

            // Handle setting up of part and selection of part only
            // Here Target Transient Response parameter is transient_voltageStepMax
            double transient_voltageStepMax = inputs.GetChannel(0).TransientStepVoltageMax;
            // Here Target Load Step parameter is transient_currentStepMax
            double transient_currentStepMax = inputs.GetChannel(0).WorstCaseTransientStep;
            double delta_V_out_ova_I_step, delta_I_step, R_ESR_Value, C_Value, c2_Load;
            // The flag is fixed true, so the transient sizing always runs.
            bool bTransientResponse = true;
            delta_V_out_ova_I_step = delta_I_step = R_ESR_Value = C_Value = c2_Load = 0.0;
            if (bTransientResponse)
            {
                //Here eqn (12) is interpreted in a different form 
                delta_V_out_ova_I_step = theChannel.TransientStepVoltageMax / 100.0 * theChannel.Vout;
                delta_I_step = theChannel.WorstCaseTransientStep / 100.0 * theChannel.IoutMax;
                // The largest total ESR that keeps the voltage step within bounds for the given
                // load step.
                R_ESR_Value = delta_V_out_ova_I_step / delta_I_step;
                // Capacitance whose ESR zero falls at the crossover target, C = 1/(2π·fc·R).
                c2_Load = 1 / (2 * Math.PI * chanCalc.FreqCrossOverTarget * R_ESR_Value);
                C_Value = c2_Load / targetNumOutCaps;
                C_Value = DesignCalculations.FindStandardValueCapacitor(C_Value, StandardValueOptions.FindLarger);
                // Here R-ESR max  from Eq. (11)(12)
                if (R_ESR_Value > C_COut_Bulk_Min)
                {
                    // When the transient ESR is looser than the ripple bound, the ripple-derived
                    // limits are kept.
                    socket.Target.ResistanceMax = r_COut_Bulk_Min;
                    socket.Target.ValueMin = C_COut_Bulk_Min_Selected;
                    socket.Target.QtyMax = targetNumOutCaps;
                }
                else
                {
                    // Multiplying by the count turns the total ESR into the per-capacitor limit
                    // for parallel parts.
                    socket.Target.ResistanceMax = R_ESR_Value * targetNumOutCaps;
                    if (C_Value > C_COut_Bulk_Min_Selected)
                        socket.Target.ValueMin = C_Value;
                    else
                        socket.Target.ValueMin = C_COut_Bulk_Min_Selected;
                    // The transient limits carry through to the final limits below.
                    r_COut_Bulk_Min = socket.Target.ResistanceMax;
                    // The larger of the transient and ripple capacitances becomes the minimum used
                    // from here on.
                    C_COut_Bulk_Min_Selected = socket.Target.ValueMin;


                    // Polymer aluminum is used above 100 µF with ESR under 50 mΩ, ceramic for ESR
                    // up to 500 mΩ, else the type is unchanged.
                    if (outputCapTypeSpec != ElementTypes.CapPolymerAluminum)
                    {
                        //Tantalum Caps go from 10uF - to 1000uF, with a temperature max of 125 degrees
                        if (socket.Target.ValueMin > .1 * 1E-3 && socket.Target.ResistanceMax < 50e-3)
                        {
                            outputCapTypeSpec = ElementTypes.CapPolymerAluminum;
                        }
                        //Pick cap part type
                        else if (socket.Target.ResistanceMax <= 500.0e-3)
                        {
                            //Ceramic caps are the only other selection
                            outputCapTypeSpec = ElementTypes.CapCeramic;
                        }
                    }

                    // The user's type choice again overrides the heuristic.
                    outputCapTypeSpec = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(outputCapTypeSpec, inputs);

                }
            }

            //Max Capacitance is based on transient response and it is Cmax = Cmin * 3 unless transient response calculation determined
            // a more selective value
            double C_COut_Bulk_Max = _Controller.CapacitanceOutputMax / targetNumOutCaps;
            // A zero or unset controller maximum falls back to three times the per-cap minimum.
            if (C_COut_Bulk_Max <= 0)
            {
                C_COut_Bulk_Max = C_COut_Bulk_Min_Selected * 3;
            }
            //Bug Fix
            if (_Controller.CapacitanceOutputMax > 0 && _Controller.CapacitanceOutputMax < C_COut_Bulk_Min_Selected * targetNumOutCaps)
            {
                // The total minimum is lowered to the controller maximum when it would exceed it.
                C_COut_Bulk_Min_Selected = _Controller.CapacitanceOutputMax / targetNumOutCaps;                
            }

            if (_Controller.CapacitanceOutputMin > C_COut_Bulk_Min_Selected * targetNumOutCaps)
            {
                // Checked after the maximum, so the controller minimum wins when the two conflict.
                C_COut_Bulk_Min_Selected = _Controller.CapacitanceOutputMin / targetNumOutCaps;               

            }
            // Ceramic above 200 µF per cap moves to polymer; above 100 µF it does so only with
            // efficiency priority.
            if (outputCapTypeSpec == ElementTypes.CapCeramic)
            {                
                
                    if (C_COut_Bulk_Min_Selected > 0.2 * 1e-3)
                        //Beyond 200uF check for EMI and switch to PolyTanta
                        outputCapTypeSpec = ElementTypes.CapPolymerAluminum;
                    else
                        //<100uF will have non-polymer else it will have polymer
                        if (C_COut_Bulk_Min_Selected > 0.1E-3 && theInputSpec.DesignPriority == DesignPriorities.Efficiency)
                        outputCapTypeSpec = ElementTypes.CapPolymerAluminum;
                
            }
            else if (outputCapTypeSpec == ElementTypes.CapAluminum)
            {
                //Beyond 100uF check for EMI and switch to PolyTanta instead of Alum Electro
                if (C_COut_Bulk_Min_Selected > 0.1E-3 && theInputSpec.DesignPriority != DesignPriorities.Cost)
                    outputCapTypeSpec = ElementTypes.CapPolymerAluminum;                  
            }

            // Final user override before the type is stored.
            outputCapTypeSpec = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(outputCapTypeSpec, theInputSpec);

            // These writes replace the interim limits set in the transient branch.
            socket.Target.TargetType = outputCapTypeSpec;
            socket.Target.ValueMin = C_COut_Bulk_Min_Selected;
            socket.Target.ValueMax = C_COut_Bulk_Max;
            socket.Target.QtyMax = targetNumOutCaps;
            socket.Target.ResistanceMax = r_COut_Bulk_Min;
            // The ESR floor is fixed at 1 mΩ regardless of the design.
            socket.Target.ResistanceMin = 1e-3;
            // Worst RMS current of the two input-voltage cases, shared across the parallel caps.
            socket.Target.CurrentRmsMax = DesignCalculations.GetLarger(socket.ActualCalulatedWithVinMax.RMSCurrent,
                                                                         socket.ActualCalulatedWithVinMin.RMSCurrent) / targetNumOutCaps;
            // Margin is 2× below 1 A and 1.5× above; e.g. 0.6 A becomes 1.2 A and 2 A becomes 3 A.
            if (socket.Target.CurrentRmsMax < 1)
            {
                socket.Target.CurrentRmsMax = socket.Target.CurrentRmsMax * 2;                
            }
            else
            {
                socket.Target.CurrentRmsMax = socket.Target.CurrentRmsMax * 1.5;
            }
            // elementSpec refers to the socket's Target object, not a separate copy.
            elementSpec = socket.Target;

            // VoltageMax is not set in this method; the message uses whatever value the socket
            // already holds.
            string msgSelectionNote = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(C_COut_Bulk_Min_Selected,
                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax,
                 elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax,
                 targetNumOutCaps, r_COut_Bulk_Min,
                outputCapTypeSpec);

            return new OperationResult(true, msgSelectionNote);
        }
    }
}
