/*
 * Specializes DesignTPS54331 for the DDA variant. The base constructor runs first, then this one
 * swaps in the TPS54331DDA schematic and XAML and replaces the single-channel defaults. It also
 * turns off net-list support and sets its own Kagr spec and channel 0 Kfactor, overwriting
 * whatever the base set for these.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.DataSets;
using System.Diagnostics.CodeAnalysis;
using MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54331DDA : DesignTPS54331
    {
        public DesignTPS54331DDA()
            : base()
        {
            DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter schematicTable = new DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicID = 0;
            // Same lookup as in the other designs, keyed on the DDA reference.
            schematicTable.GetDataByBasePartReference("TPS54331DDA", ref schematicID);
            this._SchematicID = schematicID.Value;

            LoadSchematicXamlFile();

            // 570KHZ tuned to min input of 3.5V
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, false, false, false, 6E-3, false,
                25, 570000, ControllerApplicationTypes.Simple, 3.5);

            // The transient step arguments reuse DesignSWIFT's shared constants rather than
            // literal numbers.
            DesignInputChannel designInputChannel_Ch0 = new DesignInputChannel(3.3, 3.5, 28, 3, 0.1,
                5.8, 0.756, 0.35, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60);

            this._DesignSpecDefaults.SetChannel(0, designInputChannel_Ch0);
            this._NetListSupported = false;
            this._KagrSpec = 0.044;
            Channels.getCalculation(0).Kfactor = 0.3;
        }
    }
}
