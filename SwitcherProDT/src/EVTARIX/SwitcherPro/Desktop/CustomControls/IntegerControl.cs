/*
 * A text-box control for integer input that checks its own value when focus leaves the box, when
 * IsValid is read, or when the ValidateControl delegate is invoked. All three paths run
 * ValidateThisControl, which trims the text, checks the required rule, parses it as a decimal for
 * the MinValue–MaxValue range check, and then matches it against regExToValidate. It shows at most
 * one red message label, placed by MessageLocation according to ErrorMessageOrientation. The
 * validationError field, declared in the designer half, holds the outcome, and TextBoxIntegerType
 * swaps the pattern that later checks use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.CustomControls {
    public partial class IntegerControl : UserControl {
        private string _requiredFieldMessage = "This is a required field.";
        /// <summary>
        /// {0} is filled with MinValue and {1} with MaxValue by string.Format, so a replacement
        /// message may use only those two indexes; a higher index makes string.Format throw a
        /// FormatException.
        /// </summary>
        private string _rangeErrorMessage = "value must be between {0} and {1}";
        private string _intErrorMessage = "Input value should be integer";

        /// <summary>
        /// Holds ValidationHandler from the constructor onward and is exposed through
        /// ValidateControl, so outside code can run this control's validation, for example by
        /// calling the delegate or attaching it to another event.
        /// </summary>
        private event EventHandler ValidateDecimalControl;

        /// <summary>
        /// Accepts one or more digits with at most one leading minus: "42" and "-7" match, but
        /// "+5", "1.0" and "--3" do not.
        /// </summary>
        private System.Text.RegularExpressions.Regex regExToValidate = new System.Text.RegularExpressions.Regex(@"^-[0-9]+$|^[0-9]+$");

        /// <summary>
        /// Together with _minValue, which defaults to 0, this makes the default accepted range 0 to
        /// 100 inclusive.
        /// </summary>
        private int _maxValue = 100;

        /// <summary>
        /// ValidateThisControl resets this to false on every run, so a value set from outside lasts
        /// only until the next validation.
        /// </summary>
        public bool ValidationError
        {
            get { return validationError; }
            set { validationError = value; }
        }

        private IntegerControlErroMessageOrientation _errorMessageOrientation;

        private IntegerType _textBoxIntType;

        public EventHandler ValidateControl {
            get { return ValidateDecimalControl; }
        }

        /// <summary>
        /// Reading this re-runs validation, which trims the text and redraws the labels. The value
        /// is true only when that validation set no ValidationError, so it does not depend on the
        /// control being displayed.
        /// </summary>
        public bool IsValid {
            get {
                ValidateThisControl();
                if (ValidationError == false)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Reads and writes the inner text box, not the UserControl's own Text.
        /// </summary>
        public string Text {
            get { return this.txtBoxInteger.Text; }
            set { this.txtBoxInteger.Text = value; }
        }

        void ValidationHandler(object sender, EventArgs e) {
            ValidateThisControl();
        }

        /// <summary>
        /// Gets or sets the error message for a required
        /// field triggerd by the validate control event handler
        /// </summary>
        public string RequiredFieldMessage {
            get { return _requiredFieldMessage; }
            set { _requiredFieldMessage = value; }
        }

        /// <summary>
        /// Gets or sets the error message for a numeric
        /// range failure triggerd by the validate control event handler
        /// </summary>
        public string RangeErrorMessage {
            get { return _rangeErrorMessage; }
            set { _rangeErrorMessage = value; }
        }

        /// <summary>
        /// Gets or sets the error message for a non integer value
        /// triggerd by the validate control event handler
        /// </summary>
        public string IntegerErrorMessage {
            get { return _intErrorMessage; }
            set { _intErrorMessage = value; }
        }

        public int MaxValue {
            get { return _maxValue; }
            set { _maxValue = value; }
        }
        private int _minValue;

        public int MinValue {
            get { return _minValue; }
            set {
                // Reassigning IsRequiredField only re-applies the asterisk's visibility; changing
                // the bounds does not re-validate the text already shown.
                _minValue = value;
                if (IsRequiredField)
                    IsRequiredField = true;
            }
        }

        
        private bool _isRequiredField;
        /// <summary>
        /// Sets or gets if the textbox is subject to reuired field para 
        /// by the control paramiter or by the validate function
        /// </summary>
        public bool IsRequiredField {
            get { return _isRequiredField; }
            set {
                _isRequiredField = value;
                // Only the asterisk changes here; the required rule itself is applied at the next
                // validation.
                if (value == true) {
                    RequiredFieldIndicatior.Visible = true;
                } else {
                    RequiredFieldIndicatior.Visible = false;
                }
            }
        }

        
        public int TextBoxWidth {
            get { return txtBoxInteger.Width; }
            set {
                this.txtBoxInteger.Width = value;
                // Keeps the asterisk against the box's right edge: with the box at X 0 and a width
                // of 120, the asterisk moves to X 120 and keeps its Y.
                this.RequiredFieldIndicatior.Location = new System.Drawing.Point(this.txtBoxInteger.Location.X + this.txtBoxInteger.Width, this.RequiredFieldIndicatior.Location.Y);
            }
        }

        /// <summary>
        /// Shows message below or in the control
        /// </summary>
        public IntegerControlErroMessageOrientation ErrorMessageOrientation {
            get { return _errorMessageOrientation; }
            set {
                // Only a visible required-field or range label is moved, to the spot computed for
                // the new orientation; the integer-format label keeps its place until the next
                // validation.
                _errorMessageOrientation = value;
                if (lblRequiredFieldMesssage.Visible) {
                    if (_errorMessageOrientation == IntegerControlErroMessageOrientation.Below) {
                        lblRequiredFieldMesssage.Location = MessageLocation;
                    } else {
                        lblRequiredFieldMesssage.Location = MessageLocation;
                    }
                } else if (lblRangeValidationErrorMessage.Visible && lblRangeValidationErrorMessage.Visible) {
                    if (_errorMessageOrientation == IntegerControlErroMessageOrientation.Below) {
                        lblRangeValidationErrorMessage.Location = MessageLocation;
                    } else {
                        lblRangeValidationErrorMessage.Location = MessageLocation;
                    }
                } 
            }
        }

        /// <summary>
        /// Gets or sets what type of integer is allowed
        /// </summary>
        public IntegerType TextBoxIntegerType {
            get { return _textBoxIntType; }
            set {
                // The new pattern only affects later validations; text already on screen is not
                // checked again here.
                _textBoxIntType = value;
                // PositiveNegative allows one leading minus sign: "-12" matches PositiveNegative but not PositiveOnly.
                // Values other than these two keep the previous pattern.
                if (value == IntegerType.PositiveNegative) {
                    regExToValidate = new System.Text.RegularExpressions.Regex(@"^-[0-9]+$|^[0-9]+$");
                } else if (value == IntegerType.PositiveOnly) {
                    regExToValidate = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
                }
            }
        }

        /// <summary>
        /// Below places a message under the box at (0, box height), e.g. (0, 20). Otherwise it goes
        /// to the right of the asterisk at row 0: after Load puts the asterisk at X 86 with width
        /// 13, that is (99, 0).
        /// </summary>
        private Point MessageLocation {
            get {
                if (ErrorMessageOrientation == IntegerControlErroMessageOrientation.Below) {
                    return new Point(0, txtBoxInteger.Height);
                } else {
                    return new Point(RequiredFieldIndicatior.Width + RequiredFieldIndicatior.Location.X, 0);
                }
            }
        }

        public IntegerControl() {
            EVTARIX.SwitcherPro.Desktop.Global.InputValidation.SetEnglishOnly();
            this.InitializeComponent();

            // Set after InitializeComponent, so ValidateControl returns a working delegate for
            // every constructed control.
            this.ValidateDecimalControl = new EventHandler(this.ValidationHandler);
        }

        private void IntegerControl_Load(object sender, EventArgs e) {
            // Overrides the designer's (87, -1) spot: box X 0 plus width 86 puts the asterisk at
            // (86, 0), flush with the box's top edge.
            this.RequiredFieldIndicatior.Location = new System.Drawing.Point(this.txtBoxInteger.Location.X + this.txtBoxInteger.Width, this.txtBoxInteger.Location.Y);
            
        }

        private void ValidateThisControl() {
            // Every run starts as valid with all labels hidden, so only the failure found last is
            // left on screen.
            validationError = false;


            lblRequiredFieldMesssage.Visible = false;
            lblRangeValidationErrorMessage.Visible = false;
            lblIntValidationErrorMessage.Visible = false;
            // The trimmed text is written back into the box, so even reading IsValid changes what
            // the user sees.
            this.txtBoxInteger.Text = txtBoxInteger.Text.Trim();
            // An empty required field stops here, so the range and format checks never run for it.
            if (IsRequiredField == true && string.IsNullOrEmpty(txtBoxInteger.Text)) {
                lblRequiredFieldMesssage.Text = RequiredFieldMessage;
                lblRequiredFieldMesssage.Visible = true;
                lblRangeValidationErrorMessage.Visible = false;

                lblIntValidationErrorMessage.Visible = false;


                lblRequiredFieldMesssage.Location = MessageLocation;
                lblRequiredFieldMesssage.BringToFront();

                ValidationError = true;

                return;
            } else {
                lblRequiredFieldMesssage.Visible = false;
            }

            decimal val;
            // Parsing as decimal lets text such as "12.5" or a number too large for int still be
            // compared against the bounds; the pattern check below then rejects the non-integer
            // forms.
            if (decimal.TryParse(this.txtBoxInteger.Text, out val)) {
                // Both bounds are inclusive: with 0 to 100, "100" passes and "101" fails.
                if (val > (decimal)_maxValue || val < (decimal)_minValue) {
                    lblRangeValidationErrorMessage.Visible = true;
                    lblRequiredFieldMesssage.Visible = false;

                    lblIntValidationErrorMessage.Visible = false;


                    lblRangeValidationErrorMessage.Text =
                        string.Format(RangeErrorMessage, _minValue, _maxValue);

                    lblRangeValidationErrorMessage.Location = MessageLocation;
                    lblRangeValidationErrorMessage.BringToFront();

                    ValidationError = true;
                } else {
                    lblRangeValidationErrorMessage.Visible = false;
                }
            } else {
                // Because an empty required field has already returned, this fires for any
                // non-empty text that does not parse, such as "abc". An empty optional field fails
                // to parse, skips both checks, and counts as valid.
                if (IsRequiredField || (!IsRequiredField && !string.IsNullOrEmpty(txtBoxInteger.Text))) {
                    lblRangeValidationErrorMessage.Visible = true;
                    lblRequiredFieldMesssage.Visible = false;
                    lblIntValidationErrorMessage.Visible = false;


                    lblRangeValidationErrorMessage.Text =
                        string.Format(RangeErrorMessage, _minValue, _maxValue);
                    lblRangeValidationErrorMessage.Location = MessageLocation;
                    lblRangeValidationErrorMessage.BringToFront();

                    ValidationError = true;
                } else {
                    lblRangeValidationErrorMessage.Visible = false;
                }
            }

            // Runs after the range step, so text such as "abc" or "1.5" ends with only the integer
            // message visible and the range label hidden again.
            if (!string.IsNullOrEmpty(this.txtBoxInteger.Text)) {
                if (!this.regExToValidate.IsMatch(this.txtBoxInteger.Text)) {
                    lblIntValidationErrorMessage.Visible = true;
                    lblRangeValidationErrorMessage.Visible = false;
                    lblRequiredFieldMesssage.Visible = false;


                    lblIntValidationErrorMessage.Text = IntegerErrorMessage;

                    lblIntValidationErrorMessage.Location = MessageLocation;
                    lblIntValidationErrorMessage.BringToFront();
                    ValidationError = true;
                } else {
                    lblIntValidationErrorMessage.Visible = false;
                }
            }
        }

        private void txtBoxInteger_KeyUp(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Validation runs each time focus leaves the text box.
        /// </summary>
        private void txtBoxInteger_Leave(object sender, EventArgs e) {
            ValidateThisControl();
        }
    }
}
