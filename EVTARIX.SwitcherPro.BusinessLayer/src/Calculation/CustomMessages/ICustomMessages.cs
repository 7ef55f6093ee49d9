/*
 * Declares message gathering for one channel. The results come back through the DesignMessages
 * argument passed by ref, which the implementation may also replace.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages        
{
    public interface ICustomMessages
    {
        void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessageList);
    }
}
