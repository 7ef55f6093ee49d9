namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    /// <summary>
    /// Custom messages for devices with a PFM mode
    /// </summary>
    public class CustomMessagesPfmModeBase : ICustomMessages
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
            // Both messages are added every time with no duplicate check, so calling this twice
            // adds them twice.
            _DesignMessages.Add("This application currently does not support simulation in PFM mode.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.GainCross);
            _DesignMessages.Add("Higher efficiencies are possible on the device in the PFM mode at light loads.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Efficiency);
        }
    }
}
