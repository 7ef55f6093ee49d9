/*
 * Builds the design rules for one regulator controller part by overriding DesignSWIFT hooks. The
 * constructor sets default design inputs, behaviour objects, a schematic ID looked up by part
 * reference, and per-channel tuning. The protected Calculate..., Decouple and
 * UpdateVoltageCalculations overrides each size one group of parts and write the limits into the
 * Target of a Socket fetched by ElementRoles. Role, position, socket-type and reference-designator
 * lookups are tied together by the ordinals of the two nested enums. The frequency-table pair
 * converts compensation between pole/zero frequencies and component values, and the Analysis...
 * methods invert the sizing formulas using the parts actually placed.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using DesignDataSetTableAdapters = EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Holds no fields of its own; all state lives in DesignSWIFT members that the constructor
    /// fills and the overrides read (_DesignSpecToUse, _DesignSpecDefaults, _DesignCalcs,
    /// _Controller, Channels).
    /// </summary>
    public class DesignTPS54620 : DesignSWIFT
    {
        //CONSTRUCTOR
        public DesignTPS54620()
            : base()
        {
            // Set Design Specific Values in base class
            // and base class virtual methods
            // Each DesignXYZ class is unique

            //Gate Voltage Behavior/////////////////////////
            // used in CALCULATIONS
            // several different versions
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            // Both gate drives use the same behaviour object type with the same argument, so
            // high-side and low-side gate voltage are handled identically for this part.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);

            //Default Values for Resistor Divider (if included in part)
            ResistorDividerTopValueDefault = null;
            // A null top value with a 10000 ohm bottom gives only the bottom divider resistor a
            // fixed default; the top stays unset.
            ResistorDividerBotValueDefault = 10000;

            // add custom messages
            CustomMessagesBehavior = new CustomMessagesTPS54620();

            //Schematic ID
            DesignDataSetTableAdapters.SchematicsTableAdapter SchematicAdapter = new DesignDataSetTableAdapters.SchematicsTableAdapter();
            // schID starts at 0 and is filled through the ref parameter by the query keyed on the
            // part reference string.
            int? schID = 0;
            SchematicAdapter.GetDataByBasePartReference("TPS54620", ref schID);
            // Casting int? to int throws InvalidOperationException if the lookup leaves schID
            // null, so the part reference must exist in the Schematics table for construction to
            // succeed.
            _SchematicID = (int) schID;

            LoadSchematicXamlFile();

            //_DesignSpecDefaults Data Members/////////////////////////
            // common across all TPS5X designs, but could be tweaked

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, false, false, false, 0.006, false, 25, 480000, ControllerApplicationTypes.Simple, 3.5);

            // fine tune based on reference design
            DesignInputChannel theChannelDesignSpec = new DesignInputChannel(3.3, 8, 17, 6, 0.1, 10, 0.756, 0.35,
                DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0);

            // Replaces channel 0 of the freshly built defaults, so the reference-design channel
            // values supersede whatever channel the DesignInput constructor created.
            _DesignSpecDefaults.SetChannel(0, theChannelDesignSpec);


            _NetListSupported = false;

            // design specific inputs for Design Calculations        
            // Ripple Current Ratio should be set to higher value for this controller
            _KagrSpec = 0.1;

            // Kfactor is the divisor in CalculateInductorTargetValue, so this value directly
            // scales the inductor target: halving it would double the computed inductance. Only
            // channel 0 is set here.
            this.Channels.getCalculation(0).Kfactor = 0.3;

        }

        #region "Overriden Enumeration-Dependent Methods used for Actions"

        /// <summary>
        /// Maps a role to the int value of ElementPositions; the mapping ignores ChannelNum, so it
        /// is the same for every channel.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Position = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    Position = (int)ElementPositions.Controller;
                    break;

                case ElementRoles.CapacitorInBulk:
                    Position = (int)ElementPositions.CapInputBulk;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    Position = (int)ElementPositions.CapInputHighFreq;
                    break;

                case ElementRoles.ResistorUVLOTopDivider:
                    Position = (int)ElementPositions.ResUVLOTop;
                    break;

                case ElementRoles.ResistorUVLOBotDivider:
                    Position = (int)ElementPositions.ResUVLOBottom;
                    break;

                case ElementRoles.CapacitorBoot:
                    Position = (int)ElementPositions.CapBoot;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    Position = (int)ElementPositions.CapSlowStart;
                    break;

                case ElementRoles.Inductor:
                    Position = (int)ElementPositions.Inductor;
                    break;

                case ElementRoles.ResistorTiming:
                    Position = (int)ElementPositions.ResistorTiming;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    Position = (int)ElementPositions.CapOutputBulk;
                    break;

                case ElementRoles.CapacitorCompC7:
                    Position = (int)ElementPositions.CapCompC7;
                    break;

                case ElementRoles.CapacitorCompC6:
                    Position = (int)ElementPositions.CapCompC6;
                    break;

                case ElementRoles.ResistorCompR3:
                    Position = (int)ElementPositions.ResCompR3;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    Position = (int)ElementPositions.ResDividerOutputTop;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    Position = (int)ElementPositions.ResDividerOutputBottom;
                    break;

                case ElementRoles.CapacitorIn:
                    Position = (int)ElementPositions.CapIn;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    Position = (int)ElementPositions.CapOutputHighFreq;
                    break;

                // Any role without a position for this part, such as MosFETHighSide,
                // CapacitorCompC8 or ResistorCompR5, yields -1; callers must treat -1 as no
                // position.
                default:
                    Position = -1;
                    break;

            }
            return Position;

        }
        /// <summary>
        /// Reverse of GetPartPositionByRole for the same 17 position/role pairs, so a role mapped
        /// to a position maps back to itself.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions thePosition = 0;
            ElementRoles theElementRole = ElementRoles.RoleNotDefined;
            try
            {
                thePosition = (DesignTPS54620.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            
            theElementRole = ElementRoles.RoleNotDefined;

            switch (thePosition)
            {
                case ElementPositions.Controller:
                    theElementRole = ElementRoles.Controller;
                    break;

                case ElementPositions.CapInputBulk:
                    theElementRole = ElementRoles.CapacitorInBulk;
                    break;

                case ElementPositions.CapInputHighFreq:
                    theElementRole = ElementRoles.CapacitorInHighFreq;
                    break;

                case ElementPositions.ResUVLOTop:
                    theElementRole = ElementRoles.ResistorUVLOTopDivider;
                    break;

                case ElementPositions.ResUVLOBottom:
                    theElementRole = ElementRoles.ResistorUVLOBotDivider;
                    break;

                case ElementPositions.CapBoot:
                    theElementRole = ElementRoles.CapacitorBoot;
                    break;

                case ElementPositions.CapSlowStart:
                    theElementRole = ElementRoles.CapacitorSlowStart;
                    break;

                case ElementPositions.Inductor:
                    theElementRole = ElementRoles.Inductor;
                    break;

                case ElementPositions.ResistorTiming:
                    theElementRole = ElementRoles.ResistorTiming;
                    break;

                case ElementPositions.CapOutputBulk:
                    theElementRole = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.CapCompC7:
                    theElementRole = ElementRoles.CapacitorCompC7;
                    break;

                case ElementPositions.CapCompC6:
                    theElementRole = ElementRoles.CapacitorCompC6;
                    break;

                case ElementPositions.ResCompR3:
                    theElementRole = ElementRoles.ResistorCompR3;
                    break;

                case ElementPositions.ResDividerOutputTop:
                    theElementRole = ElementRoles.ResistorCompTopDivider;
                    break;

                case ElementPositions.ResDividerOutputBottom:
                    theElementRole = ElementRoles.ResistorCompBotDivider;
                    break;

                case ElementPositions.CapIn:
                    theElementRole = ElementRoles.CapacitorIn;
                    break;

                case ElementPositions.CapOutputHighFreq:
                    theElementRole = ElementRoles.CapacitorOutHighFreq;
                    break;

                // An int outside the 0 to 16 range of ElementPositions ends up here and gives
                // RoleNotDefined.
                default:
                    theElementRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return theElementRole;
            
        }
        
        /// <summary>
        /// Reference designators are paired with positions by ordinal: position value N returns the
        /// name of DefaultRefDes member N. For example, CapSlowStart is 10, so it gets C4, and
        /// ResUVLOBottom is 16, so it gets R6.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // Returned for any int that is not a DefaultRefDes value, such as -1 from an
                // unmapped role.
                return "NoRefDes";
            }
        }
        #endregion

        #region "Overriden Virtual Methods"

        /// <summary>
        /// Enum.GetValues returns the members sorted by value, here 0 through 16, so callers
        /// iterate positions in declaration order.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(DesignTPS54620.ElementPositions));
        }

        /// <summary>
        /// Only the Controller position is read-only; every other position, including any
        /// out-of-range int, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool thisBool = false;
            ElementPositions thepos = (ElementPositions)Pos;

            switch (thepos)
            {
                case ElementPositions.Controller:
                    thisBool = true;
                    break;

                default:
                    thisBool = false;
                    break;
            }

            return thisBool;
        }

        /// <summary>
        /// Classifies each position's socket. Positions not listed below, namely Controller,
        /// CapInputBulk, Inductor, CapOutputBulk, CapOutputHighFreq and CapInputHighFreq, plus any
        /// out-of-range int, fall to Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions thePosition = 0;
            SocketTypes theSocketType = SocketTypes.NotDefined;

            try
            {
                thePosition = (DesignTPS54620.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            theSocketType = SocketTypes.NotDefined;

           switch (thePosition)
            {
                case ElementPositions.CapBoot:
                case ElementPositions.CapSlowStart:
                case ElementPositions.ResistorTiming:
                case ElementPositions.CapIn:
                case ElementPositions.ResUVLOTop:
                case ElementPositions.ResUVLOBottom:
                    theSocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                // The top output divider has its own socket type, while the bottom divider is
                // grouped with the compensation parts below.
                case ElementPositions.ResDividerOutputTop:
                    theSocketType = SocketTypes.OuputVoltageDivider;
                    break;

                case ElementPositions.ResDividerOutputBottom:
                case ElementPositions.CapCompC6:
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC7:
                    theSocketType = SocketTypes.Compensation;
                    break;



                default:
                   theSocketType = SocketTypes.Normal;
                    break;
            }

            return theSocketType;
        }

        /// <summary>
        /// Sizes the timing resistor from the switching frequency with a power-law fit, then rounds
        /// to the nearest standard value.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket Socket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            Socket2Size.Target.IsNeeded = true;
            // FrequencySwitching is divided by 1000 before the fit, and the result is scaled by
            // 1000 on the next line. For example, FrequencySwitching 480000 gives 480, and 48000 *
            // 480^-0.997 - 2 is about 99.9, so about 99.9 k before standard-value rounding.
            double ValueTimingRes = 48000 * Math.Pow((_DesignSpecToUse.FrequencySwitching / 1000), -.997) - 2;
            ValueTimingRes *= 1000;
            Socket2Size.Target.ValueMax = DesignCalculations.FindStandardValueResistor(ValueTimingRes, StandardValueOptions.FindClosest);
            // All resistor targets in this class use the same 0.0625 W wattage limit.
            Socket2Size.Target.WattageMax = 0.0625;

            return new OperationResult(true, "Timing Resistor is selected.");
        }

        /// <summary>
        /// Sets the high-side MOSFET's RdsonSlope25to125degC before delegating, so the base voltage
        /// calculations see this value. If the socket or its component is absent, the base runs
        /// unchanged.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            Socket Socket2Size = null;
            Socket2Size = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            if (Socket2Size != null)
            {
                if (Socket2Size.Component != null)
                {
                    MosFET SocketHighSideMosfet = (MosFET)Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide);
                    SocketHighSideMosfet.RdsonSlope25to125degC = .002;     // in the TPS54620 special case, we don't do linear change and max rdson at 125C is start plus this
                }
            }
            // The base call must stay after the override above; calling it first would compute
            // with the component's previous slope.
            return base.UpdateVoltageCalculations(ChannelNum);
        }

        /// <summary>
        /// Computes the inductor target from the ripple equation at maximum input voltage and
        /// minimum switching frequency, clamps it to the controller's allowed range, then rounds it
        /// down to a standard value.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double InductorValueTarget;

            DesignInputChannel theChannelDesignSpec = _DesignSpecToUse.GetChannel(ChannelNum);
            // L = Vout*(VinMax-Vout)/(VinMax*FswMin*Iout)/Kfactor. For example, Vout 3.3, VinMax
            // 17, FswMin 371520, Iout 6 and Kfactor 0.3 give 3.3*13.7/(17*371520*6)/0.3, about
            // 3.98e-6 H. FswMin comes from DesignInputAdjustments.
            InductorValueTarget = (theChannelDesignSpec.Vout * ((theChannelDesignSpec.VinMax - theChannelDesignSpec.Vout) / (theChannelDesignSpec.VinMax * _DesignCalcs.FrequencySwitchingMin * IoutToUse))) / (Channels.getCalculation(ChannelNum).Kfactor);

            // Both clamps run in order, so if InductanceMin exceeded InductanceMax the maximum
            // would win.
            if (_Controller.InductanceMin > InductorValueTarget)
            {
                InductorValueTarget = _Controller.InductanceMin;
            }
            if (_Controller.InductanceMax < InductorValueTarget)
            {
                InductorValueTarget = _Controller.InductanceMax;
            }
            // FindSmallerOrEqual never rounds above the clamped target, so the chosen standard
            // value stays at or below InductanceMax.
            InductorValueTarget = DesignCalculations.FindStandardValueInductor(InductorValueTarget, StandardValueOptions.FindSmallerOrEqual);

            return InductorValueTarget;
        }

        /// <summary>
        /// Inverse of RetrieveDesignCompensationFrequenciesTable. It reads the (possibly
        /// user-edited) pole, zero and crossover frequencies, has the gain-phase calculator derive
        /// type 2 compensation values, writes them as socket targets, then picks parts.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            //Set Components Compensation based on the Frequency Table, that later will be defined by User
            DesignEngine.FrequencyTypes theFreqType;
            double FreqValue;

            //get Peak Voltage
            double MaximumOutputVoltage;
            double CompCapVoltageRating;
            MaximumOutputVoltage = CalculatePeakOutputVoltage(ChannelNum);
            // Compensation capacitors are rated from the peak output voltage, since they sit on
            // the feedback side.
            CompCapVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(MaximumOutputVoltage);

            // Set Poles and Zeros in Gain Phase
            GainPhaseCalculator GPCalc =  RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            // Each row's FrequencyType and Value are parsed with invariant culture; text that does
            // not parse throws FormatException out of this method. If a type appears twice, the
            // later row wins.
            for (int j = 0; j < FreqTable.Rows.Count; j++)
            {
                theFreqType = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[j]["FrequencyType"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                FreqValue = double.Parse(Convert.ToString(FreqTable.Rows[j]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

                // NotSet rows and any type other than the four handled here are skipped, leaving
                // that calculator value as it was.
                if (theFreqType != DesignEngine.FrequencyTypes.NotSet)
                {
                    if (theFreqType == DesignEngine.FrequencyTypes.FirstPole)
                    {
                        GPCalc.Fp1 = FreqValue;
                    }
                    else if (theFreqType == DesignEngine.FrequencyTypes.FirstZero)
                    {
                        GPCalc.Fz1 = FreqValue;
                    }
                    else if (theFreqType == DesignEngine.FrequencyTypes.SecondPole)
                    {
                        GPCalc.Fp2 = FreqValue;
                    }
                    else if (theFreqType == DesignEngine.FrequencyTypes.FreqCrossOver)
                    {
                        GPCalc.FcrossOver = FreqValue;
                    }
                }
            }

            // Must run after every frequency has been loaded, because R1, R2, R3, C6 and C7 are
            // all read from its results below.
            GPCalc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            Socket CheckingSocket2Size;
            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // R1 is stored unrounded, unlike the other four targets, which are snapped to standard
            // values.
            CheckingSocket2Size.Target.ValueMax = GPCalc.R1;
            CheckingSocket2Size.Target.WattageMax = 0.0625;

            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            CheckingSocket2Size.Target.ValueMax = GPCalc.R2;
            // R2 rounds down while R3, C6 and C7 round to the closest standard value.
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueResistor(CheckingSocket2Size.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            CheckingSocket2Size.Target.WattageMax = 0.0625;

            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            CheckingSocket2Size.Target.ValueMax = GPCalc.R3;
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueResistor(CheckingSocket2Size.Target.ValueMax, StandardValueOptions.FindClosest);
            CheckingSocket2Size.Target.WattageMax = 0.0625;

            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            CheckingSocket2Size.Target.ValueMax = GPCalc.C6;
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(CheckingSocket2Size.Target.ValueMax, StandardValueOptions.FindClosest);
            CheckingSocket2Size.Target.VoltageMax = MaximumOutputVoltage;
            CheckingSocket2Size.Target.VoltageRatingTarget = CompCapVoltageRating;

            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            CheckingSocket2Size.Target.ValueMax = GPCalc.C7;
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(CheckingSocket2Size.Target.ValueMax, StandardValueOptions.FindClosest);
            CheckingSocket2Size.Target.VoltageMax = MaximumOutputVoltage;
            CheckingSocket2Size.Target.VoltageRatingTarget = CompCapVoltageRating;
            

            // Select Standard Part Values (useful only if Frequency Table is available to calculate it for a Controller
            SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);

            // Always reports success; parse errors surface as exceptions rather than a false
            // result.
            OperationResult TheResult = new OperationResult(true, "Frequency Values Loaded into design.");
            return TheResult;

        }


        /// <summary>
        /// Runs the base adjustments first, so the three assignments here override anything the
        /// base set.
        /// </summary>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {

            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);
            // Always writes channel 0 of the defaults, whatever ChannelNum is passed.
            _DesignSpecDefaults.GetChannel(0).IoutCurrentLimit = 10;      // designer
            // Switching limits come from the default frequency, not the user's: 480000 gives a
            // maximum of 576000 and a minimum of 371520 (x0.774). That minimum is the one
            // CalculateInductorTargetValue uses.
            _DesignCalcs.FrequencySwitchingMax = _DesignSpecDefaults.FrequencySwitching * 1.2;
            _DesignCalcs.FrequencySwitchingMin = _DesignSpecDefaults.FrequencySwitching * 0.774;
        }


        /// <summary>
        /// Clears FreqTable and refills it with three rows (first pole, first zero, second pole)
        /// computed from the compensation parts actually placed. Values not backed by a placed
        /// component keep whatever the populated calculator already held.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            // Clear whole thing up
            FreqTable.Rows.Clear();

            // Create Row For New Element
            DataRow NewRow;

            //Retrieve the Frequency Values Calculated 
            GainPhaseCalculator GPCalc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            // Update Values based on Components Loaded so far
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
            {
                // Each compensation socket that holds a component overrides the calculator's value
                // with that component's real value. The casts assume the top, bottom and R3
                // sockets hold Resistor and the C6/C7 sockets hold Capacitor.
                GPCalc.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
            {
                GPCalc.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
            {
                GPCalc.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
            {
                GPCalc.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
            {
                GPCalc.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
            }

            // Must follow the overrides above so the frequencies reflect the placed parts rather
            // than the computed targets.
            GPCalc.CalcPolesNZeroesType2BasedOnComponents();

            //First Pole
            double TempFp1 = (GPCalc.Fp1 < 1.0) ? 1.0 : GPCalc.Fp1;
            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            NewRow["Name"] = "First Pole";
            // TempFp1 floors the first pole at 1 Hz, so a pole at 0 or near 0 is shown as 1.
            // Math.Round uses round-half-to-even, so 2.5 would show as 2.
            NewRow["Value"] = Math.Round(TempFp1);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            //First Zero
            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            NewRow["Name"] = "First Zero";
            NewRow["Value"] = Math.Round(GPCalc.Fz1);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            //Second Pole
            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole;
            NewRow["Name"] = "Second Pole";
            NewRow["Value"] = Math.Round(GPCalc.Fp2);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);


            // Only the Value column stays editable, so a user can change frequencies but not the
            // types, names or units that SetDesignCompensationComponentsFromFrequenciesTable
            // parses back.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            OperationResult theResult = new OperationResult(true, "Compensation Frequencies Loaded.");

            return theResult;
        }


        /// <summary>
        /// Picks the soft-start time, then sizes the slow-start capacitor by the inverse of
        /// AnalysisCalculateSoftStartNom.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // Calculate Slow Start Max Cap
            double SSTime = _DesignSpecDefaults.SoftStartTime;
            // User input takes priority and is treated as microseconds; zero or a missing value
            // falls back to the spec in use, and then to the defaults if that is not positive.
            if (_DesignSpecUserInput.SoftStartTime != null && ((double)_DesignSpecUserInput.SoftStartTime > 0))
            {
                // convert user input to seconds
                SSTime = (double)_DesignSpecUserInput.SoftStartTime * Math.Pow(10, -6);
            }
            else if (_DesignSpecToUse.SoftStartTime > 0)
            {
                SSTime = _DesignSpecToUse.SoftStartTime;
            }

            Socket CheckingSocket2Size;

            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // C = 2.3e-6 * t / Vref. For example, a user entry of 4000 gives t = 0.004 s, and with
            // a Vref of 0.8 the result is 1.15e-8 F (11.5 nF) before rounding to the nearest
            // standard value.
            CheckingSocket2Size.Target.ValueMax = 2.3 * Math.Pow(10, -6) * SSTime / _Controller.Vref;
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(CheckingSocket2Size.Target.ValueMax, StandardValueOptions.FindClosest);
            // The capacitor's working voltage is fixed at 3 V and its rating at 6.3 V, independent
            // of the input or output voltage.
            CheckingSocket2Size.Target.VoltageMax = 3; //Implied
            CheckingSocket2Size.Target.VoltageRatingTarget = 6.3;

            OperationResult theResult = new OperationResult(true, "Slow Start Component values Calculated.");
            return theResult;

        }

        /// <summary>
        /// Recovers the nominal soft-start time in seconds from the placed capacitor, as t =
        /// C*Vref/2.3e-6; 11.5 nF with a Vref of 0.8 gives 0.004 s. It always reads channel 0, and
        /// a capacitor must be placed there.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            // firstup get the current SS cap

            double CSS = ((Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart)).Value;

            double SSTime;          // seconds

            SSTime = CSS * _Controller.Vref / (2.3 * Math.Pow(10, -6));

            return SSTime;

        }

        /// <summary>
        /// Sizes the enable-pin UVLO divider from a stop voltage tied to Vout and a start voltage
        /// 0.5 V above it. The enable-pin threshold and hysteresis currents enter the formulas, and
        /// the bottom resistor is solved from the already standardised top resistor.
        /// </summary>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            // Calculate UVLO Div if Applicable
            const double RUVLO_BOTTOM_WATT = 0.0625;
            const double RUVLO_TOP_WATT = 0.0625;
            OperationResult theResult = new OperationResult(true, "UVLO Component values Calculated.");

            DesignInputChannel theChannel = _DesignSpecToUse.GetChannel(ChannelNum);
            // adjust to use Vout as per conversation with designer
            double VinStop = theChannel.Vout / 0.9;

            // clamp to 4.5V minimum
            double VinStop2UseForCalc = VinStop;
            // Example: Vout 3.3 gives VinStop 3.667, which is clamped to 4.5, so VinStart becomes
            // 5.0.
            if (VinStop2UseForCalc < 4.5)
            {
                VinStop2UseForCalc = 4.5;
            }
            // VinStart is derived from the clamped stop voltage, so the 0.5 V hysteresis holds
            // even when the clamp applies.
            double VinStart = VinStop2UseForCalc + .5;

            double UVLOBottomNom = 1.21; //Volts

            double EN_CUR_START = 1.15E-06;         // should use max for start, 1.15uA, per spec
            double EN_CUR_STOP = 3.4E-06;           // and min current of 3.4uA in stop detection, 

            double UVLOBottomMax = 1.17;                // per receiving inspection



            // start with VinStop
            double TopResNom = (VinStart * (UVLOBottomNom / UVLOBottomMax) - VinStop2UseForCalc) / (EN_CUR_START * (1 - UVLOBottomNom / UVLOBottomMax) + EN_CUR_STOP);

            // Top = (VinStart*(1.21/1.17) - VinStop)/(1.15e-6*(1-1.21/1.17) + 3.4e-6). With
            // VinStart 5.0 and VinStop 4.5 that is 0.671/3.361e-6, about 199.6 k before standard
            // rounding.
            Socket CheckingSocket2Size;

            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider);
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueResistor(TopResNom, StandardValueOptions.FindClosest);
            // The bottom resistor is solved from the standardised top value rather than the ideal
            // one, so the rounding error of the top resistor is absorbed into the bottom.
            TopResNom = CheckingSocket2Size.Target.ValueMax;
            CheckingSocket2Size.Target.WattageMax = RUVLO_TOP_WATT;

            // Bottom = Top*1.21/(VinStop - 1.21 + Top*4.55e-6). With a top of 200 k and VinStop
            // 4.5, that is 242000/(3.29 + 0.91), about 57.6 k.
            double BotResNom = TopResNom * UVLOBottomNom / (VinStop2UseForCalc - UVLOBottomNom + TopResNom * (EN_CUR_STOP + EN_CUR_START));


            CheckingSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider);
            CheckingSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueResistor(BotResNom, StandardValueOptions.FindClosest);
            CheckingSocket2Size.Target.WattageMax = RUVLO_BOTTOM_WATT;


            return theResult;
        }

        /// <summary>
        /// Inverse of the bottom-resistor formula in CalculateSpecForUVLOComponentSelection:
        /// VinStop = Top*1.21/Bot + 1.21 - Top*4.55e-6. It reads the resistors placed in channel 0,
        /// which must both hold Resistor components.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            
            // get presently selected resistors
            double TopRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double BotRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

            double UVLOBottomNom = 1.21; //Volts

            double EN_CUR_START = 1.15E-06;         // should use max for start, 1.15uA, per spec
            double EN_CUR_STOP = 3.4E-06;           // and min current of 3.4uA in stop detection, per design: min that controller can guarantee switching


            double Calc1  = TopRes * UVLOBottomNom / BotRes;
            double Calc2 = UVLOBottomNom - TopRes * (EN_CUR_START + EN_CUR_STOP);
            // Check with 200 k over 57.6 k: 4.2 + 1.21 - 0.91 gives 4.5, matching the design stop
            // voltage.
            double VinStop = Calc1 + Calc2;


            return VinStop;
        }

        /// <summary>
        /// Uses the 1.17 V lower threshold with the stop voltage from
        /// AnalysisCalculateUVLOVinStopNom; it inverts the top-resistor formula used in sizing.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
                 // get presently selected resistors
            double TopRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double BotRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

            double UVLOBottomNom = 1.21; //Volts
            double UVLOBottomMax = 1.17;        // Based on Receiving Inspection

            double EN_CUR_START = 1.15E-06;         // should use max for start, 1.15uA, per spec
            double EN_CUR_STOP = 3.4E-06;           // and min current of 3.4uA in stop detection, per design: min that controller can guarantee switching


            double VinStop = AnalysisCalculateUVLOVinStopNom();

            // With a 200 k top and VinStop 4.5: (1.17/1.21)*(200000*3.361e-6 + 4.5), about
            // 0.967*5.172, which is about 5.0, the intended start voltage.
            double VinStart = UVLOBottomMax/UVLOBottomNom * (TopRes*(EN_CUR_START*(1 - UVLOBottomNom/UVLOBottomMax) + EN_CUR_STOP) + VinStop); // derived equation for minimum Vin for start
            return VinStart;
        }

        /// <summary>
        /// Places the two fixed-value decoupling capacitors as virtual parts with 10 percent
        /// tolerance. Their ratings come from the peak output voltage for the boot capacitor and
        /// from the peak input voltage for the input capacitor.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            double MaxCapacitance;
            double CapacitorVoltageRating;
            double MaximumInputVoltage;
            double MaximumOutputVoltage;

            OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");

            //Calculate Maximum Input and Output
            MaximumOutputVoltage = CalculatePeakOutputVoltage(ChannelNum);
            MaximumInputVoltage = CalculatePeakInputVoltage(ChannelNum);

            //Boot
            MaxCapacitance = Math.Pow(10, -7);
            // The boot capacitor is 1e-7 F (100 nF) and its rating is chosen from the output
            // voltage peak.
            CapacitorVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(MaximumOutputVoltage);
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, MaxCapacitance, CapacitorVoltageRating, ToleranceSpecifications.TenPercent);

            //Input Cap High Frequency
            MaxCapacitance = 47 * Math.Pow(10, -7);
            // The input capacitor is 47e-7 F (4.7 uF) and is rated from the input voltage peak,
            // since it sits on the input rail.
            CapacitorVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(MaximumInputVoltage);
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorIn, MaxCapacitance, CapacitorVoltageRating, ToleranceSpecifications.TenPercent);

            theResult.AddToUserMessage("Standard Parts Selection Complete.");

            return theResult;

        }

        /// <summary>
        /// Sizes R3, C6 and C7 for a new design; all three round down to the next smaller standard
        /// value, unlike the closest-value rounding used in the frequency-table path. The cast
        /// requires the calculator returned for this controller type to be
        /// GainPhaseCalculatorTPS54620, or it throws InvalidCastException.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // calculate three elements
            // R3, C6, and C7

            // if top and bottom flux dens not compatible, then elavate to include R5 and C8

            bool UseThreeStageElements = false;

            OperationResult theResult = new OperationResult(true, "\nCompensation Calculation Complete.");

            // get Peak Output Voltage for Cap Voltage Quals
            double MaximumOutputVoltage;
            double CompCapVoltageRating;
            MaximumOutputVoltage = CalculatePeakOutputVoltage(ChannelNum);
            CompCapVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(MaximumOutputVoltage);


            //Calculate Compensation Values
            GainPhaseCalculatorTPS54620 GPCalc = (GainPhaseCalculatorTPS54620)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            // Must run before the sockets are filled, since R3, C6 and C7 are read from its
            // results.
            GPCalc.CalcType2CompensationValuesForNewDesign();

            Socket theSocket2Size;

            // R3
            double CompResNom = DesignCalculations.FindStandardValueResistor(GPCalc.R3, StandardValueOptions.FindSmaller);
            theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            theSocket2Size.Target.ValueMax = CompResNom;
            theSocket2Size.Target.WattageMax = 0.0625;

            // C6
            theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            theSocket2Size.Target.ValueMax = GPCalc.C6;
            theSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket2Size.Target.ValueMax, StandardValueOptions.FindSmaller);
            theSocket2Size.Target.VoltageMax = MaximumOutputVoltage;
            theSocket2Size.Target.VoltageRatingTarget = CompCapVoltageRating;

            // C7
            theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            theSocket2Size.Target.ValueMax = GPCalc.C7;
            theSocket2Size.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket2Size.Target.ValueMax, StandardValueOptions.FindSmaller);
            theSocket2Size.Target.VoltageMax = MaximumOutputVoltage;
            theSocket2Size.Target.VoltageRatingTarget = CompCapVoltageRating;

            // UseThreeStageElements is initialised false and not changed before this test, so the
            // else branch runs.
            if (UseThreeStageElements)
            {
                // C8
                CompResNom = DesignCalculations.FindStandardValueCapacitor(GPCalc.C8, StandardValueOptions.FindClosest);
                theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                theSocket2Size.Target.ValueMax = CompResNom;
                theSocket2Size.Target.VoltageMax = MaximumOutputVoltage;
                theSocket2Size.Target.VoltageRatingTarget = CompCapVoltageRating;

                // R5
                CompResNom = DesignCalculations.FindStandardValueResistor(GPCalc.R5, StandardValueOptions.FindSmaller);
                theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                theSocket2Size.Target.ValueMax = CompResNom;
                theSocket2Size.Target.WattageMax = 0.0625;
            }
            else
            {
                // make sure C8 is zeroed out
                theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                // The null checks let this run on channels that have no C8 or R5 socket; zeroing
                // the targets clears any earlier value.
                if (theSocket2Size != null)
                {
                    theSocket2Size.Target.ValueMax = 0;
                }

                // make sure R5 is zeroed out
                theSocket2Size = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                if (theSocket2Size != null)
                {
                    theSocket2Size.Target.ValueMax = 0;
                }
            }

            return theResult;
        }
        #endregion

        #region "Overriden Enumerations"
        /// <summary>
        /// Ordinal order matters: GetDefaultRefDesByPosition pairs member N here with
        /// ElementPositions member N. Both enums have 17 members, so reordering or inserting in
        /// either one changes every later designator.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
            C1,
            L1,
            R1,
            R2,
            C3,
            C2,
            C6,
            C9,
            R3,
            C4,
            R4,
            C7,
            C8,
            C5,
            R5,
            R6
            
        }

        /// <summary>
        /// Values run from 0 to 16 in this order. They are stored as ints by GetPartPositionByRole
        /// and index the designators in DefaultRefDes, so reordering them changes both the stored
        /// positions and the designator pairing.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            CapInputBulk,
            Inductor,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            CapOutputBulk,
            CapOutputHighFreq,
            CapCompC6,
            CapBoot,
            ResCompR3,
            CapSlowStart,
            ResistorTiming,
            CapCompC7,
            CapInputHighFreq,
            CapIn,
            ResUVLOTop,
            ResUVLOBottom,
        }
        #endregion


    }

}
