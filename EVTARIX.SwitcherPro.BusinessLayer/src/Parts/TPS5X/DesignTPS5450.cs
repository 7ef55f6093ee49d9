#region NameSpaces and Assemblies

using System;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    #region Class Definition

    /// <summary>
    /// part itself, the design, the results.
    /// </summary>
    public class DesignTPS5450 : DesignTPS542xFamily
    {

        #region Functions

        /// <summary>
        /// Looks up the schematic registered under "TPS5430", not under this class's own part
        /// number, and the defaults below are set on that schematic.
        /// </summary>
        public DesignTPS5450()
        {
            // Set SchematicID=Lookup number via Part Reference.
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter theSchTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();

            Nullable<int> tmpSchematicID = new Nullable<int>(0);
            // The schematic id must be resolved before LoadSchematicXamlFile runs; the 0 start
            // value keeps Value readable if the lookup leaves the parameter unchanged.
            theSchTableAdapter.GetDataByBasePartReference("TPS5430", ref tmpSchematicID);

            this._SchematicID = tmpSchematicID.Value;
            


            //Load the Xaml File.
            LoadSchematicXamlFile();


            //Assign Specs.

            _DesignSpecDefaults = new EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInput(

                1,  // dependent on # channels.

                //system defaults
                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.DesignPriorities.Efficiency,
                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ElementTypes.CapPolymerAluminum,
                false,
                 false,
                false,
                true,
                0.008,
                true, 
                25,// degrees c.
                500000, // hz.
                Enumerations.ControllerApplicationTypes.Simple,
                0 // lowload current default.
                );
           


            //specs that differ by channel.
            Engine.DesignInputChannel defaultChannel0 = new Engine.DesignInputChannel(
              1.8, // vout in.
              5.5, // vin min.
              6.5, // vin max.
              5.0, // load current.
              0.1, // ripple.
              7.5, //vswitchmax
              0.036, // ulimit.

              0.3, // reezero.
              Base.DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, // currstep
              Base.DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, //vstep
              10, // dt_cc in us
              60,// limit in us
              0 // lowload
              );

            // Defaults are 500 kHz with one channel at 1.8 V out from 5.5 to 6.5 V in and 5 A
            // load; unlike the TPS54311, it does not show control-loop storage or intermediate
            // capacitors.
            _DesignSpecDefaults.SetChannel(0, defaultChannel0);

            


        }
        #endregion //functions
    }
    #endregion
}
