using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    #region TPS62235

    /// <summary>
    /// <para>This is the EVTARIX synchronous step-down non isolated Buck Regulator TPS62235.
    /// </para>
    /// </summary>
    public class DesignTPS62235 : TPS6X.DesignTPS62230
    {

        #region Constructors
        /// <summary>
        /// This constructor is the one you want to use.
        /// </summary>
        public DesignTPS62235()
        {
            //Set the part name, here
            this.SchematicName = "TPS62235";

            // Display "Not Recommended" message for this complex control loop part
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62239EVM-574", false);

            //The below is just the default data for this device with respect to nominal input, noted as DesignInput,
            //the 1 is just an internal flag that validates whether or not a copy of the data was given as a constructor
            //parameter, in our case default constructors used all over the codebase would complicate the object model.
            //All of these numbers should be cross referenced with the datasheet to make sure they are valid.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true,
                                                     0.0001, true, 25, 2000000, ControllerApplicationTypes.Simple, 0);



            // Channel defaults for this variant; it differs from TPS622313 in the first value (1.2
            // here against 1.3) and in the 2 MHz against 3 MHz frequency passed to DesignInput.
            DesignInputChannel dic = new DesignInputChannel(1.2, 2.05, 6, 0.5, 0.06, 0.48, 0.05, 0.12,
                            10, 4, 10, 30, 0);
            // Replaces the channel 0 defaults set by the base class constructor, which runs first.
            _DesignSpecDefaults.SetChannel(0, dic);
        }
        #endregion
    }
    #endregion

    #region TPS622313
    /// <summary>
    /// <para>This is the EVTARIX synchronous step-down isolated SIMPLE SWITCHER power-stage controller TPS622313.
    /// </para>
    /// </summary>
    public class DesignTPS622313 : TPS6X.DesignTPS62230
    {
        #region Constructors
        /// <summary>
        /// This constructor is the one to use.
        /// </summary>
        public DesignTPS622313()
        {
            //Set the part name, here
            this.SchematicName = "TPS622313";

            // Display "Not Recommended" message for this complex control loop part
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS622313EVM", false);

            //The below is just the default data for this device with respect to nominal input, noted as DesignInput,
            //the 1 is just an internal flag that validates whether or not a copy of the data was given as a constructor
            //parameter, in our case default constructors used all over the codebase would complicate the object model.
            //All of these numbers should be cross referenced with the datasheet to make sure they are valid.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true,
                                                     0.0001, true, 25, 3000000, ControllerApplicationTypes.Simple, 0);


            // Replaces the inherited channel 0 defaults, as TPS62235 does.
            DesignInputChannel dic = new DesignInputChannel(1.3, 2.05, 6, 0.5, 0.06, 0.48, 0.05, 0.12,
                            10, 4, 10, 30, 0);
            _DesignSpecDefaults.SetChannel(0, dic);
        }
        #endregion
    }
    #endregion
}
