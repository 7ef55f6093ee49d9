/*
 * Describes a single boost design built on the TPS55332 controller: it maps the nineteen schematic
 * part positions to element roles, default reference designators and socket kinds, fills the
 * fixed-value support parts, and sizes the timing resistor and the compensation network. The
 * constructor finds the schematic and stores default inputs. The position and role switches give
 * the slot layout that the other overrides index sockets by. Compensation work goes through a
 * GainPhaseCalculatorTPS55332 from RetrievePopulatedGainPhaseCalculator, which adds sense
 * resistance, duty cycle and inductor currents to the base calculator. New designs try Type 2
 * values before Type 3, while the frequency-table pair shows the poles and zeros of the installed
 * parts and writes edited frequencies back as socket targets, all through the shared Channels
 * sockets and _DesignSpecToUse.
 */
using System;
using System.Data;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Extends DesignBoost with the TPS55332 part layout. Each override answers for one channel's
    /// sockets through Channels, and slot numbers come from ElementPositions.
    /// </summary>
    public class DesignTPS55332 : DesignBoost
    {
        
        /// <summary>
        /// Default reference designators, looked up by position value: the Nth name belongs to
        /// ElementPositions value N, so both lists must keep nineteen entries in step. For example,
        /// position 5 (CapCompC6) gets C3 and position 18 gets R8.
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1, C1, C2, L1, D1, C3, C4, R3, C5, R1, R2, R4, R5, C6, R6, C7, C8, R7, R8
        }


        /// <summary>
        /// Slot numbers for every part. These explicit values are what GetPartPositionByRole
        /// returns and what GetRoleByPartPosition, GetSocketTypeByPosition and
        /// GetDefaultRefDesByPosition take back, so renumbering one entry moves it in all four.
        /// </summary>
        public enum ElementPositions : int
        {
            Controller = 0,
            CapDelay = 1,
            CapInHighFreq = 2,
            Inductor = 3,
            DiodeRectifier = 4,
            CapCompC6 = 5,
            CapOutHighFreq = 6,
            ResRst = 7,
            CapOutBulk = 8,
            ResDividerOutputTop = 9,
            ResDividerOutputBottom = 10,
            ResTiming = 11,
            ResSlew = 12,
            CapSlowStart = 13,
            ResCompR3 = 14,
            CapBoot = 15,
            CapCompC7 = 16,
            ResRSTTopDivider = 17,
            ResRSTBotDivider = 18
        }


        public DesignTPS55332() : base()
        {

            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6, 0, 1);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 6, 0, 1);

            // The schematic is found by the base part text, and the call fills schematicId through
            // ref. The .Value read below throws InvalidOperationException if the id comes back
            // null.
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicId = 0;
            schematicsAdapter.GetDataByBasePartReference("TPS55332", ref schematicId);
            _SchematicID = schematicId.Value;

            // Runs only once _SchematicID holds the id just looked up.
            LoadSchematicXamlFile();

            // Default design inputs: efficiency priority, aluminum bulk capacitors and a Simple
            // controller application, with the remaining numbers passed through as given.
            this._DesignSpecDefaults = new DesignInput(1,
                                                        DesignPriorities.Efficiency,
                                                        ElementTypes.CapAluminum,
                                                        false,
                                                        false,
                                                        true,
                                                        true,
                                                        .008,
                                                        true,
                                                        25,
                                                        500000,
                                                        ControllerApplicationTypes.Simple, 0);

            DesignInputChannel TPS55332 = new DesignInputChannel(
                                        26,
                                        3.6,
                                        24,
                                        .500,
                                        .001,
                                        5,
                                        0.48,
                                        0.30,
                                        10,
                                        4,
                                        10,
                                        45, 1);

           
  // Channel slot 0 is the only one filled here, so these defaults describe one channel.
  _DesignSpecDefaults.SetChannel(0, TPS55332);

        }

        /// <summary>
        /// Maps a role to its slot number through ElementPositions. ChannelNum is not consulted, so
        /// every channel shares the same layout. Any role without a case yields -1, which callers
        /// must read as not present on this design.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Position = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    Position = (int)ElementPositions.Controller;
                    break;


                case ElementRoles.CapacitorInHighFreq:
                    Position = (int)ElementPositions.CapInHighFreq;
                    break;


                case ElementRoles.Inductor:
                    Position = (int)ElementPositions.Inductor;
                    break;


                case ElementRoles.DiodeRectifier:
                    Position = (int)ElementPositions.DiodeRectifier;
                    break;


                case ElementRoles.CapacitorCompC6:
                    Position = (int)ElementPositions.CapCompC6;
                    break;

                case ElementRoles.CapacitorCompC7:
                    Position = (int)ElementPositions.CapCompC7;
                    break;

                case ElementRoles.ResistorCompR3:
                    Position = (int)ElementPositions.ResCompR3;
                    break;

                case ElementRoles.ResistorRst:
                    Position = (int)ElementPositions.ResRst;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    Position = (int)ElementPositions.ResDividerOutputTop;
                    break;


                case ElementRoles.ResistorCompBotDivider:
                    Position = (int)ElementPositions.ResDividerOutputBottom;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    Position = (int)ElementPositions.CapOutBulk;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    Position = (int)ElementPositions.CapOutHighFreq;
                    break;


                case ElementRoles.ResistorTiming: // Timing Resistor
                    Position = (int)ElementPositions.ResTiming;
                    break;

                case ElementRoles.ResistorSlew: // Slew Resistor
                    Position = (int)ElementPositions.ResSlew;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    Position = (int)ElementPositions.CapSlowStart;
                    break;


                case ElementRoles.CapacitorBoot:
                    Position = (int)ElementPositions.CapBoot;
                    break;

                case ElementRoles.CapacitorDelay:
                    Position = (int)ElementPositions.CapDelay;
                    break;

                case ElementRoles.ResistorRSTTopDivider:
                    Position = (int)ElementPositions.ResRSTTopDivider;
                    break;
                
                case ElementRoles.ResistorRSTBotDivider:
                    Position = (int)ElementPositions.ResRSTBotDivider;
                    break;

                default:
                    Position = -1;
                    break;
            }

            return Position;

        }

        /// <summary>
        /// Inverse of GetPartPositionByRole: each of the nineteen positions maps back to the role
        /// that sends it there, so the two switches must be edited together. An integer outside 0
        /// to 18 matches no case and ends as RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions position;
            try
            {
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles role = ElementRoles.RoleNotDefined;

            switch (position)
            {
                case ElementPositions.Controller:
                    role = ElementRoles.Controller;
                    break;

                case ElementPositions.CapInHighFreq:
                    role = ElementRoles.CapacitorInHighFreq;
                    break;

                case ElementPositions.CapOutHighFreq:
                    role = ElementRoles.CapacitorOutHighFreq;
                    break;

                case ElementPositions.Inductor:
                    role = ElementRoles.Inductor;
                    break;

                case ElementPositions.DiodeRectifier:
                    role = ElementRoles.DiodeRectifier;
                    break;

                case ElementPositions.CapCompC6:
                    role = ElementRoles.CapacitorCompC6;
                    break;

                case ElementPositions.CapCompC7:
                    role = ElementRoles.CapacitorCompC7;
                    break;

                case ElementPositions.ResCompR3:
                    role = ElementRoles.ResistorCompR3;
                    break;

                case ElementPositions.CapBoot:
                    role = ElementRoles.CapacitorBoot;
                    break;

                case ElementPositions.ResDividerOutputTop:
                    role = ElementRoles.ResistorCompTopDivider;
                    break;

                case ElementPositions.ResDividerOutputBottom:
                    role = ElementRoles.ResistorCompBotDivider;
                    break;

                case ElementPositions.CapOutBulk:
                    role = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.CapDelay:
                    role = ElementRoles.CapacitorDelay;
                    break;

                case ElementPositions.CapSlowStart:
                    role = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.ResRst:
                    role = ElementRoles.ResistorRst;
                    break;

                case ElementPositions.ResSlew:
                    role = ElementRoles.ResistorSlew;
                    break;

                case ElementPositions.ResTiming:
                    role = ElementRoles.ResistorTiming;
                    break;

                case ElementPositions.ResRSTBotDivider:
                    role = ElementRoles.ResistorRSTBotDivider;
                    break;

                case ElementPositions.ResRSTTopDivider:
                    role = ElementRoles.ResistorRSTTopDivider;
                    break;

                default:
                    role = ElementRoles.RoleNotDefined;
                    break;

            }

            return role;
        }

        /// <summary>
        /// Uses the position value as an index into DefaultRefDes. Enum.IsDefined rejects anything
        /// outside 0 to 18, so 19 or -1 gives NoRefDes rather than the numeric string an undefined
        /// enum value would print.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }


        /// <summary>
        /// Enum.GetValues lists every ElementPositions value in ascending order, 0 through 18, so
        /// callers can walk all sockets of this design.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller slot is read-only. Every other integer, in range or not, gives
        /// false, since a plain enum cast does not check range.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool result = false;

            ElementPositions position = (ElementPositions)Pos;

            switch (position)
            {
                case ElementPositions.Controller:
                    result = true;
                    break;

                default:
                    result = false;
                    break;
            }

            return result;
        }


        /// <summary>
        ///  Given a position, this function returns the
        ///  expected Socket Type. 
        /// </summary>
        /// <param name="Pos">The Position</param>
        /// <returns>A Socket Type</returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions position;
            try
            {
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes socketType = SocketTypes.NotDefined;

            // Groups slots into socket kinds. The bottom output divider is the voltage-divider
            // socket. The top divider sits with R3, C6 and C7 as compensation parts. The support
            // parts chosen in Decouple, together with the timing resistor, only allow their label
            // to change. The controller, power-path parts and any unknown value are Normal.
            switch (position)
            {
                case ElementPositions.ResDividerOutputBottom:
                    socketType = SocketTypes.OuputVoltageDivider;
                    break;

                case ElementPositions.CapCompC6:
                case ElementPositions.ResDividerOutputTop:
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC7:
                    socketType = SocketTypes.Compensation;
                    break;

                case ElementPositions.CapDelay:
                case ElementPositions.ResRst:
                case ElementPositions.ResTiming:
                case ElementPositions.ResSlew:
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapBoot:
                case ElementPositions.ResRSTTopDivider:
                case ElementPositions.ResRSTBotDivider:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                default:
                    socketType = SocketTypes.Normal;
                    break;
            }

            return socketType;
        }

        /// <summary>
        /// Fills the fixed-value support sockets in a set order: slow-start, delay and boot
        /// capacitors, then the RST, slew and RST divider resistors. The first failed selection
        /// ends the routine, so parts later in the order stay unselected. On success, one message
        /// per part accumulates in a single result.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {

            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult infoHolder;

            //
            // Select scp
            //
            double target = .47 * Math.Pow(10, -6);
            ToleranceSpecifications tolerance = ToleranceSpecifications.TenPercent;
            double voltageNeeded = 16;
            // The target works out to 4.7e-7 with a 16 rating and ten percent tolerance.
            infoHolder = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, target, voltageNeeded, tolerance);
            if (!infoHolder.Success)
            {
                // Returns at once with the running result added to the failing step's result; the
                // later parts are not attempted.
                return result = result + infoHolder;
            }

            result.AddToUserMessage("Capacitor Soft start  Selected.");

            //
            // Select C2 --- Delay cap
            //
            target = 2.2 * Math.Pow(10, -9);
            tolerance = ToleranceSpecifications.TenPercent;
            voltageNeeded = 50; 
            // The delay capacitor target works out to 2.2e-9, and the boot capacitor's below to
            // 1e-7, both with a rating of 50.
            infoHolder = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorDelay, target, voltageNeeded, tolerance);
            if (!infoHolder.Success)
            {
                return result = result + infoHolder;
            }

            result.AddToUserMessage("Delay Cap Selected.");

            //
            // Select C3 --- boot cap
            //
            target = .1 * Math.Pow(10, -6);
            tolerance = ToleranceSpecifications.TenPercent;
            voltageNeeded = 50;
            infoHolder = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, target, voltageNeeded, tolerance);
            if (!infoHolder.Success)
            {
                return result = result + infoHolder;
            }

            result.AddToUserMessage("Boot Cap Selected.");

            //
            // Select Rrst --- RST Resistor
            //
            double value = 2000;
            tolerance = ToleranceSpecifications.OnePercent;
            double wattage = .0625;
            // Resistors are requested at an exact value, 0.0625 wattage and one percent tolerance.
            // The 2000 passes through as given, with no standard-value rounding in this method.
            infoHolder = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorRst, value, wattage, tolerance);
            if (!infoHolder.Success)
            {
                return result = result + infoHolder;
            }

            result.AddToUserMessage("RST Res Selected.");

            //
            // Select Rslew --- SLEW Resistor
            //
            value = 4990;
            tolerance = ToleranceSpecifications.OnePercent;
            wattage = .0625;
            infoHolder = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSlew, value, wattage, tolerance);
            if (!infoHolder.Success)
            {
                return result = result + infoHolder;
            }

            result.AddToUserMessage("Slew Res Selected.");

            //
            // Select R7 --- RST Bottom Divider Resistor
            //
            value = 10000;
            tolerance = ToleranceSpecifications.OnePercent;
            wattage = .0625;
            infoHolder = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorRSTBotDivider, value, wattage, tolerance);
            if (!infoHolder.Success)
            {
                return result = result + infoHolder;
            }

            result.AddToUserMessage("RST Bottom Divider Resistor Selected.");

            //
            // Select R8 --- RST Top Divider Resistor
            //
            value = 10000 * ((_DesignSpecToUse.GetChannel(0).Vout / .8) - 1);
            // The top divider value just computed is 10000 × (Vout / 0.8 − 1) against the 10000
            // bottom resistor, so a Vout of 5 gives 10000 × 5.25 = 52500, and a Vout of 0.8 gives
            // 0. It reads channel 0's Vout whatever ChannelNum is.
            tolerance = ToleranceSpecifications.OnePercent;
            wattage = .0625;
            infoHolder = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorRSTTopDivider, value, wattage, tolerance);
            if (!infoHolder.Success)
            {
                return result = result + infoHolder;
            }

            result.AddToUserMessage("RST Top Divider Resistor Selected.");

            result.AddToUserMessage("Standard Parts Selection Complete.");

            return result;
        }

        /// <summary>
        /// Writes edited frequencies back into parts. Rows are read by their FrequencyType code
        /// into a fresh calculator. When both the second pole and the second zero end up nonzero,
        /// the base class takes the table. Otherwise Type 2 values are derived, written and
        /// standardized as socket targets, and SelectCompensationComponents picks parts.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            /* 
             *       Here we need to work to account for a special quality of
             *       the Type 3 gain and phase.  The R1 and R2 are based 
             *       off of the output voltage and are already set in the design.
             */


            double _VoltageNeeded = CalculatePeakOutputVoltage(ChannelNum);
            // C6 and C7 below both get this peak voltage as their maximum and the rating chosen
            // from it as their target.
            double _VoltageDesired = Capacitor.FindReasonableVoltageRatingForVoltage(_VoltageNeeded);

            // A fresh calculator is built on each call, so frequencies from the table only shape
            // this call's derived values.
            GainPhaseCalculator gainPhaseCalc = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                DesignEngine.FrequencyTypes _FreqType;
                double _Freq;

                // Both cells are turned into text and parsed with the invariant culture, so the
                // decimal separator is always a period. A missing or malformed cell throws.
                _FreqType = (DesignEngine.FrequencyTypes)(int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture));
                _Freq = (double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));

                // A frequency type with no case, or one absent from the table, leaves the value
                // RetrievePopulatedGainPhaseCalculator set.
                switch (_FreqType)
                {
                    case DesignEngine.FrequencyTypes.FreqIntCrossOver:
                        gainPhaseCalc.Fint = _Freq;
                        break;
                    case DesignEngine.FrequencyTypes.FirstPole:
                        gainPhaseCalc.Fp1 = _Freq;
                        break;
                    case DesignEngine.FrequencyTypes.FirstZero:
                        gainPhaseCalc.Fz1 = _Freq;
                        break;
                    case DesignEngine.FrequencyTypes.SecondPole:
                        gainPhaseCalc.Fp2 = _Freq;
                        break;
                    case DesignEngine.FrequencyTypes.SecondZero:
                        gainPhaseCalc.Fz2 = _Freq;
                        break;
                    default:
                        break;
                }

            }

            // The test runs after the table is applied. A table without SecondPole or SecondZero
            // rows, the form RetrieveDesignCompensationFrequenciesTable writes when those are
            // zero, therefore stays on the Type 2 path below. The base call receives the table,
            // not this calculator.
            if ((gainPhaseCalc.Fp2 != 0) && (gainPhaseCalc.Fz2 != 0))
            {
                return base.SetDesignCompensationComponentsFromFrequenciesTable(ChannelNum, FreqTable);
            }

            // Reaching this point means Fp2, Fz2 or both are zero, and the component values read
            // below come from the frequencies just loaded.
            gainPhaseCalc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            Socket socketForComp;

            ///
            /// Set R1
            ///
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // R1 is stored exactly as computed, with no standard-value rounding, unlike the parts
            // that follow.
            socketForComp.Target.ValueMax = gainPhaseCalc.R1;
            socketForComp.Target.WattageMax = .0625;

            ///
            /// Set R2
            ///
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            // ValueMax first holds the raw R2 and is then replaced by the standard value found
            // with FindSmallerOrEqual. R3, C6 and C7 use the same two-step write but take the
            // closest standard value.
            socketForComp.Target.ValueMax = gainPhaseCalc.R2;
            socketForComp.Target.ValueMax = DesignCalculations.FindStandardValueResistor(socketForComp.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            socketForComp.Target.WattageMax = .0625;

            ///
            /// Set R3
            ///
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            socketForComp.Target.ValueMax = gainPhaseCalc.R3;
            socketForComp.Target.ValueMax = DesignCalculations.FindStandardValueResistor(socketForComp.Target.ValueMax, StandardValueOptions.FindClosest);
            socketForComp.Target.WattageMax = .0625;

            ///
            /// Set C6
            /// 
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            socketForComp.Target.ValueMax = gainPhaseCalc.C6;
            socketForComp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(socketForComp.Target.ValueMax, StandardValueOptions.FindClosest);
            socketForComp.Target.VoltageMax = _VoltageNeeded;
            socketForComp.Target.VoltageRatingTarget = _VoltageDesired;

            ///
            /// Set C7
            /// 
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            socketForComp.Target.ValueMax = gainPhaseCalc.C7;
            socketForComp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(socketForComp.Target.ValueMax, StandardValueOptions.FindClosest);
            socketForComp.Target.VoltageMax = _VoltageNeeded;
            socketForComp.Target.VoltageRatingTarget = _VoltageDesired;

            // Part selection runs only after all five socket targets are written.
            SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);

            return new OperationResult(true, "Frequency Values Loaded into design.");
        }

        /// <summary>
        /// Computes compensation targets for a new design, trying Type 2 values first and Type 3
        /// only if that fails. If both fail, the Type 3 failure is returned before any socket is
        /// touched. Type 2 fills R3, C6 and C7; Type 3 also fills C8 and R5.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            DesignInputChannel inputChannelToUse = (DesignInputChannel)theInputsSpec.GetChannel(ChannelNum); //Important: This is copy not a reference (struct)

            OperationResult opResult;

            bool IsType3 = false;

            double _VoltageNeeded = CalculatePeakOutputVoltage(ChannelNum);
            double _VoltageDesired = Capacitor.FindReasonableVoltageRatingForVoltage(_VoltageNeeded);

            // The cast throws InvalidCastException if the calculator returned is of another type.
            GainPhaseCalculatorTPS55332 gainPhaseCalc = (GainPhaseCalculatorTPS55332)this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            opResult = gainPhaseCalc.CalcType2CompensationValuesForNewDesign();
            if (!opResult.Success) //Could Not Calculate Type 2 Values - Try Type 3
            {
                opResult = gainPhaseCalc.CalcType3CompensationValuesForNewDesign();
                if (!opResult.Success) //Could Not Calculate Either Type 2 or Type 3 Values -- Fail
                {
                    return opResult;
                }
                else //Type 3
                {
                    IsType3 = true;
                }
            }
            else //Its Type 2, Success.
            {
                IsType3 = false;
            }


            double ValueUnStandardized;
            Socket socketForComp;


            ///
            /// Set R3
            ///
            ValueUnStandardized = gainPhaseCalc.R3;
            // Rounded with FindSmaller, as C6, C7 and R5 are; only C8 takes the closest standard
            // value.
            ValueUnStandardized = DesignCalculations.FindStandardValueResistor(ValueUnStandardized, StandardValueOptions.FindSmaller);

            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            socketForComp.Target.ValueMax = ValueUnStandardized;
            socketForComp.Target.WattageMax = .0625;


            ///
            /// Set C6
            /// 
            ValueUnStandardized = gainPhaseCalc.C6;
            ValueUnStandardized = DesignCalculations.FindStandardValueCapacitor(ValueUnStandardized, StandardValueOptions.FindSmaller);
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            socketForComp.Target.ValueMax= ValueUnStandardized;
            socketForComp.Target.VoltageMax = _VoltageNeeded;
            socketForComp.Target.VoltageRatingTarget = _VoltageDesired;

            ///
            /// Set C7 - C8
            /// 
            ValueUnStandardized = gainPhaseCalc.C7;
            ValueUnStandardized = DesignCalculations.FindStandardValueCapacitor(ValueUnStandardized, StandardValueOptions.FindSmaller);
            socketForComp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            socketForComp.Target.ValueMax  = ValueUnStandardized;
            socketForComp.Target.VoltageMax = _VoltageNeeded;
            socketForComp.Target.VoltageRatingTarget = _VoltageDesired;

            // Only a Type 3 result writes the C8 and R5 sockets; after a Type 2 result, whatever
            // targets they held stay as they were.
            if (IsType3)
            {
                ValueUnStandardized = gainPhaseCalc.C8;
                ValueUnStandardized = DesignCalculations.FindStandardValueCapacitor(ValueUnStandardized, StandardValueOptions.FindClosest);
                socketForComp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                socketForComp.Target.ValueMax = ValueUnStandardized;
                socketForComp.Target.VoltageMax = _VoltageNeeded;
                socketForComp.Target.VoltageRatingTarget = _VoltageDesired;

                ValueUnStandardized = gainPhaseCalc.R5;
                ValueUnStandardized = DesignCalculations.FindStandardValueResistor(ValueUnStandardized, StandardValueOptions.FindSmaller);
                socketForComp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                socketForComp.Target.ValueMax = ValueUnStandardized;
                socketForComp.Target.WattageMax = .0625;
            }


            OperationResult result = new OperationResult(true, "\nCompensation Calculation Complete.");
            return result;
        }

        /// <summary>
        /// The crossover target is a fixed 50000 whatever switching frequency is passed, so
        /// changing FrequencySwitching does not move it.
        /// </summary>
        protected override double CalculateFrequencyCrossOverTarget(double SwitchingFreq)
        {
            return 50000;
        }



        /// <summary>
        /// Adds the TPS55332 inputs to the base calculator; the cast throws InvalidCastException if
        /// the base returns another type. Duty cycle and ripple current are set before the offset
        /// current because IoffsetBoost takes both, with the channel's minimum input voltage and
        /// maximum output current.
        /// </summary>
        protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            GainPhaseCalculatorTPS55332 gainPhaseCalculator = (GainPhaseCalculatorTPS55332)base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum);

            /* 
             *      Sense Resistor is not populated if Design is not complete.
             *          - We need to account for this.
             *        - 2 volt threshold across SenseResistor
             *      - 1.984 regulation point.
             */


            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense) == null)
            {
                gainPhaseCalculator._ResSense = .055; // Ohms (a guestimate and always a little high based on the 2.0 value for the comparator inside the TPS)
            }
            else
            {
                // Once a sense resistor is installed, its actual value replaces the 0.055
                // fallback, so results from this calculator shift after that part is picked.
                gainPhaseCalculator._ResSense = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense)).Value;
            }


            gainPhaseCalculator._DutyCycle = Channels.getCalculation(ChannelNum).DutyCycleMax;
            // Ripple comes from the inductor socket's values calculated at minimum input voltage,
            // so those inductor calculations must exist before this runs.
            gainPhaseCalculator._inductorPeakToPeakCurrent = Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent;
            gainPhaseCalculator._inductorCurrentOffset = RMSCurrentHelper.IoffsetBoost(_DesignSpecToUse.GetChannel(ChannelNum).VinMin, _DesignSpecToUse.GetChannel(ChannelNum).IoutMax, gainPhaseCalculator._DutyCycle, gainPhaseCalculator._inductorPeakToPeakCurrent);

            return gainPhaseCalculator;

        }

        /// <summary>
        /// Returns the standard resistor value closest to 0.055. No current or channel data enters
        /// the result, so every call gives the same value.
        /// </summary>
        private double _CalculateCurrentSenseResistorValue()
        {

            double StandardizedValue;


            double PreDefinedThreshold = .055;


            // threshold / (peak current)
            StandardizedValue = PreDefinedThreshold;

            StandardizedValue = DesignCalculations.FindStandardValueResistor(StandardizedValue, StandardValueOptions.FindClosest);


            return StandardizedValue;
        }

        /// <summary>
        /// Sets the timing resistor target from a curve fit in switching frequency, with St in kHz
        /// and R = 1000 × exp(A + B / St + C × ln St). For 500000 Hz, St = 500, giving exp(12.891 −
        /// 0.068 − 7.445) = exp(5.378), about 216.6, so roughly 216600 before rounding to the
        /// closest standard value. A frequency of 0 yields NaN.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket socketComp = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            socketComp.Target.IsNeeded = true;

            //
            // Form The Equation
            double St = _DesignSpecToUse.FrequencySwitching / 1000;
            double A = +1.289127312458586E+001;
            double B = -3.396417185095788E+001;
            double C = -1.198032201950927E+000;

            double Answer = System.Math.Exp(A + B / St + C * System.Math.Log(St));
            Answer = Answer * 1000;

            socketComp.Target.ValueMax = DesignCalculations.FindStandardValueResistor(Answer, StandardValueOptions.FindClosest);

            socketComp.Target.WattageMax = .0625;

            return new OperationResult(true, "Timing Resistor is selected.");
        }

        /// <summary>
        /// Builds the frequency view from whatever parts are installed. Each installed part's value
        /// overrides the calculator's figure, then poles and zeros are computed. Rows follow in the
        /// order crossover, first zero, second zero, first pole, second pole, where the second zero
        /// and pole appear only when nonzero. Values are rounded to whole hertz by Math.Round,
        /// which takes halves to the even neighbour.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {

            // Clearing first keeps repeated calls from stacking duplicate rows.
            FreqTable.Rows.Clear();




            DataRow row;
            DesignInputChannel inputChannelToUse = (DesignInputChannel)_DesignSpecToUse.GetChannel(0); //Important: This is copy not a reference (struct)

            GainPhaseCalculator gainPhaseCalc = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            /*
             *      Pick up the various Components which are part of
             *      Frequency vs. Components calculations.
             * 
             *      It may be the case that they are not available
             *      due to a pending design, or partial design.
             * 
             *      So we check for this behavior and populate
             *      only if components exist.
             */

            //
            // Setting the resistors
            //
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
            {
                // A part that is missing leaves the calculator's own value in place, so a partial
                // design still yields frequencies.
                gainPhaseCalc.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
            {
                gainPhaseCalc.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
            {
                gainPhaseCalc.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR5) != null)
            {
                gainPhaseCalc.R5 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR5)).Value;
            }


            //
            // Setting the capacitors
            //
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
            {
                gainPhaseCalc.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
            {
                gainPhaseCalc.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC8) != null)
            {
                gainPhaseCalc.C8 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC8)).Value;
            }

            // Computes from the values set above; whether Fz2 and Fp2 come out nonzero here
            // decides whether those two rows are written.
            gainPhaseCalc.CalcPolesNZeroesType2BasedOnComponents();

            //
            // Enter Crossover 
            //
            row = FreqTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FreqIntCrossOver;
            row["Name"] = "Int Pole Crossover";
            // The rounded value is stored as a double, which
            // SetDesignCompensationComponentsFromFrequenciesTable parses back with the invariant
            // culture.
            row["Value"] = Math.Round(gainPhaseCalc.Fint);
            row["Units"] = "Hz";
            FreqTable.Rows.Add(row);

            //
            // Enter First Zero
            //
            row = FreqTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            row["Name"] = "First Zero";
            row["Value"] = Math.Round(gainPhaseCalc.Fz1);
            row["Units"] = "Hz";
            FreqTable.Rows.Add(row);

            //
            // Enter Second Zero if existing
            //
            if (gainPhaseCalc.Fz2 != 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondZero;
                row["Name"] = "Second Zero";
                row["Value"] = Math.Round(gainPhaseCalc.Fz2);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }

            //
            // Enter First Pole
            //
            row = FreqTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            row["Name"] = "First Pole";
            row["Value"] = Math.Round(gainPhaseCalc.Fp1);
            row["Units"] = "Hz";
            FreqTable.Rows.Add(row);

            //
            // Enter second pole if existing
            //
            if (gainPhaseCalc.Fp2 != 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole;
                row["Name"] = "Second Pole";
                row["Value"] = Math.Round(gainPhaseCalc.Fp2);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }





            /*
             *      It does not make sense to enter any new values.
             *      So lock the down.
             */

            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            // Together with the FrequencyType lock, this leaves Value as the only editable column.
            // Value is what SetDesignCompensationComponentsFromFrequenciesTable turns back into
            // frequencies, while the type code it keys on stays fixed.
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            //
            // Return the Result
            //
            return new OperationResult(true, "Compensation Frequencies Loaded.");


        }


    }
}
