using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// Adds datasheet inductor-range warnings for two fixed switching frequencies only. Any other
    /// frequency gets no inductor check at all.
    /// </summary>
    public class CustomMessagesTPS61087 : ICustomMessages
    {
        /// <summary>
        /// Gets a custom list of messages that will apply to TPS61087
        /// </summary>
        /// <param name="inputs">DesignInput</param>
        /// <param name="elChannels">ElementChannels</param>
        /// <param name="channelNum">channelNum currently being calculated</param>
        /// <returns>list of messages</returns>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            
            // The inductor is always read from channel 0, whatever channelNum is passed in.
            Inductor CalculatedInductor = (Inductor)elChannels.getSocketComponent(0, ElementRoles.Inductor);

            // The user must pay attention to the SW frequency/inductor pairilty in the datasheet.
            // When the designer picks one frequency on the register and one inductor value from the table (assume it is 7uH) the best
            // thing is to issue a warning if the inductor value is > than twice the superior value that appears on table.
            if (inputs.FrequencySwitching == 650000)
            {
                // At 650 kHz a value outside 6 uH to 13 uH gives a warning. Both bounds are
                // inclusive, so exactly 6 uH or 13 uH raises nothing.
                if (CalculatedInductor.Value > 13e-6 || CalculatedInductor.Value < 6e-6)
                {
                    _DesignMessages.Add("For this switching frequency the inductor value should be between 6uH and 13uH (according to datasheet)",
                    DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
            }

            // Frequencies are compared for exact equality, so 650001 Hz matches neither branch and
            // no check runs.
            if (inputs.FrequencySwitching == 1200000)
            {
                // At 1.2 MHz the accepted window is 3 uH to 6 uH, inclusive at both ends.
                if (CalculatedInductor.Value > 6e-6 || CalculatedInductor.Value < 3e-6)
                {
                    _DesignMessages.Add("For this switching frequency the inductor value should be between 3uH and 6uH (according to datasheet)",
                    DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
            }
        }

    }
}
