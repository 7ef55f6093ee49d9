/*
 * Specialises the TPS54350 design for the TPS54550. The base constructor runs first; this one then
 * looks up the TPS54550 schematic and replaces the defaults with polymer-aluminum capacitors, a
 * 500000 maximum frequency and one 3.3 V channel for 6–18 V in and up to 4.2 A.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54550 : DesignTPS54350
    {

        public DesignTPS54550()
            : base()
        {
            int? Id = 0;
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new SchematicsTableAdapter();

            ta.GetDataByBasePartReference("TPS54550", ref Id);
            _SchematicID = (int)Id;

            LoadSchematicXamlFile();

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, false,
                                                        false, true, 0.004, true, 25, 500000, ControllerApplicationTypes.Simple, 0); 

            DesignInputChannel ChannelSpec = new DesignInputChannel(3.3,    //Vout Nominal
                                            6,      //Vout Ripple Target
                                            18,    //Vin Max
                                            6,     //Vin Min
                                            0.1,    //Current Min
                                            4.2,    //Current Max
                                            0.066,   //Kfactor
                                            0.3,  //Ripple Ratio
                                            TRANSIENT_SWIFT_CURRENT_STEP,
                                            TRANSIENT_SWIFT_VOLTAGE_STEP,
                                            10,     //Cout set to minimum
                                            60,
                                            0);

            // The new DesignInput must exist before channel 0 is set on it.
            _DesignSpecDefaults.SetChannel(0, ChannelSpec);

            // Turns off netlist support, sets _KagrSpec to 0.1, and sets the gate charges to 35 nC
            // for the lower FET and 15 nC for the upper FET.
            _NetListSupported = false;
			_KagrSpec = 0.1;
            _GateChargeLowerFETSpec = 35 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 15 * Math.Pow(10, -9);
        }
    }
}
