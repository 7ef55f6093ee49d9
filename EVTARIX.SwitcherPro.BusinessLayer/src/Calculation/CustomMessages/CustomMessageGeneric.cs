using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System;
using System.Collections.Generic;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// Sometimes it's not worth creating a custom message class for one line custom messages.
    /// <para>Just use this CustomMessageGeneric</para>
    /// </summary>
    public class CustomMessageGeneric : ICustomMessages
    {
        IDictionary<DesignMessage.DesignMesssageCategory, DesignMessage> messageDictionary = new Dictionary<DesignMessage.DesignMesssageCategory, DesignMessage>();
       
        /// <summary>
        /// Can be used to enter a custom message dictionary instead of creating a message for each of the Category
        /// as custom messages 
        /// </summary>
        /// <param name="messageDictionary"></param>
        public CustomMessageGeneric(IDictionary<DesignMessage.DesignMesssageCategory, DesignMessage> messageDictionary)
        {
            // The constructor-created dictionary is cleared and then replaced by the caller's
            // dictionary, so later changes the caller makes are seen here.
            this.messageDictionary.Clear();
            this.messageDictionary = messageDictionary;
        }


        /// <summary>
        /// Just create this dictionary using messages for specific parts
        /// </summary>
        /// <param name="messageCategory"></param>
        /// <param name="designMessage"></param>
        public CustomMessageGeneric(DesignMessage.DesignMesssageCategory messageCategory, DesignMessage designMessage)
        {
            // Each instance holds one message per category; a second message for the same category
            // is rejected with ArgumentException.
            if (!messageDictionary.ContainsKey(messageCategory))
                messageDictionary.Add(messageCategory, designMessage);
            else
                throw (new ArgumentException("Custom message dictionary already contains a key with message category " + messageCategory));
        }

        public CustomMessageGeneric(DesignMessage designMessage)
        {
            // The key is the message's own Category, so designMessage must not be null.
            if (!messageDictionary.ContainsKey(designMessage.Category))
                messageDictionary.Add(designMessage.Category, designMessage);
            else
                throw (new ArgumentException("Custom message dictionary already contains a key with message category " + designMessage.Category));
        }

        /// <summary>
        /// inputs and elChannels are not used; every stored message is added with the given
        /// channelNum, in dictionary enumeration order.
        /// </summary>
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessageList)
        {

            foreach (KeyValuePair<DesignMessage.DesignMesssageCategory, DesignMessage> entry in messageDictionary)
            {
                _DesignMessageList.Add(entry.Value.Text, entry.Value.Type, entry.Key, channelNum);
            }
        }
    }
}
