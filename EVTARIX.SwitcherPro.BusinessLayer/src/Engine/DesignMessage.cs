/*
 * Holds one design message: its text, a severity type, a category and a channel number, with
 * setters that refuse negative channels and null text. Clone rebuilds a copy through the public
 * constructor, and CompareTo orders messages by severity for sorting.
 */
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    [Serializable]
    public partial class DesignMessage : System.IComparable
    {
        public enum DesignMessageTypes
        {
            /// <summary>
            /// None is the type left by the parameterless constructor; CompareTo gives it no rank
            /// of its own.
            /// </summary>
            None = -1,
            Info = 1,
            Error = 2,
            Warning = 3,
            HtmlAlert = 4,
            RecommendedAlert = 5,
        }

        public enum DesignMesssageCategory
        {
            General = 0,
            DiodeRectifierVoltageDrop = 1,
            DutyCycle = 2,
            MosFETHighSideJunctTemp = 3,
            MosFETLowSideJunctTemp = 4,
            DiodeRectifierJunctTemp = 5,
            GainMargin = 6,
            GainCross = 7,
            PhaseMargin = 8,
            PhaseMarginIntComp = 9,
            WhatIf = 10,
            RMSCurrent = 11,
            CompensationExceedsErrorAmplifier = 12,
            CompensationFailure = 13,
            VoltageRating = 14,
            Inductor = 15,
            Capacitor = 16,
            IncompatibleComponent = 17,
            InputCheck = 18,
            Efficiency = 19,
            NRND = 20,
            Resistor = 21,
            ControllerNRND = 22,
        }

        private string _text;
        private DesignMessageTypes _type;
        private DesignMesssageCategory _category;
        private int _channelNum;

        public DesignMessage()
        {
            _text = "";
            _type = DesignMessageTypes.None;
            _category = DesignMesssageCategory.General;
            _channelNum = 0;
        }

        /// <summary>
        /// Assigns through the properties, so a negative ChannelNum leaves the field at its default
        /// 0 and null text becomes an empty string.
        /// </summary>
        public DesignMessage(string MessageText, DesignMessageTypes Type, DesignMesssageCategory Category, int ChannelNum = 0)
        {
            this.Type = Type;
            Text = MessageText;
            this.Category = Category;
            this.ChannelNum = ChannelNum;
        }

        public int ChannelNum
        {
            get { return _channelNum; }
            set
            {
                // A negative value is ignored and the previous channel number is kept.
                if (value >= 0)
                    _channelNum = value;
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                // Text therefore never returns null.
                if (value == null)
                {
                    _text = "";
                    return;
                }

                _text = value;
            }
        }

        public DesignMessageTypes Type
        {
            get { return _type; }
            set
            { _type = value; }
        }

        public DesignMesssageCategory Category
        {
            get { return _category; }
            set
            { _category = value; }
        }

        /// <summary>
        /// Copies through the constructor, so the clone passes the same property checks; the four
        /// values are enums, an int and an immutable string, so the copy shares nothing mutable.
        /// </summary>
        public DesignMessage Clone()
        {
            DesignMessage clone = new DesignMessage(Text, Type, Category, ChannelNum);
            return clone;
        }

        /// <summary>
        /// Sort from Error to Warning to Info
        /// </summary>
        public int CompareTo(object obj)
        {
            // A non-DesignMessage compares equal. After Error, Warning and Info, the other types
            // (None, HtmlAlert, RecommendedAlert) rank after Info and equal to each other.
            // Example: Warning against Info returns −1 at the Warning check, while HtmlAlert
            // against Info returns 1.
            if (!(obj is DesignMessage))
                return 0;

            DesignMessage message = (DesignMessage)obj;

            if (Type == message.Type)
                return 0;

            if (message.Type == DesignMessage.DesignMessageTypes.Error)
                return 1;

            if (Type == DesignMessage.DesignMessageTypes.Error)
                return -1;

            if (message.Type == DesignMessage.DesignMessageTypes.Warning)
                return 1;

            if (Type == DesignMessage.DesignMessageTypes.Warning)
                return -1;

            if (message.Type == DesignMessage.DesignMessageTypes.Info)
                return 1;

            if (Type == DesignMessage.DesignMessageTypes.Info)
                return -1;

            return 0;
        }
    }
}
