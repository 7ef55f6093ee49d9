/*
 * Carries a success flag and a user message held in a StringBuilder. Results can be chained with
 * +, which appends messages line by line.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public class OperationResult
    {
        protected StringBuilder _MessageToUser;       
        bool _Successful;

        /**
          * @brief Constructor with Parameters
          */
        public OperationResult(bool _Success, string _UserMessage = "")
        {
            // Assigns through Success; the parameterless constructor instead starts as failed with
            // the message "Operation Failed".
            _MessageToUser = new StringBuilder(_UserMessage);
            Success = _Success;
        }

        /**
      * @brief Default Constructor
      */
        public OperationResult()
        {
            _MessageToUser = new StringBuilder("Operation Failed");
            _Successful = false;
        }

        public void AddToUserMessage(string AdditionalMsg)
        {
            // Always prefixes a newline, so appending to an empty message yields text that starts
            // with a line break.
            _MessageToUser.Append("\n" + AdditionalMsg);
        }

        public void AddToUserMessageNoLineBreak(string AdditionalMsg)
        {
            _MessageToUser.Append(AdditionalMsg);
        }
        /**
         * @brief get and set functions for UserMessage
         */
        public string UserMessage
        {
            get { return _MessageToUser.ToString(); }
            set
            {
                // A null value is ignored and keeps the old text; any other value replaces the
                // whole message.
                if (value != null)
                {
                    if (_MessageToUser.Length > 0)
                    {
                        _MessageToUser.Remove(0, _MessageToUser.Length);
                    }
                    _MessageToUser.Append(value);
                }
            }
        }

        /**
         * @brief get and set functions for _Successful
         */
        public bool Success
        {
            get { return _Successful; }
            set { _Successful = value; }
        }

        //overloading of "+"
        public static OperationResult operator +(OperationResult lhs, OperationResult rhs)
        {
            // Mutates and returns lhs itself: its flag becomes rhs's flag rather than a
            // combination of the two, and rhs's message is appended on a new line. For example,
            // (true, "A") + (false, "B") leaves lhs false with "A\nB".
            lhs.Success = rhs.Success;
            lhs.AddToUserMessage(rhs.UserMessage);
            return lhs;
        }
    }

}
