/*
 * Sets up the TPS54910 design on the TPS54x10 family base. The constructor fills in one default
 * channel and then loads the schematic found under the family's 28-pin base-part reference.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54910 : DesignTPS54x10Family
    {
        public DesignTPS54910()
        {
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, true, false, false, 0.003, true, 25, 550000, ControllerApplicationTypes.Simple);

            // The transient current and voltage steps come from DesignSWIFT constants, not from
            // literals.
            DesignInputChannel channel1 = new DesignInputChannel(1.8, 3.0, 4.0, 9.0, 0.1, 11, 0.036, 0.3, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 45,0.0);

            _DesignSpecDefaults.SetChannel(0, channel1);

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? basepartID = new int?(0);
            // The schematic key names the shared 28-pin family rather than this part alone. The ID
            // written back through ref must be set before LoadSchematicXamlFile runs.
            adapter.GetDataByBasePartReference("TPS54x10-28pin", ref basepartID);
            this._SchematicID = (basepartID.Value);
            this.LoadSchematicXamlFile();

        }
    }
}
