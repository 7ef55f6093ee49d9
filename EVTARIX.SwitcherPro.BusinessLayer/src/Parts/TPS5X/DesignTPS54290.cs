

/*
 * Builds the default setup for the two-channel TPS54290 design on top of DesignTPS5429xFamily.
 * After the base constructor runs, it looks up this part's schematic row, loads its XAML and
 * replaces the default design input with two channels. It then sets the Kagr spec and each
 * channel's Kfactor.
 */
using EVTARIX.SwitcherPro.DataSets;


using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;



namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54290 : DesignTPS5429xFamily
    {
        public DesignTPS54290()
            : base()
        {
            DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter schematicTable = new DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicID = 0;
            // The ID comes back through the ref argument; schematicID.Value throws
            // InvalidOperationException if it is null after the call.
            schematicTable.GetDataByBasePartReference("TPS54290", ref schematicID);
            this._SchematicID = schematicID.Value;

            LoadSchematicXamlFile();

            this._DesignSpecDefaults = new DesignInput(2, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum,
                false, true, false, true, 0.0052, true, 25, 300000, ControllerApplicationTypes.Simple, 0);

            DesignInputChannel designInputChannel_Ch0 = new DesignInputChannel(5, 9.6, 13.2, 3,
                0.1, 3.8, 0.1, 0.3, 10, 4, 10, 45,
                0);

            // Identical to channel 0 except for its first argument, 3.3 instead of 5.
            DesignInputChannel designInputChannel_Ch1 = new DesignInputChannel(3.3, 9.6, 13.2, 3,
                0.1, 3.8, 0.1, 0.3, 10, 4, 10, 45,
                0);

            this._DesignSpecDefaults.SetChannel(0, designInputChannel_Ch0);
            this._DesignSpecDefaults.SetChannel(1, designInputChannel_Ch1);
            this._KagrSpec = 0.2;
            Channels.getCalculation(0).Kfactor = 0.3;
            Channels.getCalculation(1).Kfactor = 0.3;
        }
    }
}
