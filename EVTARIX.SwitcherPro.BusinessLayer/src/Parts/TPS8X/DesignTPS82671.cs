using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    /// <summary>
    /// TPS82671/TPS82672 design definition
    /// </summary>
    public class DesignTPS82671 : DesignTPS8267x
    {
        #region Constructors

        /// <summary>
        ///     This describes the design for the TPS82671
        /// </summary>
        public DesignTPS82671()
        {
            // Constructor for common Tps8x part stuff
            SchematicName = "TPS82671";
            // This replaces any defaults set by the DesignTPS8267x constructor, which runs before
            // this body. Any default a caller sees must be set here, not in the base.
            _DesignSpecDefaults = new DesignInput
                (
                    1,                                         // One output
                    DesignPriorities.Efficiency,   // Efficiency
                    ElementTypes.CapCeramic,               // Ceramic input caps
                    false,                                     // No coupled inductor
                    true,                                     // Voltage mode control (done at controller level)
                    false,                                     // Do not employ feed forward
                    true,                                      // Continuous inductor current
                    0.00012,                                   //Inductor ripple current
                    true,                                      // Power good
                    25,                                        // Cin voltage max derating power 
                    5.45E6                                       // oscillator frequency
                    ,ControllerApplicationTypes.Simple);

           // This holds the limits for the single output declared above. These values are not used
           // until the channel is stored in slot 0 below.
           var maindespec = new DesignInputChannel
                (
                    1.8,           //Input voltage average
                    2.3,           // Input voltage minimum
                    4.8,           // Input voltage maximum
                    0.6,           // Output voltage
                    0.06,          //ripple 
                    1.1,           //Load current
                    0.05,          //Transient +
                    0.05,          //Transient -
                     10,        //Rise time max
                     4,        //Rise latency max
                     10,            //Fall time max
                     30            //Fall latency max            
                );                
           
            // Slot 0 is the only channel, because the output count above is 1. Storing to any
            // other index would leave the single output without its limits.
            _DesignSpecDefaults.SetChannel(0, maindespec);

        }
        #endregion
    }
}
