
/*
 * Sets up a two-channel TPS55386 design: the constructor looks up the part's schematic ID through
 * the schematics table adapter, loads the schematic, then builds default design inputs for a 5 V
 * channel and a 3.3 V channel that share a 9.6–13.2 V input range, and finally sets the shared and
 * per-channel tuning factors.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS55386 : BusinessLayer.Parts.Base.DesignTPS5538xFamily
    {
        public DesignTPS55386()
            : base()
        {
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts at 0 and is passed by ref so the adapter query can write the matching ID
            // back; the cast to int below throws InvalidOperationException if it comes back null.
            int? schematicID = 0;
            schematicsTableAdapter.GetDataByBasePartReference("TPS55386", ref schematicID);
            _SchematicID = (int)schematicID;

            // Called only after _SchematicID has been stored from the lookup above.
            LoadSchematicXamlFile();

            _DesignSpecDefaults = new Engine.DesignInput(
                2,//numOfLaunches
                Enumerations.DesignPriorities.Efficiency,//designPriorities
                Enumerations.ElementTypes.CapPolymerAluminum,//CciDefaultType
                false,//vpDefaultIsManual
                true,//uvloDefaultIsManual
                false,//ssDefaultIsManual
                true ,//softStartOn
                0.0021,//capSoftStart
                true,//on_off_switch
                25,//defaultTemperature
                630000,//defaultSwitchingFreq
                Enumerations.ControllerApplicationTypes.Simple,//StepDownArchitecture
                0 //KagrSpec

            );


            Engine.DesignInputChannel ch0SpecDefaults = new Engine.DesignInputChannel(
                5, //outputVoltage
                9.6,  //minInputVoltage
                13.2,//maxInputVoltage
                3,//ioutMax
                .1,//iterations
                4.5, //UVLON
                .1, //UVLOHyst
                .3, //VripplePP
                10,//capOutputMult
                4,//cin mult
                10,//Cboot
                45, //Channel Switching Freq
                0 //KagrSpec

                );

            Engine.DesignInputChannel ch1SpecDefaults = new Engine.DesignInputChannel(
                3.3, //outputVoltage
                9.6,  //minInputVoltage
                13.2,//maxInputVoltage
                3,//ioutMax
                .1,//iterations
                4.5, //UVLON
                .1, //UVLOHyst
                .3, //VripplePP
                10,//capOutputMult
                4,//cin mult
                10,//Cboot
                45, //Channel Switching Freq
                0 //KagrSpec

                );

            // Index 0 gets the 5 V spec and index 1 gets the 3.3 V spec.
            _DesignSpecDefaults.SetChannel(0, ch0SpecDefaults);
            _DesignSpecDefaults.SetChannel(1, ch1SpecDefaults);
            // Set to 0.2 here, while both default spec objects were built with 0 for KagrSpec.
            _KagrSpec = 0.2;
            // Both channel calculations get the same K factor of 0.3.
            Channels.getCalculation(0).Kfactor = 0.3;
            Channels.getCalculation(1).Kfactor = 0.3;
        }           

    }
}
