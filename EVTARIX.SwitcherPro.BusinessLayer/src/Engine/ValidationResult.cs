namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Class that contains information about what to do when an element is validated
    /// </summary>
    public class ValidationResult
    {
        #region Declarations
        /// <summary>
        /// Enumeration for the dialog type
        /// </summary>
        public enum DialogType
        {
            // Ignore Spelling: Allow

            /// <summary>Allow the change with no dialog displayed</summary>
            AllowChangeNoDialogNeeded,

            /// <summary>Allow the change with a dialog displayed</summary>
            AllowChangeDisplayDialog,

            /// <summary>Do not allow the change to be made</summary>
            DontAllowChange
        }



        /// <summary>
        /// Enumeration for the different type of dialogs to display
        /// </summary>
        public enum IconType
        {
            /// <summary>information icon</summary>
            information,

            /// <summary>warning icon</summary>
            warning,

            /// <summary>error icon</summary>
            error,

            /// <summary>just the a platform window</summary>
            none,

            /// <summary>question icon</summary>
            question
        }

        /// <summary> ValidationResult message box text </summary>
        private string _messageText;

        /// <summary> ValidationResult message box caption </summary>
        private string _captionText;

        /// <summary> ValidationResult message box icon type </summary>
        public IconType Icon;

        /// <summary> The qty to select from the database </summary> 
        private int _qtyRecommended;

        /// <summary> DialogType of the result </summary>
        public DialogType Type;

        /// <summary>Do you need to put this part in two location </summary>
        public bool usePartInMultiplePositions;

        /// <summary>Store the second position </summary>
        public int SecondPosition;
        #endregion

        #region Properties

        /// <summary>Setter/getter for the MessageText</summary> 
        public string MessageText
        {
            get
            {
                return _messageText;
            }
            set
            {
                _messageText = value;
            }
        } // End MessageText

        /// <summary>Setter/getter for the CaptionText</summary> 
        public string CaptionText
        {
            get
            {
                return _captionText;
            }
            set
            {
                _captionText = value;
            }
        } // End CaptionText

        /// <summary>Setter/getter for the Qty Recommended</summary> 
        public int QtyRecommend
        {
            get
            {
                return _qtyRecommended;
            }
            set
            {
                if (value >= 0)
                {
                    // Negative values are ignored without any error, and the previous quantity is
                    // kept.
                    _qtyRecommended = value; // Default qty to select from the database is 1. Used by capacitor
                }
            }
        } // End QtyRecommend
        #endregion

        #region Constructor
        ///<summary> Initialize a new instance of the ValidationResult class as a DialogYesNo. This is the default constructor.</summary>
        public ValidationResult()
        {
            // Every constructor except the last one defaults the quantity to 1.
            _qtyRecommended = 1;
            _captionText = "";
            _messageText = "";
            Icon = IconType.none;
            // By default the change is allowed and no dialog is shown.
            Type = DialogType.AllowChangeNoDialogNeeded;
        }

        ///<summary> Initialize a new instance of the ValidationResult class as a DialogYesNo. </summary>
        ///<param name="Type">The DialogType for the message box</param>
        ///<param name="MessageText">The string for the components messages.</param>
        public ValidationResult(DialogType Type, string MessageText)
        {
            _qtyRecommended = 1;
            _captionText = "";
            _messageText = MessageText;
            Icon = IconType.none;
            this.Type = Type;
        }

        ///<summary> Initialize a new instance of the ValidationResult class as a DialogYesNo. </summary>
        ///<param name="Type">The DialogType for the message box</param>
        ///<param name="MessageText">The string for the components messages.</param>
        ///<param name="CaptionText">The message box caption.</param>
        public ValidationResult(DialogType Type, string MessageText, string CaptionText)
        {
            _qtyRecommended = 1;
            _captionText = CaptionText;
            _messageText = MessageText;
            // Icon defaults to none, meaning a plain window with no icon.
            Icon = IconType.none;
            this.Type = Type;
        }

        /// <summary> Initialize a new instance of the ValidationResult class as a New/Replace TPS. </summary>
        /// <param name="Type">The DialogType for the message box</param>
        /// <param name="MessageText">The message box message text.</param>
        /// <param name="CaptionText">The message box caption.</param>
        /// <param name="Icon">The message box Icon to use.</param>
        public ValidationResult(DialogType Type, string MessageText, string CaptionText, IconType Icon)
        {
            _qtyRecommended = 1;
            _captionText = CaptionText;
            _messageText = MessageText;
            this.Icon = Icon;
            this.Type = Type;
        }

        /// <summary>
        /// Allows for more information about how many components are desired for the component.  
        /// This is useful if a message dialog wants to not allow a component selection, 
        /// but instead of telling the user that the component did not meet specs, tell the user how 
        /// many components should be added to make it work.
        /// </summary>
        /// <param name="Type">The DialogType for the message box</param>
        /// <param name="MessageText">The message box message text.</param>
        /// <param name="CaptionText">The message box caption.</param>
        /// <param name="Icon">The message box Icon to use.</param>
        /// <param name="QtyRecommended">Quantity Recommended to be used.</param>
        public ValidationResult(DialogType Type, string MessageText, string CaptionText, IconType Icon, int QtyRecommended)
        {
            // This assigns the backing field directly, so a negative quantity is stored here even
            // though the property setter would reject it.
            _qtyRecommended = QtyRecommended;
            _captionText = CaptionText;
            _messageText = MessageText;
            this.Icon = Icon;
            this.Type = Type;
        }
        #endregion
    }
}
