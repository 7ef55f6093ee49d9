/*
 * Adapts the boost duty-cycle calculation for one controller family by overriding the minimum and
 * maximum entry points. The mode is decided by a ripple-based test with a fixed ripple argument of
 * 0.2, not by the base class's loss-based boundary. The discontinuous branch then reuses the base
 * calculation unchanged. On the continuous branch, a switching frequency is derived from the
 * inductance and the input and output voltages. That frequency is written onto the shared
 * DesignInput through OverrideFrequencySwitching before the base continuous-mode method runs, so
 * computing a duty cycle also changes the design input.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle
{
    public class DutyCycleCalculationBoost6122x : DutyCycleCalculationBoost
    {
        public override double CalculateDutyCycleMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {

            DesignInputChannel input = inputs.GetChannel(channelNum);

            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);


            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMax.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMax.Voltage;

            // Only IoutMax, VinMax, Vout and the ripple 0.2 decide the mode; the base class's
            // loss-based boundary is not consulted.
            bool Discontinuous =
                IsDiscontinuous(input.IoutMax, input.VinMax, input.Vout, .2);

            if (Discontinuous == true)
                return CalculateDutyCycleDiscontinuousCurrentModeMin(inputs, elChannels, channelNum,
                    ResistanceHighSide, ResitanceCurrentSense);
            else
            {
               double f = GetSwitchingFreq(L.Value, input.VinMax, inputs, input);
                // The frequency is truncated to int before the override. The base continuous-mode
                // method then reads inputs.FrequencySwitching, which its formula only checks for
                // being positive.
                inputs.OverrideFrequencySwitching((int)f);
                return CalculateDutyCycleContinuousCurrentModeMin(inputs, elChannels, channelNum, ResistanceHighSide,
                                    ResitanceCurrentSense);
            }
        }


        /// <summary>
        /// Evaluates Vin·(Vout − Vin)/(Vout·L·ripple) with the ripple fixed at 0.2. The result is
        /// zero or negative whenever Vin is at or above Vout.
        /// </summary>
        public double GetSwitchingFreq(double L, double Vin, DesignInput inputs, DesignInputChannel inputsCh)
        {
           
            double Fs = inputs.FrequencySwitching;
            double inductorRipple = 0.2;


            // Uses the Vin passed in for both terms. For example Vin = 5, Vout =
            // 12, L = 10 uH and ripple 0.2 gives about 1.46 MHz.
            Fs = (Vin * (inputsCh.Vout - Vin) / (inputsCh.Vout * L * inductorRipple));
            return Fs;
        }

        public override double CalculateDutyCycleMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResistanceCurrentSense)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMin.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMin.Voltage;

            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;


            bool Discontinuous =
                IsDiscontinuous(input.IoutMax, input.VinMin, input.Vout, .2);

            if (Discontinuous == true)
                return CalculateDutyCycleDiscontinuousCurrentModeMax(inputs, elChannels, channelNum,
                    ResistanceHighSide, ResistanceCurrentSense);
            else
            {
                // Same order as in the minimum path: the override must come before the base call
                // that reads inputs.FrequencySwitching.
                double f = GetSwitchingFreq(L.Value, input.VinMin, inputs, input);
                inputs.OverrideFrequencySwitching((int)f);
                return CalculateDutyCycleContinuousCurrentModeMax(inputs, elChannels, channelNum,
                    ResistanceHighSide, ResistanceCurrentSense);
            }
        }

        /// <summary>
        /// This is an overload, not an override, so base-class callers of the nine-argument test
        /// are unaffected. It adds half the ripple to Iout and compares the sum with
        /// ripple·Vin/(2(Vout−Vin)). Worked: Iout 0.1, Vin 5, Vout 12 and ripple 0.2 give 0.2
        /// against ≈0.071, so the mode is continuous. When Vout equals Vin the threshold is
        /// infinite and every finite load counts as discontinuous.
        /// </summary>
        public bool IsDiscontinuous(double Iout, double Vin, double Vout,  double inductorRipple)
        {
            
            double iout = Iout + inductorRipple / 2;

            double DiscontinuousCurrentModeThreshold = inductorRipple * Vin / (2 * (Vout-Vin));


            if (iout < DiscontinuousCurrentModeThreshold)
                return true;
            else
                return false;
        }
    }
}
