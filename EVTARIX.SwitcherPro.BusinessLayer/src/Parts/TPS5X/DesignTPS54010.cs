/*
 * Sets channel 0 design defaults to fixed values, then looks up the schematic ID for the
 * "TPS54x10-28pin" base part through a table adapter and loads the schematic XAML file.
 */
#region

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
  public class DesignTPS54010 : DesignTPS54x10Family
  {
    public DesignTPS54010()
    {
      DesignInputChannel _TmpChan;

      // set specification defaults
      _TmpChan = _DesignSpecDefaults.GetChannel(0);
      _TmpChan = new DesignInputChannel(
        1.5,
        3,
        3.6,
        14,
        0.1,
        21,
        0.03,
        0.3,
        DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
        DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
        10,
        45, 
        0
        );
      _DesignSpecDefaults.SetChannel(0, _TmpChan); 

      var _SchematicTableAdapter = new SchematicsTableAdapter();
      int? _SchematicResult = 0;
      _SchematicTableAdapter.GetDataByBasePartReference("TPS54x10-28pin", ref _SchematicResult);
      // Reading .Value throws if the lookup leaves the ref result null; it starts at 0 before the
      // call.
      _SchematicID = _SchematicResult.Value;

      LoadSchematicXamlFile();
    }
  }
}
