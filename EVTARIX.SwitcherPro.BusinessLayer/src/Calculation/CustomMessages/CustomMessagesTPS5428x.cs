/*
 * Adds an information message for each of the two TPS5428x outputs whose total output capacitance
 * is below a limit. Output 1 is read from channel 0 and output 2 from channel 1. For each output
 * it sums the bulk and high-frequency capacitance, gets a minimum capacitance from the TPS5428x
 * output capacitor spec using the inductor value and switching frequency, and compares the two.
 * Both passes reuse the same local variables, and the results go into the DesignMessages passed by
 * reference.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    // This class handles design message calculations for the TPS5428x Devices
    public class CustomMessagesTPS5428x : ICustomMessages
    {
        /// <summary>
        /// Checks both outputs one after the other; channelNum is not used, so output 1 is always
        /// channel 0 and output 2 is always channel 1.
        /// </summary>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            Socket CapBulkCapObj = elChannels.getSocket(0,ElementRoles.CapacitorOutBulk);
            Socket CapHighFreqCapObj = elChannels.getSocket(0, ElementRoles.CapacitorOutHighFreq);
            // getSocketComponent returns the part rather than the socket, and the explicit cast
            // throws if the part there is not an Inductor.
            Inductor InductorObj = (Inductor)elChannels.getSocketComponent(0, ElementRoles.Inductor);
            // Capacitance is the sum of value times quantity over the bulk and high-frequency
            // sockets, and an empty socket adds nothing.
            double TotalCapacitanceActual = 0.0;
            double QtyActual = 0.0;
            double CapacitorValueActual = 0.0;
            double InductorValue = 0;
            double ChannelOutputMinCapacitance = 0;

            // With no inductor the value stays 0, and that 0 goes into GetMinCapByInductorValue.
            if (InductorObj != null) { InductorValue = InductorObj.Value; }
            if ((CapBulkCapObj != null) && (CapBulkCapObj.Component != null))
            {
                // Value is read through a Capacitor cast, but Quantity comes from the socket
                // component itself.
                CapacitorValueActual = ((Capacitor)CapBulkCapObj.Component).Value;
                QtyActual = CapBulkCapObj.Component.Quantity;
                // For example, two 22 uF bulk capacitors add 44 uF to the total.
                TotalCapacitanceActual += (CapacitorValueActual*QtyActual);
            }
            // CapacitorValueActual and QtyActual are overwritten here, so only
            // TotalCapacitanceActual holds the sum of both sockets.
            if ((CapHighFreqCapObj != null) && (CapHighFreqCapObj.Component != null))
            {
                CapacitorValueActual = ((Capacitor)CapHighFreqCapObj.Component).Value;
                QtyActual = CapHighFreqCapObj.Component.Quantity;
                TotalCapacitanceActual += (CapacitorValueActual*QtyActual); 
            }

            // This uses the channel 0 inductor value, or 0 if no inductor is placed, together with
            // the design's switching frequency.
            ChannelOutputMinCapacitance = Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorTPS5428x.GetMinCapByInductorValue(InductorValue, inputs.FrequencySwitching);
            // The threshold is the larger of 50 uF and 75% of the returned value; for example, a
            // returned 100 uF gives a 75 uF threshold.
            if ((TotalCapacitanceActual < 50e-6) || (TotalCapacitanceActual < 0.75 * ChannelOutputMinCapacitance))
            {
                // The value shown uses the same GetLarger expression as the test. For example, a
                // 40 uF minimum gives 30 uF, so 50 uF is shown. The number is turned into an
                // invariant-culture string before it is formatted.
                _DesignMessages.Add("Output 1 total capacitance value should be larger than " + Calculation.Mathematics.Formatter.FormatCapacitorValueUserFriendly(Engine.DesignCalculations.GetLarger(50e-6, 0.75 * ChannelOutputMinCapacitance).ToString(System.Globalization.CultureInfo.InvariantCulture)) + ". " +
                                    "Please refer to equation 30 from EVTARIX reference document SLUS749C (Page 35)", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Capacitor, 0);
            }

                        // Every accumulator is reset here, otherwise output 1 capacitance would
                        // carry over into the output 2 check.
                        TotalCapacitanceActual = 0.0;
            QtyActual = 0.0;
            CapacitorValueActual = 0.0;
            InductorValue = 0;
            ChannelOutputMinCapacitance = 0;
            // The same sockets are now read from channel 1 for output 2.
            CapBulkCapObj = elChannels.getSocket(1, ElementRoles.CapacitorOutBulk);
            CapHighFreqCapObj = elChannels.getSocket(1, ElementRoles.CapacitorOutHighFreq);
            InductorObj = (Inductor)elChannels.getSocketComponent(1, ElementRoles.Inductor);

            // A missing channel 1 inductor leaves InductorValue at the 0 set just above, not at
            // the channel 0 value.
            if (InductorObj != null) { InductorValue = InductorObj.Value; }
            if ((CapBulkCapObj != null) && (CapBulkCapObj.Component != null))
            {
                CapacitorValueActual = ((Capacitor)CapBulkCapObj.Component).Value;
                QtyActual = CapBulkCapObj.Component.Quantity;
                TotalCapacitanceActual += (CapacitorValueActual * QtyActual);
            }
            if ((CapHighFreqCapObj != null) && (CapHighFreqCapObj.Component != null))
            {
                CapacitorValueActual = ((Capacitor)CapHighFreqCapObj.Component).Value;
                QtyActual = CapHighFreqCapObj.Component.Quantity;
                TotalCapacitanceActual += (CapacitorValueActual * QtyActual);
            }

             // The limit is worked out again from the channel 1 inductor, so nothing from the
             // output 1 check affects it.
             ChannelOutputMinCapacitance = Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorTPS5428x.GetMinCapByInductorValue(InductorValue, inputs.FrequencySwitching);
             if ((TotalCapacitanceActual < 50e-6) || (TotalCapacitanceActual < 0.75 * ChannelOutputMinCapacitance))
             {
                 // The text and settings match the output 1 message, except that it names Output
                 // 2.
                 _DesignMessages.Add("Output 2 total capacitance value should be larger than " + Calculation.Mathematics.Formatter.FormatCapacitorValueUserFriendly(Engine.DesignCalculations.GetLarger(50e-6, 0.75 * ChannelOutputMinCapacitance).ToString(System.Globalization.CultureInfo.InvariantCulture)) + ". " +
                                     "Please refer to equation 30 from EVTARIX reference document SLUS749C (Page 35)", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Capacitor, 0);
             }

        }
    }
}
