/*
 * Configures one buck switcher design and supplies the part-specific steps that a shared design
 * engine calls through overrides. The constructor loads default inputs, gate-voltage clamps, an
 * info message, power-stage controller properties and the loop-model block list. Integer part
 * positions map to element roles, reference designators, socket types and read-only flags through
 * the ElementPositions enumeration. The calculation overrides size the timing resistor, slow-start
 * capacitor, UVLO divider, compensation network, inductor and fixed decoupling parts. They write
 * targets into channel sockets, reading the controller, the active design spec and the channel
 * sockets as shared state. The compensation methods convert between placed components and a
 * frequency table in both directions.
 */
using System;
using System.Data;

using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using GainPhaseCalculators = EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Most methods rely on state inherited from DesignSWIFT: Channels (sockets and per-channel
    /// calculations), _Controller, _DesignSpecToUse, _DesignSpecDefaults and _DesignSpecUserInput.
    /// The analysis methods below always read channel 0.
    /// </summary>
    public class DesignTPS54320 : DesignSWIFT
    {
        #region Enumerations

        /// <summary>
        /// Do not change order as this enumeration needs to match the ElementPositions
        /// of the switcher part and also Default ref-des used by iWNO
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Values run from U1 = 0 to C3 = 16, one per ElementPositions member.
            /// GetDefaultRefDesByPosition casts a position number straight to this enum, so
            /// position 5 (CapBoot) yields "C5" and position 16 (CapacitorVINAFilter) yields "C3".
            /// </summary>
            U1,
            C1,
            C2,
            R3,
            R4,
            C5,
            C6,
            C7,
            C8,
            C9,
            C4,
            R2,
            R8,
            R9,
            L1,
            R1,
            C3
        }

        /// <summary>
        ///  Don't change order.  This must match the order of the populated
        ///  partPositions array in the design initializer.
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// Values run from 0 to 16 (17 members). Every role, socket-type and read-only mapping
            /// below switches on these members, so adding one means updating each switch and
            /// DefaultRefDes.
            /// </summary>
            Controller,
            CapInputBulk,
            CapInputHighFreq,
            ResistorTiming,
            ResCompR3,
            CapBoot,  // BST->SW1
            CapCompC7,
            CapSlowStart,
            CapOutputHighFreq,
            CapOutputBulk,
            CapCompC6,
            ResUVLOBottom,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            Inductor,
            ResUVLOTop,
            CapacitorVINAFilter,
        }
        #endregion Enumerations

        /// <summary>
        /// Read by the UVLO design and analysis formulas, where it is added to Ip as a current
        /// drawn through the top divider resistor.
        /// </summary>
        protected Double Ih
        {
            get { return _ih; }
            set { _ih = value; }
        }

        /// <summary>
        /// Read by the same UVLO formulas. In the start-threshold formula it is scaled by (1 -
        /// stop/start threshold ratio).
        /// </summary>
        protected Double Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        /// <summary>
        ///  EN buffer open drain off-state leakage.  Datasheet Iih(Ien) parameter.
        /// </summary>
        private double _ih = 3.4e-06;

        /// <summary>
        ///  VIN Pin bias current.  Datasheet Iqq parameter.
        /// </summary>
        private double _ip = 1.15e-06;

        /// <summary>
        ///  Constructor tweaks base class to make refactored code work as originally designed.
        /// </summary>
        public DesignTPS54320()
        {
            // Replaces the output bulk capacitor specification inherited from the base class
            // before any design step runs.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();

            //Resistor Divider Defaults
            ResistorDividerTopValueDefault = null;
            // Only the bottom divider gets a default (10 kOhm); the top default is left null.
            ResistorDividerBotValueDefault = 10000d;           

            // High and low side get identically constructed clamp behaviours.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0d, 6.5, 0d, 1d);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0d, 6.5, 0d, 1d);
            // Builds a single Info message, filed under the Efficiency category, that points the
            // user to the datasheet section on enable and UVLO resistors. CustomMessageGeneric
            // wraps it.
            var theMessage = new DesignMessage();
            theMessage.Text = string.Format(DesignMessageResource.ReferToDatasheetMessage, "Enable and Adjusting Under-Voltage Lockout", "UVLO resistor");
            theMessage.Type = DesignMessage.DesignMessageTypes.Info;
            theMessage.Category = DesignMessage.DesignMesssageCategory.Efficiency;
            CustomMessagesBehavior = new CustomMessageGeneric(theMessage);
            
            // Name of the schematic file to load, per the existing note, so it must match that
            // file exactly.
            SchematicName = "TPS54320";//THIS NEEDS TO BE THE NAME OF THE SCHEMATIC FILE

            // Positional arguments whose order must follow the DesignInput constructor signature.
            DesignInput theDefaultInputs = new DesignInput
            (
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                true,
                true,
                true,
                false,
                0.00348,
                false,
                25,
                490000,
                ControllerApplicationTypes.Simple,
                1.21
            );
            // Channel defaults, also positional. They become channel 0 of the defaults below.
            DesignInputChannel theDefaultInputChannel = new DesignInputChannel(
                3.3,
                8,
                17,
                3,
                0.001,
                6.6,
                0.036,
                0.6,
                TRANSIENT_SWIFT_CURRENT_STEP,
                TRANSIENT_SWIFT_VOLTAGE_STEP,
                10,
                60,
                0
            );
            // The defaults are assigned before the channel is attached; SetChannel(0, ...) fills
            // the channel slot of this same object.
            _DesignSpecDefaults = theDefaultInputs;
            _DesignSpecDefaults.SetChannel(0, theDefaultInputChannel);
            
            // This design does not support netlists.
            _NetListSupported = false;

            // The ripple factor K read by CalculateInductorTargetValue. A smaller K gives a larger
            // inductance target, since K sits in the denominator.
            Channels.getCalculation(0).Kfactor = 0.3;

            // Both helpers depend on base-class members being set up already, so they run last in
            // the constructor.
            PopulatePowerStageControllerProperties();
            ConfigureCmtBehaviors();
        }

        private void PopulatePowerStageControllerProperties()
        {
            // Builds placeholder parts: a 1e19 Ohm resistor and a 1e-17 F capacitor fill several
            // slots of the properties object. residr is 1/12 Ohm, about 0.0833 Ohm.
            Resistor residrTopIgnored = new Resistor(1e19, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor capOutIgnored = new Capacitor(1e-17, 1);
            Resistor residr = new Resistor((1 / 12d), ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);

            // Stored in the field as well as passed as the last constructor argument, so other
            // code can read the same 0.1.
            _KagrSpec = 0.1;

            // Arguments are positional: the placeholder parts, two NaN entries, the numbers 0.2
            // and 9, a true flag, the 1/12 Ohm resistor and _KagrSpec.
            _powerStageControllerProperties = new PowerStageControllerProperties(
                 1,
                 residrTopIgnored,
                 residrTopIgnored,
                 capOutIgnored,
                 Double.NaN,
                 0.2,
                 9,
                 true,
                 Double.NaN,
                 residr,
                 residrTopIgnored,
                 capOutIgnored,
                 _KagrSpec
                );
        }

        /// <summary>
        /// Registers one concrete block per loop-model behaviour type (eight entries). UseCmtBlocks
        /// returns true for this design.
        /// </summary>
        private void ConfigureCmtBehaviors()
        {
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVBuckVinOverVramp );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiBuck );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiStandard );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeRidley );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmCurrentTrailingEdge );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeTransAmp );
            CmtConfiguration.Add( CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent );
        }


        public override bool UseCmtBlocks
        {
            get { return true; }
        }

        /// <summary>
        /// Get the part position that corresponds to an element role
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int channelNumber, ElementRoles role)
        {
            // Roles without a case, for example MosFETHighSide, CapacitorCompC8 or ResistorCompR5,
            // fall to the default and get -1. This method never throws.
            int position = -1;

            switch (role)
            {
                case (ElementRoles.Controller):
                    position = (int)ElementPositions.Controller;
                    break;
                case (ElementRoles.CapacitorInBulk):
                    position = (int)ElementPositions.CapInputBulk;
                    break;
                case (ElementRoles.CapacitorInHighFreq):
                    position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case (ElementRoles.ResistorUVLOTopDivider):
                    position = (int)ElementPositions.ResUVLOTop;
                    break;
                case (ElementRoles.ResistorUVLOBotDivider):
                    position = (int)ElementPositions.ResUVLOBottom;
                    break;
                case (ElementRoles.CapacitorBoot):
                    position = (int)ElementPositions.CapBoot;
                    break;
                case (ElementRoles.CapacitorSlowStart):
                    position = (int)ElementPositions.CapSlowStart;
                    break;
                case (ElementRoles.Inductor):
                    position = (int)ElementPositions.Inductor;
                    break;
                case (ElementRoles.ResistorTiming):
                    position = (int)ElementPositions.ResistorTiming;
                    break;
                case (ElementRoles.CapacitorOutBulk):
                    position = (int)ElementPositions.CapOutputBulk;
                    break;
                case (ElementRoles.CapacitorCompC7):
                    position = (int)ElementPositions.CapCompC7;
                    break;
                case (ElementRoles.CapacitorCompC6):
                    position = (int)ElementPositions.CapCompC6;
                    break;
                case (ElementRoles.ResistorCompR3):
                    position = (int)ElementPositions.ResCompR3;
                    break;
                case (ElementRoles.ResistorCompTopDivider):
                    position = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case (ElementRoles.ResistorCompBotDivider):
                    position = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case (ElementRoles.CapacitorOutHighFreq):
                    position = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case (ElementRoles.CapacitorVINAFilter):
                    position = (int)ElementPositions.CapacitorVINAFilter;
                    break;
                default:
                    position = -1;
                    break;
            }

            return position;
        }

        public override EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles GetRoleByPartPosition(int position)
        {
            // A negative position such as the -1 above returns RoleNotDefined instead of throwing.
            if (position < 0)
            {
                return ElementRoles.RoleNotDefined;
            }

            // Casting does not validate the value, so 17 or higher reaches the default branch and
            // throws.
            ElementPositions enumeratedPosition = (ElementPositions)position;

            ElementRoles theRole = ElementRoles.RoleNotDefined;

            switch (enumeratedPosition)
            {
                case (ElementPositions.Controller):
                    theRole = ElementRoles.Controller;
                    break;
                case (ElementPositions.CapInputBulk):
                    theRole = ElementRoles.CapacitorInBulk;
                    break;
                case (ElementPositions.CapInputHighFreq):
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case (ElementPositions.ResUVLOTop):
                    theRole = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case (ElementPositions.ResUVLOBottom):
                    theRole = ElementRoles.ResistorUVLOBotDivider;
                    break;
                case (ElementPositions.CapBoot):
                    theRole = ElementRoles.CapacitorBoot;
                    break;
                case (ElementPositions.CapSlowStart):
                    theRole = ElementRoles.CapacitorSlowStart;
                    break;
                case (ElementPositions.Inductor):
                    theRole = ElementRoles.Inductor;
                    break;
                case (ElementPositions.ResistorTiming):
                    theRole = ElementRoles.ResistorTiming;
                    break;
                case (ElementPositions.CapOutputBulk):
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                case (ElementPositions.CapCompC7):
                    theRole = ElementRoles.CapacitorCompC7;
                    break;
                case (ElementPositions.CapCompC6):
                    theRole = ElementRoles.CapacitorCompC6;
                    break;
                case (ElementPositions.ResCompR3):
                    theRole = ElementRoles.ResistorCompR3;
                    break;
                case (ElementPositions.ResDividerOutputTop):
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case (ElementPositions.ResDividerOutputBottom):
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case (ElementPositions.CapOutputHighFreq):
                    theRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case (ElementPositions.CapacitorVINAFilter):
                    theRole = ElementRoles.CapacitorVINAFilter;
                    break;
                default:
                    throw new BusinessLayerException("DesignTPS54320.GetRoleByPartPosition:  Unknown position.");
            }

            return theRole;
        }

        public override string GetDefaultRefDesByPosition(int position)
        {
            // IsDefined checks the integer against DefaultRefDes members, so -1 or 17 return
            // "NoRefDes" instead of a numeric string from the cast.
            if (Enum.IsDefined(typeof(DefaultRefDes), position) == true)
            {
                return ((DefaultRefDes)position).ToString();
            }

            return "NoRefDes";
        }

        public override System.Array GetElementPositionsEnumerationArray()
        {
            // Returns the 17 ElementPositions values in ascending order (0..16).
            return System.Enum.GetValues(typeof(ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition( int position )
        {
            bool readOnly = false;

            // Only the controller socket is read-only. Any value outside 0..16, including
            // negatives, throws, unlike the socket-type lookup below.
            switch ( (ElementPositions)position )
            {
                case ElementPositions.Controller:
                    readOnly = true;
                    break;
                case ElementPositions.CapInputBulk:
                case ElementPositions.CapInputHighFreq:
                case ElementPositions.ResistorTiming:
                case ElementPositions.ResCompR3:
                case ElementPositions.CapBoot:
                case ElementPositions.CapCompC7:
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapOutputHighFreq:
                case ElementPositions.CapOutputBulk:
                case ElementPositions.CapCompC6:
                case ElementPositions.ResUVLOBottom:
                case ElementPositions.ResDividerOutputTop:
                case ElementPositions.ResDividerOutputBottom:
                case ElementPositions.Inductor:
                case ElementPositions.ResUVLOTop:
                case ElementPositions.CapacitorVINAFilter:
                    readOnly = false;
                    break;
                default:
                    throw new BusinessLayerException("DesignTPS54320.GetSocketReadOnlyInfoByPosition:  unknown position=" + position);
            }

            return readOnly;
        }

        public override SocketTypes GetSocketTypeByPosition( int position )
        {
            SocketTypes socketType = SocketTypes.NotDefined;

            // Negative and out-of-range positions both end as NotDefined without an exception.
            if ( position >= 0 )
            {
                ElementPositions enumeratedPosition = (ElementPositions)position;
                switch ( enumeratedPosition )
                {
                    // Label-only sockets: the timing, boot, slow-start, both UVLO, top output
                    // divider and VIN filter positions.
                    case ElementPositions.ResistorTiming:
                    case ElementPositions.CapBoot:
                    case ElementPositions.CapSlowStart:
                    case ElementPositions.ResUVLOBottom:
                    case ElementPositions.ResDividerOutputTop:
                    case ElementPositions.ResUVLOTop:
                    case ElementPositions.CapacitorVINAFilter:
                        socketType = SocketTypes.OnlyLabelCanBeChanged;
                        break;
                    // R3, C7, C6 and the bottom output divider form the compensation group whose
                    // values the frequency-table methods rewrite.
                    case ElementPositions.ResCompR3:
                    case ElementPositions.CapCompC7:
                    case ElementPositions.CapCompC6:
                    case ElementPositions.ResDividerOutputBottom:
                        socketType = SocketTypes.Compensation;
                        break;
                    case ElementPositions.Controller:
                    case ElementPositions.CapInputBulk:
                    case ElementPositions.CapInputHighFreq:
                    case ElementPositions.CapOutputHighFreq:
                    case ElementPositions.CapOutputBulk:
                    case ElementPositions.Inductor:
                        socketType = SocketTypes.Normal;
                        break;
                    default:
                        socketType = SocketTypes.NotDefined;
                        break;
                }
            }

            return socketType;
        }

        /// <summary>
        /// Overrides buck base class method to assign a value for R(DSON) slope that pertains to this switcher.
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        protected override OperationResult UpdateVoltageCalculations(int channelNumber)
        {
            //For Overriding of DSON Calcs
            Socket theSocket = Channels.getSocket(channelNumber, ElementRoles.MosFETHighSide);
            // Sets the slope on the placed high-side MOSFET before delegating to the base
            // calculation, so any use of it there sees 0.00193. When the socket or its component
            // is missing, the base runs unchanged.
            if (theSocket != null && theSocket.Component != null)
            {
                ((MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETHighSide)).RdsonSlope25to125degC = 0.00193d;
            }

            return base.UpdateVoltageCalculations(channelNumber);
        }
        /// <summary>
        /// Starts as a failure result and is replaced only when the timing-resistor socket exists.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(Int32 channelNumber)
        {
            var theResult = new OperationResult(false, DesignMessageResource.TimingResistorCalculationsFailed);

            // Sizes Rt from the switching frequency in Hz. For example, 500,000 Hz gives 500 kHz,
            // 60281 * 500^-1.033 ≈ 98.2 kOhm, then 98,200 Ohm, which SetResistorSocket snaps to
            // the closest 1% value.
            var soc = Channels.getSocket(channelNumber, ElementRoles.ResistorTiming);
            if (soc != null)
            {
                //Mark the Resistor Rt as needed
                soc.Target.IsNeeded = true;

                //Rt in KOhms = 60281 * ((Fsw in KHz)^-1.033)
                double ctrlTimingResistorValue = 60281d * Math.Pow((_DesignSpecToUse.FrequencySwitching / 1000d), -1.033);
                //Scale to Ohms from KOhms to match Engine Specs
                ctrlTimingResistorValue = ctrlTimingResistorValue * 1000d;

                SetResistorSocket(channelNumber, ElementRoles.ResistorTiming, ctrlTimingResistorValue, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

                theResult = new OperationResult(true, DesignMessageResource.TimingResistorCalculationsComplete);
            }

            return theResult;
        }

        /// <summary>
        /// Used to select compensation component from frequency table
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <param name="frequencyTable">table of frequency values</param>
        /// <returns></returns>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(Int32 channelNumber, DesignEngine.FrequencyTable frequencyTable)
        {
            // The calculator comes pre-populated for this controller type. Rows below only
            // overwrite the frequencies they carry.
            GainPhaseCalculators.GainPhaseCalculator gpc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNumber);

            // Output voltage bounds both compensation capacitors: VoltageMax is the peak and
            // VoltageRatingTarget is a rating chosen for that peak.
            Double vOut = CalculatePeakOutputVoltage(channelNumber);
            Double minVCap = Capacitor.FindReasonableVoltageRatingForVoltage(vOut);

            //Set the Gain Phase Frequencies/////////////////////////////////
            for (int i = 0; i < frequencyTable.Rows.Count; i++)
            {
                try
                {
                    // Both cells are parsed with the invariant culture. Any bad row ends the
                    // method with a failure before any socket is changed, though gpc may already
                    // hold frequencies from earlier rows.
                    var typ = (DesignEngine.FrequencyTypes)int.Parse(frequencyTable.Rows[i]["FrequencyType"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    var freq = Double.Parse(Convert.ToString(frequencyTable.Rows[i]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

                    switch (typ)
                    {
                        // Error-amplifier gain and second-zero rows are accepted but ignored;
                        // types with no case are skipped as well.
                        case (DesignEngine.FrequencyTypes.ErrorAmplifierGain):
                            break;
                        case (DesignEngine.FrequencyTypes.FirstPole):
                            gpc.Fp1 = freq;
                            break;
                        case (DesignEngine.FrequencyTypes.FirstZero):
                            gpc.Fz1 = freq;
                            break;
                        case (DesignEngine.FrequencyTypes.SecondPole):
                            gpc.Fp2 = freq;
                            break;
                        case (DesignEngine.FrequencyTypes.SecondZero):
                            break;
                        case (DesignEngine.FrequencyTypes.FreqCrossOver):
                            gpc.FcrossOver = freq;
                            break;
                    }
                }
                catch
                {
                    return new OperationResult(false, "Frequency values could not be loaded into design.");
                }
            }

            // Derives R1, R2, R3, C6 and C7 from the edited frequencies. Everything below takes
            // its values from these results.
            gpc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
            Socket soc = Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
            // The top divider only gets a maximum value and wattage. The bottom is rounded to a
            // standard value no larger than R2, and R3 to the closest one.
            soc.Target.ValueMax = gpc.R1;
            soc.Target.WattageMax = Resistor.SixteenthWatt;

            SetResistorSocket(channelNumber, ElementRoles.ResistorCompBotDivider, gpc.R2, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindSmallerOrEqual);
            SetResistorSocket(channelNumber, ElementRoles.ResistorCompR3, gpc.R3, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

            // C6 and C7 take the calculated value snapped to the closest standard capacitor, with
            // the same voltage limits.
            soc = Channels.getSocket(channelNumber, ElementRoles.CapacitorCompC6);
            soc.Target.ValueMax = gpc.C6;
            soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
            soc.Target.VoltageMax = vOut;
            soc.Target.VoltageRatingTarget = minVCap;

            soc = Channels.getSocket(channelNumber, ElementRoles.CapacitorCompC7);
            soc.Target.ValueMax = gpc.C7;
            soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
            soc.Target.VoltageMax = vOut;
            soc.Target.VoltageRatingTarget = minVCap;

            // Selects real parts against the targets just written. Earlier steps only set socket
            // targets.
            SelectCompensationComponents(_DesignSpecToUse, channelNumber, _DesignCalcs);

            return new OperationResult(true, "Frequency Values Loaded into design.");
        }

        /// <summary>
        /// Instead of going from components to frequency points like the regular code, this has been changed to work backwards.
        /// The code gets the frequency ponits to display to user that will be used for the design.
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <param name="frequencyTable">Table of frequency values</param>
        /// <returns></returns>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(Int32 channelNumber, ref DesignEngine.FrequencyTable frequencyTable)
        {
            //Clear the Frequency Table////////////////////////////////
            frequencyTable.Rows.Clear();

            // The table is cleared first, so it holds only the three rows added here. Component
            // values present in the sockets overwrite the calculator's defaults; empty sockets
            // leave them as populated.
            GainPhaseCalculators.GainPhaseCalculator gpc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNumber);

            //Calculate the Gain Phase Frequencies/////////////////////////////////
            if (Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompTopDivider) != null)
                gpc.R1 = ((Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompTopDivider)).Value;
            if (Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompBotDivider) != null)
                gpc.R2 = ((Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompBotDivider)).Value;
            if (Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompR3) != null)
                gpc.R3 = ((Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompR3)).Value;
            if (Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC6) != null)
                gpc.C6 = ((Capacitor)Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC6)).Value;
            if (Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC7) != null)
                gpc.C7 = ((Capacitor)Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC7)).Value;

            // Recomputes poles and zeros from the R1, R2, R3, C6 and C7 values now in gpc.
            gpc.CalcPolesNZeroesType2BasedOnComponents();

            double crossOverToUse;

            // The crossover row carries Fp1 clamped to at least 1 Hz; for example, 0.4 Hz is shown
            // as 1. When the table is written back,
            // SetDesignCompensationComponentsFromFrequenciesTable assigns this row to FcrossOver.
            if (gpc.Fp1 < 1)
            {
                crossOverToUse = 1;
            }
            else
            {
                crossOverToUse = gpc.Fp1;
            }

            //Set Frequency Points
            DataRow row = frequencyTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FreqCrossOver;
            row["Name"] = "Int Pole Crossover";
            row["Value"] = Math.Round(crossOverToUse);
            row["Units"] = "Hz";
            frequencyTable.Rows.Add(row);

            row = frequencyTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            row["Name"] = "First Zero";
            row["Value"] = Math.Round(gpc.Fz1);
            row["Units"] = "Hz";
            frequencyTable.Rows.Add(row);

            row = frequencyTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole;
            row["Name"] = "Second Pole";
            row["Value"] = Math.Round(gpc.Fp2);
            row["Units"] = "Hz";
            frequencyTable.Rows.Add(row);

            // Only Value stays writable among the four columns set above.
            frequencyTable.Columns["FrequencyType"].ReadOnly = true;
            frequencyTable.Columns["Name"].ReadOnly = true;
            frequencyTable.Columns["Units"].ReadOnly = true;

            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }

        protected override OperationResult CalculateSpecForSlowStartComponentSelection(Int32 channelNumber)
        {
            var successOverall = new OperationResult(false, DesignMessageResource.SlowStartCalculationsFailed);

            // Both controller values must be positive; otherwise the result stays failed and
            // carries the two values as diagnostics.
            if (_Controller.Vref > 0 && _Controller.SoftStartChargeCurrentNominal > 0)
            {
                //SoftStartTimeTarget will default to user or suggested value.  if user has specified, use that.
                double softStartTimeSeconds = _DesignSpecDefaults.SoftStartTime;
                //Getting User entered Value.
                if (_DesignSpecUserInput.SoftStartTime > 0 && _DesignSpecUserInput.SoftStartTime.HasValue)
                {
                    // The user value is divided by 1e6 here, while the other two sources are used
                    // as seconds unchanged. A null user value fails the comparison and falls
                    // through.
                    softStartTimeSeconds = (double)_DesignSpecUserInput.SoftStartTime.Value / 1000000;
                }
                //Use Suggested Value
                else if (_DesignSpecToUse.SoftStartTime > 0)
                {
                    softStartTimeSeconds = (double)_DesignSpecToUse.SoftStartTime;
                }

                Socket socSSCap = Channels.getSocket(channelNumber, ElementRoles.CapacitorSlowStart);
                if (socSSCap != null)
                {
                    // Scales to microamps and milliseconds so that Iss * t / Vref gives
                    // nanofarads, and 1e-9 turns that into farads. For example, 2 µA * 4 ms / 0.8
                    // V = 10 nF = 1e-8 F, then snapped to the closest standard value.
                    Double controllerIss = _Controller.SoftStartChargeCurrentNominal;
                    controllerIss = controllerIss * 1e6;
                    softStartTimeSeconds = softStartTimeSeconds * 1000;

                    Double capTargetSlowStart = controllerIss * softStartTimeSeconds / _Controller.Vref * 1e-9;
                    socSSCap.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(capTargetSlowStart, StandardValueOptions.FindClosest);
                    // Slow-start capacitor target: 12 V rating and 20% tolerance, marked as
                    // needed.
                    socSSCap.Target.VoltageRatingTarget = 12d;
                    socSSCap.Target.Tolerance = ToleranceSpecifications.TwentyPercent;
                    socSSCap.Target.IsNeeded = true;

                    successOverall.Success = true;
                    successOverall.AddToUserMessage(DesignMessageResource.SlowStartCalculationsComplete);
                }
                else
                {
                    successOverall.AddToUserMessage(DesignMessageResource.SlowStartCapacitorUnavailable);
                }
            }
            else
            {
                successOverall.AddToUserMessage(DesignMessageResource.SlowStartCalculationsFailed);

                successOverall.AddToUserMessage("  Controller.Vref = " + _Controller.Vref);
                successOverall.AddToUserMessage("  Controller.SoftStartChargeCurrentNominal = " + _Controller.SoftStartChargeCurrentNominal);
            }

            return successOverall;
        }

        /// <summary>
        /// Inverse of the slow-start sizing, using the placed capacitor on channel 0. It returns
        /// NaN when the charge current is zero or no capacitor is placed.
        /// </summary>
        protected override Double AnalysisCalculateSoftStartNom()
        {
            double analysisSoftStartNom = 0.0;

            Double controllerIss = _Controller.SoftStartChargeCurrentNominal / 1e-6;
            Double controllerVref = _Controller.Vref;

            if (controllerIss == 0)
            {
                return Double.NaN;
            }

            Capacitor capSlowStart = (Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart);

            if (capSlowStart == null)
            {
                return Double.NaN;
            }

            Double CapSlowStart = capSlowStart.Value / 1e-9;

            Double t_ss = CapSlowStart * controllerVref / controllerIss;
            analysisSoftStartNom = t_ss * 0.001;//value in  milliseconds

            return analysisSoftStartNom;
        }

        protected override OperationResult CalculateSpecForUVLOComponentSelection(Int32 channelNumber)
        {
            OperationResult overallSuccess = new OperationResult(false, DesignMessageResource.UVLOCalculationsFailed);

            Controller controller = (Controller)Channels.getSocketComponent(channelNumber, ElementRoles.Controller);
            if (controller != null)
            {
                // Two controller threshold values feed the formulas. The top divider formula is
                // the start formula in AnalysisCalculateUVLOVinStartNom solved for the top
                // resistor with a start value of 4.5 and a stop value of 4.
                double enModNomStop = controller.UVLOExternalNomStop;
                double enModMinStart = controller.UVLOExternalMinStart;

                double theBlessedConstantFour = 4;
                double theBlessedConstantFourPointFive = 4.5;

                // A zero or negative MinStart leaves the result failed with a message and no
                // resistors set.
                if (enModMinStart > 0)
                {
                    double denominator = (Ip * (1 - enModNomStop / enModMinStart) + Ih);

                    if (denominator == 0)
                    {
                        overallSuccess.AddToUserMessage("Denominator of top resistor formula is zero.");
                    } else
                    {
                        // For example, with thresholds 1.18 (stop) and 1.21 (start) the ratio is
                        // 0.975, giving (4.3884 - 4) / 3.42875e-6 ≈ 113.3 kOhm.
                        double rTopUVLO = (theBlessedConstantFourPointFive * enModNomStop / enModMinStart - theBlessedConstantFour) / denominator;
                        SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOTopDivider, rTopUVLO, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

                        // The bottom formula is the stop formula in
                        // AnalysisCalculateUVLOVinStopNom solved for the bottom resistor at 4. It
                        // uses the unrounded top value, not the standard value the socket was
                        // snapped to: with the example above, 113277 * 1.18 / 3.3354 ≈ 40.1 kOhm.
                        double numeratorBot = rTopUVLO * enModNomStop;
                        denominator = (theBlessedConstantFour - enModNomStop + rTopUVLO * (Ip + Ih));

                        if (denominator == 0)
                        {
                            overallSuccess.AddToUserMessage("Denominator of bottom resistor formula is zero.");
                        } else
                        {
                            double rt = numeratorBot / denominator;
                            SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOBotDivider, rt, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);
                            // Success is reported only when both denominators are nonzero and both
                            // sockets have been set.
                            overallSuccess = new OperationResult(true, DesignMessageResource.UVLOCalculationsComplete);
                        }
                    }
                } else
                {
                    overallSuccess.AddToUserMessage("Voltage En-rising is zero.");
                }
            }
            else
            {
                overallSuccess.AddToUserMessage(DesignMessageResource.ControllerNotSupported);
            }

            return overallSuccess;
        }

        /// <summary>
        /// The Vin thats start switching.
        /// </summary>
        /// <returns></returns>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            //the EN port threshold rising using standard resistor values
            double EnStartExp = _Controller.UVLOExternalNomStop;
            // The names are crossed: EnStartExp holds NomStop and EnStopExp holds MinStart.
            // EnForDiv is therefore the same stop/start ratio used in the design formula.
            double EnStopExp = _Controller.UVLOExternalMinStart;
            double EnForDiv = EnStartExp / EnStopExp;

            // A zero MinStart makes the ratio infinite and a zero NomStop makes it zero; both
            // return NaN.
            if (double.IsInfinity(EnForDiv) || EnForDiv == 0)
            {
                return Double.NaN;
            }

            // Uses the placed channel 0 top resistor and the stop voltage computed from the placed
            // parts. With 113 kOhm, 40.2 kOhm and the example thresholds, (0.387 + 3.98) / 0.975 ≈
            // 4.48 V.
            double rttap = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value; //Pull these from component
            double numUVLOStart = rttap * (Ip * (1 - EnForDiv) + Ih) + AnalysisCalculateUVLOVinStopNom();

            double analysisVinUVLOStart = numUVLOStart / EnForDiv;

            return analysisVinUVLOStart;
        }

        /// <summary>
        /// Reads the placed channel 0 divider resistors so edits to the parts change the result. A
        /// zero bottom resistor returns NaN.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            //the EN port threshold falling using standard resistor values
            double EnStopExp = _Controller.UVLOExternalNomStop;

            //pull Resistors from the iWNO Components so any changes mean something.
            double rbaseUvlo = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;
            double rttap = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value; 

            if (rbaseUvlo == 0)
            {
                return Double.NaN;
            }

            // Divider gain times threshold, minus the drop from Ip + Ih in the top resistor. With
            // 113 kOhm, 40.2 kOhm and 1.18: 3.317 + 1.18 - 0.514 ≈ 3.98 V.
            double numUVLOStop = rttap * EnStopExp / rbaseUvlo + EnStopExp - rttap * (Ip + Ih);

            double analysisVinUVLOStop = numUVLOStop;

            return analysisVinUVLOStop;
        }

        protected override OperationResult Decouple(Int32 channelNumber)
        {
            // Boot and VIN filter capacitors use fixed values (1e-7 F and 4.7e-6 F) with fixed
            // rating and tolerance arguments; nothing is calculated, and the result always reports
            // success.
            SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot, Math.Pow(10, -7), 10, ToleranceSpecifications.TwentyPercent);
            SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVINAFilter, 4.7e-6, 12, ToleranceSpecifications.TenPercent);

            return new OperationResult(true, "Standard Parts Selection Complete.");
        }

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpec, Int32 channelNumber, DesignPreference designPreference)
        {
            // The same 12 is passed as the voltage for C6, C7 and C8.
            double c8Voltage = 12;

            GainPhaseCalculators.GainPhaseCalculator gpc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNumber);
            if (gpc == null)
            {
                return new OperationResult(false, DesignMessageResource.CompensationInitializationFailure);
            }

            //Calculate the Gain Phase Frequencies
            OperationResult resultT2 = gpc.CalcType2CompensationValuesForNewDesign();

            if (!resultT2.Success)
            {
                return new OperationResult(false, DesignMessageResource.Type2CompensationFailed);
            }

            // R3, C6 and C7 are rounded to the next smaller standard value. C8 and R5 get zero
            // targets.
            SetResistorSocket(channelNumber, ElementRoles.ResistorCompR3, gpc.R3, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindSmaller);
            SetCapacitorSocket(channelNumber, ElementRoles.CapacitorCompC6, gpc.C6, c8Voltage, ToleranceSpecifications.TenPercent, StandardValueOptions.FindSmaller);
            SetCapacitorSocket(channelNumber, ElementRoles.CapacitorCompC7, gpc.C7, c8Voltage, ToleranceSpecifications.TenPercent, StandardValueOptions.FindSmaller);
            SetCapacitorSocket(channelNumber, ElementRoles.CapacitorCompC8, 0, c8Voltage, ToleranceSpecifications.TenPercent, StandardValueOptions.FindSmaller);
            SetResistorSocket(channelNumber, ElementRoles.ResistorCompR5, 0, 0, ToleranceSpecifications.OnePercent, StandardValueOptions.FindSmaller);

            return new OperationResult(true, DesignMessageResource.CompensationSuccessful);
        }

        protected override double CalculateInductorTargetValue(int channelNum, double ioutToUse)
        {
            DesignInputChannel diChannel = _DesignSpecToUse.GetChannel(channelNum);

            // L = Vout * (VinMax - Vout) / (VinMax * FswMin * Iout * K). For example, 3.3 V, 17 V,
            // 480 kHz, 3 A and K = 0.3 give 45.21 / 7.344e6 ≈ 6.16 µH.
            double targetValue = ((double)diChannel.Vout * ((double)diChannel.VinMax - (double)diChannel.Vout)) / ((double)diChannel.VinMax * _DesignCalcs.FrequencySwitchingMin * ioutToUse * this.Channels.getCalculation( channelNum ).Kfactor);
            // Clamps to the controller's inductance range before rounding down to a standard value
            // no larger than the clamped target.
            if ( _Controller.InductanceMin > targetValue )
            {
                targetValue = _Controller.InductanceMin;
            }
            if ( _Controller.InductanceMax < targetValue )
            {
                targetValue = _Controller.InductanceMax;
            }
            targetValue = DesignCalculations.FindStandardValueInductor(targetValue, StandardValueOptions.FindSmallerOrEqual);

            return targetValue;
        }
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int channelNumber, DesignCalculations designCalculations)
        {
            // Places one fixed part number regardless of the input spec or calculations passed in.
            return SetCapacitorSocket("C3216X5R1E105M", channelNumber, ElementRoles.CapacitorInHighFreq, 1);
        }
    }
}
