/*
 * Computes the output voltage ripple of a boost converter for one channel.
 * CalculateOutputRippleVoltageBoth does all the work, and the two single-value methods call it and
 * return one of its outputs. It sums every output capacitor fitted to the channel and divides the
 * output charge per switching period by that total, once for each duty-cycle limit. Duty-cycle
 * limits come from the channel's calculation object in ElementChannels, so those values must
 * already be filled in before any of these methods is called.
 */
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple
{
    public class OutputRippleVoltageCalculationBoost : IOutputRippleVoltageCalculation
    {
        /// <summary>
        /// Always returns 0, because CalculateOutputRippleVoltageBoth sets MinValue to 0.
        /// </summary>
        public double CalculateOutputRippleVoltageVinMin(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            double minValue, maxValue;
            CalculateOutputRippleVoltageBoth(inputs, designCalc, elChannels, ChannelNum, out minValue, out maxValue);
            return minValue;
        }

        public double CalculateOutputRippleVoltageVinMax(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            double minValue, maxValue;
            CalculateOutputRippleVoltageBoth(inputs, designCalc, elChannels, ChannelNum, out minValue, out maxValue);
            return maxValue;
        }

        /// <summary>
        /// Ripple = Iout * D / (fsw * Ctotal). For example, Iout 1 A, D 0.5, fsw 500 kHz and
        /// Ctotal 100 uF give 10 mV. Only the maximum is computed; the minimum is always 0.
        /// </summary>
        public void CalculateOutputRippleVoltageBoth(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, out double MinValue, out double MaxValue)
        {
            DesignInputChannel inputCh = inputs.GetChannel(ChannelNum);

            Socket inductorSocket = elChannels.getSocket(ChannelNum, ElementRoles.Inductor);

            double ton1;
            double ton2;

            double CoutTotal;

            double out_t_max, out_t_min;

            DesignChannelCalculation CurrentCalculations = elChannels.getCalculation(ChannelNum);

            // This is output current times duty cycle times the switching period, which is the
            // charge per cycle rather than a time. For example, with 2 A, Dmax 0.6 and 1 MHz this
            // gives 1.2e-6.
            ton1 = (1.0 / inputs.FrequencySwitching) * inputCh.IoutMax * CurrentCalculations.DutyCycleMax;
            ton2 = (1.0 / inputs.FrequencySwitching) * inputCh.IoutMax * CurrentCalculations.DutyCycleMin;

            // The bulk capacitor is read without a null check, so every channel passed in must
            // have one in the CapacitorOutBulk socket.
            Capacitor capacitor = (Capacitor)elChannels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);

            CoutTotal = capacitor.Value * capacitor.Quantity;

            // The high-frequency and extra bulk capacitors are optional and are only added when
            // their sockets hold a component.
            if (elChannels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq) != null)
            {
                Capacitor capacitor1 = (Capacitor)elChannels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);
                CoutTotal += capacitor1.Value * capacitor1.Quantity;
            }

            if (elChannels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra) != null)
            {
                Capacitor capacitor2 = (Capacitor)elChannels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
                CoutTotal += capacitor2.Value * capacitor2.Quantity;
            }



            // With 100 uF in total, the example charges give 12 mV at Dmax and 8 mV at Dmin
            // (0.8e-6 / 1e-4), and both values go to GetLarger.
            out_t_max = ton1 / (CoutTotal);

            out_t_min = ton2 / (CoutTotal);

            
            MaxValue = DesignCalculations.GetLarger(out_t_max, out_t_min);
            MinValue = 0;
        }
    }
}
