using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Factory defaults for the TPS54291. Everything not set here comes from DesignTPS5429xFamily.
    /// </summary>
    public class DesignTPS54291 : DesignTPS5429xFamily
    {
            public DesignTPS54291()
            {

                int? schematicID = 0;
                new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter().GetDataByBasePartReference("TPS54291", ref schematicID);
                // .Value throws InvalidOperationException if the lookup leaves schematicID null.
                // It starts at 0, so if the lookup leaves it untouched the part gets schematic ID
                // 0.
                _SchematicID = schematicID.Value;

                LoadSchematicXamlFile();

                _DesignSpecDefaults = new DesignInput(2, // parametric tab data
                                                DesignPriorities.Efficiency,   //  Design Priority
                                                ElementTypes.CapPolymerAluminum,    //  Input Capacitor Type
                                                false,    //  Design Review for Channels A
                                                true,   //  Enable Star
                                                false,   //  User Controls Fast Transient Loop
                                                true,   //  Auto KAGD
                                                0.0026,  //  Rds_On temperature Coefficient
                                                true,  //  Free Air or Enclosed
                                                25,    //  Ambient Temp
                                                600000,  //  Switching Freq
                                                ControllerApplicationTypes.Simple, // Application Type
                                                0.0);    // Channel-specific KAG

                // channel-specific Design Spec 
                DesignInputChannel ChA = new DesignInputChannel(5,     // Vin (V) (chA&chB)
                                                9.6,     // Vin Range HI (V) (chA&chB)
                                                13.2,    // Vin Range NOM (V) (chA&chB)
                                                3,     // Vout (V) (chA&chB)
                                                0.1,     // IoutMin (A)
                                                3.8,     // IoutMax (A) 
                                                0.1,     // Vripple (%Vout) (chA only)
                                                0.3,     // Iripple (%Iout) (chA only)
                                                10,   // Deramp Time (us) (chA only)
                                                4,    // Softstart TIme (ms) (chA only)
                                                10,   // OnTime XConst (chA&chB)
                                                45,   // MaxDuty (%) (chA&chB)
                                                0.0); // KAG (channel-specific KAG for channel A). 

        // Channel B takes the same positional arguments as channel A, so the labels above apply
        // here. Only the first value differs: 3.3 here against 5 for channel A.
        DesignInputChannel ChB = new DesignInputChannel(3.3,
                                                9.6,
                                                13.2,
                                                3,
                                                0.1,
                                                3.8,
                                                0.1,
                                                0.3,
                                                10,
                                                4,
                                                10,
                                                45,
                                                0.0);

                // Channel slots 0 and 1 are the only ones filled here. Any channel the base class
                // reads beyond these keeps whatever DesignInput gives it by default.
                _DesignSpecDefaults.SetChannel(0, ChA);
                _DesignSpecDefaults.SetChannel(1, ChB); 

                // One value covers both channels. There is no per-channel copy to keep in step.
                _KagrSpec = 0.2; //  Shared between channels

                // Both channels get the same Kfactor. Each assignment goes to its own calculation,
                // so a change must update both lines to keep the channels equal.
                this.Channels.getCalculation(0).Kfactor = 0.3;
                this.Channels.getCalculation(1).Kfactor = 0.3;

            }
    }
}
