/*
 * Holds message text and its DesignMessageTypes category. Both constructors turn null or empty
 * text into an empty string, and the one-argument form defaults to GeneralMessage.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    using System;

    public class UserMessage
    {
        public string Message;
        public DesignMessageTypes Type;

        public UserMessage(string _Message, DesignMessageTypes _Type)
        {
            if (!string.IsNullOrEmpty(_Message))
            {
                Message = _Message;
            }
            else
            {
                Message = "";
            }
    
            Type = _Type;
        }

        public UserMessage(string _Message)
        {
            if (!string.IsNullOrEmpty(_Message))
            {
                Message = _Message;
            }
            else
            {
                Message = "";
            }

            Type = DesignMessageTypes.GeneralMessage;
        }

        /// <summary>
        /// Goes through the two-argument constructor, so the copy's Message is never null.
        /// </summary>
        public UserMessage Clone()
        {
            UserMessage clone = new UserMessage(this.Message, this.Type);
            return clone;
        }
    }
}
