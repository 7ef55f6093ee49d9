using System;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Base device definition file for TPS54040 (8.5V_InOut variant)
    /// </summary>
    public class DesignTPS54040 : DesignTPS54160
    {
        public DesignTPS54040()
            : base()
        {
            // schID starts at zero and is filled by reference by the lookup; .Value then reads it,
            // and that read fails if the adapter leaves it null.
            System.Nullable<int> schID = 0;
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            ta.GetDataByBasePartReference("TPS54040",ref schID);
            // The schematic ID must be set before LoadSchematicXamlFile, because loading depends
            // on it.
            this._SchematicID = schID.Value;   
            LoadSchematicXamlFile();
          
            //default design spec values
            _DesignSpecDefaults = new Engine.DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, false, false, false, .006, false, 25, 698000, ControllerApplicationTypes.Simple, 3.5);
            // The values here are only default design specifications offered for channel 0.
            Engine.DesignInputChannel c1 = new Engine.DesignInputChannel(5.0, 7.0, 28, 3.0, 0.1, 2.7, 0.756, 0.35, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10,60);
            _DesignSpecDefaults.SetChannel(0, c1);
            //this device doesn't support netlisting for now
            _NetListSupported = false;

            //this device is set to a lower kagr since it is a synchronous device
            _KagrSpec = 0.1;
            
            //tweak to adjust for smaller device stability first last time around
            this.Channels.getCalculation(0).Kfactor = 0.3;
        }
       
    }
}
