/*
 * Reuses the DesignTPS62361 setup through base(), then sets IoutCurrentLimit to 3.5 on the channel
 * that GetChannel(0) returns.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62365 : DesignTPS62361
    {
        public DesignTPS62365()
            : base()
        {
            DesignInputChannel channel1 = _DesignSpecDefaults.GetChannel(0);
            channel1.IoutCurrentLimit = 3.5;
        }
    }

}
