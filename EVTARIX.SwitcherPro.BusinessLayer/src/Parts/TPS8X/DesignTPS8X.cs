/*
 * Two part variants set a schematic name and a one-channel default design input for the shared
 * design above. DesignTPS82677 derives from DesignTPS82675, so the parent constructor runs first
 * and its own assignments then replace the name and defaults.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    public class DesignTPS82675 : DesignTPS8267x
    {
        public DesignTPS82675()
        {
            this.SchematicName = "TPS82675";
            _DesignSpecDefaults = new Engine.DesignInput(1, DesignPriorities.Efficiency,
                                                ElementTypes.CapCeramic, false, true, false, true, 0.00012, true,
                                                25.0, 5450000.0, ControllerApplicationTypes.Simple,0);

            DesignInputChannel specificChSpec = new DesignInputChannel(1.2, 2.3, 4.8, 0.6, 0.06, 1.1, 0.05, 0.05,
                                                    10, 4.0, 10, 30, 0d);
            // The channel specification is attached after the DesignInput is created; its
            // arguments are identical to those used by DesignTPS82677.
            this._DesignSpecDefaults.SetChannel(0, specificChSpec);

        }

    }


    /// <summary>
    /// Deriving from DesignTPS82675 rather than the shared base adds an inheritance level, which
    /// this attribute suppresses the analysis warning for.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class DesignTPS82677 : DesignTPS82675
    {
        public DesignTPS82677()
        {
            this.SchematicName = "TPS82677";
            // The only argument differing from DesignTPS82675 is the tenth: 1.0 here instead of
            // 25.0.
            _DesignSpecDefaults = new Engine.DesignInput(1, DesignPriorities.Efficiency,
                                                ElementTypes.CapCeramic, false, true, false, true, 0.00012, true,
                                                1.0, 5450000.0, ControllerApplicationTypes.Simple,0);

            DesignInputChannel specificChSpec = new DesignInputChannel(1.2, 2.3, 4.8, 0.6, 0.06, 1.1, 0.05, 0.05,
                                                    10, 4.0, 10, 30, 0d);
            this._DesignSpecDefaults.SetChannel(0, specificChSpec);

        }

    }
}
