/*
 * Sets up the TPS54283 design on DesignTPS5428xFamily. It finds the schematic key for the part
 * reference and loads the schematic XAML. It then stores default inputs for channels 0 and 1 and a
 * Kfactor of 0.3 on each channel's calculation.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;


using PartsElements = MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54283 : DesignTPS5428xFamily
    {
        public DesignTPS54283()
        {
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter SchematicsAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? pk = 0;
            // If the lookup leaves pk null, the (int) cast throws InvalidOperationException before
            // the schematic is loaded.
            SchematicsAdapter.GetDataByBasePartReference("TPS54283", ref pk);
            this._SchematicID = (int)pk;

            LoadSchematicXamlFile();

            _DesignSpecDefaults = new DesignInput(2, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, true, false, true, .0021, true, 25, 300000, ControllerApplicationTypes.Simple, 0);
            DesignInputChannel ch1 = new DesignInputChannel(5, 9.6, 13.2, 2, .1, 4, .1, .3, 10, 4, 10, 45, 0.0f);
            // The two channels differ only in their first value, 5 versus 3.3.
            DesignInputChannel ch2 = new DesignInputChannel(3.3, 9.6, 13.2, 2, .1, 4, .1, .3, 10, 4, 10, 45, 0.0f);
            _DesignSpecDefaults.SetChannel(0, ch1);
            _DesignSpecDefaults.SetChannel(1, ch2);

            _KagrSpec = .2;
            Channels.getCalculation(0).Kfactor = 0.3;
            Channels.getCalculation(1).Kfactor = 0.3;
        }
    }
}
