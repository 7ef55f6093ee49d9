using System;
using System.Linq;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.MosFET;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;



namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// This is the implementation of TPS56121, which is a class derived from 
    /// DesignTPS56221 to service in Design Mode.
    /// </summary>
    /// 
    public class DesignTPS56121 : DesignTPS56221
    {
        #region fields

        TPS56121FallTimeCalculator _TPS56121FallTimeCalculator;
        TPS56121GateChargeCalculator _TPSGateChargeCalculator;

        #endregion fields

        #region Functions

        #region Constructors and managers

        //Constructor
        public DesignTPS56121()
        {
            _TPS56121FallTimeCalculator = new TPS56121FallTimeCalculator();
            _TPSGateChargeCalculator = new TPS56121GateChargeCalculator();

            // default scheme setting. May need to be differ for high and low side.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 5.2, 0, 1.0);
            // Both sides use the same clamped gate-voltage behavior with a 5.2 upper value.
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 5.2, 0, 1.0);

            SchematicName = "TPS56121";
            // Default design specification
            _DesignSpecDefaults = new DesignInput(
                                                  1,                                // default channels
                                                  DesignPriorities.Efficiency,      // default sweep
                                                  ElementTypes.CapCeramic,          // default elementsToUse
                                                  false,                            // donotopay
                                                  true,                             // useOptimum
                                                  true,                             // open loop boot resistor
                                                  true,                             // design CF
                                                  0.00132,                           // minimum load current
                                                  true,                             // design dcm mode
                                                  25,                               // ambient temperature
                                                  500000,                           // maximum frequency allowed
                                                  EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerApplicationTypes.Simple,    // application type
                                                  4.0                               // default ripple ratio
                                                  );

            //Channel specific default design specification (TPS56121)
            DesignInputChannel DesInputChannels = new DesignInputChannel(1.2, // output voltage
                                                                         8.0, // max input voltage
                                                                         14,  // nominale input voltage
                                                                         15,  // minimum input voltage
                                                                         1.0e-3, // minimum load current in Amps
                                                                       54, // max ambient temp in celcius
                                                                       0.030,     // Custom Max Inductor DCR
                                                                       0.3,       // Custom Max Capacitor ESR
                                                                       DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
                                                                       DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,
                                                                       10,
                                                                       60,
                                                                       0.0);

            // This part defines only a single channel, index 0, matching the one channel in the
            // design defaults above.
            int channelNumber = 0;
            _DesignSpecDefaults.SetChannel(channelNumber, DesInputChannels);

            // Temporarily (3/25/13), netlist support disabled for this part due to the replacement of TINA with LTspice.
            _NetListSupported = false;

            // Update Kfactor to match the ratio of the corresponding input capacitance
            Channels.getCalculation(channelNumber).Kfactor = 0.25;

            //kagrSpec is the spec for the after reset voltage.
            _KagrSpec = 0.15;
        }

        protected override OperationResult UpdateVoltageCalculations(int channelNum)
        {
            OperationResult updateVoltageCalculationsResult = base.UpdateVoltageCalculations(channelNum);

            // vinNom here is the midpoint of the channel's VinMax and VinMin, not the channel's
            // own nominal input value.
            double vin = _DesignSpecToUse.GetChannel(channelNum).VinMax;
            double vinMin = _DesignSpecToUse.GetChannel(channelNum).VinMin;
            // Example: VinMax 8 and VinMin 15 give vinNom = 11.5. The order of the two limits does
            // not matter for the midpoint.
            double vinNom = (vin + vinMin) / 2;

            // Set the VinNom for the TPS56121FallTimeCalculator.
            _TPS56121FallTimeCalculator.VinNom = vinNom;

            // Set the VinNom for the TPSGateChargeCalculator.
            _TPSGateChargeCalculator.VinNom = vinNom;

            //Update the current VinNom for the HighFET in case vinMax specification was adjusted after initial design execution.
            MosFET mosFET = (MosFET)Channels.getSocketComponent(channelNum, ElementRoles.MosFETHighSide);
            // A missing high-side FET marks the whole result as failed, but the low-side FET is
            // still processed below.
            if (mosFET == null)
            {
                updateVoltageCalculationsResult.Success = false;
                updateVoltageCalculationsResult.AddToUserMessage("UpdateVoltageCalculations failed.  No high-side MosFET in socket.");
            }
            else
            {
                // The fall time and gate charge are recomputed from the vinNom set just above, so
                // the calculators must be updated before these calls.
                mosFET.FallTime = _TPS56121FallTimeCalculator.CalculateFallTime();
                mosFET.GateCharge = _TPSGateChargeCalculator.CalculateGateCharge();
                updateVoltageCalculationsResult.AddToUserMessage("UpdateVoltageCalculations used to set VinNom for High FET FallTimeCalculator & GateChargeCalculator.");
            }

            // Updating the VinNom for the low-side MosFET has no effect on the results because no calculations take this input.
            // For consistency the calculations are done here in case they are required for future implementation.
            mosFET = (MosFET)Channels.getSocketComponent(channelNum, ElementRoles.MosFETLowSide);
            // The low-side check runs even when the high-side one failed; Success is only ever
            // cleared here, never set back to true.
            if (mosFET == null)
            {
                updateVoltageCalculationsResult.Success = false;
                updateVoltageCalculationsResult.AddToUserMessage("UpdateVoltageCalculations failed.  No low-side MosFET in socket.");
            }
            else
            {
                // The low-side FET gets the same fall time and gate charge values as the high-side
                // one.
                mosFET.FallTime = _TPS56121FallTimeCalculator.CalculateFallTime();
                mosFET.GateCharge = _TPSGateChargeCalculator.CalculateGateCharge();
                updateVoltageCalculationsResult.AddToUserMessage("UpdateVoltageCalculations used to set VinNom for Low FET FallTimeCalculator & GateChargeCalculator.");
            }
            return updateVoltageCalculationsResult;
        }

        #endregion Constructors and managers

        protected override void PopulatePowerStageControllerProperties()
        {
            // Set values defined from TINA Model
            const double onTimeMin = 8.0;
            // The high-side and low-side controller on-resistances differ, so swapping these two
            // constants changes the results for each side.
            const double rDSONControllerHighside = 1.0;
            const double rDSONControllerLowside = 0.15;

            _powerStageControllerProperties = new PowerStageControllerProperties(onTimeMin, rDSONControllerHighside, rDSONControllerLowside);
        }
        #endregion Functions

        #region nested classes

        #region TPS56121FallTimeCalculator
        /// <summary>
        /// Implements EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.MosFET.IFallTimeCalculator.
        /// <seealso cref="IFallTimeCalculator"/>
        /// </summary>
        protected class TPS56121FallTimeCalculator : IFallTimeCalculator
        {
            double vinNom;

            public double VinNom
            {
                get
                {
                    return vinNom;
                }

                set
                {
                    // Zero is accepted. A negative value throws and leaves the previous vinNom in
                    // place.
                    if (value >= 0)
                    {
                        vinNom = value;
                    }
                    else
                    {
                        throw new System.Exception("Error at TPS56121FallTimeCalculator.  Attempted to pass in VinNom < 0.");
                    }
                }
            }

            /// <summary>
            /// Implements the calculation for the fall time.
            /// </summary>
            /// <returns>
            /// Double value of the calculated fall time in Seconds.
            /// </returns>
            public double CalculateFallTime()
            {
                // Fall time in seconds grows linearly with vinNom: 0.38 ns per volt. Example: 11.5
                // V gives about 4.37 ns.
                return 0.38 * vinNom * 1e-9;
            }

        }
        #endregion TPS56121FallTimeCalculator

        #region TPS56121GateChargeCalculator

        protected class TPS56121GateChargeCalculator
        {

            // from TPS56121 datasheet 
            // Qg = (5 Vin + 15)nC

            double _vinNom;

            //constructor
            public TPS56121GateChargeCalculator()
            {
                // Until VinNom is set, CalculateGateCharge returns the constant term alone.
                _vinNom = 0;
            }

            /// <summary>
            /// Like the fall-time calculator, a negative value throws and zero is accepted.
            /// </summary>
            public double VinNom
            { get { return _vinNom; } set { if (value >= 0) _vinNom = value; else throw new Exception("Error at TPS56121GateChargeCalculator.  Attempted to pass in VinNom < 0."); } }
            //API function
            public double CalculateGateCharge()
            {
                // Gate charge in coulombs: (5*Vin + 15) nC. Example: 11.5 V gives 72.5 nC. At the
                // default vinNom of 0 it is 15 nC.
                return ((5 * _vinNom + 15) * 1e-9);              
            }
        }

        #endregion nested class TPS56121GateChargeCalculator

        #endregion nested classes        
    }
}
