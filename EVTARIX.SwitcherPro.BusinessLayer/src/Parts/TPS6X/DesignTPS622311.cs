/*
 * Sets up the TPS622311 by reusing all of DesignTPS62230 and replacing only its schematic name,
 * its measured-data message source and its default design inputs. The implicit base constructor
 * runs first, so these assignments override whatever the base set.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS622311 : DesignTPS62230
    {
        public DesignTPS622311()
        {
            SchematicName = "TPS622311";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62239EVM-574", false);
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.0001, true, 25, 2000000, ControllerApplicationTypes.Simple, 0);
            // The channel arguments are positional. They match DesignTPS62233 except for the first
            // argument (1.1 here, 3 there), and this DesignInput passes 2000000 where that one
            // passes 3000000.
            var channel1 = new DesignInputChannel(1.1,
                                                  2.05,
                                                  6,
                                                  0.5,
                                                  0.06,
                                                  0.48,
                                                  0.05,
                                                  0.12,
                                                  10, 4,10, 30, 0);
            _DesignSpecDefaults.SetChannel(0, channel1);
        }    
    }
}
