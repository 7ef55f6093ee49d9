/*
 * Reuses the TPS62230 design for the TPS62237, changing only the schematic name, the measured-data
 * custom message source and the default spec in the constructor. The base constructor runs first,
 * so these assignments replace whatever it set for those members.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Represents the design object for buck TPS62237 designs. 
    /// </summary>
    public class DesignTPS62237 : DesignTPS62230
    {
        public DesignTPS62237()
        {
            SchematicName = "TPS62237";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62233EVM-574", false);

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 1.0E-4, true, 25.0, 2000000,
                    ControllerApplicationTypes.Simple, 0);
            // Channel 0 of the new default spec replaces the inherited one; the DesignInput above
            // has one channel.
            DesignInputChannel temp = new DesignInputChannel(3.3, 2.05, 6.0, 0.5, 0.06, 0.48, 0.05, .12, 10, 4, 10, 30, 0);
            _DesignSpecDefaults.SetChannel(0, temp);
        }
    }
}
