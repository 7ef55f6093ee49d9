/*
 * Adds fixed informational messages saying that the displayed graphs apply only to the named EVM
 * design. The efficiency note is always added, while the loop note is added only when the
 * constructor's flag is set. The inputs, the element channels and the channel number are not read.
 * Both messages are appended directly to the DesignMessages collection passed by reference.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesMeasuredData : ICustomMessages
    {
        private bool _showLoopMessage = false;
        private string _evmName = String.Empty;

        public CustomMessagesMeasuredData(string evmName, bool showLoopMessage)
        {
            _evmName = evmName;
            _showLoopMessage = showLoopMessage;
        }

        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            _DesignMessages.Add("The displayed efficiency graph is only valid for the " + _evmName +
                            ".  Modifications to the EVM design will affect this efficiency data.",
                            DesignMessage.DesignMessageTypes.Info,
                            DesignMessage.DesignMesssageCategory.Efficiency);

            if (_showLoopMessage == true)
            {
                _DesignMessages.Add("The displayed loop graph is only valid for the " + _evmName +
                                ".  Modifications to the EVM design will affect this loop data.",
                                DesignMessage.DesignMessageTypes.Info,
                                DesignMessage.DesignMesssageCategory.General);
            }
        }
    }
}
