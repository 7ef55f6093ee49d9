namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    /// <summary>
    /// Custom messages for a TPS61240
    /// </summary>
    public class CustomMessagesTPS61240 : CustomMessagesPfmModeBase, ICustomMessages
    {
        /// <summary>
        /// Gets custom messages for the current design.
        /// </summary>
        /// <param name="inputs">The input values used to select components and produce results.</param>
        /// <param name="elChannels">The elements used in the design.</param>
        /// <param name="channelNum">The channel number to work the design on.</param>
        /// <param name="_DesignMessages">The list of design-generated messages to be sent to the user.</param>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            // This works as a flag and is only ever 0 or 1.
            int ipotvexceeded = 0;

            // Check for "outside operating range" message
            foreach (DesignMessage d in _DesignMessages.GetAll())
            {
                if (d.Category == DesignMessage.DesignMesssageCategory.DutyCycle)
                {
                    ipotvexceeded = 1;
                }
            }
            // All duty-cycle messages are removed and replaced with one device-specific
            // explanation.
            _DesignMessages.RemoveByCategory(DesignMessage.DesignMesssageCategory.DutyCycle);

            if (ipotvexceeded == 1)
            {
                _DesignMessages.Add("The specified input voltage range exceeds the TPS61240’s capability to maintain output voltage regulation.  When the input voltage is less than the output voltage, the TPS61240 operates normally and provides a regulated output voltage.  When the input voltage range is greater than the specified output voltage, the TPS61240 enters 0% duty cycle operation and stops switching.  During this time, the output voltage tracks the input voltage and not be regulated", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.DutyCycle);
            }
            // The PFM messages from the base class are always added after the duty-cycle handling.
            // This uses "base." because GetCustomMessages hides the base method rather than
            // overriding it.
            base.GetCustomMessages(inputs, elChannels, channelNum, ref _DesignMessages);
        }
    }
}
