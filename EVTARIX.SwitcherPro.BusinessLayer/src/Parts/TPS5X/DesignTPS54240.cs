/*
 * Sets up the TPS54240 design on top of DesignTPS54260 and reuses its socket enums, role and
 * position mappings, socket types and temperature limit. Because the base constructor runs first,
 * this constructor reassigns the same fields. It gives them this part's schematic and its own
 * input defaults, while the capacitor spec, gate behaviors and constants come out the same as in
 * the base.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// PWM controller TPS54240 design
    /// </summary>
    public class DesignTPS54240 : DesignTPS54260
    {
        
        /// <summary>
        /// DesignTPS54240 constructor
        /// </summary>
        public DesignTPS54240()
        {
            // These three assignments create new instances with the same types and arguments the
            // base constructor uses.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6, -0.5, 1);
            this.GateVoltageBehaviorLowSide = new GateVoltageNotAvailable();


            // Schematic lookup
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? tId = 0;
            // The adapter writes the schematic ID for this part name into tId by reference.
            // Reading tId.Value throws if the lookup leaves it null.
            ta.GetDataByBasePartReference("TPS54240", ref tId);
            _SchematicID = tId.Value;
            // This call comes only after _SchematicID holds the ID found for TPS54240.
            LoadSchematicXamlFile();

            // Design Input Defaults
            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                false,
                false,
                false,
                0.004,
                false,
                25.0,
                500000,
                ControllerApplicationTypes.Simple,
                3.5);

            // These channel 0 defaults match DesignTPS54260's argument for argument. Among the
            // DesignInput arguments above, only 500000 differs, where the base passes 300000.
            DesignInputChannel channel = new DesignInputChannel(
                3.3,
                7.0,
                28.0,
                3.0,
                0.1,
                2.7,
                0.756,
                0.35,
                DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                10,
                60,
                0);

            _DesignSpecDefaults.SetChannel(0, channel);

            // Both _NetListSupported and _KagrSpec are set to the same values the base constructor
            // uses.
            _NetListSupported = false;

            _KagrSpec = 0.031 * 1;

            //Channel Specific
            Channels.getCalculation(0).Kfactor = 0.3; 


        }
 
    }
}
