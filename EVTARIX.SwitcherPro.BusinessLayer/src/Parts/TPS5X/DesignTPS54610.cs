/*
 * Defines a variant of the family that keeps every inherited default except the channel's fourth
 * input value, raised from 3 to 6.0, and that uses the 28-pin schematic instead of the 20-pin one.
 */
#region Using Directives

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54610 : DesignTPS54x10Family
    {
        public DesignTPS54610()
        {
            #region ModifyBaseClassDefaults

            DesignInputChannel oldChannel = _DesignSpecDefaults.GetChannel(0);

            // Rebuilds the channel by copying every field from the inherited default except the
            // fourth argument.
            DesignInputChannel adjustedChannel = new DesignInputChannel(oldChannel.Vout, oldChannel.VinMin, oldChannel.VinMax, 6.0,
                oldChannel.IoutMin, oldChannel.IoutCurrentLimit, oldChannel.VoRipple, oldChannel.VinRipple, oldChannel.WorstCaseTransientStep,
                oldChannel.TransientStepVoltageMax, oldChannel.GainMarginMin, oldChannel.PhaseMarginMin, oldChannel.DCMThreshold);
            _DesignSpecDefaults.SetChannel(0, adjustedChannel);
            
            #endregion

            int? schemID = 0;
            SchematicsTableAdapter tableAdapter = new SchematicsTableAdapter();

            // The base constructor has already loaded the 20-pin schematic. Its ID is replaced
            // here and the schematic is loaded again.
            tableAdapter.GetDataByBasePartReference("TPS54x10-28pin", ref schemID);

            _SchematicID = schemID.Value;

            this.LoadSchematicXamlFile();
        }
    }
}
