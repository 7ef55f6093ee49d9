/*
 * Specializes DesignTPS62230 for another part. Its constructor runs after the base constructor and
 * replaces the schematic name, the custom message behavior and the default design inputs, while
 * every calculation and position mapping is inherited. The defaults choose efficiency priority,
 * ceramic capacitors, no compensation network, a snubber circuit, loop response on and 3 MHz
 * switching, with one default channel stored at index 0.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62238 : DesignTPS62230
    {
        public DesignTPS62238()
        {
            this.SchematicName = "TPS62238";
            // The measured-data message behavior is built from a board identifier string and
            // false.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62236EVM-574", false);

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic,
                false, //refineInductor
                true,   //constantFrequency
                false,  //compensateNetwork
                true,   //snubberCircuit
                0.0001, //wFactor
                true,   //loopResponse
                25,     //temperature
                3000000, //frequency
                 ControllerApplicationTypes.Simple,
                0
                );
            DesignInputChannel channel1 = new DesignInputChannel(
                2.25,   //selectedLoad
                2.05,   //ambientTemp
                6.0,    //amp
                0.5,    //load
                0.06,   // iRipAllowedOnInput
                0.48,   // iRipAllowedInductor
                0.05,   //dcrInductor
                0.12,   //dcrHighSide
                10,    // capOut1 pos or neg
                4,      // capOut2 in mils
                10,     //vRipallowedInput in mV
                30,     // vRipallowedOutput in mV
                0
                );
            _DesignSpecDefaults.SetChannel(0, channel1);

        }
    }
}
