/*
 * Sets the defaults for a TPS54x10-family design. The constructor replaces channel 0 of the
 * inherited defaults with a fixed parameter set, overrides the switching frequency to 700000, and
 * marks the frequency as externally programmed. It then looks up the schematic stored under
 * "TPS54x10-20pin" and loads its XAML.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
    using System.Xml.Serialization;

    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

    public class DesignTPS54110 : DesignTPS54x10Family
    {        
        public DesignTPS54110()
            : base()
        {
            DesignInputChannel ch0 = _DesignSpecDefaults.GetChannel(0);
            ch0 = new DesignInputChannel(1.5, 3, 6, 1.5, 0.1, 3, 0.035, .2, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 45, 0);
            // SetChannel is what stores the new channel, so it must come before any later reads of
            // the defaults.
            _DesignSpecDefaults.SetChannel(0, ch0);
            _DesignSpecDefaults.OverrideFrequencySwitching(700000);
            FreqSetting = SwitchingFreqSetting.externallyProgrammed;
            // The lookup fills schematicId through the ref argument; .Value throws
            // InvalidOperationException if it comes back null.
            int? schematicId = 0;
            (new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter()).GetDataByBasePartReference("TPS54x10-20pin", ref schematicId);
            _SchematicID = schematicId.Value;
            // Loading depends on _SchematicID being set on the line above, so these two steps must
            // stay in this order.
            this.LoadSchematicXamlFile();
        }
    }
}
