/*
 * Adds a fixed set of informational notes to a design's message list for one evaluation-module
 * design. The module name is stored once at construction and is inserted into the efficiency and
 * loop-graph notes. The inputs, channels and channel number that GetCustomMessages receives are
 * not read.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class CustomMessagesTPS84320 : ICustomMessages
    {
        /// <summary>
        /// Stays empty unless the constructor gives it a value, in which case that name appears in
        /// the message text.
        /// </summary>
        String _evmName = String.Empty;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "evm")]
        public CustomMessagesTPS84320(String evmName)
        {
            _evmName = evmName;
        }

        /// <summary>
        /// Gets custom messages
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="elChannels"></param>
        /// <param name="channelNum"></param>
        /// <param name="_DesignMessageList"></param>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessageList)
        {
            // If the list is null, nothing is added and no exception is raised.
            if (_DesignMessageList != null)
            {
                // Three Info notes are added in this order: efficiency, then loop graph (General
                // category), then the loop-measurement capacitor note (InputCheck category), each
                // with 0 as the last argument.
                _DesignMessageList.Add("The displayed efficiency graph is only valid for the " + _evmName +
                    ".  Modifications to the EVM design will affect this efficiency data.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Efficiency, 0);
                _DesignMessageList.Add("The displayed loop graph is only valid for the " + _evmName +
                    ".  Modifications to the EVM design will affect this loop data.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.General, 0);
                _DesignMessageList.Add("All the loop measurements were taken with output capacitor of value 200uF.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.InputCheck, 0);
            }
        }

    }
}
