using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// This class will inherit all the messages from CustomMessagesCurrentModeBase and will also have its
    /// own messages
    /// </summary>
    public class CustomMessagesTPS54160 : CustomMessagesCurrentModeBase, ICustomMessages
    {
        /// <summary>
        /// Returns a list of messages. However some of this messages do not apply to all Parts.
        /// The Base class has a list of messages that are generic
        /// </summary>
        /// <param name="inputs">DesignInput</param>
        /// <param name="elChannels">ElementChannels</param>
        /// <param name="channelNum">channelNum currently being calculated</param>
        /// <returns>messages list</returns>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {


            // The range check is skipped when no inductor is placed. The controller is assumed
            // present once an inductor is.
            Inductor inductorBuck = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            if (inductorBuck != null)
            {
                Controller controllerBuck = (Controller)elChannels.getSocketComponent(channelNum, ElementRoles.Controller);
                // This is an else-if, so at most one of the two range warnings is added.
                if (inductorBuck.Value > controllerBuck.InductanceMax)
                {
                    _DesignMessages.Add("Inductor value is larger than specified range for this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
                else if (inductorBuck.Value < controllerBuck.InductanceMin)
                {
                    _DesignMessages.Add("Inductor value is smaller than specified range for this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
            }

            // Both divider resistors come from channel 0 and are cast directly, so a missing
            // resistor throws here.
            double RUT = ((Resistor)elChannels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double RUB = ((Resistor)elChannels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

            // This is the EN voltage at VinMax through the divider. For example, VinMax 36 V, RUT
            // 100k and RUB 16k give about 4.97 V, which is under the 5 V limit.
            double ENVoltageMax = (RUB * inputs.GetChannel(0).VinMax) / (RUB + RUT);

            // If both resistors are zero, 0/0 yields NaN and the message is suppressed.
            if (!double.IsNaN(ENVoltageMax) && ENVoltageMax > 5) //5V is the Absolute Max for the EN pin per Datasheet
            {
                _DesignMessages.Add("With the calculated resistor divider on the EN pin, the voltage (on EN) is greater than the rated absolute max of 5V. " +
                    "Consider raising the minimum input voltage or adding zener clamp diode from EN to GND to keep voltage on from exceeding 5V. " +
                    "Consult datasheet for equations on calculating the resistor values.",
                DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Resistor);
            }


            // Base-class messages are appended after this part's own, which fixes their order in
            // the list.
            base.GetCustomMessages(inputs, elChannels, channelNum, ref _DesignMessages);
        }
    }
}
