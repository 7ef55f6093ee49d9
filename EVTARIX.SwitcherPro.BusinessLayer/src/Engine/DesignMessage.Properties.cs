namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// An enumeration that define the status of a particular design calculation
    /// </summary>
    public enum DesignMessageTypes
    {
        /// <summary>
        /// Chooses the icon shown with a message.
        /// </summary>
        PrimaryMessage,
        SecondaryMessage,
        GeneralMessage
    }

    /// <summary>
    /// A two part message; it contains a primary message; and can descibe additional information in a secondary message.
    /// </summary>
    public partial class DesignMessage
    {
        /// <summary>
        /// The primary message to display to the use
        /// </summary>

        private string _primaryMessage;
        /// <summary>
        /// Main text shown to the user.
        /// </summary>
        public string PrimaryMessage
        {
            get { return _primaryMessage; }
            set { _primaryMessage = value; }
        }

        /// <summary>
        /// Additional information about the message
        /// </summary>
        /// 
        private string _secondaryMessage;
        public string SecondaryMessage
        {
            get { return _secondaryMessage; }
            set { _secondaryMessage = value; }
        }

        /// <summary>
        /// An extra description of the message.  This value is place inside the SecondaryMessage property. 
        /// A secondary message is something like "because of this, this...."
        /// </summary>
        /// 
        private string _secondaryMessageLeft;
        /// <summary>
        /// The left, middle and right parts are placed into SecondaryMessage to form a sentence
        /// like "because of this, this....". The three setters themselves do not rebuild
        /// SecondaryMessage.
        /// </summary>
        public string SecondaryMessageLeft
        {
            get { return _secondaryMessageLeft; }
            set { _secondaryMessageLeft = value; }
        }

        /// <summary>
        /// An extra description of the message.  This value is place inside the SecondaryMessage property. 
        /// A secondary message is something like "because of this, this...."
        /// </summary>
        /// 
        private string _secondaryMessageMiddle;
        public string SecondaryMessageMiddle
        {
            get { return _secondaryMessageMiddle; }
            set { _secondaryMessageMiddle = value; }
        }

        /// <summary>
        /// An extra description of the message.  This value is place inside the SecondaryMessage property. 
        /// A secondary message is something like "because of this, this...."
        /// </summary>
        /// 
        private string _secondaryMessageRight;
        public string SecondaryMessageRight
        {
            get { return _secondaryMessageRight; }
            set { _secondaryMessageRight = value; }
        }
    }

    /// <summary>
    /// This is a sub class of the DesignMessage; its the status (icon) you want to display of the message.
    /// </summary>
    /// 
    public partial class DesignMessageWithStatus : DesignMessage
    {
        /// <summary>
        /// Determins the icon of the message
        /// </summary>

        private Engine.DesignMessageTypes _designMessageType = Engine.DesignMessageTypes.GeneralMessage;
        /// <summary>
        /// Defaults to GeneralMessage when the type is never set.
        /// </summary>
        public Engine.DesignMessageTypes DesignMessageType
        {
            get { return _designMessageType; }
            set { _designMessageType = value; }
        }

        private string _designMessageFullDescription;
        /// <summary>
        /// Longer text kept apart from the primary and secondary parts.
        /// </summary>
        public string DesignMessageFullDescription
        {
            get { return _designMessageFullDescription; }
            set { _designMessageFullDescription = value; }
        }
    }
}
