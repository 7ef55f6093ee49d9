/*
 * Sets up the TPS5420 member of the family. Its constructor looks up the schematic number stored
 * for base part reference "TPS5420", loads that schematic, and then builds single-channel default
 * design inputs with the channel spec placed at index 0.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS5420 : DesignTPS542xFamily
    {
        #region Constructor

        public DesignTPS5420()
		{
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter Adapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();

            int? SchematicNumber = 0;
            Adapter.GetDataByBasePartReference("TPS5420", ref SchematicNumber);
            // Value throws InvalidOperationException if the adapter leaves the number null, and a
            // lookup that finds nothing without nulling it leaves the initial 0.
            _SchematicID = SchematicNumber.Value;
            LoadSchematicXamlFile();
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, false, false, true, 8.0/1000.0, true, 25, 500000, ControllerApplicationTypes.Simple, 0.0);
            DesignInputChannel defaultChannelSpec = new DesignInputChannel(1.8, 5.5, 6.5, 1.0, 0.1, 4.0, 36.0/1000.0,30.0/100.0, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0.0);
            // The channel object must be set separately, because the DesignInput constructor
            // receives a channel count but no channel spec.
            this._DesignSpecDefaults.SetChannel(0, defaultChannelSpec);
        }
        #endregion
    }
}
