using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Properties;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesTPS51315 : ICustomMessages
    {
        /// <summary>
        /// Gets the custom messages.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <param name="elChannels">The el channels.</param>
        /// <param name="channelNum">The channel num.</param>
        /// <param name="_DesignMessages">The _ design messages.</param>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            // Checks the ESR zero against the switching frequency only when a non-ceramic cap is
            // present; all-ceramic designs instead check the minimum capacitance.
            if (!AreAllOutputCapsCeramic(elChannels, channelNum))     //Only Perform check if all output caps are NOT ceramic
            {
                double OutputCapESR = ReturnTotalOutputCapESR(elChannels, channelNum);
                double OutputCapValue = ReturnTotalOutputCapValue(elChannels, channelNum);
                // Gives the ESR zero frequency in Hz, 1/(2πRC). For example, 10 mΩ and 1 mF gives
                // about 15.9 kHz. If ESR is 0 the result is infinity, which is above any limit.
                double OutputCapESRZeroFreq = 1 / (2 * System.Math.PI * OutputCapESR * OutputCapValue);
                double SwitchingFreq = (double)inputs.FrequencySwitching;
                // For example, at 300 kHz switching the limit is 75 kHz.
                if (OutputCapESRZeroFreq > SwitchingFreq / 4)         //Abouve this threshold then the Output Cap ESR Zero is above 1/4 of switching frequency
                {
                    // Socket lookups here and in the helpers always use channel 0, whatever
                    // channelNum is.
                    Capacitor OutputCapBulk = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
                    Capacitor OutputCapHighFreq = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutHighFreq);
                    if ((OutputCapBulk != null) && (OutputCapHighFreq != null))         //Only error if both capacitors are in the design
                    {
                        _DesignMessages.Add("f0 is exceeding 1/4 switching frequency.  For loop stability on this device, the 0 dB frequency," +
                                                              " f0, defined in Equation 6 of the datasheet, must be lower than 1/4 of the switching frequency." +
                                                              string.Format("To fix this you must increase the amount of output capacitance and/or the ESR of the output Caps ({0} and {1})", OutputCapHighFreq.RefDes, OutputCapBulk.RefDes),
                                                              DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General, 0);
                        // Stops at the first error, so no further messages are added for this
                        // channel.
                        return;
                    }
                }
            }
            else        //All output caps are ceramic
            {
                // Account for out cap and high freq capacator values
                Capacitor OutputCapBulk = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
                Capacitor OutputCapHighFreq = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutHighFreq);
                double Ton = ReturnTonValue(inputs, channelNum);
                Inductor Lout = (Inductor)elChannels.getSocketComponent(0, ElementRoles.Inductor);
                double CoutTotal = ReturnTotalOutputCapValue(elChannels, channelNum);

                // Account for REFIN Voltage Divider
                Resistor REFIN_Top = (Resistor)elChannels.getSocketComponent(0, ElementRoles.ResistorTh1);
                Capacitor COVTH1 = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOvth1);
                if ((REFIN_Top != null) && (COVTH1 != null))
                {
                    double R6Res = REFIN_Top.Value;
                    double CoVTH1Value = COVTH1.Value;

                    // Example: R 10 kΩ, C 1 nF, Ton 1 µs and L 1 µH give (1e4·1e-9·1e-6)/(2e-6) =
                    // 5 µF.
                    double VCoutMin = ((R6Res * CoVTH1Value) * Ton) / (2 * Lout.Value);
                    if (CoutTotal <= VCoutMin)
                    {
                        _DesignMessages.Add(string.Format("In order to insure stability the total Output Capacitance must exceed {0} for this design. Increase the value for {1}", (Formatter.ConvertToUserFriendlyValue(VCoutMin, ElectricalUnitTypes.Farads)), OutputCapBulk.RefDes), DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.Capacitor, 0);
                    }

                }
                else
                {
                    // OutputCapBulk is dereferenced without a null check here.
                    _DesignMessages.Add(string.Format("Output Capacitance is too small. Increase the value for {0}", OutputCapBulk.RefDes), DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.Capacitor, 0);
                }

            }
        }

        /// <summary>
        /// Ares all output caps ceramic.
        /// </summary>
        /// <param name="elChannels">The el channels.</param>
        /// <param name="channelNum">The channel num.</param>
        /// <returns></returns>
        public bool AreAllOutputCapsCeramic(ElementChannels elChannels, int channelNum)
        {
            Capacitor OutputCapBulk = (Capacitor)elChannels.getSocketComponent(channelNum, ElementRoles.CapacitorOutBulk);
            Capacitor OutputCapHighFreq = (Capacitor)elChannels.getSocketComponent(channelNum, ElementRoles.CapacitorOutHighFreq);

            bool BulkIsCeramic = false;
            bool HFIsCeramic = false;
            // An empty socket counts as not ceramic, and VirtualCapacitor is treated as ceramic.
            BulkIsCeramic = ((OutputCapBulk.ElementType == ElementTypes.CapCeramic) || (OutputCapBulk.ElementType == ElementTypes.VirtualCapacitor)) && !OutputCapBulk.isEmpty();
            HFIsCeramic = ((OutputCapHighFreq.ElementType == ElementTypes.CapCeramic) || (OutputCapHighFreq.ElementType == ElementTypes.VirtualCapacitor)) && !OutputCapHighFreq.isEmpty();

            // When one socket is empty, the result depends only on the other. When both are
            // filled, both must be ceramic.
            if (OutputCapHighFreq.isEmpty())
                return BulkIsCeramic;
            else if (OutputCapBulk.isEmpty())
                return HFIsCeramic;
            else if (BulkIsCeramic)
                return HFIsCeramic;
            else
                return false;
        }

        /// <summary>
        /// Returns the total output cap value.
        /// </summary>
        /// <param name="elChannels">The el channels.</param>
        /// <param name="channelNum">The channel num.</param>
        /// <returns></returns>
        public double ReturnTotalOutputCapValue(ElementChannels elChannels, int channelNum)
        {
            Capacitor OutputCapBulk = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
            Capacitor OutputCapHighFreq = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutHighFreq);
            double CoutTotal = 0.0;

            // add value of high frequency output cap to aggregate
            if ((OutputCapHighFreq != null) && (!(OutputCapHighFreq.isEmpty())))
            {
                // Capacitances in parallel add, so each part's value is multiplied by its
                // quantity.
                CoutTotal += (OutputCapHighFreq.Value * OutputCapHighFreq.Quantity);

            }

            // add value of bulk output cap to aggregate
            if ((OutputCapBulk != null) && (!(OutputCapBulk.isEmpty())))
            {
                CoutTotal += (OutputCapBulk.Value * OutputCapBulk.Quantity);
            }

            return CoutTotal;
        }

        /// <summary>
        /// Returns the total output cap ESR.
        /// </summary>
        /// <param name="elChannels">The el channels.</param>
        /// <param name="channelNum">The channel num.</param>
        /// <returns></returns>
        public double ReturnTotalOutputCapESR(ElementChannels elChannels, int channelNum)
        {
            Capacitor OutputCapBulk = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
            Capacitor OutputCapHighFreq = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutHighFreq);
            double OutputCapBulkESR = 0.0;
            double OutputCapHighFreqESR = 0.0;
            double OutputCapTotalESR = 0.0;
            // add value of high frequency output cap to aggregate
            if ((OutputCapHighFreq != null) && (!(OutputCapHighFreq.isEmpty())))
            {
                // Identical parallel parts divide the ESR by their count. For example, 9 mΩ with
                // quantity 3 gives 3 mΩ.
                OutputCapHighFreqESR = (OutputCapHighFreq.MaxESR / OutputCapHighFreq.Quantity);
                if (OutputCapHighFreqESR == 0.0)       //Only applies for case if there is an error from Vspice and the output is two caps in parallel
                {
                    // A 3 mΩ fallback is used when the reported ESR is zero.
                    OutputCapHighFreqESR = .003;   //.003 is value used in TIDA-00269 for the 100uF CMK325T1
                }
            }

            // add value of bulk output cap to aggregate
            if ((OutputCapBulk != null) && (!(OutputCapBulk.isEmpty())))
            {
                OutputCapBulkESR = (OutputCapBulk.MaxESR / OutputCapBulk.Quantity);
            }

            // A zero on either side means that cap is missing, so the other ESR is used alone
            // instead of the parallel formula, which would give 0.
            if ((OutputCapHighFreqESR == 0.0) || (OutputCapBulkESR == 0.0))
            {
                OutputCapTotalESR = (OutputCapHighFreqESR + OutputCapBulkESR);       //We have no Parallel caps
            }
            else
            {
                // Two ESRs in parallel: 6 mΩ with 3 mΩ gives 18/9 = 2 mΩ.
                OutputCapTotalESR = (OutputCapBulkESR * OutputCapHighFreqESR) / (OutputCapBulkESR + OutputCapHighFreqESR);       //We have two caps in parallel

            }
            return OutputCapTotalESR;
        }

        /// <summary>
        /// Returns the Ton value.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <param name="channelNum">The channel num.</param>
        /// <returns></returns>
        public double ReturnTonValue(DesignInput inputs, int channelNum)
        {
            double TonRetVal = 0.0;
            double Vout = inputs.GetChannel(channelNum).Vout;
            double VinMin = inputs.GetChannel(channelNum).VinMin;
            double fs = (double)inputs.FrequencySwitching;

            // Ideal buck on-time at the lowest input, D/fs. For example, 1.2 V from 12 V at 400
            // kHz gives 0.1 × 2.5 µs = 250 ns. A zero fs or VinMin gives infinity.
            TonRetVal = (1.0 / fs) * (Vout / VinMin);
            return TonRetVal;
        }

    }
}
