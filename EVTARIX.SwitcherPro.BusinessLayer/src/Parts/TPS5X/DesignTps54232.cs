using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// The Design for TPS54232 PowerStage used by the Application
    /// </summary>
    public class DesignTPS54232 : DesignTPS54331
    {
        #region Constructor

        /// <summary>
        /// Constructor for the Design
        /// </summary>
        /// \pre none
        /// \post An instance of this Design exists
        public DesignTPS54232()            
        {
            // The base constructor has already run with its own schematic; this loads the TPS54232
            // schematic over it.
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter =
                new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicID = 0;
            schematicsTableAdapter.GetDataByBasePartReference("TPS54232", ref schematicID);
            this._SchematicID = (int)schematicID;

            // Load and Parse the schematic
            this.LoadSchematicXamlFile();

            // default Design Spec
            // See TPS43060 Datasheet 5.0 - Table Page 5
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency,
                                ElementTypes.CapCeramic,
                                false,
                                false, //NO wc
                                false, //NO wo
                                false, //NO wo
                                0.006,
                                false,
                                25,
                                1000000,//1MHz
                                ControllerApplicationTypes.Simple,
                                2.000000);

            // default Test Application/Design
            // TPS54236 Datasheet v.A SLUS664 Page 26
            DesignInputChannel spec = new DesignInputChannel(3.3, 7.0, 28.0, 2.0, 0.1, 5.8, 0.756, 0.35,
                DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10.0, 60.0, 0.0);

            // The channel must be set after the DesignInput is created, or it would be lost when
            // the defaults object is replaced.
            this._DesignSpecDefaults.SetChannel(0, spec);

            // Netlist creation is turned off for this design.
            _NetListSupported = false; // force user to not create the netlist - no stripped Vout route available to build netlist on
            this._KagrSpec = 0.05; // updated on 2/13/12
            // This sets the K factor on channel 0's calculation only.
            this.Channels.getCalculation(0).Kfactor = 0.3;
        }                
        #endregion
    }
}
