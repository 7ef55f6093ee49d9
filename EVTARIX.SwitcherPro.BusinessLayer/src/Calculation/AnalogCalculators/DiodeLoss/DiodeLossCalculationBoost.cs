/*
 * Estimates power dissipated in a boost converter's rectifier diode as the sum of five terms:
 * forward conduction, off-state leakage, switching, reverse recovery and junction-capacitance
 * charging. The diode comes from the channel's rectifier socket, its forward drop comes from
 * DiodeLossHelper, and the frequency-dependent terms use the design's switching frequency. The
 * rectifier socket must hold a Diode, because diode is dereferenced without a null check.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss
{
    public class DiodeLossCalculationBoost : IDiodeLossCalculation
    {
        public double CalculateLoss(DesignInput inputs, DesignCalculations designCalcs
                                   ,ElementChannels elChannels, double Vin
                                   , double DutyCycle, double JunctionTemp, int NumChannels)
        {
            // NumChannels is the design channel index; the part's own channel count splits the current.
            DesignInputChannel channel = inputs.GetChannel(NumChannels);
            Diode diode = (Diode)elChannels.getSocketComponent(NumChannels , ElementRoles.DiodeRectifier);
            DesignChannelCalculation calculations = elChannels.getCalculation(NumChannels);

            double VdMax = 0;
            double Id = 0;
            double lossForwardConduction = 0.0;
            double lossOffStateLeakage = 0.0;
            double lossSwitching = 0.0;
            double lossReverseRecovery = 0.0;
            double lossOutputCap = 0.0;
            // Voltage is taken at the output's ripple peak, e.g. Vout 12 V with 0.2 V ripple gives
            // 12.1 V.
            double VRectOut = channel.Vout + (channel.VoRipple / 2);
            double Io = 0;

            // Load current is shared across the part's channels and parallel diodes; a part with no
            // channel count divides only by quantity, and a diode quantity of 0 gives infinity.
            if (diode.NumChannels > 0)
            {
                Io = channel.IoutMax / (diode.NumChannels * diode.Quantity);
            }
            else
            {
                Io = channel.IoutMax / diode.Quantity;
            }
            
            DiodeLossHelper helper = new DiodeLossHelper();
            // The drop is looked up at the channel's full IoutMax, while the per-diode share Io is
            // used only in the loss products below.
            helper.CalcDiodeVoltageDrop(channel.IoutMax, JunctionTemp, diode, diode.NumChannels,
                                out VdMax
                                );
            // Conduction loss is drop times per-diode current, e.g. 0.5 V × 2 A = 1 W.
            Id = VdMax * Io;

            lossForwardConduction = Id;
            // Leakage is weighted by 1 - DutyCycle, so a duty cycle of 0.6 keeps 40% of VRectOut ×
            // leakage current.
            lossOffStateLeakage = VRectOut * diode.LeakageCurrent * (1- DutyCycle);
            lossSwitching = VdMax * Io * diode.TimeSwitching * inputs.FrequencySwitching / 2;
            lossReverseRecovery = diode.ReverseRecoveryCharge * VRectOut * inputs.FrequencySwitching;
            // Energy of 0.5·C·V² per cycle times frequency, e.g. 100 pF at 12.1 V and 500 kHz
            // gives about 3.66 mW.
            lossOutputCap = diode.JunctionCapacitance * Math.Pow(VRectOut, 2) * inputs.FrequencySwitching / 2;

            // The conduction and switching terms use the per-diode share Io, while the other three
            // do not depend on Quantity.
            double diodeLoss = lossForwardConduction +
                               lossOffStateLeakage +
                               lossSwitching +
                               lossReverseRecovery +
                               lossOutputCap;
            return diodeLoss;
        }
    }
}
