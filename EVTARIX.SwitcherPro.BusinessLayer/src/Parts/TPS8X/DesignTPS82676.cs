namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    /// <summary>
    /// The class for the TPS8X device Inductor channel.
    /// </summary>
    public class DesignTPS82676 : DesignTPS8267x
    {
        /// <summary>
        /// Constructor for the class.
        /// </summary>
        // Ignore Spelling: TPS
        public DesignTPS82676()
        {
            // Everything apart from the schematic name and the defaults comes from DesignTPS8267x.
            SchematicName = "TPS82676";

            // set the defaults for inputs for each part
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false,
              true, 1.2e-4, true, 25, 5.45e6, ControllerApplicationTypes.Simple, 0.0);

            // global inputs for each channel
            DesignInputChannel aChannel = new DesignInputChannel(1.1, 2.3, 4.8, .6, 0.001, 1.1, 0.05, 0.05,
                10, 4, 10, 30, 0.0);

            // Only channel 0 is given defaults; these replace any defaults the base constructor
            // sets.
            _DesignSpecDefaults.SetChannel(0, aChannel);
        }
    }
}
