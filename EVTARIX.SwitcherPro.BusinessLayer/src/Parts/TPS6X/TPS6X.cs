using System;
using MelviDor.ModelLibrary;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
	#region Design class for TPS62234 (WaferCSP package)
	/// <summary>
	/// Only the schematic name, the measured-data source and the default specs are set here;
	/// anything else comes from DesignTPS62230.
	/// </summary>
	public class DesignTPS62234 : DesignTPS62230
	{
		public DesignTPS62234()
		{
			SchematicName = "TPS62234";

			// The measured-data messages point at the evaluation board named TPS62236EVM-574
			// rather than at a board named after this part.
			CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62236EVM-574", false);

			// Now the default vals
			_DesignSpecDefaults = new DesignInput(1,
								  DesignPriorities.Efficiency,	// Priority
								  ElementTypes.CapCeramic,		// cType can be Cap Ceramic or OS-CON
								  false,						// Synchronous solution
								  true,							// AC Output Ripple Spec, True =% FALSE = mV
								  false,						// No voltage sensing
								  true,							// Input cap exists
								  1e-4,								// Tolerance for how close to chase parameter spec
								  true,							// Single component solutions
								  25,							// Target Design Duty Cycle (int in %), only use if we hit max duty cycle limitation
								  3000000,						// Target Design FSW  (int)
								  ControllerApplicationTypes.Simple,	// Controller Application Type = Simple, 
								  0.0);                           // LoadRegulationTradeoffValue 

			// The first argument is the only value that differs between the two parts: 2.1 here
			// against 2.0 for TPS622312. Every later channel value is the same in both classes, so
			// a change to a shared default must be made in both.
			DesignInputChannel channelVals = new DesignInputChannel(2.1,
							  2.05,			// VoutRipOrAccuracy
							  6.0,			//Ioutdc
							  5.0e-1, 		// IOutTransient
							  6e-2,		// VinmOverride
							  4.8e-1,		// VinMaxOverride
							  5e-2,		// TransResp
							  1.2e-1,		// SS Time
							  10e0,		// Power supply voltage max
							  4e0,		// Power supply voltage min
							  10,			// int 10 mV
							  30, 		// int 10 mV
							  0.0);		// int VoutAbsAccuracy; 

			// Channel index 0 gets these values; the DesignInput above was built with 1 as its
			// first argument, and this is the only channel either class fills.
			_DesignSpecDefaults.SetChannel(0, channelVals);
		}
	}
	#endregion

    #region Design class for TPS622312 (WaferCSP package)
    /// <summary>
    /// Sibling of DesignTPS62234 on the same base class; the constructor assigns the same three
    /// members and replaces the defaults the base leaves in _DesignSpecDefaults.
    /// </summary>
    public class DesignTPS622312 : DesignTPS62230
    {
        public DesignTPS622312()
        {
            SchematicName = "TPS622312";

            // The false flag is passed exactly as in DesignTPS62234, so both parts show
            // measured-data messages the same way.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS622312EVM", false);

            // Now the default vals
            _DesignSpecDefaults = new DesignInput(1,
                                  DesignPriorities.Efficiency,  // Priority
                                  ElementTypes.CapCeramic,      // cType can be Cap Ceramic or OS-CON
                                  false,			// Synchronous solution
                                  true,			// AC Output Ripple Spec, True =% FALSE = mV
                                  false,			// No voltage sensing
                                  true,			// Input cap exists
                                  .0001, 			// Tolerance for how close to chase parameter spec
                                  true, 			// Single component solutions
                                  25,			// Target Design Duty Cycle (int in %), only use if we hit max duty cycle limitation
                                  3000000,		// Target Design FSW  (int)
                                  ControllerApplicationTypes.Simple,	// Controller Application Type = Simple, 
                                  0.0);	        // LoadRegulationTradeoffValue 

            // Same channel defaults as DesignTPS62234 apart from this first value, 2.0 instead of
            // 2.1.
            DesignInputChannel channelVals = new DesignInputChannel(2.0,
                              2.05,			// VoutRipOrAccuracy
                              6.0,			//Ioutdc
                              5.0e-1, 		// IOutTransient
                              6e-2,		// VinmOverride
                              4.8e-1,		// VinMaxOverride
                              5e-2,		// TransResp
                              1.2e-1,		// SS Time
                              10e0,		// Power supply voltage max
                              4e0,		// Power supply voltage min
                              10,			// int 10 mV
                              30, 		// int 10 mV
                              0.0);		// int VoutAbsAccuracy; 

            _DesignSpecDefaults.SetChannel(0, channelVals);
        }
    }
    #endregion
}
