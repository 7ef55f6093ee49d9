using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62239 : DesignTPS62230
    {
        #region Public/Protected Constructor Methods
        /// <summary>
        /// Constructor - Initialize dynamic DesignSpecDefaults
        /// </summary>
        public DesignTPS62239() : base()
        {
            // Inherits the parent part's behavior and supplies its own schematic and default
            // inputs.
            SchematicName = "TPS62239";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62239EVM-574", false);
            // Init selected Defaults for DesignInput and DesignInputChannel
            bool enableLoad = true;

            // One-channel defaults with ceramic output caps and a 3 MHz switching frequency; load
            // enable is set on.
            _DesignSpecDefaults = new DesignInput(1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false, true,
                false, true,
                0.0001,
                enableLoad, // non-standard <============
                25,
                3000000,
                ControllerApplicationTypes.Simple,
                0.0f);

            // Set values for each channel individually
            DesignInputChannel idc = new DesignInputChannel(1.00f, // efficiency-monotonic<=
                2.05, // vin max
                6.0f, // Vout <===
                500.00E-3f, // iout min <==
                0.060, // Vopk to pk - out rip <==
                0.48, // Iripple <===
                0.050, // iload tran
                0.120, // iteration fraction
                10, // max iterations
                4, // max loop time delay
                10, // transient step load percentage
                30, // transient step voltage increase percentage
                0.0f); // Co Series resistor - not used on this one
            // Channel 0 is the only channel for this part.
            _DesignSpecDefaults.SetChannel(0, idc);
        }
        #endregion
    }
}
