namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// Craft a custom messages that tells the user that the simulation of the device will not simulate Eco-mode dynamics with enough detail to be certain to predict the Eco TM transfer function.  Make sure that the efficiency message stays in place!
    /// </summary>
    public class CustomMessagesEcoModeBase : ICustomMessages
    {
        /// <summary>
        /// The message is the same for every input and channel; the inputs, channels and channel
        /// number are not used.
        /// </summary>
        public void GetCustomMessages(Engine.DesignInput inputs, Engine.ElementChannels elChannels, int channelNum, ref Engine.DesignMessages _DesignMessages)
        {
            // The message is tagged with the Efficiency category, which ties it to the efficiency
            // results it qualifies.
            _DesignMessages.Add("This device uses Eco-modeTM to enhance efficiency at lower output currents. Switcherpro does not currently model Eco-modeTM  operation. Efficiency data is provided only for output currents above the Eco-modeTM operating threshold.", Engine.DesignMessage.DesignMessageTypes.Info, Engine.DesignMessage.DesignMesssageCategory.Efficiency);

        }
    }
}
