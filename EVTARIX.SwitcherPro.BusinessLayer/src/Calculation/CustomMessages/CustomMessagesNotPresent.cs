/*
 * Supplies the custom-message hook as a no-op that leaves the passed DesignMessages untouched.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesNotPresent : ICustomMessages
    {
        public void GetCustomMessages(Engine.DesignInput inputs, Engine.ElementChannels elChannels, int channelNum, ref Engine.DesignMessages _DesignMessages)
        {
        }
    }
}
