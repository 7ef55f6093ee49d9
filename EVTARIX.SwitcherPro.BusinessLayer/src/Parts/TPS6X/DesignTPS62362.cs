using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// This inherits the TPS62360 gate voltage behaviors. The name, the evaluation board and all
    /// defaults are replaced below.
    /// </summary>
    public class DesignTPS62362:DesignTPS62360
    {
         public DesignTPS62362()
        {
            // This overrides "TPS62360", which the base constructor has already set.
            SchematicName = "TPS62362";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS6236xEVM-655", false);
            // These values match TPS62360 but are rebuilt here. Editing the TPS62360 defaults
            // therefore does not change this part.
            _DesignSpecDefaults = new DesignInput
               (
                   1,                                         // One output
                   DesignPriorities.Efficiency,   // Efficiency
                   ElementTypes.CapCeramic,               // Ceramic input caps
                   false,                                     // No coupled inductor
                   true,                                     // Voltage mode control (done at controller level)
                   false,                                     // Do not employ feed forward
                   true,                                      // Continuous inductor current
                   0.00065,                                   //Inductor ripple current
                   true,                                      // Power good
                   25,                                        // Cin voltage max derating power 
                   2.5E6                                      // oscillator frequency
                   ,ControllerApplicationTypes.Simple);

            // These channel limits duplicate the TPS62360 ones and must be kept in step by hand if
            // both parts should stay alike.
            var maindespec = new DesignInputChannel
                (
                    1.4,           //Input voltage average
                    2.5,           // Input voltage minimum
                    5.5,           // Input voltage maximum
                    3,             // Output voltage
                    0.001,          //ripple 
                    3,            //Load current
                    1.755,           //Transient +
                    0.35,           //Transient -
                     10,        //Rise time max
                     4,        //Rise latency max
                     10,            //Fall time max
                     30            //Fall latency max            
                );                
           
            // Channel 0 is the only output, per the count of 1 above.
            _DesignSpecDefaults.SetChannel(0, maindespec);

           
        }
    }
}
