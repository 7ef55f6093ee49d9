/*
 * Derives the per-capacitor targets for one channel's bulk output capacitor in a current-mode
 * design and writes them into that socket's target specification. Capacitance and allowed
 * resistance start from the inductor's peak-to-peak current and the output ripple limit. They are
 * then tightened by the transient-step requirement and clamped by the controller's
 * output-capacitance limits. The capacitor type is chosen from the resulting numbers, and
 * SetUserSpecifiedTargetOutputCapType is reapplied after each type decision.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    // Calculates capacitor specification data for Output capacitor

    public class PartSpecificationOutputCapacitorCurrentModeSWIFT : IPartSpecificationCapacitor
    {

        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            // elementSpec stays null on the early failure return, so callers must check the result
            // before using it.
            elementSpec = null;
            Socket socket = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            ElementTypes elType = socket.Target.TargetType;
            DesignInput id = inputs;
            DesignInputChannel idc = id.GetChannel(ChannelNum);
            double peakToPeakCurrent = elChannels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
            double L = ((Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor)).Value;

            // error
            if (targetNumOutCaps <= 0)
            {
                // Every per-capacitor figure below divides by this count, so a non-positive count
                // is rejected here; the socket lookups above have already run by this point.
                return new OperationResult(false, string.Format("Invalid Value {0} for TargetNumberOfOutputCaps", targetNumOutCaps));
            }

            // Total resistance that keeps ripple within the limit, e.g. 0.060 V / 0.48 A = 0.125
            // Ω; n parallel capacitors may each have n times that, so two capacitors allow 0.25 Ω
            // each.
            double resistanceRipple = idc.VoRipple / peakToPeakCurrent;
            double resistanceRippleTarget = resistanceRipple * targetNumOutCaps;

            elType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(elType, id);

            // Ripple-based capacitance ΔI / (8 · f · ΔV): 0.48 A / (8 × 3 MHz × 0.060 V) ≈ 0.33 µF
            // in total, which is then split across the capacitors and rounded up to a standard
            // value.
            double currentSlewRate = peakToPeakCurrent / (8.0 * id.FrequencySwitching * idc.VoRipple);
            double calcCapacitanceSlewRate = currentSlewRate / targetNumOutCaps;
            calcCapacitanceSlewRate = DesignCalculations.FindStandardValueCapacitor(calcCapacitanceSlewRate, StandardValueOptions.FindLarger);


            // A large capacitance with a loose resistance target and at most two parts picks
            // aluminum; otherwise up to four parts picks ceramic, and more than four keeps the
            // current type.
            if (elType != ElementTypes.CapPolymerAluminum)
            {
                if ((resistanceRippleTarget >= 0.050) & (calcCapacitanceSlewRate > 100.0e-6) & (targetNumOutCaps <= 2))
                    elType = ElementTypes.CapAluminum;
                else if (targetNumOutCaps <= 4)
                    elType = ElementTypes.CapCeramic;
            }
            elType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(elType, id);


            //Update capacitor section with transient step load here
            double transientStepVoltageMax = inputs.GetChannel(0).TransientStepVoltageMax;
            double WorstCaseTransientStep = inputs.GetChannel(0).WorstCaseTransientStep;
            bool update = true;

            if (update == true)
            {
                // The transient limits are percentages of Vout and IoutMax, e.g. 5 % of 1.2 V =
                // 0.06 V over 50 % of 2 A = 1 A, giving 0.06 Ω.
                double transVoltPerc = (idc.TransientStepVoltageMax) / 100.0 * idc.Vout;
                double transCurrPerc = (idc.WorstCaseTransientStep) / 100.0 * idc.IoutMax;
                double outResForTransStep = transVoltPerc / transCurrPerc;
                DesignChannelCalculation idcCalc = elChannels.getCalculation(ChannelNum);
                // This is the capacitance whose impedance at crossover equals that resistance,
                // e.g. 1 / (2π × 50 kHz × 0.06 Ω) ≈ 53 µF; it replaces the ripple-based per-cap
                // value only when it is larger.
                double cap2 = 1 / ((2 * Math.PI) * idcCalc.FreqCrossOverTarget * outResForTransStep);
                double cap2std = cap2 / targetNumOutCaps;
                cap2std = DesignCalculations.FindStandardValueCapacitor(cap2std, StandardValueOptions.FindLarger);
                if (cap2std > calcCapacitanceSlewRate)
                {
                    calcCapacitanceSlewRate = cap2std;
                    currentSlewRate = calcCapacitanceSlewRate * targetNumOutCaps;
                }
                // When the transient step needs a lower resistance than ripple does, that value
                // becomes the resistance target and the type is chosen again from it.
                if (outResForTransStep < resistanceRipple)
                {
                    resistanceRipple = outResForTransStep;
                    resistanceRippleTarget = outResForTransStep * targetNumOutCaps;
                    if (elType != ElementTypes.CapPolymerAluminum)
                    {
                        if ((calcCapacitanceSlewRate > 100.0e-6) & (resistanceRippleTarget < 0.050))
                            elType = ElementTypes.CapPolymerAluminum;
                        else if (resistanceRippleTarget <= 0.050)
                            elType = ElementTypes.CapCeramic;
                    }
                    elType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(elType, inputs);
                }
            }


            // added to fix SWIFT - it should not have a CapMax/MaxQty that is more than 3x CapMin/MinQty
            double maxValCapReq = _Controller.CapacitanceOutputMax / targetNumOutCaps; // can range from inf to smaller number


            // if Inf then default to 3x
            if (maxValCapReq <= 0) // infinite
            {
                // A non-positive controller maximum means no limit. The ceiling then becomes three
                // times the per-cap minimum as it stands here, before the controller clamps below
                // change that minimum.
                maxValCapReq = calcCapacitanceSlewRate * 3;
            }

            // set limits
            // if MaxValCapReq is less than minvalue for ripple then calculate capacitor based on Controller_CapacitanceOutputMax
            if ((_Controller.CapacitanceOutputMax > 0) && (_Controller.CapacitanceOutputMax < (calcCapacitanceSlewRate * targetNumOutCaps)))
            {
                // The per-cap minimum is capped so the total does not exceed the controller's
                // maximum.
                calcCapacitanceSlewRate = _Controller.CapacitanceOutputMax / targetNumOutCaps;
            }
            if(_Controller.CapacitanceOutputMin > (calcCapacitanceSlewRate * targetNumOutCaps)) // if min capacitance is bigger than what we would select based on other considerations - then select based on controller min
            {
                // This runs after the maximum clamp, so if the controller's minimum exceeds its
                // maximum, the minimum wins.
                calcCapacitanceSlewRate = _Controller.CapacitanceOutputMin / targetNumOutCaps;
            }

            // Ceramic parts above 200 µF each, or above 100 µF under a Size priority, move to
            // polymer aluminum; aluminum above 100 µF moves there unless the priority is Cost.
            if (elType == ElementTypes.CapCeramic)
            {
                if (calcCapacitanceSlewRate > 200.0e-6)
                {
                    elType = ElementTypes.CapPolymerAluminum;
                }
                else if ((calcCapacitanceSlewRate > 100.0e-6) & (id.DesignPriority == DesignPriorities.Size))
                {
                    elType = ElementTypes.CapPolymerAluminum;
                }
            }
            else if (elType == ElementTypes.CapAluminum)
            {
                if ((calcCapacitanceSlewRate > 100.0e-6) & (id.DesignPriority != DesignPriorities.Cost))
                    elType = ElementTypes.CapPolymerAluminum;
            }
            elType = OutputCapSelectionUtilities.SetUserSpecifiedTargetOutputCapType(elType, inputs);

            // Results go into the socket's own target, and elementSpec is then set to that same
            // target object.
            socket.Target.TargetType = elType;
            socket.Target.ValueMin = calcCapacitanceSlewRate;
            socket.Target.ValueMax = maxValCapReq;
            socket.Target.QtyMax = targetNumOutCaps;
            socket.Target.ResistanceMax = resistanceRippleTarget;
            // The worse of the two input-voltage extremes sets the RMS current, shared evenly
            // across the capacitors.
            socket.Target.CurrentRmsMax = DesignCalculations.GetLarger(socket.ActualCalulatedWithVinMax.RMSCurrent,
                                                                        socket.ActualCalulatedWithVinMin.RMSCurrent) / targetNumOutCaps;

            elementSpec = socket.Target;

            // VoltageMax is read from the target as it already stands; this method does not set
            // it.
            string rs = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(calcCapacitanceSlewRate, elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax, elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax, targetNumOutCaps,
                resistanceRippleTarget, elType);

            return new OperationResult(true, rs);
        }
    }
}
