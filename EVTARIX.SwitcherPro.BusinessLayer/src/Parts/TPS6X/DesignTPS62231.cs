/*
 * A one-channel variant of the TPS62230 design that inherits all of its calculation and mapping
 * behaviour, replacing only the schematic name, the custom-message source and the default design
 * spec.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using System.Linq.Expressions;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
  public class DesignTPS62231 : DesignTPS62230
  {
    /// <summary>
    /// The base constructor runs first, so these assignments replace whatever the parent
    /// constructor set for the same members.
    /// </summary>
    public DesignTPS62231()
    {
      SchematicName = "TPS62231";
      CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62230EVM-370", false);
      _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.0001, true, 25, 3000000, ControllerApplicationTypes.Simple, 0);
      DesignInputChannel InputChan_0 = new DesignInputChannel(1.8, 2.05, 6.0, 0.5, 0.06, 0.48, 0.05, 0.12, 10, 4, 10, 30, 0);
      _DesignSpecDefaults.SetChannel(0, InputChan_0);
    }
  }
}
