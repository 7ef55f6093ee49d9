using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;



namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// Adds a single informational note when the bulk output capacitor is not polymer aluminum.
    /// </summary>
    public class CustomMessagesTPS542x : ICustomMessages
    {

        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            // Added the info message to notify user that only polymer aluminum output cap is supported. If ceramic cap is selected then also
            // user will be able to generate the design which is not valid for the device.
            Socket outputCapacitorBulkSocket = elChannels.getSocket(0, ElementRoles.CapacitorOutBulk);
            // The socket is read from channel 0 whatever channelNum is, and a missing socket adds
            // no message.
            if (outputCapacitorBulkSocket != null)
            {
                // The note is Info only, so a design with a ceramic output capacitor can still be
                // generated.
                if (outputCapacitorBulkSocket.Target.TargetType != ElementTypes.CapPolymerAluminum)
                {
                    _DesignMessages.Add("This part currently supports only polymer aluminum output capacitor in SwitcherPro. Please read through the EVTARIX technical document application notes for further design guidelines.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Capacitor);
                }
            }
        }
    }
}
