/*
 * Sets single-channel default design inputs for this controller and overrides how the
 * current-limit resistor is specified. The resistor value scales with the maximum output current
 * and the larger of the high-side FET's two calculated resistances. It is then snapped to a
 * standard value, and a wattage limit is derived from that rounded value.
 */
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40009 : DesignTPS40007Family
    {
        public DesignTPS40009()
        {
            #region Default Inputs
            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false, true, false, true,
                0.008,
                true,
                25,
                600000,
                ControllerApplicationTypes.Simple,
                0.0);

            DesignInputChannel dic1 = new DesignInputChannel(
                1.2,
                3, 3.6, 10.0,
                100.0e-3, 12.0,
                24.0e-3, 0.3,
                10, 4,
                10, 45,
                0.0);

            this._DesignSpecDefaults.SetChannel(0, dic1);

            #endregion
        }

        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {
            Socket ds = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // Takes the worse of the two resistances calculated at the input-voltage extremes, so
            // the limit covers both cases.
            double ResFETMax = DesignCalculations.GetLarger(ds.ActualCalulatedWithVinMax.Resistance, ds.ActualCalulatedWithVinMin.Resistance);
            double Iout = this._DesignSpecToUse.GetChannel(ChannelNum).IoutMax;
            // Example: IoutMax = 10 A and ResFETMax = 0.01 Ω give 2.5·10·0.01/15e-6 ≈ 16,667 Ω
            // before rounding.
            double ResValToSet = 2.5 * Iout * ResFETMax / 15e-6;

            double Voltscale = 9.5e-06;
            // The scale used for the wattage limit switches only when VinMax exceeds 3.0; exactly
            // 3.0 keeps 9.5e-6.
            if (this._DesignSpecToUse.GetChannel(ChannelNum).VinMax > 3.0) Voltscale = 11e-06;


            ResValToSet = DesignCalculations.FindStandardValueResistor(ResValToSet, StandardValueOptions.FindClosest);

            this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit).Target.ValueMax = ResValToSet;
            // Wattage is computed from the rounded standard value, so it matches the resistor
            // actually specified.
            this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit).Target.WattageMax = Voltscale * Voltscale * ResValToSet;


            OperationResult result = new OperationResult(true, "Current Limit Resistor Spec Calculated.");

            return result;
        }

    }
}
