/*
 * Configures a design object for the TPS54233 part on top of the DesignTPS54331 behaviour it
 * inherits. The constructor runs after the base constructor, so each value it sets replaces the
 * inherited one. It looks up the schematic ID by part reference and loads its XAML, then builds
 * the default design input and its channel 0. Last, it turns off netlist support and sets the
 * _KagrSpec and Kfactor values.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.Core;



namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// This class is used to define the design specific tools used for TPS54233 device.
    /// </summary>
       
    public class DesignTPS54233: DesignTPS54331
    {
        #region  Constructor

        public DesignTPS54233()
        {
            //Load schematics from Database
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicTableAdapter =
                    new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            System.Nullable<int> schematicID = 0;
            schematicTableAdapter.GetDataByBasePartReference("TPS54233", ref schematicID);
            // If the lookup leaves schematicID null, this cast throws InvalidOperationException;
            // otherwise the ID is stored before the XAML load that follows.
            _SchematicID = (int)schematicID;
            this.LoadSchematicXamlFile();

            // SetDefaultInputs must run first because it creates _DesignSpecDefaults, and the
            // SetChannel call below writes channel 0 into that object.
            SetDefaultInputs();
            DesignInputChannel dsc = SetDesignInputForChannel();
            this._DesignSpecDefaults.SetChannel(0, dsc);

            this._NetListSupported = false;
            this._KagrSpec = 0.05;
            this.Channels.getCalculation(0).Kfactor = 0.30 / 1.0;
        }
        #endregion 

        private DesignInputChannel SetDesignInputForChannel()
        {
            return  new DesignInputChannel(
                            0.8, 4.5, 5.5,
                            3, 0.1, 6.5,
                            .066, .3, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                            DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                            10, 60,
                            0);   
        }
        private void SetDefaultInputs()
        {
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 3e-3, true,
               25, 300000, ControllerApplicationTypes.Simple);
        }
    }
}
