using System.Text;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    using System.Collections.Generic;
    using System;
    /// <summary>
    /// This class holds the entire output from the design engine
    /// </summary>
    public class DesignOutput
    {
        /// <summary>
        /// Messages are kept in insertion order; every formatting property below walks this list
        /// from the front.
        /// </summary>
        private List<UserMessage> MessageList;

        public DesignOutput(int ID)
        {
            MessageList = new List<UserMessage>(30);
            DesignId = ID;
        }
        public DesignOutput(int ID, string SingleMessage)
        {
            this.DesignId = ID;
            MessageList = new List<UserMessage>(30);
            MessageList.Add(new UserMessage(SingleMessage, DesignMessageTypes.GeneralMessage));
        }
        /// <summary>
        /// With no ID the output starts as failed, because DesignId is set to -1.
        /// </summary>
        public DesignOutput(string SingleMessage)
        {
            this.DesignId = -1;
            MessageList = new List<UserMessage>(30);
            MessageList.Add(new UserMessage(SingleMessage, DesignMessageTypes.GeneralMessage));
        }
        public DesignOutput(int ID, UserMessage Message)
        {
            this.DesignId = ID;
            MessageList = new List<UserMessage>(30);
            MessageList.Add(Message);
        }


        /// <summary>
        /// Any negative ID is stored as -1, which is the only value ErrorOccurred treats as
        /// failure.
        /// </summary>
        public int DesignId
        {
            get { return (_designID); }
            set
            {
                if (value >= 0) _designID = value;
                else { _designID = -1; }
            }
        }
        private int _designID;
        /// <summary>
        /// True exactly when DesignId is -1, so a design is failed by assigning any negative ID.
        /// </summary>
        public bool ErrorOccurred
        {
            get
            {
                if (_designID == -1) return (true);
                else { return (false); }
            }
        }
        /// <summary>
        /// This operator copies the DesignID of "rhs" into "lhs" and adds the messages of "rhs" to "lhs".
        /// This is a mechanism to pass failure from rhs to lhs !
        /// </summary>
        /// <param name="lhs">Will be returned with the DesignID of rhs and the messages of rhs appended</param>
        /// <param name="rhs">Supplies its DesignID and all of its messages</param>
        /// <returns />
        public static DesignOutput operator +(DesignOutput lhs, DesignOutput rhs)
        {
            // The ID of rhs always replaces the ID of lhs, so a failed rhs marks lhs failed and a
            // successful rhs clears an earlier failure on lhs.
            lhs.DesignId = rhs.DesignId;
            for (int i = 0; i < rhs.MessageList.Count; i++)
            {
                // Messages of rhs are appended after those already in lhs, keeping both orders;
                // null entries are skipped by AddUserMessage.
                lhs.AddUserMessage(rhs.MessageList[i]);
            }
            // lhs is changed in place and returned, so "a = a + b" and "a + b" both modify a.
            return (lhs);
        }
        /// <summary>
        /// Adds a new string to the user messages container
        /// </summary>
        public void AddUserMessage(string SingleMessage)
        {
            // A null string is ignored rather than stored as an empty message.
            if (SingleMessage != null) MessageList.Add(new UserMessage(SingleMessage));
        }
        public void AddUserMessage(string SingleMessage, DesignMessageTypes messageType)
        {
            if (SingleMessage != null) MessageList.Add(new UserMessage(SingleMessage, messageType));
        }
        /// <summary>
        /// Adds a new message to the user message container
        /// </summary>
        public void AddUserMessage(UserMessage Message)
        {
            if (Message != null) MessageList.Add(Message);
        }
        /// <summary>
        /// Will return a multi-line string containing the text of all the messages in the message list in their original order
        /// </summary>
        public string AllMessages
        {
            get
            {
                StringBuilder str = new StringBuilder();
                for (int i = 0; i < MessageList.Count; i++)
                {
                    str.AppendLine(MessageList[i].Message);
                }
                return (str.ToString());
            }
        }
        /// <summary>
        /// Returns a list containing all of the messages
        /// </summary>
        public List<UserMessage> ListOfAllMessages()
        {
            List<UserMessage> newlist = new List<UserMessage>(MessageList.Count);
            // The caller gets clones, so editing the returned messages never changes this output's
            // list.
            newlist.AddRange(CopyMessages());
            return (newlist);
        }

        private List<UserMessage> CopyMessages()
        {
            List<UserMessage> newlist = new List<UserMessage>(MessageList.Count);
            for (int i = 0; i < MessageList.Count; i++)
            {
                newlist.Add(MessageList[i].Clone());
            }
            return (newlist);
        }
        /// <summary>
        /// Returns primary messages on top, followed by secondary messages below, followed by detailed design trace messages 
        /// </summary>
        public string AllMessagesWithPrimaryOnTop
        {
            get
            {
                StringBuilder str = new StringBuilder();
                //First print error messages
                str.AppendLine(this.PrimaryMessages);
                str.AppendLine(this.SecondaryMessages);

                //Then print all messages
                str.AppendLine("************Detailed Design Event Trace************");
                str.AppendLine("");
                str.AppendLine(this.AllMessages);

                return (str.ToString());
            }

        }
        /// <summary>
        /// Returns the error portion of the messages. If no error message exists, a message indicating that the design halted is returned.
        /// </summary>
        public string PrimaryMessages
        {
            get
            {
                StringBuilder str = new StringBuilder();
                // An empty list yields an empty string, not the halt text.
                if (MessageList.Count > 0)
                {
                    //First print error messages

                    //If no error messages are found, return a message indicating early termination of the Design
                    for (int i = 0; i < MessageList.Count; i++)
                    {
                        if (MessageList[i].Type == DesignMessageTypes.PrimaryMessage)
                        {
                            str.AppendLine(MessageList[i].Message);
                        }
                    }
                    // When messages exist but none is primary, "Design Halted!" stands in as the
                    // primary section.
                    if (String.IsNullOrEmpty(str.ToString()))
                    {
                        str.AppendLine("Design Halted!");
                    }
                    return (str.ToString());
                }
                else { return (""); }
            }
        }
        /// <summary>
        /// Returns the secondary portion of the messages.
        /// </summary>
        public string SecondaryMessages
        {
            get
            {
                StringBuilder str = new StringBuilder();
                // Returns an empty string both for an empty list and when no secondary message
                // exists.
                if (MessageList.Count > 0)
                {
                    for (int i = 0; i < MessageList.Count; i++)
                    {
                        if (MessageList[i].Type == DesignMessageTypes.SecondaryMessage)
                        {
                            str.AppendLine(MessageList[i].Message);
                        }
                    }
                    return (str.ToString());
                }
                else { return (""); }
            }
        }
        public void ClearUserMessages()
        {
            if (MessageList.Count > 0)
                MessageList.Clear();
        }
    }
}
