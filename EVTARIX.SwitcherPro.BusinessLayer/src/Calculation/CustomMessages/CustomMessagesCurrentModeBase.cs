/*
 * Warns, as an info message, when a channel's total derated output capacitance leaves the dominant
 * pole above one hundredth of the switching frequency. GetCustomMessages runs the check and
 * appends its result only when one is returned; the check reads Vout, IoutMax and three output
 * capacitor roles.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesCurrentModeBase : ICustomMessages
    {
        /// <summary>
        /// Takes the caller's message list by ref and may append one message; the TPS54160 subclass
        /// calls it after adding its own messages.
        /// </summary>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            DesignMessage message = GetCurrentModeInformationAboutDominantPoleFrequency(inputs, elChannels, channelNum);
            if (message != null)
            {
                _DesignMessages.Add(message);
            }
        }

        protected DesignMessage GetCurrentModeInformationAboutDominantPoleFrequency(DesignInput inputs, ElementChannels elChannels, int channelNum)
        {
            DesignInputChannel inputChannel = inputs.GetChannel(channelNum);

            // Vout over IoutMax, e.g. 5 V and 2 A give 2.5; this value feeds both the pole
            // frequency and the suggested capacitance.
            double Iload = inputChannel.Vout / inputChannel.IoutMax;


            Capacitor outputBulk = (Capacitor)elChannels.getSocketComponent(channelNum, ElementRoles.CapacitorOutBulk);
            Capacitor outputHF = (Capacitor)elChannels.getSocketComponent(channelNum, ElementRoles.CapacitorOutHighFreq);
            Capacitor outputBulkExtra = (Capacitor)elChannels.getSocketComponent(channelNum, ElementRoles.CapacitorOutBulkExtra);

            Socket socketOutputBulk = elChannels.getSocket(channelNum, ElementRoles.CapacitorOutBulk);
            Socket socketOutputHF = elChannels.getSocket(channelNum, ElementRoles.CapacitorOutHighFreq);
            Socket socketOutputBulkExtra = elChannels.getSocket(channelNum, ElementRoles.CapacitorOutBulkExtra);


            // Each filled role adds derated value times quantity; if all three are empty CTotal
            // stays 0, the pole frequency becomes infinite and the message is issued.
            double CTotal = 0;

            if (outputBulk != null)
                CTotal += socketOutputBulk.ValueDerated * outputBulk.Quantity;

            if (outputHF != null)
                CTotal += socketOutputHF.ValueDerated * outputHF.Quantity;

            if (outputBulkExtra != null)
                CTotal += socketOutputBulkExtra.ValueDerated * outputBulkExtra.Quantity;


            // this formula was taken from the LP5907 datasheet (Zout)
            double PoleFrequency = 1 / (2 * Math.PI * Iload * CTotal);
            // Capacitance that puts the pole exactly at the switching frequency over 100; e.g.
            // Iload 2.5 and 500 kHz give 100 / (2π·2.5·5e5) ≈ 12.7 µF.
            double suggestedValue = 100 / ((2 * Math.PI * Iload) * inputs.FrequencySwitching);

            DesignMessage theDesignMessage = null;
            if (PoleFrequency > inputs.FrequencySwitching / 100)
            {
                // Numbers are turned into strings with the invariant culture so the formatter
                // always sees a dot as the decimal separator.
                string msgTemp0 = string.Format("Total Derated Capacitor value {0} is small enough ", Formatter.FormatCapacitorValueUserFriendly(CTotal.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                string msgTemp1 = string.Format("that the dominant pole frequency {0} is within 2 decades of 1/2 the switching Frequency. ", Formatter.ConvertToUserFriendlyValue(PoleFrequency.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Hertz));
                string msgTemp2 = string.Format("This can be avoided by raising the total capacitor value to {0}.",Formatter.FormatCapacitorValueUserFriendly(suggestedValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                string msgTemp3 = msgTemp0 + msgTemp1 + msgTemp2;


                theDesignMessage = new DesignMessage(msgTemp3, DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Capacitor);
            }

            return theDesignMessage;
        }
    }
}
