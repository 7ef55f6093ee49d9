/*
 * Sets up the TPS54332 design by replacing, in its constructor, the defaults inherited from
 * DesignTPS54331. It resolves the schematic ID for the part reference and loads its XAML, creates
 * the default DesignInput and attaches one channel at index 0. It then sets netlist support off,
 * _KagrSpec to 0.1 and channel 0's Kfactor to 0.30.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54332 : DesignTPS54331
    {
        #region ctor
        public DesignTPS54332()
        {
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicTableAdapter =
                    new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            System.Nullable<int> schematicID = 0;
            schematicTableAdapter.GetDataByBasePartReference("TPS54332", ref schematicID);
            // If the lookup leaves schematicID null, this cast throws InvalidOperationException.
            _SchematicID = (int)schematicID;

            this.LoadSchematicXamlFile();
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, false, false, false, 6e-3, false, 25, 1000000,
             ControllerApplicationTypes.Simple, 3.5);

            DesignInputChannel dsc = new DesignInputChannel(
                    3.3,
                    7,
                    28,
                    3.5, 0.1, 5.8, .756, .35,
                    DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                    DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                    10, 60,
                    0);

            // This runs after the new DesignInput is assigned, because any channel set on the
            // inherited defaults object was discarded along with that object.
            this._DesignSpecDefaults.SetChannel(0, dsc);

            this._NetListSupported = false;
            this._KagrSpec = 0.1;
            this.Channels.getCalculation(0).Kfactor = 0.30 / 1.0;
        }
        #endregion ctor

    }
}
