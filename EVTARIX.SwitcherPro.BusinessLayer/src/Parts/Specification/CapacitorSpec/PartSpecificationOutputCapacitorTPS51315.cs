using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class PartSpecificationOutputCapacitorTPS51315 : IPartSpecificationCapacitor
    {
        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification _elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs
                                            , DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            _elementSpec = new ElementSpecification();

            RMSCurrentCapacitorOutputCalculationBuck calcRMSCurrentOut = new RMSCurrentCapacitorOutputCalculationBuck();
            // The RMS ripple current rating is always taken from the buck output calculation at
            // VinMax.
            _elementSpec.CurrentRmsMax = calcRMSCurrentOut.CalculateRMSCurrentCapacitorOutputVinMax(inputs, designCalc, elChannels, ChannelNum);

            _elementSpec.VoltageRatingTarget = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageRatingTarget;
            
            if (inputs.OutputCapacitorTypes == ElementTypes.CapCeramic)
            {
                // This is the period scaled by Vout / VinMin, where VinMin comes from channel 0
                // whatever ChannelNum is.
                double Ts = 1.0 / inputs.FrequencySwitching * (inputs.GetChannel(ChannelNum).Vout / inputs.GetChannel(0).VinMin);
                double L = ((Inductor)(elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor))).Value;
                double Vref = 15400;
                double Ton = 22e-9;
                double CapMax = ((Vref * Ton * Ts) / (2 * L)) * 1.5;//1.5 as a safety factor to insure that Inequation A is staisfied
                // The allowed total is split evenly over targetNumOutCaps, which must be non-zero.
                CapMax = CapMax / targetNumOutCaps;
                
                _elementSpec.IsNeeded = true;
                _elementSpec.QtyMax = targetNumOutCaps;
                _elementSpec.QtyMin = targetNumOutCaps;
                _elementSpec.ResistanceMin = 0;
                _elementSpec.ResistanceMax = 0.02;
                // The range runs from the standard value at or below the per-cap maximum up to the
                // next standard value.
                _elementSpec.ValueMin = DesignCalculations.FindStandardValueCapacitor(CapMax, StandardValueOptions.FindSmallerOrEqual);
                _elementSpec.ValueMax = DesignCalculations.FindStandardValueCapacitor(_elementSpec.ValueMin, StandardValueOptions.FindLarger);
                _elementSpec.TargetType = ElementTypes.CapCeramic;
            }
            else
            {
                // ESR is chosen for 1.5% of Vout across 0.75 of the inductor ripple; for example,
                // 3.3 V and 1 A give 66 mOhm.
                double EsrIdeal = (inputs.GetChannel(ChannelNum).Vout * 0.015) / (elChannels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent * 0.75); //1.5% output voltage and *.75 since IL/2, to behave like inductor current are used
                //I am calculating ESR required to cancel the control loop zero due to output capacitor, to attenuate switching noise. 
                //This code will only work for poincare questions....
                // The boost method for calculating CapESR to cancel the control loop zero does not work for buck questions

                if (EsrIdeal < 0.02) { EsrIdeal = 0.02; }
                // The ESR zero is placed at one fifth of fs; for example, 20 mOhm at 100 kHz puts
                // the zero at 20 kHz and gives about 398 uF.
                double ControlLoopZeroHigh = inputs.FrequencySwitching / 5.0;// Specified by product
                double CapacitorIdeal = 1 / (2 * System.Math.PI * EsrIdeal * ControlLoopZeroHigh);
                if (CapacitorIdeal < 0.0001) { CapacitorIdeal = 0.0001; } // Smallest cap value that poincare can select, so you cah have a 100u cap in series with it...
                //Up to Custom calculations
                _elementSpec.IsNeeded = true;
                _elementSpec.QtyMax = 1;
                _elementSpec.QtyMin = 1;
                _elementSpec.ResistanceMin = EsrIdeal;
                // The ESR window is from the ideal value up to twice that value.
                _elementSpec.ResistanceMax = EsrIdeal * 2;

                _elementSpec.ValueMin = DesignCalculations.FindStandardValueCapacitor(CapacitorIdeal,
                                                      StandardValueOptions.FindSmallerOrEqual );
                _elementSpec.ValueMax = DesignCalculations.FindStandardValueCapacitor(_elementSpec.ValueMin, StandardValueOptions.FindLarger);

                // Several caps steer the part toward polymer aluminum, and a single cap toward
                // aluminum electrolytic.
                if (targetNumOutCaps > 1)
                {
                    _elementSpec.TargetType = ElementTypes.CapPolymerAluminum;
                }
                else
                {
                    _elementSpec.TargetType = ElementTypes.CapAluminum;
                }
            }
            return new OperationResult(true, "Output Cap Specification complete.");
                
        }
    }
}
