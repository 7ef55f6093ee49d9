/*
 * Lays out the design-input text boxes in code and exposes them as ISimpleInputView properties,
 * with the control passed to SimpleInputPresenter as its view. OnLoad does work only when the
 * control is hosted in a DesignOptionForm. There it fills the boxes and controller limits through
 * the presenter and subscribes to the form's apply event. On apply, ValidateEntries gathers every
 * problem into one red label, and the presenter completes the model. The model then returns to the
 * form through the event args. Controller limits, output count and phase count are plain
 * properties that must be set before validation reads them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.DesignOptions
{
    /// <summary>
    /// The design's inputs (name, Vin range, Vout and Iout of one or two outputs) in the
    /// DesignOptionForm. SimpleInputPresenter fills it from the selected design; on Apply it checks
    /// the entries against the controller's limits and hands the model to the form.
    /// </summary>
    public class SimpleInputControl : UserControl, ISimpleInputView
    {
        private readonly ISimpleInputPresenter presenter;
        private readonly TextBox txtDesignName = new TextBox();
        private readonly TextBox txtVinMin = new TextBox();
        private readonly TextBox txtVinMax = new TextBox();
        private readonly TextBox txtVout = new TextBox();
        private readonly TextBox txtIout = new TextBox();
        private readonly TextBox txtVout2 = new TextBox();
        private readonly TextBox txtIout2 = new TextBox();
        private readonly Panel panelOutput2 = new Panel();
        private readonly CheckBox chkAutoComponentPick = new CheckBox();
        private readonly Label lblError = new Label();

        public SimpleInputControl()
        {
            int y = 10;
            AddRow(this, "Design name", txtDesignName, ref y, 300);
            AddRow(this, "Vin min (V)", txtVinMin, ref y, 100);
            AddRow(this, "Vin max (V)", txtVinMax, ref y, 100);
            AddRow(this, "Vout (V)", txtVout, ref y, 100);
            AddRow(this, "Iout (A)", txtIout, ref y, 100);
            // The second-output panel starts at the running y after five rows. Its rows restart at
            // y2 = 0 because their positions are relative to the panel.
            panelOutput2.SetBounds(0, y, 500, 64);
            int y2 = 0;
            AddRow(panelOutput2, "Vout 2 (V)", txtVout2, ref y2, 100);
            AddRow(panelOutput2, "Iout 2 (A)", txtIout2, ref y2, 100);
            Controls.Add(panelOutput2);
            chkAutoComponentPick.Text = "Pick all components again";
            // y is not advanced past the 64 px panel, so the checkbox sits 70 px below the panel's
            // top and the error label 30 px lower.
            chkAutoComponentPick.SetBounds(10, y + 70, 300, 24);
            Controls.Add(chkAutoComponentPick);
            lblError.ForeColor = System.Drawing.Color.Red;
            lblError.SetBounds(10, y + 100, 480, 120);
            Controls.Add(lblError);
            // The model is created before the presenter, so the view never exposes a null model.
            MyDesignOptionModel = new DesignOptionModel();
            presenter = new SimpleInputPresenter(this);
        }

        /// <summary>
        /// Passing y by ref lets successive calls stack rows 32 px apart; five rows starting at y =
        /// 10 leave y = 170.
        /// </summary>
        private static void AddRow(Control parent, string caption, TextBox box, ref int y, int width)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, y + 3, 140, 20);
            box.SetBounds(160, y, width, 22);
            parent.Controls.Add(label);
            parent.Controls.Add(box);
            y += 32;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DesignOptionForm form = ParentForm as DesignOptionForm;
            // Outside a DesignOptionForm nothing is loaded and no apply handler is attached.
            if (form == null)
            {
                return;
            }
            // InvariantCulture keeps the id string free of culture-specific formatting.
            CurrentDesignID = Program.MainWindow.UserProfile.DesignIDSelected.ToString(CultureInfo.InvariantCulture);
            presenter.LoadInitialDesignInputs();
            presenter.SetControllerMinAndMax();
            presenter.SetOutput2ControlPanelVisibility();
            form.onApplyClickEvent += form_onApplyClickEvent;
        }

        /// <summary>
        /// Runs before the form reads the model: checks the entries, then lets the presenter set
        /// the change status and copy the inputs into the model.
        /// </summary>
        private void form_onApplyClickEvent(object sender, DesignOptionEventArgs e)
        {
            // An invalid entry does not stop the apply. The presenter calls still run, and the
            // result only travels to the form as IsUserInputValid.
            MyDesignOptionModel.IsUserInputValid = ValidateEntries();
            presenter.SetDesignChangeStatus();
            presenter.SetFinalUserInputs();
            e.MyDesignOptionModel = MyDesignOptionModel;
        }

        /// <summary>
        /// Every entry must be a number inside the controller's range, VinMin no larger than
        /// VinMax, and the name must not be empty; the messages are shown below the entries.
        /// </summary>
        public bool ValidateEntries()
        {
            // Messages accumulate, one per line, so every problem shows at once.
            string errors = "";
            // Trimming first means a name made only of spaces is rejected.
            if (string.IsNullOrEmpty(TextBoxDesignName.Trim()))
            {
                errors += "Enter a design name.\n";
            }
            // An unparsable entry comes back as 0, so the ordering check still runs. For example,
            // Vin min 20 with Vin max "x" adds both the number message and the ordering message.
            decimal vinMin = CheckRange("Vin min", TextBoxInputRangeVinMin, Controller_VinMin, Controller_VinMax, ref errors);
            decimal vinMax = CheckRange("Vin max", TextBoxInputRangeVinMax, Controller_VinMin, Controller_VinMax, ref errors);
            if (vinMin > vinMax)
            {
                errors += "Vin min must not be larger than Vin max.\n";
            }
            CheckRange("Vout", TextBoxOutputRangeVout, Controller_VoutMin, Controller_VoutMax, ref errors);
            // The first output's current limit scales with the phase count, and Math.Max treats 0
            // phases as 1. For example, IoutMax 20 with 3 phases allows up to 60. The second
            // output uses the unscaled limit.
            CheckRange("Iout", TextBoxOutputRangeIout, Controller_IoutMin, Controller_IoutMax * Math.Max(NumberOfPhases, 1), ref errors);
            // With a single output, whatever text remains in the second-output boxes is ignored.
            if (NumberOfOutputs > 1)
            {
                CheckRange("Vout 2", TextBoxOutput2RangeVout, Controller_VoutMin, Controller_VoutMax, ref errors);
                CheckRange("Iout 2", TextBoxOutput2RangeIout, Controller_IoutMin, Controller_IoutMax, ref errors);
            }
            lblError.Text = errors;
            return errors.Length == 0;
        }

        /// <summary>
        /// Parses with the current culture, so a comma-decimal culture reads "3,3" as 3.3.
        /// NumberStyles.Number also allows a sign and thousands separators.
        /// </summary>
        private static decimal CheckRange(string name, string text, decimal min, decimal max, ref string errors)
        {
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                errors += name + " must be a number.\n";
                return 0;
            }
            // Zero or negative always fails. Bounds apply only when max is above 0, so an unset
            // limit of 0 accepts 500. With min 4.5 and max 17, an entry of 18 is rejected.
            if (value <= 0 || (max > 0 && (value < min || value > max)))
            {
                errors += string.Format(CultureInfo.CurrentCulture, "{0} must be between {1} and {2}.\n", name, min, max);
            }
            // Out-of-range values are still returned, so the Vin ordering check compares the real
            // numbers.
            return value;
        }

        #region ISimpleInputView

        public string TextBoxInputRangeVinMin { get { return txtVinMin.Text; } set { txtVinMin.Text = value; } }
        public string TextBoxInputRangeVinMax { get { return txtVinMax.Text; } set { txtVinMax.Text = value; } }
        public string TextBoxOutputRangeVout { get { return txtVout.Text; } set { txtVout.Text = value; } }
        public string TextBoxOutputRangeIout { get { return txtIout.Text; } set { txtIout.Text = value; } }
        public string TextBoxOutput2RangeVout { get { return txtVout2.Text; } set { txtVout2.Text = value; } }
        public string TextBoxOutput2RangeIout { get { return txtIout2.Text; } set { txtIout2.Text = value; } }
        public string TextBoxDesignName { get { return txtDesignName.Text; } set { txtDesignName.Text = value; } }
        public DesignOptionModel MyDesignOptionModel { get; set; }
        public bool ChkBoxAutoComponentPickActive { get { return chkAutoComponentPick.Checked; } set { chkAutoComponentPick.Checked = value; } }
        public decimal Controller_VinMin { get; set; }
        public decimal Controller_VinMax { get; set; }
        public decimal Controller_VoutMin { get; set; }
        public decimal Controller_VoutMax { get; set; }
        public decimal Controller_IoutMax { get; set; }
        public decimal Controller_IoutMin { get; set; }
        public Guid Controller_GUID { get; set; }
        /// <summary>
        /// WinForms reports Visible as false while any parent is hidden, so this getter can read
        /// false even after true was set.
        /// </summary>
        public bool MultiVoutPanelVisibility { get { return panelOutput2.Visible; } set { panelOutput2.Visible = value; } }
        public int NumberOfOutputs { get; set; }
        public int NumberOfPhases { get; set; }
        public string CurrentDesignID { get; set; }

        #endregion
    }
}
