/*
 * Sets up a buck design for the TPS56221 controller on top of DesignBuck, replacing the base
 * class's defaults, socket metadata and several component-sizing steps. The constructor seeds the
 * default design spec, channel 0 and the loop-modeling settings. The overrides read shared state
 * from _DesignSpecToUse, _Controller and Channels and write targets back into sockets. One integer
 * part position ties together ElementPositions, the two role switches and the DefaultRefDes names,
 * which all follow one declaration order. Voltage updates refresh a nested fall-time calculator
 * and write its result onto the high-side MOSFET. Decouple reads the inductor's VinMax ripple, so
 * inductor results must exist before it runs.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.MosFET;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// The schematic overrides and the soft-start analysis always work on channel 0, while the
    /// other overrides use the channel number passed in.
    /// </summary>
    public class DesignTPS56221 : DesignBuck
    {
        /// <summary>
        /// The base constructor runs first and this body then overwrites its defaults.
        /// </summary>
        public DesignTPS56221() : base()
        {
            // The calculator starts with VinNom at 0, so it yields a 0 s fall time until
            // UpdateVoltageCalculations stores the midpoint of the input range.
            _TPS56221FallTimeCalculator = new TPS56221FallTimeCalculator();
            // The top divider default is 20.5 kΩ; the bottom default is left null rather than
            // given a value.
            ResistorDividerTopValueDefault = 20500.0;
            ResistorDividerBotValueDefault = null;

            // High side and low side get separate instances built from the same four arguments.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6.5, 0, 1);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 6.5, 0, 1);

            // schematic name
            SchematicName = "TPS56221";

            // Answer the questions that the DesignInput asks.
            _DesignSpecDefaults = new DesignInput(1,
                                                  DesignPriorities.Efficiency,
                                                  ElementTypes.CapCeramic,
                                                  false,
                                                  true,
                                                  true,   // addOutputInductorRipple
                                                  true,   // facp
                                                  0.00132,
                                                  true,
                                                  25,
                                                  500000,
                                                  ControllerApplicationTypes.Simple,
                                                  4);

            // Create a standard channel definition
            DesignInputChannel dic = new DesignInputChannel(1.2,        // output voltage (V)
                                                            8.0,      // minimum input voltage (V)
                                                            14.0,    // maximum input voltage (V)
                                                            25.0,       // Maximum load current (A)
                                                            0.001,       // minimum load current (A)
                                                            54.0,       // Maximum allowable ripple current (A)
                                                            0.03,       // Required maximum total peak-to-peak noise voltage (Vp-p)
                                                            0.3,        // Peak-to-peak ripple current (% of Iout)
                                                            DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,  // dynamic load change (%)
                                                            DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP,  // transient voltage change limit (%)
                                                            10,            // Start toff time
                                                            60,      // Stop toff time
                                                            0        // Position in File  
                                                            );
            // Only channel index 0 is configured here, and the Kfactor setting below is written to
            // that same channel.
            int ch = 0;
            _DesignSpecDefaults.SetChannel(ch, dic);

            // Marks netlist output as unsupported for this design.
            _NetListSupported = false;

            // Buck/Boost Kfactor default
            Channels.getCalculation(ch).Kfactor = 0.3;

            // TPS5X Kagr default
            _KagrSpec = 0.15;

            // PopulatePowerStageControllerProperties is virtual and called during construction, so
            // an override in a derived class runs before that class's own constructor body and
            // cannot rely on fields that body sets.
            PopulatePowerStageControllerProperties();
            ConfigureCmtBehaviors();
        }

        /// <summary>
        /// Runs the base voltage update first and keeps its OperationResult, then layers the
        /// fall-time step on top. A missing high-side MOSFET flips Success to false even if the
        /// base step succeeded, and the base result's messages are kept ahead of the new one.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int channelNum)
        {
            // Need to do the default voltage updating first
            var retVal = base.UpdateVoltageCalculations(channelNum);

            // Update the fall time calculator
            var vinMax = _DesignSpecToUse.GetChannel(channelNum).VinMax;
            var vinMin = _DesignSpecToUse.GetChannel(channelNum).VinMin;
            // The nominal input is the midpoint of the channel's input range, so the defaults of 8
            // V and 14 V give 11 V. The setter throws if the midpoint is negative or NaN, because
            // NaN fails its >= 0 test.
            _TPS56221FallTimeCalculator.VinNom = (vinMax + vinMin) * 0.5;

            MosFET mosfetTop = (MosFET)Channels.getSocketComponent(channelNum, ElementRoles.MosFETHighSide);
            if (null == mosfetTop)
            {
                retVal.Success = false;
                retVal.AddToUserMessage("UpdateVoltageCalculations failed.  No high-side MosFET in socket.");
            }
            else
            {
                // The fall time is recomputed from the new VinNom on every call, for example 0.5 ×
                // 11 × 1 ns = 5.5 ns for the default range, and is stored on the component in the
                // high-side socket.
                mosfetTop.FallTime = _TPS56221FallTimeCalculator.CalculateFallTime();
                // This informational message is added only when a high-side MOSFET was found.
                retVal.AddToUserMessage("UpdateVoltageCalculations used to set VinNom for FallTimeCalculator");
            }

            return retVal;
        }

        /// <summary>
        /// Builds the power-stage controller properties from fixed literals (crossover 8, output
        /// voltage 1, kagr 0.15), so nothing here follows the design spec or the channel defaults.
        /// Its kagr equals the 0.15 given to _KagrSpec in the constructor, but the two are separate
        /// literals.
        /// </summary>
        protected virtual void PopulatePowerStageControllerProperties()
        {
            double crossoverFrequency = 8;
            double outputVoltage = 1;
            double kagr = 0.15;

            _powerStageControllerProperties = new PowerStageControllerProperties(crossoverFrequency, outputVoltage, kagr);
        }

        /// <summary>
        /// Picks one block for each of the eight loop-model behavior types. Gi, Ri, He and the Ge
        /// artificial pole are set to their NotPresent blocks, while Gv uses the feed-forward
        /// block, Xlc the buck block, Fm the fixed block and Ge the op-amp block.
        /// </summary>
        private void ConfigureCmtBehaviors()
        {
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVFeedForward);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiNotPresent);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiNotPresent);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeNotPresent);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmFixed);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeOpAmp);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent);
        }

        /// <summary>
        /// Always true for this design, whatever the channel or spec.
        /// </summary>
        public override bool UseCmtBlocks
        {
            get { return true; }
        }

        /// <summary>
        /// Maps a role to its integer position in ElementPositions, and every one of the 22
        /// positions has a role here. The channel number is not used, so all channels map the same
        /// way. GetRoleByPartPosition is the inverse, and each new case needs a matching case
        /// there.
        /// </summary>
        public override int GetPartPositionByRole(int channelNumber, ElementRoles role)
        {
            // -1 is returned for any role not listed, for example ElementRoles.MosFETHighSide,
            // which UpdateVoltageCalculations looks up but which has no position in this table.
            int part_position = -1;

            switch (role)
            {
                case ElementRoles.Controller:
                    part_position = (int)ElementPositions.Controller;
                    break;

                case ElementRoles.ResistorTiming:
                    part_position = (int)ElementPositions.ResTiming;
                    break;

                case ElementRoles.ResistorTh1:
                    part_position = (int)ElementPositions.ResCurrentThreshold;
                    break;

                case ElementRoles.ResistorBoot:
                    part_position = (int)ElementPositions.ResBoot;
                    break;

                case ElementRoles.ResistorCompR3:
                    part_position = (int)ElementPositions.ResCompR3;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    part_position = (int)ElementPositions.ResDividerOutputTop;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    part_position = (int)ElementPositions.ResDividerOutputBottom;
                    break;

                case ElementRoles.ResistorCompR5:
                    part_position = (int)ElementPositions.ResCompR5;
                    break;

                case ElementRoles.CapacitorInBulk:
                    part_position = (int)ElementPositions.CapInputBulk;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    part_position = (int)ElementPositions.CapInputHighFreq;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    part_position = (int)ElementPositions.CapOutputHighFreq;
                    break;

                case ElementRoles.CapacitorOutBulkExtra:
                    part_position = (int)ElementPositions.CapOutputExtra;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    part_position = (int)ElementPositions.CapOutputBulk;
                    break;

                case ElementRoles.CapacitorInHighFreq2:
                    part_position = (int)ElementPositions.CapInputHighFreq2;
                    break;

                case ElementRoles.CapacitorVdd:
                    part_position = (int)ElementPositions.CapVdd;
                    break;

                case ElementRoles.CapacitorByPass:
                    part_position = (int)ElementPositions.CapBP;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    part_position = (int)ElementPositions.CapSlowStart;
                    break;

                case ElementRoles.CapacitorBoot:
                    part_position = (int)ElementPositions.CapBoot;
                    break;

                case ElementRoles.CapacitorCompC6:
                    part_position = (int)ElementPositions.CapCompC6;
                    break;

                case ElementRoles.CapacitorCompC7:
                    part_position = (int)ElementPositions.CapCompC7;
                    break;

                case ElementRoles.CapacitorCompC8:
                    part_position = (int)ElementPositions.CapCompC8;
                    break;

                case ElementRoles.Inductor:
                    part_position = (int)ElementPositions.Inductor;
                    break;
            } // role                    

            return part_position;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. A negative position skips the switch, and a
        /// non-negative integer outside the enum casts without error but matches no case, so both
        /// return RoleNotDefined. For example, position 18 casts to Inductor and yields
        /// ElementRoles.Inductor.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles role = ElementRoles.RoleNotDefined;

            if (position >= 0)
            {
                ElementPositions ePosition = (ElementPositions)position;

                switch (ePosition)
                {
                    case ElementPositions.Controller:
                        role = ElementRoles.Controller;
                        break;

                    case ElementPositions.ResCurrentThreshold:
                        role = ElementRoles.ResistorTh1;
                        break;

                    case ElementPositions.ResBoot:
                        role = ElementRoles.ResistorBoot;
                        break;

                    case ElementPositions.ResCompR3:
                        role = ElementRoles.ResistorCompR3;
                        break;

                    case ElementPositions.ResDividerOutputTop:
                        role = ElementRoles.ResistorCompTopDivider;
                        break;

                    case ElementPositions.ResTiming:
                        role = ElementRoles.ResistorTiming;
                        break;

                    case ElementPositions.ResCompR5:
                        role = ElementRoles.ResistorCompR5;
                        break;

                    case ElementPositions.ResDividerOutputBottom:
                        role = ElementRoles.ResistorCompBotDivider;
                        break;

                    case ElementPositions.CapInputBulk:
                        role = ElementRoles.CapacitorInBulk;
                        break;

                    case ElementPositions.CapInputHighFreq:
                        role = ElementRoles.CapacitorInHighFreq;
                        break;

                    case ElementPositions.CapInputHighFreq2:
                        role = ElementRoles.CapacitorInHighFreq2;
                        break;

                    case ElementPositions.CapOutputHighFreq:
                        role = ElementRoles.CapacitorOutHighFreq;
                        break;

                    case ElementPositions.CapOutputExtra:
                        role = ElementRoles.CapacitorOutBulkExtra;
                        break;

                    case ElementPositions.CapOutputBulk:
                        role = ElementRoles.CapacitorOutBulk;
                        break;

                    case ElementPositions.CapVdd:
                        role = ElementRoles.CapacitorVdd;
                        break;

                    case ElementPositions.CapBP:
                        role = ElementRoles.CapacitorByPass;
                        break;

                    case ElementPositions.CapSlowStart:
                        role = ElementRoles.CapacitorSlowStart;
                        break;

                    case ElementPositions.CapBoot:
                        role = ElementRoles.CapacitorBoot;
                        break;

                    case ElementPositions.CapCompC6:
                        role = ElementRoles.CapacitorCompC6;
                        break;

                    case ElementPositions.CapCompC7:
                        role = ElementRoles.CapacitorCompC7;
                        break;

                    case ElementPositions.CapCompC8:
                        role = ElementRoles.CapacitorCompC8;
                        break;

                    case ElementPositions.Inductor:
                        role = ElementRoles.Inductor;
                        break;
                }
            }

            return role;
        }

        /// <summary>
        /// Looks up the designator purely by integer value, since DefaultRefDes is declared in the
        /// same order as ElementPositions. Position 18 (Inductor) gives "L1" and position 0
        /// (Controller) gives "U1". Any value outside 0 to 21 gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), position))
            {
                return ((DefaultRefDes)position).ToString();
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// The entries are indexed by position, not sorted: entry n is the default designator for
        /// ElementPositions value n, so ResTiming (1) is R5 and ResCurrentThreshold (4) is R1.
        /// Inserting or reordering entries here or in ElementPositions shifts every later
        /// designator.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
            R5,
            R2,
            R6,
            R1,
            C5,
            C6,
            C7,
            C8,
            C9,
            C10,
            C11,
            C12,
            C13,
            C14,
            C15,
            C16,
            C17,
            L1,
            R7,
            R4,
            R3
        }

        /// <summary>
        /// Returns the position values in declaration order, 0 through 21, which is the same index
        /// space the role, socket and designator lookups use.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }


        // A value of false means it is read only.
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            // Every listed position overwrites this and every other position throws, so this
            // initial false is never what an unknown position returns.
            bool cbxOn = false;
            // The cast does not validate, so an undefined integer, including a negative one,
            // reaches the default case.
            ElementPositions ePosition = (ElementPositions)position;

            switch (ePosition)
            {
                case ElementPositions.Controller:
                    cbxOn = true;
                    break;

                case ElementPositions.ResCompR5:
                case ElementPositions.ResCurrentThreshold:
                case ElementPositions.CapInputBulk:
                case ElementPositions.CapInputHighFreq:
                case ElementPositions.CapInputHighFreq2:
                case ElementPositions.CapOutputHighFreq:
                case ElementPositions.CapOutputExtra:
                case ElementPositions.CapOutputBulk:
                case ElementPositions.CapVdd:
                case ElementPositions.CapBP:
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapCompC6:
                case ElementPositions.CapCompC7:
                case ElementPositions.CapCompC8:
                case ElementPositions.Inductor:
                case ElementPositions.ResDividerOutputBottom:
                case ElementPositions.ResDividerOutputTop:
                case ElementPositions.ResCompR3:
                    cbxOn = false;
                    break;

                // ResTiming, ResBoot and CapBoot join Controller as the only four positions that
                // return true.
                case ElementPositions.ResTiming:
                    cbxOn = true;
                    break;

                case ElementPositions.ResBoot:
                    cbxOn = true;
                    break;

                case ElementPositions.CapBoot:
                    cbxOn = true;
                    break;

                // Unlike GetSocketTypeByPosition and GetRoleByPartPosition, an unknown position
                // throws BusinessLayerException here instead of returning a default, so callers
                // must pass a value from ElementPositions.
                default:
                    throw new BusinessLayerException(String.Format("DesignTPS56221.GetSocketReadOnlyInfoByPosition: unknown position={0}", position));
            }

            return cbxOn;
        }


        // Alert the calling tool that a socket is a special type
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            // Sorts positions into three groups: label-only, compensation and normal. Negative or
            // undefined positions stay NotDefined.
            SocketTypes socketType = SocketTypes.NotDefined;

            if (position >= 0)
            {
                ElementPositions en_position = (ElementPositions)position;

                switch (en_position)
                {
                    case ElementPositions.Controller:
                    case ElementPositions.ResTiming:
                    case ElementPositions.ResBoot:
                    case ElementPositions.ResCurrentThreshold:
                    case ElementPositions.CapBoot:
                    // The top divider is grouped with the label-only parts, while the bottom
                    // divider below is grouped with the compensation parts.
                    case ElementPositions.ResDividerOutputTop:
                        socketType = SocketTypes.OnlyLabelCanBeChanged;
                        break;

                    case ElementPositions.ResCompR5:
                    case ElementPositions.CapCompC6:
                    case ElementPositions.CapCompC7:
                    case ElementPositions.CapCompC8:
                    case ElementPositions.ResDividerOutputBottom:
                    case ElementPositions.ResCompR3:
                        socketType = SocketTypes.Compensation;
                        break;

                    case ElementPositions.CapInputBulk:
                    case ElementPositions.CapInputHighFreq:
                    case ElementPositions.CapInputHighFreq2:
                    case ElementPositions.CapOutputHighFreq:
                    case ElementPositions.CapOutputExtra:
                    case ElementPositions.CapOutputBulk:
                    case ElementPositions.CapVdd:
                    case ElementPositions.CapBP:
                    case ElementPositions.CapSlowStart:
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
        /// Chooses the timing resistor from the design-wide switching frequency, not a per-channel
        /// value, in three bands. Above 600 kHz it sets 13.3 kΩ and below 450 kHz it sets 40.2 kΩ.
        /// From 450 kHz to 600 kHz inclusive it sets 1e9 Ω and clears IsNeeded, and the default 500
        /// kHz falls in this band. A missing socket is the only path to a failed result.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int channelNumber)
        {
            Socket so_ti_res = Channels.getSocket(channelNumber, ElementRoles.ResistorTiming);

            if (null != so_ti_res)
            {
                // Standard App
                double f_sw = _DesignSpecToUse.FrequencySwitching;
                if (f_sw > 600000.0)
                {
                    // Every band snaps to the closest standard value with 1/16 W and 10%
                    // tolerance.
                    SetResistorSocket(channelNumber, ElementRoles.ResistorTiming, 13300, Resistor.SixteenthWatt, ToleranceSpecifications.TenPercent, StandardValueOptions.FindClosest);
                    so_ti_res.Target.IsNeeded = true;
                }
                else if (f_sw < 450000.0)
                {
                    SetResistorSocket(channelNumber, ElementRoles.ResistorTiming, 40200, Resistor.SixteenthWatt, ToleranceSpecifications.TenPercent, StandardValueOptions.FindClosest);
                    so_ti_res.Target.IsNeeded = true;
                }
                else
                {
                    // Exactly 450000 or 600000 lands here, because both comparisons above are
                    // strict.
                    SetResistorSocket(channelNumber, ElementRoles.ResistorTiming, 1e9, Resistor.SixteenthWatt, ToleranceSpecifications.TenPercent, StandardValueOptions.FindClosest);
                    so_ti_res.Target.IsNeeded = false;
                }

                // Success is reported for every band once the socket exists.
                return new OperationResult(true, DesignMessageResource.TimingResistorCalculationsComplete);
            }

            return new OperationResult(false, DesignMessageResource.TimingResistorCalculationsFailed);
        }

        /// <summary>
        /// Sizes the soft-start capacitor as C = I × t / Vref from the controller's nominal charge
        /// current and reference voltage. The result starts out failed and becomes a success only
        /// after a capacitor target is written. Invalid controller values and a missing socket both
        /// leave it failed, each with its own message.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
        {
            OperationResult result = new OperationResult(false, DesignMessageResource.SlowStartCalculationsFailed);

            // Both values must be positive: a zero Vref would divide by zero below, and a zero
            // current would size a zero capacitance.
            if (_Controller.Vref > 0.0 && _Controller.SoftStartChargeCurrentNominal > 0.0)
            {
                double soft_start_time = _DesignSpecDefaults.SoftStartTime;
                // The default spec's time is replaced only by a positive user value. A lifted
                // comparison with null is false, so a null user time keeps the default, as does
                // zero or a negative value.
                if (_DesignSpecUserInput.SoftStartTime > 0.0 && _DesignSpecUserInput.SoftStartTime != null)
                {
                    if (_DesignSpecUserInput.SoftStartTime != null)
                    {
                        soft_start_time = (double)_DesignSpecUserInput.SoftStartTime;
                    }
                }
                Socket so_ss_cap = Channels.getSocket(channelNumber, ElementRoles.CapacitorSlowStart);

                if (so_ss_cap != null)
                {
                    // Pick a soft start capacitor
                    double ss_curr_nom = _Controller.SoftStartChargeCurrentNominal;

                    // Calculate the needed capacitance
                    double css_req = (ss_curr_nom * soft_start_time) / _Controller.Vref;

                    // Set the values
                    so_ss_cap.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(css_req, StandardValueOptions.FindClosest);
                    // The rounded capacitance, for example 5 µA × 1 ms / 0.6 V ≈ 8.33 nF taken to
                    // the closest standard capacitor, gets a fixed 3 V rating target and 20%
                    // tolerance.
                    so_ss_cap.Target.VoltageRatingTarget = 3.0;
                    so_ss_cap.Target.Tolerance = ToleranceSpecifications.TwentyPercent;
                    so_ss_cap.Target.IsNeeded = true;

                    result.Success = true;
                    result.AddToUserMessage(DesignMessageResource.SlowStartCalculationsComplete);
                }
                else
                {
                    result.AddToUserMessage(DesignMessageResource.SlowStartCapacitorUnavailable);
                }
            }
            else
            {
                // The failure path lists both controller values so that the one that failed the
                // positivity check can be seen.
                result.AddToUserMessage(DesignMessageResource.SlowStartCalculationsFailed);
                result.AddToUserMessage(String.Format("  Controller.Vref = {0}", _Controller.Vref));
                result.AddToUserMessage(String.Format("  Controller.SoftStartChargeCurrentNominal = {0}", _Controller.SoftStartChargeCurrentNominal));
            }

            return result;
        }

        /// <summary>
        /// Recomputes the nominal soft-start time from the capacitor actually placed in channel 0
        /// by inverting the sizing formula: t = C × Vref / I. For example, 8.2 nF × 0.6 V / 5 µA =
        /// 0.984 ms. It returns NaN when the charge current is zero or no capacitor is present;
        /// Vref itself is not checked.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            double soft_start_time_nom = double.NaN;
            // The charge current is used unscaled, matching the units used when the capacitor
            // was sized.
            double ss_curr_nom = _Controller.SoftStartChargeCurrentNominal;
            double Vref = _Controller.Vref;
            Capacitor ss_cap = (Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart);

            if (ss_curr_nom != 0 && ss_cap != null)
            {
                // Actual (Value of SS_CAP) * Vref / (Ichrg(nominal))
                soft_start_time_nom = ss_cap.Value * Vref / ss_curr_nom;
            }

            return soft_start_time_nom;
        }

        /// <summary>
        /// Fills the fixed support parts with virtual components and sizes the current-limit
        /// resistor. The boot capacitor's result becomes the overall result. Failures of the bypass
        /// capacitor, boot resistor, second input high-frequency capacitor and current-limit
        /// resistor each mark it failed and append their own messages. The completion message is
        /// appended whether or not anything failed.
        /// </summary>
        protected override OperationResult Decouple(int channelNumber)
        {
            OperationResult res = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot, 1e-7, 10, ToleranceSpecifications.TwentyPercent);

            OperationResult subRes = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPass, 4.7e-6, 10, ToleranceSpecifications.TwentyPercent);
            if (!subRes.Success)
            {
                // Return both OperationResults
                res.Success = false;
                res.AddToUserMessage(subRes.UserMessage);
            }
                            
            subRes = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVdd, 1e-6, 23, ToleranceSpecifications.TenPercent);
            
            subRes = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorBoot, 5.1, Resistor.SixteenthWatt, ToleranceSpecifications.TenPercent);
            if (!subRes.Success)
            {
                // Return both OperationResults
                res.Success = false;
                res.AddToUserMessage(subRes.UserMessage);
            }

            // The second input high-frequency capacitor gets an empty element instead of a sized
            // part.
            subRes = SelectEmptyCapacitorForRole(channelNumber, ElementRoles.CapacitorInHighFreq2);
            if (!subRes.Success)
            {
                // Return both OperationResults
                res.Success = false;
                res.AddToUserMessage(subRes.UserMessage);
            }

            // Select ResistorTh1 for cycle-by-cycle current limit threshold
            double il_peak2peak = Channels.getSocket(channelNumber, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
            // The inductor ripple above is read straight from the inductor socket's VinMax
            // results, so the inductor must be placed and calculated before Decouple runs.
            double ioutMax = _DesignSpecToUse.GetChannel(channelNumber).IoutMax;
            // The threshold resistance is the valley current (maximum load minus half the ripple)
            // times 95, plus 500. For example, 25 A with 7.5 A ripple gives (25 − 3.75) × 95 + 500
            // = 2518.75, which is then rounded to the closest standard resistor.
            double iNominalLimit = ((ioutMax - il_peak2peak / 2) * 95) + 500.0;
            iNominalLimit = DesignCalculations.FindStandardValueResistor(iNominalLimit, StandardValueOptions.FindClosest);
        
            // Unlike the other support parts, this resistor uses 1% tolerance.
            subRes = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorTh1, iNominalLimit, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
            if (!subRes.Success)
            {
                // Return both OperationResults
                res.Success = false;
                res.AddToUserMessage(subRes.UserMessage);
            }

            res.AddToUserMessage("Standard Parts Selection Complete.");
            
            return res;
        }

        /// <summary>
        /// The LC target is one fifth of the channel's crossover target, so a 40 kHz crossover
        /// gives 8 kHz. The crossover target must already be set in the channel calculation.
        /// </summary>
        protected override double CalculateFrequencyLCTarget(int ChannelNum)
        {
            var calc = Channels.getCalculation(ChannelNum);
            return calc.FreqCrossOverTarget * 0.2;
        }

        /// <summary>
        /// Special-cases an output voltage exactly equal to the reference. This is a plain == on
        /// doubles, so 1.2 V against 1.1999 V takes the normal path. In the special case the
        /// user-set values are ignored, the out values are fixed at 10 kΩ and 10 MΩ, and the bottom
        /// socket receives an empty resistor rather than the 10 MΩ. Otherwise the base calculation
        /// assigns both out values.
        /// </summary>
        public override void SetVoltageDividerValues(int ChannelNum,
                                                     out double TopDividerValue,
                                                     out double BotDividerValue,
                                                     double? UserSetTopDividerValue,
                                                     double? UserSetBotDividerValue)
        {
            // Check if the outer voltage divider is needed
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double Vref = _Controller.Vref;

            if (Vout == Vref)
            {
                // No voltage divider is needed
                // The top terminal can be a 10K and the bottom terminal could be 10MEG
                TopDividerValue = 10e3;
                BotDividerValue = 10e6;

                // Top divider gets a value
                Socket voltageDividerTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                if (null != voltageDividerTop)
                {
                    // Only the top socket gets a target here: 10 kΩ, 1% and 1/16 W.
                    voltageDividerTop.Target.ValueMax = TopDividerValue;
                    voltageDividerTop.Target.Tolerance = ToleranceSpecifications.OnePercent;
                    voltageDividerTop.Target.WattageRatingTarget = Resistor.SixteenthWatt;
                }

                // Bottom divider is empty
                voltageDividerTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                // The variable now holds the bottom socket. The empty resistor installed here is
                // the element type the schematic methods below test for.
                if (null != voltageDividerTop)
                {
                    Resistor r = new Resistor();
                    r.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                    UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, r);
                }
            }
            else
            {
                // Calculate the voltage divider values as normal
                base.SetVoltageDividerValues(ChannelNum, out TopDividerValue, out BotDividerValue, UserSetTopDividerValue, UserSetBotDividerValue);
            }
        }

        /// <summary>
        /// Add/remove schematic pictures as needed
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // Timing resistor
            Resistor r_ti = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorTiming);
            // An empty timing resistor loses its label and pictures, while a present one gets two
            // pictures added, and a null component skips the block. Emptiness is tested with
            // isEmpty() here but by element type for the divider below.
            if (null != r_ti)
            {
                if (r_ti.isEmpty())
                {
                    SchematicNameValueLabelRemove(0, ElementRoles.ResistorTiming);
                    SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorTiming);
                }
                else
                {
                    SchematicElementsAddNewPicture("TimingResistor");
                    SchematicElementsAddNewPicture("TimingResistorTopConnect");
                }
            }

            // Bottom divider resistor
            Resistor r_div_bot = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCompBotDivider);
            // The bottom divider counts as empty when its element type is EmptyResistor, which is
            // how SetVoltageDividerValues marks it when Vout equals Vref.
            if (null != r_div_bot)
            {
                if (ElementTypes.EmptyResistor == r_div_bot.ElementType)
                {
                    SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                    SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                }
                else
                {
                    SchematicElementsAddNewPicture("BotResistorDivider");
                }
            }
        }

        /// <summary>
        /// Add/remove special handles as needed
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            // Timing resistor
            Resistor r_ti = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorTiming);
            // Removes handles only, using the same two empty tests as the picture method; a
            // non-empty part leaves its handles untouched.
            if (null != r_ti)
            {
                if (r_ti.isEmpty())
                {
                    SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorTiming);
                }
            }

            // Bottom divider resistor
            Resistor r_div_bot = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCompBotDivider);
            if (null != r_div_bot)
            {
                if (ElementTypes.EmptyResistor == r_div_bot.ElementType)
                {
                    SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                }
            }
        }

        /// <summary>
        /// Declaration order fixes each position's integer, from Controller at 0 through ResCompR3
        /// at 21. DefaultRefDes mirrors this order entry for entry, and GetPartPositionByRole
        /// returns these integers. Any insertion needs matching changes in those places.
        /// </summary>
        public enum ElementPositions
        {
            Controller, // Controller gets first because it receives special treatment through control panel

            // Right Top Hat
            ResTiming,
            ResBoot,
            ResCompR5,
            ResCurrentThreshold,
            CapInputBulk,
            CapInputHighFreq,
            CapInputHighFreq2,
            CapOutputHighFreq,
            CapOutputExtra,
            CapOutputBulk,
            CapVdd,
            CapBP,
            CapSlowStart,
            CapBoot,
            CapCompC6,
            CapCompC7,
            CapCompC8,

            // Left Top Hat
            Inductor,

            // Left Bottom Hat
            ResDividerOutputBottom,

            // Right Bottom Hat
            ResDividerOutputTop,
            ResCompR3
        }

        /// <summary>
        /// Created once in the constructor, so the VinNom from the last voltage update stays in
        /// place until the next one.
        /// </summary>
        private TPS56221FallTimeCalculator _TPS56221FallTimeCalculator;

        /// <summary>
        /// Calculates the TPS56221's fall time
        /// </summary>
        protected class TPS56221FallTimeCalculator : IFallTimeCalculator
        {
            /// <summary>
            /// Starts at 0 V, which the setter's non-negative rule accepts.
            /// </summary>
            public TPS56221FallTimeCalculator() : base()
            {
                _vinNom = 0.0;
            }

            /// <summary>
            /// Vin Nom should only be updated when the controller's Vin states change
            /// </summary>
            public double VinNom
            {
                get { return _vinNom; }
                set
                {
                    // Zero is accepted. A negative value throws a plain Exception rather than
                    // BusinessLayerException, so handlers for the latter will not catch it.
                    if (value >= 0)
                    {
                        _vinNom = value;
                    }
                    else
                    {
                        throw new Exception("Error at TPS56221FallTimeCalculator.  Attempted to pass in VinNom < 0.");
                    }
                }
            }
            private double _vinNom;

            /// <summary>
            /// Fall Time = 0.5 * Vin * 1.0ns
            /// </summary>
            public double CalculateFallTime()
            {
                // The result is in seconds: half the nominal input voltage, taken as nanoseconds,
                // so 11 V gives 5.5e-9 s. It uses only the stored VinNom and returns 0 until
                // VinNom is set.
                return 0.5 * _vinNom * 1e-9;
            }
        }
    }
}
