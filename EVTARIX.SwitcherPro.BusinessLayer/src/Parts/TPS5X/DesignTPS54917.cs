/*
 * Defines the TPS54917 design, a variant of the TPS54910 design. The constructor finds this part's
 * schematic record, loads its layout and then installs the default design inputs, including one
 * channel's settings. The timing-resistor override either marks the resistor as not needed at a
 * switching frequency of exactly 550000 or sizes it from that frequency.
 */
using System;

using EVTARIX.SwitcherPro.DataSets;
using SWIFT = EVTARIX.SwitcherPro.BusinessLayer.Parts.Base.DesignSWIFT;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using MelviDor.DesignReport;
using SPR = global::EVTARIX.SwitcherPro.BusinessLayer.Properties.Resources;




namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54917 : DesignTPS54910
    {
        public DesignTPS54917()
        {

            var Adapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicID = 0;
            // The ID is returned through the ref parameter, and .Value below requires the lookup
            // to leave it non-null.
            Adapter.GetDataByBasePartReference("TPS54917", ref schematicID);
            this._SchematicID = schematicID.Value;

            this.LoadSchematicXamlFile();



            // This must run before SetChannel, because it replaces _DesignSpecDefaults and would
            // discard any channel set earlier.
            SetDefaultInputs();
            DesignInputChannel DesignInputforChannel = this.SetDesignInputForChannel();
            this._DesignSpecDefaults.SetChannel(0, DesignInputforChannel);
        }

        private Engine.DesignInputChannel SetDesignInputForChannel()
        {
            return new DesignInputChannel(1.8, 3, 4, 9, .1, 11, .1, .3, SWIFT.TRANSIENT_SWIFT_CURRENT_STEP, SWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 20, 45, 0);
        }


        private void SetDefaultInputs()
        {

             this._DesignSpecDefaults = new DesignInput(1,
                                                                 DesignPriorities.Efficiency,
                                                                 ElementTypes.CapPolymerAluminum,
                                                                 false,
                                                                 true,
                                                                 false,
                                                                 false,
                                                                 .003, true, 25,
                                                                 1600000,
                                                                 ControllerApplicationTypes.Simple,
                                                                 2.95
                                                );

        }
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {

            // The sync-pin flag and the resistor decision below test the same exact frequency, so
            // the two results always agree.
            if (this._DesignSpecToUse.FrequencySwitching == 550000)
            {
                isSyncPinConnectedToVin = true;
            }
            else
            {
                isSyncPinConnectedToVin = false;
            }
            Socket RtSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            
            if (this._DesignSpecToUse.FrequencySwitching == 550000)
            {
                // Only the IsNeeded flag is cleared here; ValueMax and WattageMax keep whatever
                // they held before.
                RtSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Timing Resistor Needed.");
            }
            else
            {

                RtSocket.Target.IsNeeded = true;

                // For example, 1000000 Hz gives 51000e6 / 1e6 - 4700 = 46300 ohms before rounding.
                RtSocket.Target.ValueMax = 51000 * System.Math.Pow(10, 6) / this._DesignSpecToUse.FrequencySwitching - 4700;
                // The raw value is snapped to the closest standard resistor, so the wattage below
                // uses the rounded resistance.
                RtSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RtSocket.Target.ValueMax, StandardValueOptions.FindClosest);
                // Power is the bias voltage squared over the chosen resistance, which assumes the
                // full bias voltage sits across the resistor.
                RtSocket.Target.WattageMax = System.Math.Pow(this._Controller.BiasVoltage, 2) / RtSocket.Target.ValueMax;
                return new OperationResult(true, "Timing Resistor Spec Calculated.");
            }


        }
    }
}
