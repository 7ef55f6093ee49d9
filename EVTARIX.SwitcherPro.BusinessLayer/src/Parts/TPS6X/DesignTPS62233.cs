/*
 * Sets up the TPS62233 on top of DesignTPS62230 and gives it its own schematic name, measured-data
 * message source and default inputs. These values replace the ones the implicit base constructor
 * set.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62233 : DesignTPS62230
    {
        public DesignTPS62233()
        {
            SchematicName = "TPS62233";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62233EVM-574", false);

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.0001, true, 25, 3000000, ControllerApplicationTypes.Simple, 0);

            // The defaults hold one channel, built here from positional arguments. It differs from
            // DesignTPS622311 only in the first argument, and SetChannel(0) then puts it in the
            // first slot.
            var channel1 = new DesignInputChannel(3,
                                                  2.05,
                                                  6,
                                                  0.5,
                                                  0.06,
                                                  0.48,
                                                  0.05,
                                                  0.12,
                                                  10, 4, 10, 30, 0);           
        
            _DesignSpecDefaults.SetChannel(0, channel1);

        }
    }
}
