/*
 * Configures the TPS54140 design on top of DesignTPS54160 by replacing its schematic name and
 * default inputs. This constructor body runs after the base constructor, so values set here
 * replace any the base assigned to the same fields.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;


using PartsElements = MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54140 : DesignTPS54160
    {

        public DesignTPS54140() 
        {
            this.SchematicName = "TPS54140";
            
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, false, false, false, .006, false, 25, 500000, ControllerApplicationTypes.Simple, 3.5);

            // Two of the channel values come from the DesignSWIFT transient step constants instead
            // of literals, so they follow any change made there.
            DesignInputChannel ch1 = new DesignInputChannel(3.3, 7, 28, 3, .1, 2.7, 0.756, .35,
                                                            DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(0, ch1);
            _NetListSupported = false;
            _KagrSpec = .1;
            Channels.getCalculation(0).Kfactor = 0.3;
        }
    }
}
