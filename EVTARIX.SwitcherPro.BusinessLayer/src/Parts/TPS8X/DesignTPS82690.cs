/*
 * Configures a single-channel TPS82690 design on top of DesignTPS8267x; after the base constructor
 * runs, it overrides the schematic name, the message behavior and the default design inputs.
 */
using System.Diagnostics.CodeAnalysis;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    public class DesignTPS82690: DesignTPS8267x
    {
        #region Constructors and initial config
        public DesignTPS82690()
			: base()
        {
            //Notice that base() was called before this point.

            //Config this object here....
            SchematicName = "TPS82690";

            // Replaces the base class message behavior with a measured-data behavior built from
            // the board identifier string and the flag false.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS82690EVM-646", false);

            //This part has only one channel.
            _DesignSpecDefaults = new DesignInput
            (
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                false,
                true,
                0.00035,
                true,
                25,
                4000000,
                ControllerApplicationTypes.Simple,
                0d
            );

            // These defaults go into channel slot 0, the only slot, because the DesignInput above
            // is created with 1 as its first argument, matching the single-channel comment.
            DesignInputChannel Chan = new DesignInputChannel
            (
                2.85, 
                2.3, 
                4.8, 
                0.5, 
                0.06, 
                1.1, 
                0.05, 
                0.05, 
                10, 
                4, 
                10,
                30,
                0d
            );

            _DesignSpecDefaults.SetChannel(0, Chan);
		}
		#endregion Constructors

	}//class DesignTPS82690

}//namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
