using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// <para>This is the EVTARIX synchronous step-down SWIFT power-stage controller TPS54478.
    /// </para>
    /// </summary>
    public class DesignTPS54478 : DesignSWIFTWithXamlMap
    {
        #region Local constants, enumerations, structs, etc.

        //ChannelZero is highly unlikely to ever change for this device because it is a single-channel device.
        private const Int32 ChannelZero = 0;
        #endregion

        #region Local members
        /// <summary>
        /// current used in the UVLO divider calculations.
        /// </summary>
        public double _ih = 2.76E-6;
        /// <summary>
        /// current used in the UVLO divider calculations.
        /// </summary>
        public double _ip = 6.4E-7;
        #endregion

        #region Constructors
        /// <summary>
        /// This constructor is the one to use.
        /// </summary>
        public DesignTPS54478()
        {
            // Builds with no extra socket override; validation failure is ignored here, unlike the
            // test constructor.
            this.Init(0, null, ElementRoles.RoleNotDefined, SocketTypes.Normal, false);
        }

        /// <summary>
        /// This constructor is used for testing purposes only
        /// </summary>
        /// <param name="testPosition"></param>
        /// <param name="testReference"></param>
        /// <param name="testRole"></param>
        /// <param name="testSocketType"></param>
        /// <param name="testReadOnly"></param>
        public DesignTPS54478(int testPosition, string testReference, ElementRoles testRole, SocketTypes testSocketType, bool testReadOnly)
        {
            // Test constructor: the extra socket entry is added after the standard map, so it can
            // replace one of those entries.
            bool success = this.Init(testPosition, testReference, testRole, testSocketType, testReadOnly);

            if (!success)
            {
                // Fails loudly so a bad test mapping cannot yield a half-built part.
                throw new ValidationException("TPS54478 failed XamlMap validation.");
            }
        }
        #endregion

        /// <summary>
        /// This method is shared by public constructors
        /// </summary>
        /// <param name="testPosition"></param>
        /// <param name="testReference"></param>
        /// <param name="testRole"></param>
        /// <param name="testSocketType"></param>
        /// <param name="testReadOnly"></param>
        /// <returns></returns>
        private bool Init(int testPosition, string testReference, ElementRoles testRole, SocketTypes testSocketType, bool testReadOnly)
        {
            bool success = true;
            // A null top default leaves the top divider resistor to be calculated from Vout,
            // against a fixed 10 kOhm bottom.
            this.ResistorDividerTopValueDefault = null;
            this.ResistorDividerBotValueDefault = 10000;
            this.GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            this.GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            this.SchematicName = "TPS54478";

            //The below is just the default data for this device with respect to nominal input, noted as DesignInput,
            //the 1 is just an internal flag that validates whether or not a copy of the data was given as a constructor
            //parameter, in our case default constructors used all over the codebase would complicate the object model.
            //All of these numbers should be cross referenced with the datasheet to make sure they are valid.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, false,
                                                     0.002, true, 25, 500000, ControllerApplicationTypes.Simple, 2.6);

            // Channel zero defaults; this is the only channel this device uses.
            DesignInputChannel dic = new DesignInputChannel(1.8, 3.0, 6, 4.0, 0.001, 4.0, 0, 0,
                            50, 3, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(ChannelZero, dic);

            _NetListSupported = false;

            // The socket map must exist before the calls below, which refer to roles and sockets.
            success = InitializeXamlSchematic(testPosition, testReference, testRole, testSocketType, testReadOnly);

            PopulatePowerStageControllerProperties();

            ConfigureCmtBehaviors();

            return success;
        }

        /// <summary>
        /// Maps each loop-response block type to the model used for this part; UseCmtBlocks
        /// returning true is what makes these entries count.
        /// </summary>
        private void ConfigureCmtBehaviors()
        {
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.Gv, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.GVBuckVinOverVramp);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.Xlc, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.XLCBuck);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.Gi, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.GiBuck);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.Ri, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.RiStandard);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.He, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.HeRidley);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.Fm, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.FmCurrentTrailingEdge);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.Ge, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.GeTransAmp);
            CmtConfiguration.Add(Calculation.LoopResponse.CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, Calculation.LoopResponse.CmtBehaviorFactory.CmtBlockName.GeArtificialPoleStandard);
        }

        /// <summary>Enable CMT blocks.</summary>
        /// <value></value>
        public override bool UseCmtBlocks
        {
            get
            {
                return true;
            }
        }

        private void PopulatePowerStageControllerProperties()
        {
            // Values of 1e19 ohm and 1e-17 F act as an open circuit and a missing capacitor, so
            // these compensation paths drop out of the loop model.
            Resistor compFzToGround = new Resistor(10000000000000000000d, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Resistor compFpToGround = new Resistor(10000000000000000000d, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor compPoleOne = new Capacitor(1.0E-17d, 1);
            Resistor rTopFadded = new Resistor(2200000, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor compPoleThree = new Capacitor(1.0E-11d, 1);
            // Current-sense gain in ohms; 0.0645 is 1/15.5.
            Resistor rCs = new Resistor(0.06451612903225806d, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            //must be defined for TPS54478 if we are to use Ri block cmt
            double rDson = 0.3;
            // rDson must be set because the RiStandard block reads it.
            this._powerStageControllerProperties = new PowerStageControllerProperties(1d, compFzToGround, compFpToGround, compPoleOne, 0d, 0.2, 9d, true, 0.75E+6, rCs, rTopFadded, compPoleThree, rDson);
        }

        private bool InitializeXamlSchematic(int position, string reference, ElementRoles role, SocketTypes socketType, bool readOnly)
        {
            bool success = true;
            //For Sockets below, priorities can be:  NotMapped, Normal, Required, OuputVoltageDivider, FeedForward, Compensation, LoopRolloff, OnlyLabelCanBeChanged
            //NotMapped = unused, usually because another device is sharing the schematic (... TPS53514 and TPS51981 share many roles on the same schematic)
            //Normal = use actual device passive
            //Required = not currently implemented but would be good to display a warning when a required socket is empty 
            //OuputVoltageDivider = use voltage divider passives.  The Vout of the design will change these external divider values.
            //FeedForward/Compensation/LoopRolloff all recalc/replace passives based on their own respective logic
            //OnlyLabelCanBeChanged = keep the passive value as is (good for systems where ie if C7 is BOOT cap its value is fixed to something eg 0.1uF.  
            //                          Although, you can still change it to 'Not Installed', OnlyLabelCanBeChanged will prevent changing UI ComboBox to some random 'type of cap' eg CapAluminumPolymerHybrid)
            //also, use 'true' for last parameter to set a socket as 'ValueAndLabelNotSelectable', think of it as a gray out...most useful for button vias


            //[Socket Map Entry 0] = Controller, Position 0 is fixed, don't change this otherwise the design will crash.
            XamlMapClear();
            // Entry 0 must stay the controller at position 0.
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C8", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            XamlMapAdd(2, "C9", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(3, "C3", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(4, "R3", ElementRoles.ResistorCompR3, SocketTypes.Compensation, false);
            XamlMapAdd(5, "C4", ElementRoles.CapacitorCompC6, SocketTypes.Compensation, false);
            XamlMapAdd(6, "C5", ElementRoles.CapacitorCompC7, SocketTypes.Compensation, false);
            XamlMapAdd(7, "C7", ElementRoles.CapacitorSlowStart, SocketTypes.Normal, false);
            XamlMapAdd(8, "R2", ElementRoles.ResistorUVLOTopDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            // The divider sockets are OuputVoltageDivider type, so a change to Vout recalculates
            // them.
            XamlMapAdd(9, "R6", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider, true);
            XamlMapAdd(10, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            XamlMapAdd(11, "R5", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(12, "C6", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(13, "R4", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(14, "R1", ElementRoles.ResistorUVLOBotDivider, SocketTypes.OnlyLabelCanBeChanged, true);


            XamlMapAdd(15, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            XamlMapAdd(16, "R7", ElementRoles.ResistorCompBotDivider, SocketTypes.OuputVoltageDivider, true);
            XamlMapAdd(17, "C10", ElementRoles.CapacitorCompC8, SocketTypes.Compensation, true);

            // An optional override entry, used only by the test constructor, added last so it can
            // replace a standard entry before validation.
            if (reference != null)
            {
                XamlMapAdd(position, reference, role, socketType, readOnly);
            }

            try
            {
                // Validation failures become a false return rather than an exception, so callers
                // decide what to do.
                XamlMapValidate();
            }
            catch (CustomExceptions.BusinessLayerException)
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// This TPS part uses a new Lo Speed Opt Type, so if allowed, the Type2 vs Type3 ComboBox will show when Lo Speed Opt these is selected
        /// </summary>
        public override bool AllowAutoType2Type3CompSwitch
        {
            get
            {
                return true;
            }
        }

        protected override OperationResult Decouple(int channelNumber)
        {
            OperationResult ops = new OperationResult(true, "");


            //Boot resistor is not needed for this controller, 
            //and C6 is the boot cap, o only need to set one, there is no bias cap needed.

            SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot
                                            , 100E-9d, 10d, ToleranceSpecifications.TwentyPercent);

            //Power Good Resistor
            SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorPowerGood
                                            , 100E3d, Resistor.SixteenthWatt, ToleranceSpecifications.FivePercent);

            //Switching Frequency Resistor
            double dSwitchingFrequency = _DesignSpecDefaults.FrequencySwitching;
            //Default to a lower tolerance resistor which is needed for lower switching frequency, however
            //if user specified frequency is in range 200kHz-2MHz then we will use a more accurate resistor
            ToleranceSpecifications fswRToleranceSpec = ToleranceSpecifications.FivePercent;
            // With no user frequency the default is used at 5% tolerance; a user value outside 200
            // kHz-2 MHz fails the whole step and no timing resistor is chosen.
            int? userSpecFrequencySWitching = this._DesignSpecUserInput.FrequencySwitching;
            if (userSpecFrequencySWitching != null)
            {
                dSwitchingFrequency = (double)userSpecFrequencySWitching;
                //Validate user specified switching frequency falls between eval board range
                if (!(0.2E6 <= dSwitchingFrequency && dSwitchingFrequency <= 2.0E6))
                {
                    ops.Success = false;
                    ops.UserMessage = DesignMessageResource.IncorrectFsw;
                }
                else
                {
                    fswRToleranceSpec = ToleranceSpecifications.OnePercent;
                }
            }

            if (ops.Success)
            {
                // The fit below takes kHz and gives kOhm.
                dSwitchingFrequency /= 1000d; //convert hertz to kilohertz to maintain our constants below

                // Worked example: 500 kHz gives 90066 * 500^-1.135, about 77.5 kOhm, before
                // rounding to a standard value.
                double dResistance = 90066 * Math.Pow(dSwitchingFrequency, -1.135);

                // The standard-value lookup runs while the value is still in kOhm, and the result
                // is scaled to ohms afterwards.
                dResistance = DesignCalculations.FindStandardValueResistor(dResistance, StandardValueOptions.FindClosest);

                //scale resistor to ohms from kilohms.
                dResistance = dResistance * 1000d;

                SelectVirtualResistorForRole(channelNumber,
                                             ElementRoles.ResistorTiming, dResistance,
                                             Resistor.SixteenthWatt, fswRToleranceSpec);


                // Boot and power-good parts were already chosen, so on failure only the timing
                // resistor is left unset.
                ops.UserMessage = "Standard parts selection complete.";

            }
            return ops;
        }


        /// <summary>
        /// Calculates CSS automatically through used of _DesignSpecUserSelection.SoftStartTime or if the 
        /// User has specified spec/properties then the user selected spec.
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
        {
            // Starts as failed; only finding the slow-start socket sets success.
            OperationResult ops = new OperationResult(false, DesignMessageResource.SlowStartCalculationsFailed);

            // A zero Vref or charge current means the controller data is missing, so no capacitor
            // is sized.
            if (this._Controller.Vref > 0 && this._Controller.SoftStartChargeCurrentNominal > 0)
            {
                double dSoftStartTimeInMicrosends = this._DesignSpecDefaults.SoftStartTime;

                //Just an override if there was a specific user value and it is in the correct data range.
                if (this._DesignSpecUserInput.SoftStartTime > 0 && this._DesignSpecUserInput.SoftStartTime != null)
                {
                    if (this._DesignSpecUserInput.SoftStartTime != null)
                    {
                        // The user value is divided by 1e6 here, while the spec-to-use value below
                        // is taken as it stands, so the two sources use different scales.
                        dSoftStartTimeInMicrosends = ((double)this._DesignSpecUserInput.SoftStartTime) / 1000000;
                    }
                }
                else if (this._DesignSpecToUse.SoftStartTime > 0)
                {
                    dSoftStartTimeInMicrosends = (double)this._DesignSpecToUse.SoftStartTime;
                }

                var socCslowStart = this.Channels.getSocket(channelNumber, ElementRoles.CapacitorSlowStart);
                if (socCslowStart != null)
                {
                    // Css = 3 * t * 1e-6 F with t in seconds. For example, t = 0.0026 s gives 7.8 nF
                    // before rounding to a standard value; this is the inverse of
                    // AnalysisCalculateSoftStartNom.
                    var dCsStandarVal = (3.0 * dSoftStartTimeInMicrosends * 0.000001);

                    socCslowStart.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(dCsStandarVal, StandardValueOptions.FindClosest);
                    socCslowStart.Target.VoltageRatingTarget = 12; //12 per refrence design below
                    socCslowStart.Target.Tolerance = ToleranceSpecifications.TwentyPercent;  //fixed value used for 'eval board CSS'
                    socCslowStart.Target.IsNeeded = true; //needed for start up
                    ops.Success = true;
                    ops.AddToUserMessage(DesignMessageResource.SlowStartCalculationsComplete);
                }
                else
                {
                    ops.AddToUserMessage(DesignMessageResource.SlowStartCapacitorUnavailable);
                }
            }
            else
            {
                ops.AddToUserMessage(DesignMessageResource.SlowStartCalculationsFailed);
            }

            return ops;
        }

        /// <summary>
        /// Inverse of the sizing above: Css in nF / 3 * 0.001. For example, 7.8 nF gives 0.0026.
        /// Returns NaN when no capacitor is fitted.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            double value = 0.0;
            Capacitor cslowStart = (Capacitor)this.Channels.getSocketComponent(ChannelZero, ElementRoles.CapacitorSlowStart);

            if (cslowStart == null)
            {
                value = Double.NaN;
            }
            else
            {
                double dCssInNano = (cslowStart.Value / 1.0E-9);

                double smallvalue = dCssInNano / 3.0;
                value = smallvalue * 0.001;
            }

            return value;
        }
        /// <summary>
        /// Gives NaN when either external threshold is zero, which keeps the ratio from dividing by
        /// zero.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double dVesExtStop = this._Controller.UVLOExternalNomStop;
            double dVesExtStart = this._Controller.UVLOExternalMinStart;
            double uvloStartVoltage = 0.0;

            if ((dVesExtStop == 0) || (dVesExtStart == 0))
            {
                uvloStartVoltage = Double.NaN;
            }
            else
            {
                double ratio = dVesExtStop / dVesExtStart;
                // The cast result is used without a null check, unlike the stop calculation, so an
                // empty top socket throws here.
                double topResistorValue = ((Resistor)this.Channels.getSocketComponent(ChannelZero, ElementRoles.ResistorUVLOTopDivider)).Value;
                // Start voltage = (Rtop * (Ip * (1 - stop/start) + Ih) + Vstop) / (stop/start); it
                // depends on the stop calculation below.
                uvloStartVoltage = (topResistorValue * ((_ip * (1 - ratio)) + _ih) + AnalysisCalculateUVLOVinStopNom()) / ratio;
            }
            return uvloStartVoltage;
        }

        /// <summary>
        /// Vstop = Rtop * Ven / Rbot + Ven - Rtop * (Ip + Ih). Gives NaN when either resistor is
        /// missing or the bottom one is zero.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            double dVesExt = this._Controller.UVLOExternalNomStop;
            double dUnderVoltageLockoutVin = Double.NaN;
            Resistor botResistor = (Resistor)this.Channels.getSocketComponent(ChannelZero, ElementRoles.ResistorUVLOBotDivider);
            Resistor topResistor = (Resistor)this.Channels.getSocketComponent(ChannelZero, ElementRoles.ResistorUVLOTopDivider);

            if (botResistor != null && topResistor != null)
            {
                double botResistorValue = botResistor.Value;
                double topResistorValue = topResistor.Value;

                if (botResistorValue != 0)
                {
                    dUnderVoltageLockoutVin = ((topResistorValue * dVesExt) / botResistorValue) + dVesExt - (topResistorValue * (_ip + _ih));
                }
            }
            return dUnderVoltageLockoutVin;
        }

        /// <summary>
        /// <para>This part uses an external UVLO feature.  To scale a voltage divider for adequate range.</para> 
        /// </summary>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int channelNumber)
        {

            OperationResult res = new OperationResult(false, DesignMessageResource.UVLOTopResistorCalculationsFailed);
            Controller theController = (Controller)this.Channels.getSocketComponent(channelNumber, ElementRoles.Controller);


            if (theController != null)
            {
                double dVesExt = theController.UVLOExternalNomStop;
                double dVesExtForUVLOStart = theController.UVLOExternalMinStart;

                // These start and stop input voltages are fixed here and do not come from the
                // user's design input.
                double dVint = 2.95d;
                double dUvlo = dVint - 0.5;

                if (dVesExtForUVLOStart > 0)
                {
                    double dVUvlo = (dVint * dVesExt) / dVesExtForUVLOStart - dUvlo;
                    double vTRV = _ip * (1 - (dVesExt / dVesExtForUVLOStart)) + _ih;

                    if (vTRV != 0)
                    {
                        double topResistorValue = dVUvlo / vTRV;

                        // The unrounded top value feeds the bottom calculation; only the socket
                        // receives the standard value.
                        SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOTopDivider, topResistorValue, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

                        // Reuses dVUvlo and vTRV as the numerator and denominator of the
                        // bottom-resistor formula.
                        dVUvlo = topResistorValue * dVesExt;

                        vTRV = dUvlo - dVesExt + (topResistorValue * (_ip + _ih));
                        // Each zero-denominator guard leaves the result as failed, so a top
                        // resistor may already be set with no bottom one.
                        if (vTRV != 0)
                        {
                            double bottomResistorValue = dVUvlo / vTRV;

                            SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOBotDivider, bottomResistorValue, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

                            res = new OperationResult(true, DesignMessageResource.UVLOCalculationsComplete);
                        }
                    }
                }
            }
            return res;
        }


        public override void SetVoltageDividerValues(int channelNum, out double topDividerValue, out double botDividerValue, double? userSetTopDividerValue, double? userSetBotDividerValue)
        {
            double outputVoltageInUse = this._DesignSpecToUse.GetChannel(channelNum).Vout;
            double refVoltage = this._Controller.Vref;

            // Vout equal to Vref means no divider is needed: the top resistor is fixed at 10 kOhm
            // and the bottom one is left open.
            if (outputVoltageInUse == refVoltage)
            {
                //This controller does not allow output voltage to equal refernce voltage, since there is no voltage dropper resistor
                topDividerValue = 10000;
                // The 10 MOhm bottom value is only returned to the caller; the socket is given an
                // open resistor instead.
                botDividerValue = 10000000;
                //Get top Resistor Divider
                Socket s = this.Channels.getSocket(channelNum, ElementRoles.ResistorCompTopDivider);
                if (s != null)
                {
                    s.Target.ValueMax = topDividerValue;
                    s.Target.Tolerance = ToleranceSpecifications.OnePercent;
                    s.Target.WattageRatingTarget = Resistor.SixteenthWatt;
                }

                //Get bottom Resistor Divider
                s = this.Channels.getSocket(channelNum, ElementRoles.ResistorCompBotDivider);
                if (s != null)
                {
                    Resistor openResistor = new Resistor();
                    openResistor.PopulateFromElementID(EmptyElementGUIDs.OpenResistor);
                    this.UpdateElementByRole(channelNum, ElementRoles.ResistorCompBotDivider, openResistor);
                }
            }
            else
            {
                // Any other Vout uses the common divider sizing, with the 10 kOhm bottom default.
                base.SetVoltageDividerValues(channelNum, out topDividerValue, out botDividerValue, userSetTopDividerValue, userSetBotDividerValue);
            }
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNum, DesignCalculations calculationsForSelection)
        {
            DatabaseInductorSelector dbSelector = new DatabaseInductorSelector(theInputSpec, calculationsForSelection, this.Channels);
            return dbSelector.SelectInductor(channelNum);
        }

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int channelNum, DesignPreference thePrefs)
        {
            DesignInputChannel dataToUse = theInputsSpec.GetChannel(channelNum);
            OperationResult oR;

            // Compensation capacitors are rated for Vout plus half the ripple.
            Double outputVoltageRipple = dataToUse.VoRipple / 2 + dataToUse.Vout;
            Double compCapVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(outputVoltageRipple);

            Calculation.GainPhaseCalculators.GainPhaseCalculator gPCalc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNum);

            // The calculator chooses Type 2 or Type 3; the sockets below are read without null
            // checks, so all compensation roles must be mapped.
            if (gPCalc.IsUsingType3Comp == false)
            {
                oR = gPCalc.CalcType2CompensationValuesForNewDesign();
            }
            else
            {
                oR = gPCalc.CalcType3CompensationValuesForNewDesign();
            }

            if (oR.Success)
            {
                double standardValue;
                Socket s;

                standardValue = DesignCalculations.FindStandardValueResistor(gPCalc.R3,
                    StandardValueOptions.FindClosest);

                s = this.Channels.getSocket(channelNum, ElementRoles.ResistorCompR3);

                s.Target.ValueMax = standardValue;
                s.Target.WattageRatingTarget = Resistor.SixteenthWatt;

                standardValue = DesignCalculations.FindStandardValueCapacitor(gPCalc.C6,
                    StandardValueOptions.FindClosest);

                s = this.Channels.getSocket(channelNum, ElementRoles.CapacitorCompC6);
                s.Target.ValueMax = standardValue;
                s.Target.VoltageMax = outputVoltageRipple;
                s.Target.VoltageRatingTarget = compCapVoltageRating;

                standardValue = DesignCalculations.FindStandardValueCapacitor(gPCalc.C7,
                    StandardValueOptions.FindClosest);

                s = this.Channels.getSocket(channelNum, ElementRoles.CapacitorCompC7);
                s.Target.ValueMax = standardValue;
                s.Target.VoltageMax = outputVoltageRipple;
                s.Target.VoltageRatingTarget = compCapVoltageRating;

                // C8 (socket C10) is only sized for Type 3; with Type 2 it keeps its earlier
                // target.
                if (gPCalc.IsUsingType3Comp)
                {
                    standardValue = DesignCalculations.FindStandardValueCapacitor(gPCalc.C8,
                        StandardValueOptions.FindClosest);

                    s = this.Channels.getSocket(channelNum, ElementRoles.CapacitorCompC8);
                    s.Target.ValueMax = standardValue;
                    s.Target.VoltageMax = outputVoltageRipple;
                    s.Target.VoltageRatingTarget = compCapVoltageRating;
                }

                oR.UserMessage = "\nCompensation calculation complete.";
            }

            return oR;
        }
    }
}
