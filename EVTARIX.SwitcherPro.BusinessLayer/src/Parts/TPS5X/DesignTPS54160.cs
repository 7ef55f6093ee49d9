/*
 * Builds and sizes a single-channel buck converter design around the TPS54160 controller, on top
 * of DesignSWIFT. The constructor fixes the default design input, channel 0 values and a 30%
 * inductor ripple factor. Two parallel enums give each socket a position and a default reference
 * designator, and the mapping methods translate between roles, positions and socket types. The
 * calculation overrides fill each socket's Target limits for the timing resistor, inductor, soft
 * start, UVLO divider, decoupling parts and compensation network. The analysis methods read back
 * the chosen parts on channel 0. Compensation frequencies round-trip through a FrequencyTable:
 * RetrieveDesignCompensationFrequenciesTable fills it from the installed parts, and
 * SetDesignCompensationComponentsFromFrequenciesTable turns edited values back into component
 * targets.
 */
using System;
using System.Data;
using System.Reflection;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54160: DesignSWIFT
    {
        /// <summary>
        /// Sets the fixed behaviors and defaults for this controller. The defaults object built
        /// here is read again by DesignInputAdjustments, which takes its FrequencySwitching as the
        /// base of the switching-frequency window.
        /// </summary>
        public DesignTPS54160()
        {
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6, -0.5, 1);
            // No low-side gate drive is modelled, which matches the layout: it has a
            // DiodeRectifier position and no low-side MOSFET position.
            GateVoltageBehaviorLowSide = new GateVoltageNotAvailable();
            ResistorDividerTopValueDefault = null;
            ResistorDividerBotValueDefault = 10000.0;
            CustomMessagesBehavior = new CustomMessagesTPS54160();
            SchematicName = "TPS54160";

            _DesignSpecDefaults = new DesignInput(1, 
                DesignPriorities.Efficiency, 
                ElementTypes.CapCeramic, 
                false,
                false,
                false,
                false,
                0.006,
                false,
                25,
                570000,
                ControllerApplicationTypes.Simple,
                3.5);

            // Only channel 0 is defined. The soft-start and UVLO analysis methods and
            // DesignInputAdjustments all read channel 0 directly.
            DesignInputChannel ch1 = new DesignInputChannel(3.3, 7.0, 28, 3.0, .1, 2.7, 0.756, 0.35, TRANSIENT_SWIFT_CURRENT_STEP, TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(0, ch1);


            _NetListSupported = false;
            _KagrSpec = 0.031;

            // CalculateInductorTargetValue divides by this factor, so the target ripple is 30% of
            // the output current it is given.
            Channels.getCalculation(0).Kfactor = .3;  // 30% inductor ripple
        }

        /// <summary>
        /// The values run from 0 to 16 with no gaps and are in the same order as DefaultRefDes.
        /// GetDefaultRefDesByPosition depends on that order, so position 8 (Inductor) gives L1 and
        /// position 16 gives R16. Reordering either enum on its own changes the reference
        /// designators.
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
                                            ResistorTiming = 9,
                                                CapOutputBulk = 10,
                                                     CapCompC7 = 11,
                                                          CapCompC6 = 12,
                                                            ResCompR3 = 13,
                                                               ResDividerOutputTop = 14,
                                                                  ResDividerOutputBottom = 15,
                                                                      ResistorPowerGood = 16,
        };

        /// <summary>
        /// The values are implicit, 0 to 16, and must stay in step with ElementPositions.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
              C1,
                C9,
                  R6,
                    R7,
                     C3,
                        C5,
                          D1,
                            L1,
                                R9,
                                  C2,
                                   C7,
                                     C6,
                                        R3,
                                          R1,
                                             R2,
                                                R16,

        }

        /// <summary>
        /// ChannelNum is ignored because the layout has one channel. Roles with no position in this
        /// layout, such as MosFETHighSide, CapacitorCompC8 and ResistorCompR5, return -1.
        /// ResistorCompTopDivider and ResistorCompBotDivider map to the output divider positions.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int temp = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    temp = (int)ElementPositions.Controller; 
                    break;
                case ElementRoles.CapacitorInBulk:
                    temp = (int)ElementPositions.CapInputBulk;  
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    temp = (int)ElementPositions.CapInputHighFreq; 
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    temp = (int)ElementPositions.ResUVLOTop; 
                    break;
                case ElementRoles.ResistorUVLOBotDivider:
                    temp = (int)ElementPositions.ResUVLOBottom; 
                    break;
                case ElementRoles.CapacitorBoot:
                    temp = (int)ElementPositions.CapBoot; 
                    break;
                case ElementRoles.CapacitorSlowStart:
                    temp = (int)ElementPositions.CapSlowStart; 
                    break;
                case ElementRoles.DiodeRectifier:
                    temp = (int)ElementPositions.DiodeRectifier; 
                    break;
                case ElementRoles.Inductor:
                    temp = (int)ElementPositions.Inductor;  
                    break;
                case ElementRoles.ResistorTiming:
                    temp = (int)ElementPositions.ResistorTiming;  
                    break;
                case ElementRoles.CapacitorOutBulk:
                    temp = (int)ElementPositions.CapOutputBulk;  
                    break;
                case ElementRoles.CapacitorCompC7:
                    temp = (int)ElementPositions.CapCompC7;  
                    break;
                case ElementRoles.CapacitorCompC6:
                    temp = (int)ElementPositions.CapCompC6;  
                    break;
                case ElementRoles.ResistorCompR3:
                    temp = (int)ElementPositions.ResCompR3; 
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    temp = (int)ElementPositions.ResDividerOutputTop; 
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    temp = (int)ElementPositions.ResDividerOutputBottom; 
                    break;
                case ElementRoles.ResistorPowerGood:
                    temp = (int)ElementPositions.ResistorPowerGood; 
                    break;
                default:
                    temp = -1;
                    break;
            }
            return temp;
        }

        /// <summary>
        /// The inverse of GetPartPositionByRole. An integer matching no case, including -1, reaches
        /// the default and gives RoleNotDefined, so each listed role round-trips through both
        /// methods.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos) 
        {
            ElementPositions ePos;
            try
            {
                ePos = (ElementPositions)Pos;
            }
            catch
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles temp = ElementRoles.RoleNotDefined;
            switch (ePos)
            {
                case ElementPositions.Controller:
                    temp = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputBulk:
                    temp = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    temp = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.ResUVLOTop:
                    temp = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case ElementPositions.ResUVLOBottom:
                    temp = ElementRoles.ResistorUVLOBotDivider;
                    break;
                case ElementPositions.CapBoot:
                    temp = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapSlowStart:
                    temp = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.DiodeRectifier:
                    temp = ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.Inductor:
                    temp = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResistorTiming:
                    temp = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.CapOutputBulk:
                    temp = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapCompC7:
                    temp = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC6:
                    temp = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResCompR3:
                    temp = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    temp = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    temp = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResistorPowerGood:
                    temp = ElementRoles.ResistorPowerGood;
                    break;
                default:
                    temp = ElementRoles.RoleNotDefined;
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Enum.IsDefined checks the numeric value, so 8 returns "L1". Any integer outside 0 to 16
        /// returns "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the Controller position is read-only. Every other integer, listed or not, returns
        /// false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool temp = false;
            ElementPositions ePos = (ElementPositions)Pos;
            if (ePos == ElementPositions.Controller)   // On Board
            {
                temp = true;
            }
            else 
            {
                temp = false;
            }
            return temp;
        }
        
        /// <summary>
        /// Only the top output divider is marked OuputVoltageDivider. The bottom divider is grouped
        /// with C6, C7 and R3 as Compensation, since
        /// SetDesignCompensationComponentsFromFrequenciesTable sizes it from the gain-phase
        /// calculation. The controller, input and output capacitors, diode and inductor fall to
        /// Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions ePos;
            try
            {
                ePos = (ElementPositions)Pos;
            }
            catch
            {
                return SocketTypes.NotDefined;
            }
            SocketTypes temp = SocketTypes.NotDefined;
            switch (ePos)
            {
                case ElementPositions.ResUVLOTop:
                case ElementPositions.ResUVLOBottom:
                case ElementPositions.CapBoot:
                case ElementPositions.CapSlowStart:
                case ElementPositions.ResistorTiming:
                case ElementPositions.ResistorPowerGood:
                     temp = SocketTypes.OnlyLabelCanBeChanged;
                        break;
                case ElementPositions.ResDividerOutputTop:
                    temp = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.CapCompC7:
                case ElementPositions.CapCompC6:
                case ElementPositions.ResCompR3:
                case ElementPositions.ResDividerOutputBottom:
                        temp = SocketTypes.Compensation;
                        break;
                default:
                    temp = SocketTypes.Normal;
                    break;
            }
            return temp;
        }

        /// <summary>
        /// The fit gives kilo-ohms from the switching frequency in kHz. At 570000 Hz: 570^1.0888 ≈
        /// 1001.3, and 206033 / 1001.3 ≈ 205.8 kΩ. The next line scales this to about 205800 Ω
        /// before the nearest standard value is picked.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            theSocket.Target.IsNeeded = true;

            double resValue = 206033.0 / Math.Pow(_DesignSpecToUse.FrequencySwitching / 1000, 1.0888);
            resValue = resValue * 1000;

            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(resValue, StandardValueOptions.FindClosest);
            theSocket.Target.WattageMax = 0.0625;

            return new OperationResult(true, "Timing Resistor is selected.");
        }

        /// <summary>
        /// The high-side MOSFET slope is overwritten before the base call, so the value is already
        /// on the component when base.UpdateVoltageCalculations runs. When the socket or its
        /// component is missing, the base still runs unchanged.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            Socket tmp = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            if (tmp != null)
            {
                if (tmp.Component != null)
                {
                    MosFET tmpMos = (MosFET)Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide);

                    tmpMos.RdsonSlope25to125degC = 0.002;
                }
            }

            return base.UpdateVoltageCalculations(ChannelNum);
       }

        /// <summary>
        /// Uses the buck ripple relation at VinMax and the lowest switching frequency, where ripple
        /// is largest, so the Kfactor target holds at the worst case. Example: Vout 3.3, VinMax 28,
        /// fswMin 441180, Iout 2.7, K 0.3 gives 81.51 / 10005962 ≈ 8.15 µH. The result is then
        /// clamped to the controller's inductance range and rounded down to a standard value.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double tmpInductance;

            DesignInputChannel myChannel = _DesignSpecToUse.GetChannel(ChannelNum);

            //Caclualte Target From kfactor
            tmpInductance = (myChannel.Vout * (myChannel.VinMax - myChannel.Vout)) /
                            (myChannel.VinMax * _DesignCalcs.FrequencySwitchingMin * IoutToUse * Channels.getCalculation(ChannelNum).Kfactor);
            // The clamp runs before rounding, so the standard value chosen is at most the clamped
            // target.
            if (_Controller.InductanceMin > tmpInductance) 
            {
                tmpInductance = _Controller.InductanceMin;
            }
            if (_Controller.InductanceMax < tmpInductance)  
            {
                tmpInductance = _Controller.InductanceMax;
            }
            tmpInductance = DesignCalculations.FindStandardValueInductor(tmpInductance, StandardValueOptions.FindSmallerOrEqual);
            return tmpInductance;
        }

        /// <summary>
        /// Writes edited compensation frequencies back into the gain-phase calculator and
        /// recomputes the type-2 network from them. Rows whose type is NotSet, or a type not
        /// handled below, are skipped. A later row of the same type overwrites an earlier one. A
        /// FrequencyType or Value that does not parse as a number throws FormatException.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            DesignEngine.FrequencyTypes FreqType;
            double FreqValue;
            Calculation.GainPhaseCalculators.GainPhaseCalculator GainPhaseCalc = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            double vMax = CalculatePeakOutputVoltage(ChannelNum);
            double vRating = Capacitor.FindReasonableVoltageRatingForVoltage(vMax);

            for (int row = 0; row < FreqTable.Rows.Count; row++)
            {
                // Both fields are parsed with the invariant culture, which matches how
                // RetrieveDesignCompensationFrequenciesTable writes its numbers.
                FreqType = (DesignEngine.FrequencyTypes)(Int32.Parse(FreqTable.Rows[row]["FrequencyType"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                FreqValue = double.Parse(Convert.ToString(FreqTable.Rows[row]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

                if (FreqType != DesignEngine.FrequencyTypes.NotSet)
                {
                    if (FreqType == DesignEngine.FrequencyTypes.FirstPole)
                    {
                        GainPhaseCalc.Fp1 = FreqValue;
                    }
                    else if (FreqType == DesignEngine.FrequencyTypes.FirstZero)
                    {
                        GainPhaseCalc.Fz1 = FreqValue;
                    }
                    else if (FreqType == DesignEngine.FrequencyTypes.SecondPole)
                    {
                        GainPhaseCalc.Fp2 = FreqValue;
                    }
                    else if (FreqType == DesignEngine.FrequencyTypes.FreqCrossOver)
                    {
                        // RetrieveDesignCompensationFrequenciesTable writes the FreqCrossOver row
                        // from Fp1. Here that row is read into FcrossOver instead.
                        GainPhaseCalc.FcrossOver = FreqValue;
                    }
                }
            }
            
            GainPhaseCalc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            // R1 is stored as calculated. R2 is rounded down and R3 to the nearest standard value.
            // C6 and C7 are rounded to the nearest value and rated for the peak output voltage.
            // SelectCompensationComponents then picks parts against these targets.
            Socket temp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            temp.Target.ValueMax = GainPhaseCalc.R1;
            temp.Target.WattageMax = 0.0625;
            
            temp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            temp.Target.ValueMax = GainPhaseCalc.R2;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueResistor(temp.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            temp.Target.WattageMax = 0.0625;

            temp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            temp.Target.ValueMax = GainPhaseCalc.R3;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueResistor(temp.Target.ValueMax, StandardValueOptions.FindClosest);
            temp.Target.WattageMax = 0.0625;

            temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            temp.Target.ValueMax = GainPhaseCalc.C6;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(temp.Target.ValueMax, StandardValueOptions.FindClosest);
            temp.Target.VoltageMax = vMax;
            temp.Target.VoltageRatingTarget = vRating;

            temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            temp.Target.ValueMax = GainPhaseCalc.C7;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(temp.Target.ValueMax, StandardValueOptions.FindClosest);
            temp.Target.VoltageMax = vMax;
            temp.Target.VoltageRatingTarget = vRating;

            SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);

            return new OperationResult(true, "Frequency Values Loaded into design.");
        }

        /// <summary>
        /// Runs the base adjustments first, then forces the channel 0 current limit on the defaults
        /// object, not on the user's input.
        /// </summary>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

            _DesignSpecDefaults.GetChannel(0).IoutCurrentLimit = 2.7;

            //This chip has a unique behavior with frequency not being fixed.
            _DesignCalcs.FrequencySwitchingMax = _DesignSpecDefaults.FrequencySwitching * 1.2;
            // The window is built from the default frequency, not the user's. At 570000 Hz it
            // gives a maximum of 684000 Hz and a minimum of 441180 Hz.
            // CalculateInductorTargetValue sizes the inductor with this minimum.
            _DesignCalcs.FrequencySwitchingMin = _DesignSpecDefaults.FrequencySwitching * 0.774;

        }


        /// <summary>
        /// Builds the editable frequency table from the compensation parts now installed. Any of
        /// R1, R2, R3, C6 and C7 that is missing keeps the value from
        /// RetrievePopulatedGainPhaseCalculator. The table must already have FrequencyType, Name,
        /// Value and Units columns. Those are made read-only after filling, which leaves only Value
        /// editable.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable) 
        {
             
            FreqTable.Rows.Clear();

            DataRow NewRow;

            Calculation.GainPhaseCalculators.GainPhaseCalculator GainPhaseCalc = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
            {
                GainPhaseCalc.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
            {
                GainPhaseCalc.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
            {
                GainPhaseCalc.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
            {
                GainPhaseCalc.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
            {
                GainPhaseCalc.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
            }

            GainPhaseCalc.CalcPolesNZeroesType2BasedOnComponents();

            double tmpcrossover;
            // Fp1 is shown as the crossover row, with a floor of 1 Hz, so 0 or 0.3 Hz appear as 1.
            // All three values are rounded to whole hertz.
            if (GainPhaseCalc.Fp1 < 1) 
            {
                tmpcrossover = 1;
            }
            else 
            {
                tmpcrossover = GainPhaseCalc.Fp1;
            }


            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FreqCrossOver;
            NewRow["Name"] = "Int Pole Crossover";
            NewRow["Value"] = Math.Round(tmpcrossover);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            NewRow["Name"] = "First Zero";
            NewRow["Value"] = Math.Round(GainPhaseCalc.Fz1);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);

            NewRow = FreqTable.NewRow();
            NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole;
            NewRow["Name"] = "First Pole";
            NewRow["Value"] = Math.Round(GainPhaseCalc.Fp2);
            NewRow["Units"] = "Hz";
            FreqTable.Rows.Add(NewRow);



            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }

        /// <summary>
        /// The ramp time comes from, in order: the user's value, given in microseconds and scaled
        /// to seconds (3500 becomes 0.0035 s); then _DesignSpecToUse when positive; otherwise the
        /// default.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            //Set Time off Ramp Default
            double tmpRampTime = _DesignSpecDefaults.SoftStartTime;

            //Set Soft Start with Parameters Input Values
            if (_DesignSpecUserInput.SoftStartTime != null)
            {
                if ((_DesignSpecUserInput.SoftStartTime > 0) && (_DesignSpecUserInput.SoftStartTime != null))
                {
                    tmpRampTime = ((double)_DesignSpecUserInput.SoftStartTime) * Math.Pow(10, -6);
                }
                else
                {
                    if (_DesignSpecToUse.SoftStartTime > 0)
                    {
                        tmpRampTime = _DesignSpecToUse.SoftStartTime;
                    }
                }
            }
            else
            {
                if (_DesignSpecToUse.SoftStartTime > 0)
                {
                    tmpRampTime = _DesignSpecToUse.SoftStartTime;
                }
            }

            Socket temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);

            // Capacitance is the 2e-6 factor times ramp time over Vref. With 3.5 ms and Vref 0.8
            // V, 2e-6 × 0.0035 / 0.8 = 8.75 nF before standard-value rounding.
            temp.Target.ValueMax = 2 * Math.Pow(10, -6) * tmpRampTime / _Controller.Vref;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(temp.Target.ValueMax, StandardValueOptions.FindClosest);
            // The cap comes after rounding, so any value above 27 nF becomes exactly 27 nF even
            // when that is not a standard step.
            if (temp.Target.ValueMax > 27 * Math.Pow(10, -9))  // Datasheet says Max value is 27nF
            {
                temp.Target.ValueMax = 27 * Math.Pow(10, -9);
            }
            temp.Target.VoltageMax = 6.3;

            return new OperationResult(true, "Slow Start Component values Calculated.");

        }

        /// <summary>
        /// The inverse of the sizing formula above, always for channel 0. A 27 nF capacitor at Vref
        /// 0.8 V gives 27e-9 × 0.8 / 2e-6 = 10.8 ms, shorter than a longer request that hit the
        /// cap.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            double Css = ((Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart)).Value;
            return Css * _Controller.Vref / (2 * Math.Pow(10, -6));
        }

        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            DesignInputChannel myChanel = _DesignSpecToUse.GetChannel(ChannelNum);

            // For V4 Bulk, Input Voltage drop 
            // is too slow we get a much larger than desired Hysteresis when we force it closer to 100mA as the chip suggests.
            // Using 3.5V as a constraint. leaving EN open lets the chip run with 10% hysteresis which is preferred than the 21% hysteresis we get both top and bottom forced to 100mA min.
            double tmpVinStopNom = myChanel.VinMin * 0.9;
            // tmpVinStartNom is always 1 V below tmpVinStopNom, so the open-divider branch is
            // taken whenever 0.9 × VinMin < 3.5, that is VinMin below about 3.89 V.
            double tmpVinStartNom = tmpVinStopNom - 1;

            if ((tmpVinStopNom < 3.5) && (tmpVinStartNom < 3.5))
            {
                //Lets just say don't use them.
                SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorUVLOTopDivider);
                SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorUVLOBotDivider);

                return new OperationResult(true, "UVLO Components left open.");
            }
            else
            {
                if (tmpVinStartNom < 3.5)
                {
                    // Example: VinMin 4.2 gives 3.78 and 2.78. The start value is raised to 3.5,
                    // so the top resistor spans 0.28 V, about 96.6 kΩ.
                    tmpVinStartNom = 3.5;
                }

                double VEN = 1.25;
                double tmpTop;
                double tmpBottom;

                //Calculate Top Resistor
                tmpTop = (tmpVinStopNom - tmpVinStartNom) / (2.9 * Math.Pow(10, -6)); 
                // The 2.9e-6 factor sets the voltage gap per ohm of top resistor. VinMin 7.0 gives
                // 6.3 and 5.3, so (6.3 − 5.3) / 2.9e-6 ≈ 344.8 kΩ before rounding. The standard
                // value is read back so the bottom resistor is sized against the value actually
                // targeted.
                Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(tmpTop, StandardValueOptions.FindClosest);
                tmpTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax;
                Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = 0.0625;

                //Calculate Bottom Resistor
                tmpBottom = VEN / ((tmpVinStopNom - VEN) / tmpTop + 0.9 * Math.Pow(10, -6));  
                tmpBottom = DesignCalculations.FindStandardValueResistor(tmpBottom, StandardValueOptions.FindClosest);
                Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.ValueMax = tmpBottom;
                Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = 0.0625;

                //Test big Ven
                double BigVEN = (tmpBottom * myChanel.VinMax) / (tmpBottom + tmpTop);  
                if (BigVEN > 5.0)
                {
                    _DesignMessages.Add("with the calculated resistor divider on the EN pin, the voltage (on EN) is greater than the rated absolute max of 5V. Consider raising the minimum input voltage or adding zener clamp diode from EN to GND to keep voltage on from exceeding 5V. Consult datasheet for equations on calculating the resistor values.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.General, 0);
                }
                return new OperationResult(true, "UVLO Component values Calculated.");
            }

        }

        /// <summary>
        /// This is the bottom-resistor formula of CalculateSpecForUVLOComponentSelection solved for
        /// the threshold. It therefore returns that method's tmpVinStopNom (6.3 V in its example),
        /// apart from standard-value rounding. It always reads channel 0.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double RTop = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double RBottom = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

            double VEN = 1.25;
            double VInStartNom = (RTop * VEN) / RBottom - 0.9 * Math.Pow(10, -6) * RTop + VEN; 
            return VInStartNom;
        }

        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            double RTop = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double tmpVInStart = AnalysisCalculateUVLOVinStartNom();
            // Subtracting Rtop × 2.9e-6 undoes the top-resistor formula. It returns that method's
            // tmpVinStartNom, for example 6.3 − 344.8k × 2.9e-6 ≈ 5.3 V.
            double VinStopNom = tmpVInStart - RTop * 2.9 * Math.Pow(10, -6); // From Datasheet
            return VinStopNom;
        }


        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult temp = new OperationResult(true, "\nDecouple Routine Started.");

            // Fixed parts that need no calculation: a 1e-7 F, 16 V, 10% boot capacitor and a 10
            // kΩ, 0.0625 W, 1% power-good resistor.
            this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, Math.Pow(10, -7), 16, ToleranceSpecifications.TenPercent);
            this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, Math.Pow(10, 4), 0.0625, ToleranceSpecifications.OnePercent);

            temp.AddToUserMessage("Standard Parts Selection Complete.");

            return temp;
        }

        /// <summary>
        /// Sizes the type-2 network for a new design. Unlike the frequency-table path, R3, C6 and
        /// C7 are rounded down to the next smaller standard value, and the output divider resistors
        /// are not touched here.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            bool addPartsToImprovePhaseMargin = false;

            double vMax = CalculatePeakOutputVoltage(ChannelNum);
            double vRating = Capacitor.FindReasonableVoltageRatingForVoltage(vMax);

            Calculation.GainPhaseCalculators.GainPhaseCalculator GainPhaseCalc = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            GainPhaseCalc.CalcType2CompensationValuesForNewDesign();

            Socket temp;

            double resValue;
            resValue = DesignCalculations.FindStandardValueResistor(GainPhaseCalc.R3, StandardValueOptions.FindSmaller);
            temp = Channels.getSocket(ChannelNum,ElementRoles.ResistorCompR3);
            temp.Target.ValueMax = resValue;

            temp.Target.WattageMax = 0.0625;

            temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            temp.Target.ValueMax = GainPhaseCalc.C6;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(temp.Target.ValueMax, StandardValueOptions.FindSmaller);
            temp.Target.VoltageMax = vMax;
            temp.Target.VoltageRatingTarget = vRating;

            temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            temp.Target.ValueMax = GainPhaseCalc.C7;
            temp.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(temp.Target.ValueMax, StandardValueOptions.FindSmaller);
            temp.Target.VoltageMax = vMax;
            temp.Target.VoltageRatingTarget = vRating;

            if (addPartsToImprovePhaseMargin == true)
            {
                resValue = DesignCalculations.FindStandardValueCapacitor(GainPhaseCalc.C8, StandardValueOptions.FindClosest);
                temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                temp.Target.ValueMax = resValue;
                temp.Target.VoltageMax = vMax;
                temp.Target.VoltageRatingTarget = vRating;

                resValue = DesignCalculations.FindStandardValueResistor(GainPhaseCalc.R5, StandardValueOptions.FindSmaller);
                temp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                temp.Target.ValueMax = resValue;
                temp.Target.WattageMax = 0.0625;
            }
            else
            {
                // The C8 and R5 targets are zeroed when those sockets exist. The null checks cover
                // a channel with no socket for these roles, and GetPartPositionByRole gives
                // neither of them a position.
                temp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                if (temp != null)
                {
                    temp.Target.ValueMax = 0;
                }
                temp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                if (temp != null)
                {
                    temp.Target.ValueMax = 0;
                }
            }

            OperationResult retVal = new OperationResult(true, "\nCompensation Calculation Complete.");
            return retVal;
        }



    }
}
