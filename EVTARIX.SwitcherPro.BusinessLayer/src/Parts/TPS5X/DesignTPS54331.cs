/*
 * Describes one switching-regulator controller design for the design engine: it fixes sixteen
 * component positions, maps them to engine roles, default reference designators and socket edit
 * types, and computes target values for the components specific to this part. The constructor
 * installs part-specific behaviours, looks up the schematic and builds single-channel defaults.
 * The calculation overrides write Target limits (value, wattage, voltage) into the channel's
 * sockets, and later component selection works from those targets. The analysis overrides go the
 * other way: they read the components already placed in channel 0 to compute the nominal
 * soft-start time and UVLO thresholds. The two frequency-table methods form a round trip, so a
 * user can edit compensation frequencies and have component targets recomputed from them.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    using System.Globalization;

    public class DesignTPS54331 : BusinessLayer.Parts.Base.DesignSWIFT
    {

        /// <summary>
        /// Default reference designators, numbered to match ElementPositions one for one (U1 is the
        /// Controller at 0, L1 the Inductor at 8, R2 the output divider bottom at 15), so
        /// GetDefaultRefDesByPosition can cast a position number straight into this enum;
        /// reordering either enum alone breaks that pairing.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            C9 = 2,
            R6 = 3,
            R7 = 4,
            C3 = 5,
            C5 = 6,
            D1 = 7,
            L1 = 8,
            C10 = 9,
            C2 = 10,
            C7 = 11,
            C6 = 12,
            R3 = 13,
            R1 = 14,
            R2 = 15
        }

        /// <summary>
        /// Slot numbers for the sixteen parts of this design; GetPartPositionByRole and
        /// GetRoleByPartPosition translate between these numbers and engine roles, and the socket
        /// queries below switch on them, so a new part needs an entry here and in all of those
        /// switches.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            ResUVLOTop = 3,
            ResUVLOBottom = 4,
            CapBoot = 5,
            CapSlowStart = 6,
            DiodeRectifier = 7,
            Inductor = 8,
            CapOutputHighFreq = 9,
            CapOutputBulk = 10,
            CapCompC7 = 11,
            CapCompC6 = 12,
            ResCompR3 = 13,
            ResDividerOutputTop = 14,
            ResDividerOutputBottom = 15
        }

        public DesignTPS54331()
        {
            // The low-side gate behaviour is "not available", which fits the role list below
            // having a diode rectifier and no low-side switch position.
            this.PartSpecificationCapacitorOutputBulk = new BusinessLayer.Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorCurrentModeSWIFT();
            this.GateVoltageBehaviorHighSide = new BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0d, 6d, -0.5, 1d);
            this.GateVoltageBehaviorLowSide = new BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageNotAvailable();
            this.CustomMessagesBehavior = new BusinessLayer.Calculation.CustomMessages.CustomMessagesTPS54331();

            // manual load of schematic info
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter theSchemTA = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();

            // theID is filled through the ref parameter by the lookup on the base part reference
            // string; the next line reads .Value, so if the lookup leaves it null an
            // InvalidOperationException ends construction.
            int? theID = 0;
            theSchemTA.GetDataByBasePartReference("TPS54331", ref theID);

            // The schematic ID is stored before the XAML load is called.
            this._SchematicID = theID.Value;
            this.LoadSchematicXamlFile();

            // Defaults are one DesignInput with a single channel stored at index 0; later default
            // lookups in this class (soft-start time, current limit) read the DesignInput itself
            // or channel 0.
            this._DesignSpecDefaults = new Engine.DesignInput(1, Enumerations.DesignPriorities.Efficiency, Enumerations.ElementTypes.CapCeramic, false, false, false, false, 0.006, false, 25, 570000
                                                             , Enumerations.ControllerApplicationTypes.Simple, 3.5);
            Engine.DesignInputChannel theChannel = new Engine.DesignInputChannel(3.3, 7d, 28d, 3d, 0.1
                , 5.8d, 0.756, 0.35, TRANSIENT_SWIFT_CURRENT_STEP, TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0);
            this._DesignSpecDefaults.SetChannel(0, theChannel);
            // done manual schematic load

            this._NetListSupported = false;
            this._KagrSpec = 0.044;           // gain param for compensation network determination
            // This K factor is the last term in the inductor target's denominator in
            // CalculateInductorTargetValue, so doubling it halves the target inductance before
            // clamping and rounding.
            this.Channels.getCalculation(0).Kfactor = 0.3;   // inductance Kfactor for TPS54331

        }

        /// <summary>
        /// Maps an engine role to this design's slot number; ChannelNum is not used. Any role
        /// without a slot here, such as the high-side MOSFET, C8 or R5, yields -1, so callers must
        /// treat -1 as "not present in this design".
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, Engine.ElementRoles Role)
        {
            int returnValue = -1;   // default value

            switch (Role)
            {
                case Engine.ElementRoles.Controller:
                    returnValue = (int)DesignTPS54331.ElementPositions.Controller;
                    break;

                case Engine.ElementRoles.CapacitorInBulk:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapInputBulk;
                    break;

                case Engine.ElementRoles.CapacitorInHighFreq:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapInputHighFreq;
                    break;

                case Engine.ElementRoles.ResistorUVLOTopDivider:
                    returnValue = (int)DesignTPS54331.ElementPositions.ResUVLOTop;
                    break;

                case Engine.ElementRoles.ResistorUVLOBotDivider:
                    returnValue = (int)DesignTPS54331.ElementPositions.ResUVLOBottom;
                    break;

                case Engine.ElementRoles.CapacitorBoot:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapBoot;
                    break;

                case Engine.ElementRoles.CapacitorSlowStart:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapSlowStart;
                    break;

                case Engine.ElementRoles.DiodeRectifier:
                    returnValue = (int)DesignTPS54331.ElementPositions.DiodeRectifier;
                    break;

                case Engine.ElementRoles.Inductor:
                    returnValue = (int)DesignTPS54331.ElementPositions.Inductor;
                    break;

                case Engine.ElementRoles.CapacitorOutHighFreq:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapOutputHighFreq;
                    break;

                case Engine.ElementRoles.CapacitorOutBulk:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapOutputBulk;
                    break;

                case Engine.ElementRoles.CapacitorCompC7:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapCompC7;
                    break;

                case Engine.ElementRoles.CapacitorCompC6:
                    returnValue = (int)DesignTPS54331.ElementPositions.CapCompC6;
                    break;

                case Engine.ElementRoles.ResistorCompR3:
                    returnValue = (int)DesignTPS54331.ElementPositions.ResCompR3;
                    break;

                case Engine.ElementRoles.ResistorCompTopDivider:
                    returnValue = (int)DesignTPS54331.ElementPositions.ResDividerOutputTop;
                    break;

                case Engine.ElementRoles.ResistorCompBotDivider:
                    returnValue = (int)DesignTPS54331.ElementPositions.ResDividerOutputBottom;
                    break;

                default:
                    returnValue = -1;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. Casting an int to an enum does not check the range in
        /// C#, so numbers outside 0..15 reach the default branch and give RoleNotDefined; the catch
        /// leads to the same result.
        /// </summary>
        public override Engine.ElementRoles GetRoleByPartPosition(int Pos)
        {
            try
            {
                DesignTPS54331.ElementPositions thePos = (DesignTPS54331.ElementPositions)Pos;

                Engine.ElementRoles returnValue = Engine.ElementRoles.RoleNotDefined;
                switch (thePos)
                {
                    case DesignTPS54331.ElementPositions.Controller:
                        returnValue = Engine.ElementRoles.Controller;
                        break;

                    case DesignTPS54331.ElementPositions.CapInputBulk:
                        returnValue = Engine.ElementRoles.CapacitorInBulk;
                        break;

                    case DesignTPS54331.ElementPositions.CapInputHighFreq:
                        returnValue = Engine.ElementRoles.CapacitorInHighFreq;
                        break;

                    case DesignTPS54331.ElementPositions.ResUVLOTop:
                        returnValue = Engine.ElementRoles.ResistorUVLOTopDivider;
                        break;

                    case DesignTPS54331.ElementPositions.ResUVLOBottom:
                        returnValue = Engine.ElementRoles.ResistorUVLOBotDivider;
                        break;

                    case DesignTPS54331.ElementPositions.CapBoot:
                        returnValue = Engine.ElementRoles.CapacitorBoot;
                        break;

                    case DesignTPS54331.ElementPositions.CapSlowStart:
                        returnValue = Engine.ElementRoles.CapacitorSlowStart;
                        break;

                    case DesignTPS54331.ElementPositions.DiodeRectifier:
                        returnValue = Engine.ElementRoles.DiodeRectifier;
                        break;

                    case DesignTPS54331.ElementPositions.Inductor:
                        returnValue = Engine.ElementRoles.Inductor;
                        break;

                    case DesignTPS54331.ElementPositions.CapOutputHighFreq:
                        returnValue = Engine.ElementRoles.CapacitorOutHighFreq;
                        break;

                    case DesignTPS54331.ElementPositions.CapOutputBulk:
                        returnValue = Engine.ElementRoles.CapacitorOutBulk;
                        break;

                    case DesignTPS54331.ElementPositions.CapCompC7:
                        returnValue = Engine.ElementRoles.CapacitorCompC7;
                        break;

                    case DesignTPS54331.ElementPositions.CapCompC6:
                        returnValue = Engine.ElementRoles.CapacitorCompC6;
                        break;

                    case DesignTPS54331.ElementPositions.ResCompR3:
                        returnValue = Engine.ElementRoles.ResistorCompR3;
                        break;

                    case DesignTPS54331.ElementPositions.ResDividerOutputTop:
                        returnValue = Engine.ElementRoles.ResistorCompTopDivider;
                        break;

                    case DesignTPS54331.ElementPositions.ResDividerOutputBottom:
                        returnValue = Engine.ElementRoles.ResistorCompBotDivider;
                        break;

                    default:
                        returnValue = Engine.ElementRoles.RoleNotDefined;
                        break;
                }

                return returnValue;
            }
            catch (System.Exception)
            {
                return Engine.ElementRoles.RoleNotDefined;
            }
        }

        /// <summary>
        /// Enum.IsDefined checks the numeric value, so only 0..15 reach the cast: position 8 gives
        /// "L1", position 13 gives "R3", and -1 or 16 give "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (System.Enum.IsDefined(typeof(DesignTPS54331.DefaultRefDes), Position))
            {
                return ((DesignTPS54331.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }

        /// <summary>
        /// Returns all sixteen ElementPositions values in ascending numeric order, Controller
        /// first; callers can iterate this to visit every slot.
        /// </summary>
        public override System.Array GetElementPositionsEnumerationArray()
        {
            return System.Enum.GetValues(typeof(DesignTPS54331.ElementPositions));
        }

        /// <summary>
        /// Only the controller slot is read-only. The cast does not validate, so any other number,
        /// including one outside the enum, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool returnValue = false;
            DesignTPS54331.ElementPositions thePos = (DesignTPS54331.ElementPositions)Pos;

            if (thePos == DesignTPS54331.ElementPositions.Controller)
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Groups slots by how the user may edit them. UVLO resistors, boot and slow-start
        /// capacitors allow only label changes. The output divider bottom has its own type, while
        /// the divider top is grouped with C7, C6 and R3 as compensation. Every other slot,
        /// including out-of-range numbers, falls to Normal.
        /// </summary>
        public override Enumerations.SocketTypes GetSocketTypeByPosition(int Pos)
        {
            try
            {
                DesignTPS54331.ElementPositions thePos = (DesignTPS54331.ElementPositions)Pos;

                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes returnValue = EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes.NotDefined;
                switch (thePos)
                {
                    case DesignTPS54331.ElementPositions.ResUVLOTop:
                    case DesignTPS54331.ElementPositions.ResUVLOBottom:
                    case DesignTPS54331.ElementPositions.CapBoot:
                    case DesignTPS54331.ElementPositions.CapSlowStart:
                        returnValue = EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes.OnlyLabelCanBeChanged;
                        break;

                    case DesignTPS54331.ElementPositions.ResDividerOutputBottom:
                        returnValue = EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes.OuputVoltageDivider;
                        break;

                    case DesignTPS54331.ElementPositions.CapCompC7:
                    case DesignTPS54331.ElementPositions.CapCompC6:
                    case DesignTPS54331.ElementPositions.ResCompR3:
                    case DesignTPS54331.ElementPositions.ResDividerOutputTop:
                        returnValue = EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes.Compensation;
                        break;

                    default:
                        returnValue = EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes.Normal;
                        break;
                }
                return returnValue;
            }
            catch (System.Exception)
            {
                return EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes.NotDefined;
            }
        }

        protected override Engine.OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            // outside of the calculation engine it would be very complicated to calculate the drop voltage of the high side
            // MosFET, so we do it here after checking the Specifications.
            Engine.Socket theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.MosFETHighSide);
            // The slope is written onto the placed high-side switch before the base call, so the
            // base voltage calculations use it; the null checks skip this when the channel has no
            // such socket or no part in it.
            if (theSocket != null && theSocket.Component != null)
            {
                ((Engine.MosFET)this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.MosFETHighSide)).RdsonSlope25to125degC = 0.002;  // fixed at spec max
            }
            return base.UpdateVoltageCalculations(ChannelNum);
        }

        /// <summary>
        /// Worked example: Vout 3.3 V, VinMax 28 V, FswMin 570 kHz, IoutToUse 3 A and K 0.3 give
        /// 3.3·24.7 / (28·570000·3·0.3) = 81.51 / 14,364,000 ≈ 5.67 µH. That target is then clamped
        /// to the controller's inductance window and rounded with the smaller-or-equal
        /// standard-value option. A zero current or K makes the quotient infinite, which the max
        /// clamp turns into InductanceMax.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            // found in the SLVA476B Excel Tool
            double returnValue;
            Engine.DesignInputChannel theChannelSpec = this._DesignSpecToUse.GetChannel(ChannelNum);
            //InductanceTarget = ( VoutTarget * ( Vin - VoutTarget ) ) / ( VinMax * FswMin * IoutMax * Kfactor )
            returnValue = (theChannelSpec.Vout * (theChannelSpec.VinMax - theChannelSpec.Vout))
                    / (theChannelSpec.VinMax * this._DesignCalcs.FrequencySwitchingMin * IoutToUse * this.Channels.getCalculation(ChannelNum).Kfactor);

            // have to adjust inductance target value according to controller min and max inductance due to ZL calculation limitations

            if (this._Controller.InductanceMin > returnValue)
            {
                // The minimum is applied before the maximum, so if a controller's minimum ever
                // exceeded its maximum, the maximum would win.
                returnValue = this._Controller.InductanceMin;
            }

            if (this._Controller.InductanceMax < returnValue)
            {
                returnValue = this._Controller.InductanceMax;
            }

            returnValue = Engine.DesignCalculations.FindStandardValueInductor(returnValue, Enumerations.StandardValueOptions.FindSmallerOrEqual);

            return returnValue;
        }

        /// <summary>
        /// What-if path: reads the edited frequency table, puts each row's frequency into a freshly
        /// populated gain-phase calculator by type, and recomputes the type-II values from those
        /// frequencies. It then sets socket targets for R1, R2, R3, C6 and C7 and runs the normal
        /// compensation selection on them.
        /// </summary>
        public override Engine.OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, Engine.DesignEngine.FrequencyTable FreqTable)
        {
            // put in the new frequencies and recalcualte values

            // loop around changing our frequencies and recalcualte based on user change
            Calculation.GainPhaseCalculators.GainPhaseCalculator TheCalculator = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            // The peak output voltage is computed once; it becomes VoltageMax for both C6 and C7,
            // and the rating derived from it is applied to both.
            double thePeakOutputVoltage = this.CalculatePeakOutputVoltage(ChannelNum);
            double theVoltageRatingTarget_C7 = Engine.Capacitor.FindReasonableVoltageRatingForVoltage(thePeakOutputVoltage);

            Engine.DesignEngine.FrequencyTypes theUserFreqType;
            double theUserValue;

            // Rows are matched by their FrequencyType value, not their position, so row order does
            // not matter. Unknown types are ignored, and a type given twice leaves the later row's
            // value in the calculator. A cell that fails to parse throws out of the method before
            // any socket target changes.
            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                // Both columns are turned into text and parsed with the invariant culture, so the
                // decimal separator is always '.'.
                theUserFreqType = (Engine.DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);  // i is the position of the frequency in the FrequencyTable and should never change - Freq Type is the type of frequency ( st of 4 )
                theUserValue = double.Parse(System.Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);         // this is the value of the frequency we now want

                switch (theUserFreqType)
                {
                    case Engine.DesignEngine.FrequencyTypes.FirstPole:
                        TheCalculator.Fp1 = theUserValue;
                        break;
                    case Engine.DesignEngine.FrequencyTypes.FirstZero:
                        TheCalculator.Fz1 = theUserValue;
                        break;
                    case Engine.DesignEngine.FrequencyTypes.SecondPole:
                        TheCalculator.Fp2 = theUserValue;
                        break;
                    case Engine.DesignEngine.FrequencyTypes.FreqCrossOver:
                        TheCalculator.FcrossOver = theUserValue;
                        break;
                    default:
                        break;
                }
            }

            // This must follow the loop so the calculator sees every user frequency; it fills the
            // R1, R2, R3, C6 and C7 fields read below.
            TheCalculator.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            // finalize the new compensation network values
            #region R1

            //      R1 SELECTION
            Engine.Socket theSocket;
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorCompTopDivider);
            // R1 takes the calculated value as is, while the other four are snapped to standard
            // values: R2 with the smaller-or-equal option, and R3, C6 and C7 to the closest.
            theSocket.Target.ValueMax = TheCalculator.R1;
            theSocket.Target.WattageMax = 0.0625;               // force 1/16 watt ceramics

            #endregion R1

            #region R2

            //      R2 SELECTION
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorCompBotDivider);
            theSocket.Target.ValueMax = TheCalculator.R2;
            // Rounding overwrites the raw target set on the previous line, so only the standard
            // value remains on the socket.
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindSmallerOrEqual);
            theSocket.Target.WattageMax = 0.0625;

            #endregion R2

            #region R3

            //      R3 SELECTION
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorCompR3);
            theSocket.Target.ValueMax = TheCalculator.R3;
            // Closest rounding here, unlike CalculateSpecForCompensationSelection, where R3, C6
            // and C7 use the smaller option.
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindClosest);
            theSocket.Target.WattageMax = 0.0625;
            #endregion R3

            #region C6

            //      C6 SELECTION
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorCompC6);
            theSocket.Target.ValueMax = TheCalculator.C6;
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindClosest);

            // Both voltage fields come from the peak output voltage computed at the top of the
            // method.
            theSocket.Target.VoltageMax = thePeakOutputVoltage;
            theSocket.Target.VoltageRatingTarget = theVoltageRatingTarget_C7;
            #endregion C6

            #region C7

            //      C7 SELECTION
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorCompC7);
            theSocket.Target.ValueMax = TheCalculator.C7;
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindClosest);

            theSocket.Target.VoltageMax = thePeakOutputVoltage;
            theSocket.Target.VoltageRatingTarget = theVoltageRatingTarget_C7;
            #endregion C7

            // Select other compensation components
            this.SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, this._DesignCalcs);

            // Reports success once selection has run on the new targets.
            return new Engine.OperationResult(true, "Frequency Values Loaded into design.");
        }

        protected override void DesignInputAdjustments(int ChannelNum, Engine.DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

            // Runs after the base adjustments, so the defaults' channel-0 current limit is 5.8
            // afterwards whatever the base method set.
            this._DesignSpecDefaults.GetChannel(0).IoutCurrentLimit = 5.8;
        }

        /// <summary>
        /// Reverse of SetDesignCompensationComponentsFromFrequenciesTable. It clears the table,
        /// copies in the values of compensation parts actually placed in the channel, and
        /// recomputes poles and zeros from them. It then writes three rows: first pole, first zero
        /// and second pole. No crossover row is produced, though the setter accepts that type. The
        /// cast to the part-specific calculator throws if the retrieved calculator is of another
        /// type.
        /// </summary>
        public override Engine.OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref Engine.DesignEngine.FrequencyTable FreqTable)
        {
            FreqTable.Rows.Clear();

            // get us a default gain phase calculator for our controller and our indexed channel
            System.Data.DataRow theRow;

            // get our GainPhaseCalculator for TPS54331
            Calculation.GainPhaseCalculators.GainPhaseCalculatorTPS54331 theCalc;

            // RETRIEVE the values in the right place as far as components
            theCalc = (Calculation.GainPhaseCalculators.GainPhaseCalculatorTPS54331)this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            #region compensation component values
            //      R1 SELECTION
            if (this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.ResistorCompTopDivider) != null)
            {
                // Empty sockets are skipped, so for those parts the calculator keeps the values it
                // was populated with.
                theCalc.R1 = ((Engine.Resistor)this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.ResistorCompTopDivider)).Value;
            }

            //      R2 SELECTION
            if (this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.ResistorCompBotDivider) != null)
            {
                theCalc.R2 = ((Engine.Resistor)this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.ResistorCompBotDivider)).Value;
            }

            //      R3 SELECTION
            if (this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.ResistorCompR3) != null)
            {
                theCalc.R3 = ((Engine.Resistor)this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.ResistorCompR3)).Value;
            }

            //      C6 SELECTION
            if (this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.CapacitorCompC6) != null)
            {
                theCalc.C6 = ((Engine.Capacitor)this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.CapacitorCompC6)).Value;
            }

            //      C7 SELECTION
            if (this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.CapacitorCompC7) != null)
            {
                theCalc.C7 = ((Engine.Capacitor)this.Channels.getSocketComponent(ChannelNum, Engine.ElementRoles.CapacitorCompC7)).Value;
            }
            #endregion

            // CALCULATE Actual values ( takes our selections and recalcs )
            theCalc.CalcPolesNZeroesType2BasedOnComponents();

            // A first pole below 1 Hz is shown as 1 Hz: 0.4 becomes 1, while 12.6 passes through
            // and displays as 13. Math.Round rounds halves to even, so 12.5 shows as 12.
            double fp1value;
            if (theCalc.Fp1 < 1)
            {
                fp1value = 1;    // workaround for Fp1 of 0 ... should not be possible EVER ( FINAL DESIGN )
            }
            else
            {
                fp1value = theCalc.Fp1;
                }

            // now we have our calculations let's display them
            //    |       Freq.Type   |       Freq.Name   |   Freq.Value  |   Freq.Unit   |
            //    |       FPoleZeroControl  |   FpoleControl    |   FZeroControl    |   Hz          |
            theRow = FreqTable.NewRow();
            // FrequencyType is stored as the enum's integer, which the setter parses back with
            // int.Parse to find the matching calculator field.
            theRow["FrequencyType"] = (int)Engine.DesignEngine.FrequencyTypes.FirstPole;
            theRow["Name"] = "First Pole";
            theRow["Value"] = System.Math.Round(fp1value);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);

            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = (int)Engine.DesignEngine.FrequencyTypes.FirstZero;
            theRow["Name"] = "First Zero";
            theRow["Value"] = System.Math.Round(theCalc.Fz1);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);

            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = (int)Engine.DesignEngine.FrequencyTypes.SecondPole;
            theRow["Name"] = "Second Pole";
            theRow["Value"] = System.Math.Round(theCalc.Fp2);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);

            // Marked read-only after the rows are added, so only the Value column stays editable.
            // That is the cell the setter reads as the new frequency, while the locked
            // FrequencyType keeps each row tied to its frequency.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            return new Engine.OperationResult(true, "Compensation Frequencies Loaded.");
        }

        /// <summary>
        /// Target capacitance is 2 µA × soft-start time / Vref. The time comes from a positive user
        /// value first, then a positive value in the spec in use, and otherwise the defaults.
        /// </summary>
        protected override Engine.OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // formula ( verified )... ==> $H$6*10^-6 * $E$27 / 2 / $D$19    from  SLVA476B Excel Tool
            double theTargetSoftStart = this._DesignSpecDefaults.SoftStartTime;

            if (this._DesignSpecUserInput.SoftStartTime != null && this._DesignSpecUserInput.SoftStartTime > 0)
            {
                // The user value is multiplied by 10^-6, so it is read as microseconds; the other
                // two sources are used unscaled.
                theTargetSoftStart = (double)this._DesignSpecUserInput.SoftStartTime * System.Math.Pow(10, -6);
            }
            else
            {
                if (this._DesignSpecToUse.SoftStartTime > 0)
                {
                    theTargetSoftStart = (double)this._DesignSpecToUse.SoftStartTime;
                }
            }

            Engine.Socket theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorSlowStart);
            // Example: a 2000 µs user entry gives 0.002 s; with a Vref of 0.8 V that is 2e-6 ×
            // 0.002 / 0.8 = 5 nF before closest standard-value rounding.
            theSocket.Target.ValueMax = 2 * System.Math.Pow(10, -6) * theTargetSoftStart / this._Controller.Vref;
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindClosest);

            // CAP VALUE CANNOT EXCEED 27nF
            if (theSocket.Target.ValueMax > 27 * System.Math.Pow(10, -9))
            {
                // The cap is applied after rounding, so any standard value above 27 nF is replaced
                // by exactly 27 nF.
                theSocket.Target.ValueMax = 27 * System.Math.Pow(10, -9);
            }

            // Voltage Fixed
            theSocket.Target.VoltageMax = 6.3;

            // The target voltage limit is fixed at 6.3 V for this capacitor.
            return new Engine.OperationResult(true, "Slow Start Component values Calculated.");
        }

        /// <summary>
        /// Inverse of the slow-start target formula: 5 nF with a Vref of 0.8 V gives 5e-9 × 0.8 /
        /// 2e-6 = 2 ms. It always reads channel 0, and the placed component is cast and
        /// dereferenced directly, so a slow-start part must already be selected there.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            // soft start time(nominal) from the slow start capacitor and Vref
            // SoftStart = Cslowstart * Vref / 2uA

            double CslowStart = ((Engine.Capacitor)this.Channels.getSocketComponent(0, Engine.ElementRoles.CapacitorSlowStart)).Value;
            return CslowStart * this._Controller.Vref / (2 * System.Math.Pow(10, -6));
        }

        /// <summary>
        /// Sets UVLO divider targets. VoutOn is Vout / 0.9, floored at 3.5 V, and the turn-on level
        /// is one volt higher. Because the on/off difference is always 1 V, the top resistor's raw
        /// target is always about 1 / 2.9 µA ≈ 344.8 kΩ, whatever Vout is.
        /// </summary>
        protected override Engine.OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            Engine.DesignInputChannel theChannel = this._DesignSpecToUse.GetChannel(ChannelNum);
            double VoutOn = theChannel.Vout / 0.9;

            // VinUVLOStart "Start to switch" must be 3.5V min,
            //    so we will recalculate our VinOn based on 3.5V when VouT is very low.
            if (VoutOn < 3.5)
            {
                // Example: Vout 3.3 V gives 3.667 V and is kept; Vout 1.8 V gives 2.0 V and is
                // raised to 3.5 V, so the turn-on level becomes 4.5 V.
                VoutOn = 3.5;
            }

            double VinUVLOon = VoutOn + 1;
            // The 1.25 V threshold is fixed here instead of taken from the controller's Vref;
            // AnalysisCalculateUVLOVinStartNom uses the same constant, so the two stay consistent.
            double theVref = 1.25;

            double temporary;
            // RUVLO1 from the start/stop hysteresis and the 2.9uA hysteresis current
            temporary = (VinUVLOon - VoutOn) / (2.9 * System.Math.Pow(10, -6));
            // Choose RUVLO1 the closest value to temporary
            this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorUVLOTopDivider).Target.ValueMax = Engine.DesignCalculations.FindStandardValueResistor(temporary, Enumerations.StandardValueOptions.FindClosest);
            // The rounded top value is read back, so the bottom resistor is computed against the
            // part that will actually be used, not the raw 344.8 kΩ.
            double BLTOP = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorUVLOTopDivider).Target.ValueMax;
            this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = 0.0625;

            // calculate value for RUVLO2 from the 1.25V threshold and the 0.9uA pull up current
            temporary = theVref / ((VinUVLOon - theVref) / BLTOP + 0.9 * System.Math.Pow(10, -6));  //     B1 = 1.25 / ( ( VinUVLOon - 1.25 ) / BLTOP + 0.9*10^-6 )
            // Example with Vout 3.3 V (turn-on 4.667 V) and BLTOP 340 kΩ: 1.25 / (3.417/340000 +
            // 0.9e-6) = 1.25 / 1.095e-5 ≈ 114.2 kΩ before closest standard-value rounding.
            this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorUVLOBotDivider).Target.ValueMax = Engine.DesignCalculations.FindStandardValueResistor(temporary, Enumerations.StandardValueOptions.FindClosest);
            this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = 0.0625;

            return new Engine.OperationResult(true, "UVLO Component values Calculated.");
        }

        /// <summary>
        /// Nominal start threshold from the placed channel-0 UVLO resistors. With 340 kΩ and 114 kΩ
        /// it gives 3.728 − 0.306 + 1.25 ≈ 4.67 V, close to the 4.667 V targeted in
        /// CalculateSpecForUVLOComponentSelection. Both components must be placed, since they are
        /// cast and dereferenced directly.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double RUVLO1 = ((Engine.Resistor)this.Channels.getSocketComponent(0, Engine.ElementRoles.ResistorUVLOTopDivider)).Value;
            double RUVLO2 = ((Engine.Resistor)this.Channels.getSocketComponent(0, Engine.ElementRoles.ResistorUVLOBotDivider)).Value;

            double theVref = 1.25;      //= the literal voltage value of the Vref AT this stage of the reg so not affected by startup voltages.
            double result = (RUVLO1 * theVref) / RUVLO2 - 0.9 * System.Math.Pow(10, -6) * RUVLO1 + theVref;

            return result;
        }

        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            double RUVLO1 = ((Engine.Resistor)this.Channels.getSocketComponent(0, Engine.ElementRoles.ResistorUVLOTopDivider)).Value;
            double VinUVLOstart = this.AnalysisCalculateUVLOVinStartNom();

            // from SLVA476B Excel Tool formula for V_stop
            double result = VinUVLOstart - RUVLO1 * (2.9 * System.Math.Pow(10, -6));
            return result;
        }

        protected override Engine.OperationResult Decouple(int ChannelNum)
        {
            // The message starts with a newline so it appears as its own line when appended to
            // earlier messages.
            Engine.OperationResult theOp = new EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult(true, "\nDecouple Routine Started.");

            // always check for 16V ceramic [failsafe] rating on boot strap cap, 10%, to 0.1uF standard
            this.SelectVirtualCapacitorForRole(ChannelNum, Engine.ElementRoles.CapacitorBoot, System.Math.Pow(10, -7), 16, Enumerations.ToleranceSpecifications.TenPercent);
            // Only the boot capacitor is handled here; the result is success with this message
            // appended.
            theOp.AddToUserMessage("Standard Parts Selection Complete.");

            return theOp;
        }

        /// <summary>
        /// New-design path: the populated calculator computes type-II values, then R3, C6 and C7
        /// targets are rounded with the smaller option and C6 and C7 get voltage limits from the
        /// peak output voltage. R1 and R2 are not touched here. The cast throws if the retrieved
        /// calculator is of another type.
        /// </summary>
        protected override Engine.OperationResult CalculateSpecForCompensationSelection(Engine.DesignInput theInputsSpec, int ChannelNum, Engine.DesignPreference thePrefs)
        {
            bool OPT_II = false;            // used if we need 3rd pole compensation, we assume no for now ( not defined in design guide )

            Engine.OperationResult theOp;

            // get our calculator with the gains and phase filled in for our C7, R3 vals
            double Vout = this.CalculatePeakOutputVoltage(ChannelNum);
            double theVoltageRatingTarget_C7 = Engine.Capacitor.FindReasonableVoltageRatingForVoltage(Vout);

            // get our GainPhaseCalculator for TPS54331
            Calculation.GainPhaseCalculators.GainPhaseCalculatorTPS54331 theCalc;

            theCalc = (Calculation.GainPhaseCalculators.GainPhaseCalculatorTPS54331)this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            // NOW Calcualte the new Compensation values for R1,R2,R3,C6,OR C6,C7/R3,C6 ( already in the structure for storage )
            theOp = theCalc.CalcType2CompensationValuesForNewDesign();

            // A failed calculation is returned before any socket is written, so the previous
            // targets remain.
            if (theOp.Success == false) return theOp;

            //      R3 SELECTION
            Engine.Socket theSocket;

            double R3approx = Engine.DesignCalculations.FindStandardValueResistor(theCalc.R3, Enumerations.StandardValueOptions.FindSmaller);
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorCompR3);
            theSocket.Target.ValueMax = R3approx;
            theSocket.Target.WattageMax = 0.0625;               // force 1/16 watt ceramics

            //      C6 SELECTION
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorCompC6);
            theSocket.Target.ValueMax = theCalc.C6;
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindSmaller);
            theSocket.Target.VoltageMax = Vout;
            theSocket.Target.VoltageRatingTarget = theVoltageRatingTarget_C7;

            //      C7 SELECTION
            theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorCompC7);
            theSocket.Target.ValueMax = theCalc.C7;
            theSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, Enumerations.StandardValueOptions.FindSmaller);
            theSocket.Target.VoltageMax = Vout;
            theSocket.Target.VoltageRatingTarget = theVoltageRatingTarget_C7;

            // OPT_II is fixed at false above, so only the else branch runs.
            if (OPT_II)
            {
                //      C8 SELECTION
                R3approx = Engine.DesignCalculations.FindStandardValueCapacitor(theCalc.C8, Enumerations.StandardValueOptions.FindClosest);
                theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorCompC8);
                theSocket.Target.ValueMax = R3approx;
                theSocket.Target.VoltageMax = Vout;
                theSocket.Target.VoltageRatingTarget = theVoltageRatingTarget_C7;
                //      R5 SELECTION

                R3approx = Engine.DesignCalculations.FindStandardValueResistor(theCalc.R5, Enumerations.StandardValueOptions.FindSmaller);
                theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorCompR5);
                theSocket.Target.ValueMax = R3approx;
                theSocket.Target.WattageMax = 0.0625; // 1/16 watt ceramic
            }
            else
            {
                // CLEAR OUT Compensation 8 and 5 in case they had values from before
                theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.CapacitorCompC8);
                // The null checks are needed because this design maps no slot to C8 or R5, so the
                // channel may have no such sockets; zeroing clears targets left by earlier runs.
                if (theSocket != null) theSocket.Target.ValueMax = 0;

                theSocket = this.Channels.getSocket(ChannelNum, Engine.ElementRoles.ResistorCompR5);
                if (theSocket != null) theSocket.Target.ValueMax = 0;
            }

            // Success is reported after the R3, C6 and C7 targets have been written.
            theOp = new Engine.OperationResult(true, "\nCompensation Calculation Complete.");
            return theOp;
        }
    }
}
