/*
 * Sets up the TPS54617 variant on top of DesignTPS54610 by loading its own schematic, replacing
 * the default inputs, and overriding how the timing resistor is specified. The timing resistor
 * comes from a formula in the switching frequency in MHz. It is then rounded to a standard value,
 * clamped between 27 kΩ and 180 kΩ, fixed as both minimum and maximum, and given a wattage limit
 * from the controller's bias voltage.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54617 : DesignTPS54610
    {
        public DesignTPS54617()
        {

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? SchematicID = 0;
            ta.GetDataByBasePartReference("TPS54617", ref SchematicID);
            this._SchematicID = (int)SchematicID;
            
            this.LoadSchematicXamlFile();

            // SetDefaultInputs replaces _DesignSpecDefaults with a new object, so it must run
            // before SetChannel; in the reverse order the channel would be stored on an object
            // that is then discarded.
            SetDefaultInputs();
            DesignInputChannel dic = SetDesignInputForChannel();

            this._DesignSpecDefaults.SetChannel(0, dic);

        }

        private DesignInputChannel SetDesignInputForChannel()
        {
            // The transient current and voltage step arguments come from DesignSWIFT's shared
            // constants rather than literals.
            DesignInputChannel dic = new DesignInputChannel(
                1.8,
                3.0, 4.0, 6.0,
                100.0e-3, 11.0,
                0.1, 0.3,
                DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                20, 45, 0.0);
            return dic;
        }

        private void SetDefaultInputs()
        {
            this._DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapPolymerAluminum,
                false, true, false, false,
                0.003,
                true,
                25,
                1600000,
                ControllerApplicationTypes.Simple,
                2.95);
        }

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket ds = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            ds.Target.IsNeeded = true;

            // The switching frequency is converted to MHz and narrowed to float before the
            // formula.
            float fSwitch = Convert.ToSingle(this._DesignSpecToUse.FrequencySwitching / Math.Pow(10, 6));
            // Example: at 1.6 MHz this gives 51000 / 1.6 − 4400 = 27,475 Ω; at 0.25 MHz it gives
            // 199,600 Ω, which the clamp below lowers to 180 kΩ.
            ds.Target.ValueMin = Math.Pow(10, 3) * 51 / fSwitch - 4400;

            ds.Target.ValueMin = DesignCalculations.FindStandardValueResistor(ds.Target.ValueMin, StandardValueOptions.FindClosest);
            // The clamps are applied after rounding, so the bounds 27 kΩ and 180 kΩ are used
            // exactly even if they are not standard values.
            if (ds.Target.ValueMin < 27E3) ds.Target.ValueMin = 27E3;
            if (ds.Target.ValueMin > 180E3) ds.Target.ValueMin = 180E3;
            // Minimum and maximum are set equal, so only one exact value is accepted.
            ds.Target.ValueMax = ds.Target.ValueMin;

            // The wattage limit is BiasVoltage squared over the final clamped resistance.
            ds.Target.WattageMax = Math.Pow(this._Controller.BiasVoltage, 2) / ds.Target.ValueMin;
            OperationResult result = new OperationResult(true, "Timing Resistor Spec Calculated.");

            return result;
        }
    }
}
