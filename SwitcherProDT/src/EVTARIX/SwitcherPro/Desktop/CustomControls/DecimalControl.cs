/*
 * A WinForms user control that wraps a text box for a decimal value, with an optional required
 * flag and an inclusive minimum–maximum range. Validation can start in three ways: the text box
 * losing focus, a read of IsValid, or a parent calling the delegate returned by ValidateControl.
 * All three end in ValidateThisControl. That method resets ValidationError, trims the text, and
 * shows at most one of two red labels at the point MessageLocation computes from
 * ErrorMessageOrientation. A red asterisk next to the box shows IsRequiredField and moves with the
 * box's width.
 */
#region

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using EVTARIX.SwitcherPro.Desktop.Global;

#endregion

namespace EVTARIX.SwitcherPro.Desktop.CustomControls
{
    public class DecimalControl : UserControl
    {
        /// <summary>
        /// Replaces the designer text of lblRequiredFieldMesssage, which has no final period, the
        /// first time a required check fails.
        /// </summary>
        private string _requiredFieldMessage = "This is a required field.";
        /// <summary>
        /// Used both for out-of-range numbers and for text that does not parse. With the defaults,
        /// "abc" shows "value must be between 0 and 100".
        /// </summary>
        private string _rangeErrorMessage = "value must be between {0} and {1}";
        /// <summary>
        /// Together with _minValue defaulting to 0, an unconfigured control accepts 0 to 100.
        /// </summary>
        private decimal _maxValue = 100;

        public DecimalControl()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
            // Lets a parent form get the delegate from ValidateControl and run validation on
            // demand.
            ValidateDecimalControl = ValidationHandler;
        }

        /// <summary>
        /// Pins the asterisk to the text box's top-right corner. The box sits at (0, 0) with width
        /// 86, so the asterisk moves from its designer point (86, -2) to (86, 0).
        /// </summary>
        private void DecimalControl_Load(object sender, EventArgs e)
        {
            RequiredFieldIndicatior.Location = new Point(TextBox.Location.X + TextBox.Width, TextBox.Location.Y);
        }

        /// <summary>
        /// The setter only shows or hides the asterisk. It does not revalidate, so any message
        /// already on screen stays until the next validation.
        /// </summary>
        public bool IsRequiredField
        {
            get { return _isRequiredField; }
            set
            {
                _isRequiredField = value;
                if (value)
                {
                    RequiredFieldIndicatior.Visible = true;
                }
                else
                {
                    RequiredFieldIndicatior.Visible = false;
                }
            }
        }

        /// <summary>
        /// Setting a width of 120 puts the asterisk at X = 0 + 120 = 120, and a Right message then
        /// starts at 120 + 13 = 133.
        /// </summary>
        public int TextBoxWidth
        {
            get { return TextBox.Width; }
            set
            {
                TextBox.Width = value;
                // Keeps the asterisk on the text box's right edge and keeps its Y.
                RequiredFieldIndicatior.Location = new Point(TextBox.Location.X + TextBox.Width,
                                                             RequiredFieldIndicatior.Location.Y);
            }
        }

        public string RequiredFieldMessage
        {
            get { return _requiredFieldMessage; }
            set { _requiredFieldMessage = value; }
        }

        public string RangeErrorMessage
        {
            get { return _rangeErrorMessage; }
            set { _rangeErrorMessage = value; }
        }

        /// <summary>
        /// The two bounds are not checked against each other. If MinValue is greater than MaxValue,
        /// no parsed value can pass the range test.
        /// </summary>
        public decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public decimal MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                if (IsRequiredField)
                {
                    IsRequiredField = true;
                }
                
            }
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Tabbing or clicking away from the box runs the full validation, so a message appears as
        /// soon as focus leaves.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            ValidateThisControl();
        }
        private event EventHandler ValidateDecimalControl;

        /// <summary>
        /// Callers can pass any sender and arguments, because ValidationHandler ignores both.
        /// </summary>
        public EventHandler ValidateControl
        {
            get
            { return ValidateDecimalControl; }
        }

        /// <summary>
        /// Reading this property has side effects. It trims the text and can show, hide or move the
        /// message labels.
        /// </summary>
        public bool IsValid
        {
            get
            {
                ValidateThisControl();
                // ValidationError is set by ValidateThisControl, so the result does not depend on
                // the control being displayed.
                if (ValidationError)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Hides UserControl.Text. Only code that holds a DecimalControl reference reaches the text
        /// box; through a Control reference, the base Text is used.
        /// </summary>
        public new string Text
        {
            get
            {
                return TextBox.Text;
            }
            set
            {
                TextBox.Text = value;
            }
        }
        private void ValidationHandler(object sender, EventArgs e)
        {
            ValidateThisControl();
        }
        /// <summary>
        /// Example with IsRequiredField true and the default range: " 150 " is trimmed to "150" and
        /// parses to 150, which is above 100. The range message then reads "value must be between 0
        /// and 100" and ValidationError is true.
        /// </summary>
        private void ValidateThisControl()
        {
            ValidationError = false;
            // The trimmed text is written back into the box, so "  5 " becomes "5" on screen.
            TextBox.Text = TextBox.Text.Trim();
            // On this path lblValidationErrorMessage keeps whatever state it had from the previous
            // run.
            if (IsRequiredField && string.IsNullOrEmpty(TextBox.Text))
            {
                lblRequiredFieldMesssage.Text = RequiredFieldMessage;
                lblRequiredFieldMesssage.Visible = true;
                lblRequiredFieldMesssage.Location = MessageLocation;
                lblRequiredFieldMesssage.BringToFront();
                ValidationError = true;
                return;
            }
            
            // This line is reached only after the required check passes, so a required message
            // left from an earlier run is cleared here.
            lblRequiredFieldMesssage.Visible = false;
           decimal tryParseDouble;
            
            // Parsed with the current culture's number rules.
            if( decimal.TryParse( TextBox.Text, out tryParseDouble ))
            {

                // Both bounds are inclusive. With the defaults 0 and 100, the value 100 passes and
                // 100.01 fails.
                if (tryParseDouble > _maxValue || tryParseDouble < _minValue)
                {
                    lblValidationErrorMessage.Visible = true;
                    // A custom RangeErrorMessage may use only the placeholders {0} (min) and {1}
                    // (max). A higher index makes string.Format throw a FormatException.
                    lblValidationErrorMessage.Text = string.Format(RangeErrorMessage, _minValue, _maxValue);
                    lblValidationErrorMessage.Location = MessageLocation;
                    lblValidationErrorMessage.BringToFront();
                    ValidationError = true;
                    return;
                }
                else
                {
                    lblValidationErrorMessage.Visible = false;
                    return;
                }

            }
            else
             if (IsRequiredField || (!IsRequiredField && !string.IsNullOrEmpty(TextBox.Text)))
            {
                // The text did not parse. Empty required text already returned above, so this
                // branch in effect catches any non-empty text that is not a number. It reuses the
                // range message instead of a separate format message.
                lblValidationErrorMessage.Visible = true;
                lblValidationErrorMessage.Text = string.Format(RangeErrorMessage, _minValue, _maxValue);
                lblValidationErrorMessage.Location = MessageLocation;
                lblValidationErrorMessage.BringToFront();
                ValidationError = true;
                return;
            }
            else
            {
                
                // An empty optional field counts as valid, and ValidationError keeps the false
                // value set at the start of the method.
                lblValidationErrorMessage.Visible = false;
            }
        }

        private DecimalControlErroMessageOrientation _errorMessageOrientation;

        public DecimalControlErroMessageOrientation ErrorMessageOrientation
        {
            get { return _errorMessageOrientation; }
            // MessageLocation reads the new orientation, so a message that is already shown moves
            // at once.
            set
            {
                _errorMessageOrientation = value;
                if (lblRequiredFieldMesssage.Visible)
                {
                    if (_errorMessageOrientation == DecimalControlErroMessageOrientation.Right)
                    {
                        lblRequiredFieldMesssage.Location = MessageLocation;
                    }
                    else
                    {
                        lblRequiredFieldMesssage.Location = MessageLocation;
                    }


                }
                else
                    if (lblValidationErrorMessage.Visible || lblValidationErrorMessage.Visible)
                    {
                        if (_errorMessageOrientation == DecimalControlErroMessageOrientation.Right)
                        {
                            lblValidationErrorMessage.Location = MessageLocation;
                        }
                        else
                        {
                            lblValidationErrorMessage.Location = MessageLocation;
                        }
                    }
            }
        }

        /// <summary>
        /// Below puts the message below the box at (0, 20) for the default height. Right
        /// puts it right of the indicator at (86 + 13, 0) = (99, 0).
        /// </summary>
        private Point MessageLocation
        {
            get
            {
                if (ErrorMessageOrientation == DecimalControlErroMessageOrientation.Below)
                {
                    return new Point(0, TextBox.Height);
                }
                else
                {
                    return new Point(RequiredFieldIndicatior.Width + RequiredFieldIndicatior.Location.X, 0);
                }
            }
        }
private bool _isRequiredField;
        private decimal _minValue;
        private IContainer components;
        /// <summary>
        /// Both labels are public, so outside code can change them. Each validation run overwrites
        /// their Text, Visible and Location as needed.
        /// </summary>
        public Label lblRequiredFieldMesssage;
        private TextBox TextBox;
        public Label lblValidationErrorMessage;
        private Label RequiredFieldIndicatior;

        /// <summary>
        /// Nothing in this class assigns components, so the child controls are released through
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

/// <summary>
///     Required method for Designer support - do not modify
///     the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
    this.TextBox = new System.Windows.Forms.TextBox();
    this.lblRequiredFieldMesssage = new System.Windows.Forms.Label();
    this.lblValidationErrorMessage = new System.Windows.Forms.Label();
    this.RequiredFieldIndicatior = new System.Windows.Forms.Label();
    this.SuspendLayout();
    // 
    // TextBox
    // 
    this.TextBox.Location = new System.Drawing.Point(0, 0);
    this.TextBox.Name = "TextBox";
    this.TextBox.Size = new System.Drawing.Size(86, 20);
    this.TextBox.TabIndex = 0;
    this.TextBox.Leave += new System.EventHandler(this.TextBox_Leave);
    this.TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
    // 
    // lblRequiredFieldMesssage
    // 
    this.lblRequiredFieldMesssage.AutoSize = true;
    this.lblRequiredFieldMesssage.ForeColor = System.Drawing.Color.Red;
    this.lblRequiredFieldMesssage.Location = new System.Drawing.Point(8, 19);
    this.lblRequiredFieldMesssage.Name = "lblRequiredFieldMesssage";
    this.lblRequiredFieldMesssage.Size = new System.Drawing.Size(109, 13);
    this.lblRequiredFieldMesssage.TabIndex = 1;
    this.lblRequiredFieldMesssage.Text = "This is a required field";
    this.lblRequiredFieldMesssage.Visible = false;
    // 
    // lblValidationErrorMessage
    // 
    this.lblValidationErrorMessage.AutoSize = true;
    this.lblValidationErrorMessage.ForeColor = System.Drawing.Color.Red;
    this.lblValidationErrorMessage.Location = new System.Drawing.Point(3, 34);
    this.lblValidationErrorMessage.Name = "lblValidationErrorMessage";
    this.lblValidationErrorMessage.Size = new System.Drawing.Size(98, 13);
    this.lblValidationErrorMessage.TabIndex = 2;
    this.lblValidationErrorMessage.Text = "Invalid Format Error";
    this.lblValidationErrorMessage.Visible = false;
    // 
    // RequiredFieldIndicatior
    // 
    this.RequiredFieldIndicatior.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RequiredFieldIndicatior.ForeColor = System.Drawing.Color.Red;
    this.RequiredFieldIndicatior.Location = new System.Drawing.Point(86, -2);
    this.RequiredFieldIndicatior.Name = "RequiredFieldIndicatior";
    this.RequiredFieldIndicatior.Size = new System.Drawing.Size(13, 16);
    this.RequiredFieldIndicatior.TabIndex = 3;
    this.RequiredFieldIndicatior.Text = "*";
    this.RequiredFieldIndicatior.Visible = false;
    // 
    // DecimalControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.Transparent;
    this.Controls.Add(this.RequiredFieldIndicatior);
    this.Controls.Add(this.TextBox);
    this.Controls.Add(this.lblValidationErrorMessage);
    this.Controls.Add(this.lblRequiredFieldMesssage);
    this.Name = "DecimalControl";
    this.Size = new System.Drawing.Size(256, 70);
    this.Load += new System.EventHandler(this.DecimalControl_Load);
    this.ResumeLayout(false);
    this.PerformLayout();

}

        #endregion

        private bool validationError;

        /// <summary>
        /// Outside code can set this, but each validation run first resets it to false and then
        /// recomputes it.
        /// </summary>
        public bool ValidationError
        {
            get { return validationError; }
            set { validationError = value; }
        }
    }
}
