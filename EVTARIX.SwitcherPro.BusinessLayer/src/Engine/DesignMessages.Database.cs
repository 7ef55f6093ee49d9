using System;
using EVTARIX.SwitcherPro.DataSets.DesignMessageDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class DesignMessages
    {
        /// <summary>
        /// Replaces the messages stored for the design with the current ones (the design list
        /// counts a design's errors and warnings from them).
        /// </summary>
        public void SaveAllDesignMessagesToDatabase(int designID)
        {
            DesignMessagesTableAdapter adapter = new DesignMessagesTableAdapter();
            adapter.DeleteDesignMessages(designID);
            foreach (DesignMessage message in _messages)
                adapter.InsertDesignMessage(designID, message.Text, (int)message.Type);
        }
    }
}
