using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// TPS62360 design definition
    /// </summary>
    public class DesignTPS62360:DesignTPS62361
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DesignTPS62360()
        {

            // Both gate drive behaviors follow the input voltage. The TPS62362 subclass has no
            // assignment of its own, so it inherits these two settings unchanged.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);
           
            // This name overrides the one set by the DesignTPS62361 constructor, which runs first.
            SchematicName = "TPS62360";
            // This names the evaluation board whose measured data backs this part. TPS62362
            // replaces it with its own board name.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62360EVM-655", false);
            // This builds a new defaults object rather than editing the one from DesignTPS62361,
            // so none of the base part's defaults carry over.
            _DesignSpecDefaults = new DesignInput
               (
                   1,                                   // One output
                   DesignPriorities.Efficiency,                   // Efficiency
                   ElementTypes.CapCeramic,               // Ceramic input caps
                   false,                                 // No coupled inductor
                   true,                                  // Voltage mode control (done at controller level)
                   false,                                 // Do not employ feed forward
                   true,                                  // Continuous inductor current
                   0.00065,                               // Inductor ripple current 0.65mA
                   true,                                  // Power good
                   25,                                    // Cin voltage max derating power
                   2.5E6                                  // oscillator frequency
                   ,ControllerApplicationTypes.Simple);   // application type

            // The positive transient (1.755) is set well above the negative one (0.35). Keep the
            // two as separate limits rather than one symmetric value.
            var maindespec = new DesignInputChannel
                (
                    1.4,      //Input voltage average  1.4V
                    2.5,      // Input voltage minimum 2.5V
                    5.5,      // Input voltage maximum 5.5V
                    3,        // Output voltage 3V
                    0.001,    //ripple                0.1%
                    3,        //Load current          3A
                    1.755,    //Transient +
                    0.35,     //Transient -
                     10,      //Rise time max
                     4,       //Rise latency max
                     10,      //Fall time max
                     30       //Fall latency max
                );

            // Index 0 matches the single output declared in the defaults.
            _DesignSpecDefaults.SetChannel(0, maindespec);
        }
    }
}
