using System;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// allows for customization of TPS54519 calculations and gives
    /// us a place to attach TPS54519 specific dependencies
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class DesignTPS54519 : DesignTPS54478
    // Classes named DesignFamily have been dervived from the original Design class with intiialization custimizations.
    {
        #region SystemLookHowThisPartIsDifferent

        private const int ChannelZero = 0;

        public DesignTPS54519()
        {
            // Init is public and can be called again. Each call replaces the defaults and the
            // controller properties.
            Init();
        }

        public void Init()
        // Initialize the DesignPart.  Provides base_type customizaitons.
        {
            SchematicName = "TPS54519";

            // The schematic map must be built before the defaults. Channel sockets are looked up
            // later by role.
            InitializeXamlSchematic();

            PopulatePowerStageControllerProperties();

            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                true,
                false,
                0.004,
                true,
                25,
                500000, //500 kHz
                ControllerApplicationTypes.Simple,
                2.6
            );

            DesignInputChannel channel = new DesignInputChannel(
                    1.8,
                    3.0,
                    6, //6 volts
                    4, //4 amps
                    0.001,
                    4, //4 amps
                    0,
                    0,
                    50,
                    3,
                    10,
                    50,
                    0
            );
            // The design is single-channel (numberOfChannels: 1), so the only channel spec goes in
            // slot zero.
            _DesignSpecDefaults.SetChannel(ChannelZero, channel);
            _NetListSupported = false;
        }

        private void PopulatePowerStageControllerProperties()
        {
            Resistor fop = new Resistor(1E+019, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Resistor gma_zpwmd = new Resistor(1E+019, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor cff1 = new Capacitor(1E-017, 1);
            Resistor rb = new Resistor(2.2E+006, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor ca = new Capacitor(1E-011, 1);
            Resistor rlx = new Resistor(0.05263157894736842, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            // Passed through unchanged to the controller properties as sf_do_L.
            double sf_do_L = 0.5;

            _powerStageControllerProperties = new PowerStageControllerProperties(
                1,
                fop,
                gma_zpwmd,
                cff1,
                0,
                0.1,
                9,
                true,
                1E+007,
                rlx,
                rb,
                ca,
                sf_do_L);
        }
        #endregion
        #region Initiailzation
        /// <summary>
        /// uses the map collections to define all elements by location
        /// </summary>
        protected bool InitializeXamlSchematic()
        {
            // The first argument is the schematic position. Positions run 0 to 18 without gaps,
            // and each element role appears once.
            XamlMapAdd(0, "U1", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.Controller, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(1, "R10", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorCompBotDivider, SocketTypes.OuputVoltageDivider, true);
            XamlMapAdd(2, "C2", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(3, "C3", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            XamlMapAdd(4, "R3", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorCompR3, SocketTypes.Compensation, true);
            XamlMapAdd(5, "C6", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorCompC6, SocketTypes.Compensation, true);

            XamlMapAdd(6, "R4", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(7, "C7", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(8, "R1", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorUVLOTopDivider, SocketTypes.OnlyLabelCanBeChanged, true); //RUVLO_top
            XamlMapAdd(9, "R2", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorUVLOBotDivider, SocketTypes.OnlyLabelCanBeChanged, true); //RUVLO_bottom
            XamlMapAdd(10, "L1", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.Inductor, SocketTypes.Normal, false);
            XamlMapAdd(11, "C8", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(12, "R7", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(13, "R9", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorCompTopDivider, SocketTypes.Compensation, true);
            XamlMapAdd(14, "C9", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(15, "C10", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);

            XamlMapAdd(16, "R5", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorBoot, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(17, "C5", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorCompC7, SocketTypes.Compensation, true);
            XamlMapAdd(18, "C11", EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorCompC8, SocketTypes.Compensation, true);

            // The validation result is what this method returns to its caller.
            return XamlMapValidate();
        }

        #endregion

        #region productSpecificCalculations
        /// <summary>
        /// Sizes the soft-start capacitor from the soft-start time. The order of preference is a
        /// positive user value, then a positive channel or last-calculation value, then the
        /// default.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
        {
            OperationResult opResult = new OperationResult(false, string.Empty);

            //gather user input or defaults for each slow start channel calculation
            double tss = _DesignSpecDefaults.SoftStartTime; //defaults to _DesignSpecUserInput.SoftStartTime if not energized

            //if the user supplied a specific soft start time then use it instead
            if ((_DesignSpecUserInput.SoftStartTime.GetValueOrDefault() > 0) && (_DesignSpecUserInput.SoftStartTime != null)){
                if (_DesignSpecUserInput.SoftStartTime != null)
                {
                    // User input is in microseconds. Dividing by 1e6 puts it in the same seconds
                    // unit as the defaults and the channel value.
                    tss = (double)_DesignSpecUserInput.SoftStartTime.Value / 1000000.0;
                }
            }
            else
            {     //if the user did not specify anything then use the value found on channel or last calculations
                // A zero or negative user value lands here. The channel or last-calculation value
                // replaces the default only when it is positive; otherwise the default from
                // _DesignSpecDefaults stays.
                if (_DesignSpecToUse.SoftStartTime > 0) tss = _DesignSpecToUse.SoftStartTime;
            }

            // CSS = [2μA * TSS] / VREF
            //where Cs s in Farads, TSS is in seconds and VREF is 0.6 V
            // so for uF uSs is multipled by 10^6
            Socket socketCss = Channels.getSocket(channelNumber, ElementRoles.CapacitorSlowStart);
            // A design without a slow-start socket returns the initial failure result, carrying
            // only the unavailable message.
            if (socketCss != null)
            {
                double SSCurrent = 2.0E-6;
                double ReferenceVoltage = 0.6; //data sheet Vref

                // The user's soft-start time arrives in microseconds and is scaled to seconds, so
                // tss is in seconds here and the result is in farads. With tss = 5 ms: 0.005 *
                // 2e-6 / 0.6 ≈ 16.7 nF before snapping to a standard value.
                double standardCapacity = tss * SSCurrent / ReferenceVoltage;

                // FindClosest may round the capacitance either up or down. The resulting
                // soft-start time tracks the standard value, not tss exactly.
                socketCss.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(standardCapacity, StandardValueOptions.FindClosest);
                socketCss.Target.VoltageRatingTarget = 26; //This is hard-coded 26 v due to Vmax and de-rating
                // The ten percent tolerance and the fixed voltage rating apply whatever the
                // computed capacitance is.
                socketCss.Target.Tolerance = ToleranceSpecifications.TenPercent;
                socketCss.Target.IsNeeded = true;

                //Creating the User Message and returning
                opResult.Success = true;
                opResult.AddToUserMessage(DesignMessageResource.SlowStartCalculationsComplete);
            }
            else
            {
                //current chip does not have a soft start chip, perhaps the wrong chip's method is getting called
                opResult.AddToUserMessage(DesignMessageResource.SlowStartCapacitorUnavailable);
            }

            return opResult;
        }

        protected override OperationResult Decouple(int channelNumber)
        {
            // This result is always a success. The three selections below do not change it.
            OperationResult opResult = new OperationResult(true, "Standard parts selection complete.");

            //decoupling Capacitor for High side FET driver should be 100nF:
            //Page 8 of 46 tps54519.pdf BOOT Voltage Supply: a 0.1µF high-quality ceramic capacitor with type X7R or X5R and a 10-V voltage rating or higher is recommended for the wide temperature range
            SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot, 0.0000001, 10, ToleranceSpecifications.TwentyPercent);
            //RFLT resistor type=9, failsafe internal pullup VOH = VCC
            SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorPowerGood, 100000, Resistor.SixteenthWatt, ToleranceSpecifications.FivePercent);
            //0 Ω series resistor between CBOOT and SW may be used to reduce voltage stress on the boot pin or to reduce SW node rise and fall times. For most applications RBOOT is 0 Ω.
            SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorBoot, 0, Resistor.SixteenthWatt, ToleranceSpecifications.FivePercent);
            return opResult;
        }

        protected override OperationResult CalculateSpecForUVLOComponentSelection(int channelNumber)
        {
            // The result starts as a failure and becomes success only once the bottom resistor is
            // computed.
            OperationResult opResult = new OperationResult(false, DesignMessageResource.UVLOTopResistorCalculationsFailed);

            // These start and stop thresholds are local to this calculation. The analysis
            // overrides below return their own fixed values.
            double UVLOVinStartNom = 2.8994036017;
            double UVLOVinStopNom = 2.7;

            // NOTE this algorithm from EVTARIX Doc "UVLO evaluation LM5122 LM5123.pdf"

            // RUVLO_TOP = [VIN-START - 1.18] * RUVLO_BOT / [(1.18 - 50μA * RUVLO_BOT) * 0.05263]
            // this is ugly; solve for RUVLO_TOP with excel then convert

            double ruvlo_top = (((UVLOVinStartNom * .944) - UVLOVinStopNom) / (2.59 * .000001));

            // save up top resistor to be displayed later.
            SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOTopDivider, ruvlo_top, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

            // set bottom resistor based on top
            double ruvlo_bot = 0; //temp variable to hold calculation if no error found
            // With the constants above, ruvlo_top ≈ (2.7370 - 2.7) / 2.59e-6 ≈ 14.3 kΩ. That gives
            // denom ≈ 1.52 + 14300 * 3.2e-6 ≈ 1.566.
            double denom = (UVLOVinStopNom - 1.18 + ((ruvlo_top * (32 * 0.0000001))));
            // If denom is zero, the top resistor is already set but the bottom is left alone. The
            // failure result from the start is returned in that case.
            if (denom != 0)
            {
                // 1.18 * 14.3k / 1.566 ≈ 10.8 kΩ. FindLarger rounds this up to the next standard
                // value, while the top resistor takes the closest one.
                ruvlo_bot = ((1.18 * ruvlo_top) / denom);
                SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOBotDivider, ruvlo_bot, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindLarger);
                opResult = new OperationResult(true, DesignMessageResource.UVLOCalculationsComplete);
            }
            return opResult;
        }

        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            // The analysis uses this fixed start threshold regardless of the chosen UVLO
            // resistors.
            return 2.89;
        }

        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            return 2.7;
        }

        /// <summary>
        /// Sizes the RT timing resistor from the switching frequency. The frequency is picked with
        /// the same precedence as the soft-start time: user, then channel, then default.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult opResult = new OperationResult(true, "\nCalculateResistorSpecForTimingResistor Routine Started.");

            //gather user input or defaults for the switching frequency
            int fs = _DesignSpecDefaults.FrequencySwitching; //defaults to _DesignSpecUserInput.FrequencySwitching if not energized

            //if the user supplied a specific switching frequency then use it instead
            if ((_DesignSpecUserInput.FrequencySwitching.GetValueOrDefault() > 0) && (_DesignSpecUserInput.FrequencySwitching != null))
            {
                if (_DesignSpecUserInput.FrequencySwitching != null)
                {
                    fs = _DesignSpecUserInput.FrequencySwitching.Value;
                }
            }
            else
            {     //if the user did not specify anything then use the value found on channel or last calculations
                // Zero or negative user input falls back the same way. The default frequency
                // survives unless the channel holds a positive value.
                if (_DesignSpecToUse.FrequencySwitching > 0) fs = _DesignSpecToUse.FrequencySwitching;
            }

            // The RT resistor range for the TPS54519 shares the same graph of the TPS54478.
            double rTmin = 90066 * (Math.Pow(fs / 1000, -1.135));

            // fs is an int, so fs / 1000 is integer division and truncates to whole kHz before the
            // power. 500000 gives 500, and 500^-1.135 * 90066 is about 77.9, in kilohms. Below
            // 1000 Hz the base becomes 0.
            Socket socketRampResistor = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            socketRampResistor.Target.WattageMax = Resistor.SixteenthWatt;
            socketRampResistor.Target.IsNeeded = true;
            // rTmin is in kilohms, so it is scaled by 1000 to ohms before the standard-value
            // lookup. The 500 kHz default gives about 77.9 kΩ. The stored ValueMax is then passed
            // on as the value for the virtual resistor below.
            socketRampResistor.Target.ValueMax = DesignCalculations.FindStandardValueResistor(rTmin * 1000.0, StandardValueOptions.FindClosest); //closest rounds up in this case  0.3 = 350 - 375
            opResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTiming, socketRampResistor.Target.ValueMax, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);

            opResult.AddToUserMessage("RT resistor selected");

            return opResult;
        }

        #endregion
    }

}
