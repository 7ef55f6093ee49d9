/*
 * Adds the TPS40021-specific rules to the DesignBuck voltage-mode buck design: default input
 * specs, fixed choices for support parts, and the formulas for the timing, current-limit,
 * slow-start and snubber parts. The constructor creates the gate-voltage behaviors, looks up the
 * schematic id by base part reference, loads the schematic and stores the default spec as channel
 * 0. The calculator overrides read the working spec (_DesignSpecToUse), controller data and
 * components already placed in sockets, and write Target limits back into sockets. The two
 * enumerations share one numbering of part positions, which the lookup overrides turn into roles,
 * reference designators, read-only flags and socket types.
 */
#region NameSpace and Using Directives

using System;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    /// <summary>
    /// This class implements section 7.3 Voltage Mode Buck Phase 3 of SwitcherPro Design Document - Engine.doc 
    /// </summary>
    public class DesignTPS40021 : DesignBuck
    {
        #region Public Enumerations

        /// <summary>
        /// Enumerates the part positions. This enumeration must be the same as SQL database part positions.
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// GetRoleByPartPosition, GetSocketReadOnlyInfoByPosition and GetSocketTypeByPosition
            /// cast the incoming int straight to this enum, and GetPartPositionByRole returns these
            /// ints. Renumbering a member therefore changes every one of those mappings, and it
            /// also shifts which DefaultRefDes name a position gets.
            /// </summary>
            Controller = 0,
            CapacitorInBulk = 1,
            CapacitorInHighFreq = 2,
            ResistorCurrentLimit = 3,
            ResistorOutputSenseBottom = 4,
            ResistorOutputSenseTop = 5,
            CapacitorCompC7 = 6,
            ResistorCompR3 = 7,
            CapacitorCompC6 = 8,
            CapacitorCompC8 = 9,
            ResistorCompR5 = 10,
            CapacitorSlowStart = 11,
            ResistorTiming = 12,
            ResistorCompBotDivider = 13,
            ResistorCompTopDivider = 14,
            CapacitorBoot = 15,
            MosFETHighSide = 16,
            CapacitorByPass = 17,
            Inductor = 18,
            CapacitorVdd = 19,
            MosFETLowSide = 20,
            ResistorSnubber = 21,
            CapacitorSnubber = 22,
            CapacitorOutBulk = 23,
            CapacitorOutHighFreq = 24,
            ResistorPowerGood = 25,
            ResistorGateTop = 26,
            ResistorSwitchNode = 27,
            ResistorGateBot = 28
        }
        #endregion

        #region Public Enumerations

        /// <summary>
        /// Enumerates the Default Reference Designator of each part position
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Each value pairs by number with the ElementPositions member at the same place. For
            /// example, position 12 is ResistorTiming and gets "R4", and position 13 is
            /// ResistorCompBotDivider and gets "R1". Reference designators do not follow position
            /// order, so the two lists must be edited together.
            /// </summary>
            U1 = 0,
            C8 = 1,
            C12 = 2,
            R3 = 3,
            R5 = 4,
            R6 = 5,
            C15 = 6,
            R7 = 7,
            C14 = 8,
            C16 = 9,
            R8 = 10,
            C13 = 11,
            R4 = 12,
            R1 = 13,
            R2 = 14,
            C11 = 15,
            Q1 = 16,
            C2 = 17,
            L1 = 18,
            C3 = 19,
            Q2 = 20,
            R10 = 21,
            C17 = 22,
            C6 = 23,
            C7 = 24,
            R9 = 25,
            R13 = 26,
            R14 = 27,
            R12 = 28
        }
        #endregion

        #region private members

        #endregion
        #region Public members
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor, need to set Topology schematic XAML file, populate designspec with default value and set the design input channel defaults
        /// </summary>
        public DesignTPS40021()
        {
            // Create Gate Voltage Behavior
            GateVoltageBehaviorHighSide = new GateVoltageCustomTPS40021();
            // Each side gets its own GateVoltageCustomTPS40021 instance rather than sharing one
            // object.
            GateVoltageBehaviorLowSide = new GateVoltageCustomTPS40021();

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter SchematicsAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // id starts at 0 and is passed by ref, so it keeps 0 unless the lookup writes to it.
            // If the lookup leaves it null, the (int) cast on the next line throws
            // InvalidOperationException.
            int? id = 0;
            ((EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters.SchematicsTableAdapter)SchematicsAdapter).GetDataByBasePartReference("TPS40021", ref id);
            _SchematicID = (int)id;

            // Read schematic from RFF file.
            LoadSchematicXamlFile();

            // Set input spec for Design Worksheets
            SetDefaultInputs();

            // Put the default input into ciruit input structure
            DesignInputChannel DesignInputForChannel = SetDesignInputForChannel();
            // SetDefaultInputs must run before this line. It assigns a brand-new DesignInput to
            // _DesignSpecDefaults, so a channel stored before that call would be discarded with
            // the old object.
            _DesignSpecDefaults.SetChannel(0, DesignInputForChannel);

            // Math.Pow(10, -9) scales 30 to 3e-8 for each FET. The upper and lower gate-charge
            // specs are set to the same figure.
            _GateChargeLowerFETSpec = 30.0 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 30.0 * Math.Pow(10, -9);
        }

        #endregion

        #region SetDesign Input defauls

        /// <summary>
        /// Each design can have different default spec value.
        /// </summary>
        /// <returns>the default channel input</returns>
        DesignInputChannel SetDesignInputForChannel()
        {
            // The arguments are positional, and the inline comments label only some of them. Any
            // edit must be checked against the DesignInputChannel constructor's parameter order,
            // not against these labels. The constructor stores the result as channel 0 of the
            // defaults.
            return new DesignInputChannel(
                        1.5,        /* lowest input voltage that will be provided by the power supply                    */
                        2.5,        // highest input voltage that will be provided by the power supply
                        5,          // output voltage for the power supply
                        20,		    // maximum current for the power supply output
                        0.1,        // Vripple
                        28,
                        0.01,       // Vripple (percentaged)
                        0.03,       // Vripple (percentaged)
                        10,
                        4,
                        10,
                        60,	        // Duty cycle
                        0.0
                        );
        }

        /// <summary>
        /// Builds the design-wide default spec. Per-channel values are attached afterwards by the
        /// constructor, using SetDesignInputForChannel.
        /// </summary>
        void SetDefaultInputs()
        {
            
            // A new object is created on every call, so calling this again replaces any channel
            // data already held in _DesignSpecDefaults.
            _DesignSpecDefaults = new DesignInput(
                        1,        // Number of output voltages 
                        DesignPriorities.Efficiency,  // Efficiency, Cost, Size or User
                        ElementTypes.CapCeramic, // Capacitor Types
                        false,     // set whether you want a soft start circuit
                        true,		// set to true if you want the timing resistor to be selected by the engine, set to false if you want user to select it.
                        false, 	// true or false.  enables current limiting.
                        false,       // informs engine if user wants to have an L-C input filter.                        
                        0.0046,        // seconds
                        true,         // true or false.  There will be many instances when we don't have a Vdd Cap.  When this is false, engine doesn't calculate the Vdd cap.
                        25,
                        300000,    // Design freqeuncy.  required for all projects.  
                        ControllerApplicationTypes.Simple,      // Feedback Control Method.
                        0.0
                        );
        }
        #endregion SetDesign Input defauls

        #region Abstract Member Function Implementation

        /// <summary>
        /// this will be the child implementation of this section.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns>the operation result with the user messages</returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // The result is created as successful. Below, only each sub-result's UserMessage is
            // copied in and its success flag is not read here, so a failed sub-selection shows up
            // only in the message text.
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");

            // The Vdd capacitor is selected with arguments 10^-5 and 6.3. The bypass and boot
            // capacitors below use 10^-6 and 16.5. All three use ten percent tolerance.
            OperationResult subresult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, Math.Pow(10, -5), 6.3, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(subresult.UserMessage);

            subresult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, Math.Pow(10, -6), 16.5, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(subresult.UserMessage);

            subresult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, Math.Pow(10, -6), 16.5, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(subresult.UserMessage);

            // Whatever component sits in the compensation top-divider socket at this moment is
            // copied into the output-sense top role. The same is done for the bottom divider
            // below, so the output-sense resistors mirror the divider as it stands when Decouple
            // runs.
            Element voltagetopvalue = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider);
            UpdateElementByRole(ChannelNum, ElementRoles.ResistorOutputSenseTop, voltagetopvalue);

            Element voltagebottomvalue = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider);
            UpdateElementByRole(ChannelNum, ElementRoles.ResistorOutputSenseBottom, voltagebottomvalue);

            // 10e+3 is 10000. The power-good resistor is selected with 10000 and 0.01 at one
            // percent tolerance.
            subresult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 10e+3, 0.01, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(subresult.UserMessage);

            // The bottom-gate, top-gate and switch-node resistors are all selected with 0 and 0 at
            // five percent tolerance.
            subresult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorGateBot, 0, 0, ToleranceSpecifications.FivePercent);
            result.AddToUserMessage(subresult.UserMessage);

            subresult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorGateTop, 0, 0, ToleranceSpecifications.FivePercent);
            result.AddToUserMessage(subresult.UserMessage);

            subresult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 0, 0, ToleranceSpecifications.FivePercent);
            result.AddToUserMessage(subresult.UserMessage);

            // This closing line is added after every sub-message, so it always ends the message
            // text.
            result.AddToUserMessage("Standard Parts Selection Complete.");
            return result;
        }

        /// <summary>
        /// Calculate Timing Resistor Spec
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns>the operation result with the user messages</returns>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult result = new OperationResult(true, "\nTiming resistor calculation started.");

            // The socket is marked as needed before its Target limits are written.
            Socket socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            socket.Target.IsNeeded = true;

            // The design frequency is in hertz; dividing by 1000000f gives megahertz for the
            // empirical formula. For example, 300000 Hz becomes 0.3.
            float FrequencySwitchingInMhz = _DesignSpecToUse.FrequencySwitching / 1000000f;
            // The formula is R = (37.736 / f_MHz − 5.9) × 1000 ohms. At 0.5 MHz: 37.736 / 0.5 =
            // 75.472, minus 5.9 is 69.572, times 1000 is 69572 Ω before rounding. At 0.3 MHz it
            // gives 119887 Ω.
            socket.Target.ValueMax = ((37.736 / (FrequencySwitchingInMhz)) - 5.9) * 1000;
            socket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(socket.Target.ValueMax, StandardValueOptions.FindClosest);
            // The resistor power limit is BiasVoltage² / R. For example, a 5 V bias across 47000 Ω
            // gives 25 / 47000 ≈ 5.3e-4 W.
            socket.Target.WattageMax = Math.Pow(_Controller.BiasVoltage, 2) / socket.Target.ValueMax;

            // The clamps run after standard-value rounding, so a clamped value is kept as 118000
            // or 35400 even if it is not a standard value. The 300 kHz example (119887 Ω) ends at
            // 118000.
            if (socket.Target.ValueMax > 118000) {
                socket.Target.ValueMax = 118000;
            }

            // Working the formula backwards, 118000 Ω corresponds to about 0.305 MHz and 35400 Ω
            // to about 0.914 MHz. Frequencies outside that band are held at these edge values.
            if (socket.Target.ValueMax < 35400) {
                socket.Target.ValueMax = 35400;
            }

            result.AddToUserMessage("Timing Resistor Spec Calculated.");
            return result;
        }

        /// <summary>
        /// Calculate Current Limit Resistor Spec
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns>the operation result with the user messages</returns>
        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {
            double RdsOn;
            // Vref comes from the selected controller. It scales the sense current computed from
            // the timing resistor below.
            double Vref = _Controller.Vref;
            // The high-side on-resistance is multiplied by this 1.5 factor when sizing the limit
            // resistor.
            double CurrentLimitFactor = 1.5;

            Socket highSideSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // The larger of the high-side FET resistances computed at VinMax and at VinMin is
            // used. The FET's actual values must already be filled in before this method runs.
            RdsOn = DesignCalculations.GetLarger(highSideSocket.ActualCalulatedWithVinMax.Resistance, highSideSocket.ActualCalulatedWithVinMin.Resistance);

            bool useUserCurrentLimit = true;
            double currentLimit;
            // A user-entered current limit takes precedence. The automatic value is used only when
            // IoutCurrentLimit has no value.
            double? userCurrentLimit = _DesignSpecUserInput.GetChannel(ChannelNum).IoutCurrentLimit;
            if (!userCurrentLimit.HasValue)
            {
                useUserCurrentLimit = false;
            }

            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            if (!useUserCurrentLimit)
            {
                double rippleCurrent = DesignCalculations.GetLarger(inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent, inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent);
                // The automatic limit is 1.4 × IoutMax plus half the larger peak-to-peak inductor
                // ripple. For example, 20 A with 4 A ripple gives 1.4 × 20 + 2 = 30 A.
                currentLimit = 1.4 * _DesignSpecToUse.GetChannel(ChannelNum).IoutMax + rippleCurrent / 2;
            }
            else
            {
                currentLimit = _DesignSpecUserInput.GetChannel(0).IoutCurrentLimit.Value;
            }

            // The Value of the timing resistor already placed in its socket is read here. The
            // timing resistor must be chosen before this calculation.
            double timingResistor = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorTiming)).Value;
            // The sense current is 20 × Vref / R_timing. For example, if Vref were 0.7 V and
            // R_timing 100000 Ω, this gives 1.4e-4 A.
            double senseCurrent = 20 * Vref / timingResistor;
            // The limit resistor is 1.5 × RdsOn × I_limit / I_sense. Continuing the example with
            // RdsOn = 0.01 Ω and 30 A: 1.5 × 0.01 × 30 / 1.4e-4 ≈ 3214 Ω before rounding to the
            // closest standard value.
            double limitResistor = CurrentLimitFactor * RdsOn * currentLimit / senseCurrent;
            limitResistor = DesignCalculations.FindStandardValueResistor(limitResistor, StandardValueOptions.FindClosest);

            Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit).Target.ValueMax = limitResistor;
            // The power limit is I_sense² × R, using the rounded value. In the example, (1.4e-4)²
            // × 3214 ≈ 6.3e-5 W.
            Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit).Target.WattageMax = senseCurrent * senseCurrent * limitResistor;

            return new OperationResult(true, "Current Limit Resistor Spec Calculated.");
        }
        
        /// <summary>
        /// Calculate Slow Start capacitor.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // Icss is a fixed charging current of 3.3e-6 A.
            double Icss = 3.3e-6;

            Socket socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            socket.Target.IsNeeded = true;
            // The slow-start capacitance is C = t_ss × Icss / Vref. For example, 0.0046 s × 3.3e-6
            // A / 0.7 V ≈ 2.17e-8 F (about 21.7 nF) before rounding to the closest standard
            // capacitor.
            socket.Target.ValueMax = _DesignSpecToUse.SoftStartTime * Icss / _Controller.Vref;
            socket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(socket.Target.ValueMax, StandardValueOptions.FindClosest);
            // The capacitor's working voltage is taken as Vref. A rating target is then derived
            // from that voltage by Capacitor.FindReasonableVoltageRatingForVoltage.
            socket.Target.VoltageMax = _Controller.Vref;
            socket.Target.VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(socket.Target.VoltageMax);
            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        /// <summary>
        /// Calculate snubber Capacitor and resistor
        /// </summary>
        /// <param name="ChannelNum"></param>
        ///<param name="Enable"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {
            double MaxWatt;

            // MaxWatt holds a voltage: Vout plus half the output ripple. For example, 5 V with 0.1
            // V ripple gives 5.05.
            MaxWatt = ((_DesignSpecToUse.GetChannel(ChannelNum).Vout + (_DesignSpecToUse.GetChannel(ChannelNum).VoRipple / 2)));

	        Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.IsNeeded = true;
            // The snubber parts take fixed values: 15 × 10^-9 (15e-9) for the capacitor and 2.2
            // for the resistor. Only the capacitor's voltage limit depends on the spec.
            Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.ValueMax =  15 * Math.Pow(10, -9);          
            Channels.getSocket(0, ElementRoles.CapacitorSnubber).Target.VoltageMax = ((_DesignSpecToUse.GetChannel(ChannelNum).Vout + (_DesignSpecToUse.GetChannel(ChannelNum).VoRipple / 2)));

            Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.IsNeeded = true;
            Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.ValueMax = 2.2;
            // The resistor power limit is V² / R, using the 2.2 just stored. In the example, 5.05²
            // / 2.2 = 25.5025 / 2.2 ≈ 11.6 W.
            Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.WattageMax = ((MaxWatt*MaxWatt)/(Channels.getSocket(0, ElementRoles.ResistorSnubber).Target.ValueMax));

            return new OperationResult(true, "Snubber Resistor & Capacitor are selected.");
        } 

        /// <summary>
        /// PWM Gain comes from this function
        /// </summary>
        /// <param name="VinMax"></param>
        /// <param name="VinMin"></param>
        /// <returns></returns>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // The result comes from channel 0's VinMax divided by 1.25, not from the two
            // arguments. For example, a VinMax of 12 V gives 9.6.
            double PreDriverVoltage = _DesignSpecToUse.GetChannel(0).VinMax / 1.25;
            return PreDriverVoltage;
        }

        /// <summary>
        /// returns the position of the part in the part list excluding the compensation values.  the returned position is position of the part in the database part list.
        /// </summary>
        /// <param name="Role">Role</param>
        /// <returns>Part Position</returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            
            // Each of the 29 roles handled below maps to the ElementPositions member with the same
            // name. Any other role falls to default and returns -1. The ChannelNum argument does
            // not affect the result.
            int position = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    position = (int)ElementPositions.CapacitorInBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.ResistorCurrentLimit:
                    position = (int)ElementPositions.ResistorCurrentLimit;
                    break;
                case ElementRoles.ResistorOutputSenseBottom:
                    position = (int)ElementPositions.ResistorOutputSenseBottom;
                    break;
                case ElementRoles.ResistorOutputSenseTop:
                    position = (int)ElementPositions.ResistorOutputSenseTop;
                    break;
                case ElementRoles.CapacitorCompC7:
                    position = (int)ElementPositions.CapacitorCompC7;
                    break;
                case ElementRoles.ResistorCompR3:
                    position = (int)ElementPositions.ResistorCompR3;
                    break;
                case ElementRoles.CapacitorCompC6:
                    position = (int)ElementPositions.CapacitorCompC6;
                    break;
                case ElementRoles.CapacitorCompC8:
                    position = (int)ElementPositions.CapacitorCompC8;
                    break;
                case ElementRoles.ResistorCompR5:
                    position = (int)ElementPositions.ResistorCompR5;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    position = (int)ElementPositions.CapacitorSlowStart;
                    break;
                case ElementRoles.ResistorTiming:
                    position = (int)ElementPositions.ResistorTiming;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    position = (int)ElementPositions.ResistorCompBotDivider;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    position = (int)ElementPositions.ResistorCompTopDivider;
                    break;
                case ElementRoles.CapacitorBoot:
                    position = (int)ElementPositions.CapacitorBoot;
                    break;
                case ElementRoles.MosFETHighSide:
                    position = (int)ElementPositions.MosFETHighSide;
                    break;

                case ElementRoles.CapacitorByPass:
                    position = (int)ElementPositions.CapacitorByPass;
                    break;
                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorVdd:
                    position = (int)ElementPositions.CapacitorVdd;
                    break;
                case ElementRoles.MosFETLowSide:
                    position = (int)ElementPositions.MosFETLowSide;
                    break;

                case ElementRoles.ResistorSnubber:
                    position = (int)ElementPositions.ResistorSnubber;
                    break;
                case ElementRoles.CapacitorSnubber:
                    position = (int)ElementPositions.CapacitorSnubber;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapacitorOutBulk;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    position = (int)ElementPositions.CapacitorOutHighFreq;
                    break;

                case ElementRoles.ResistorPowerGood:
                    position = (int)ElementPositions.ResistorPowerGood;
                    break;
                case ElementRoles.ResistorGateTop:
                    position = (int)ElementPositions.ResistorGateTop;
                    break;
                case ElementRoles.ResistorSwitchNode:
                    position = (int)ElementPositions.ResistorSwitchNode;
                    break;
                case ElementRoles.ResistorGateBot:
                    position = (int)ElementPositions.ResistorGateBot;
                    break;

                // -1 is the only result outside the 0–28 position range, so callers can use it to
                // tell that a role has no part position in this design.
                default:
                    position = -1;
                    break;
            }
            return position;
        }

        /// <summary>
        /// Returns the Role of the part based on its database part list position excluding compensation values.
        /// </summary>
        /// <param name="Pos">Position</param>
        /// <returns>Element Role. If fails, returns ElementRoles.RoleNotDefined</returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementRoles role;

            try
            {
                // In C#, casting an int to an enum does not check its range. A Pos outside 0–28
                // becomes an undefined ElementPositions value, reaches the default branch and
                // yields RoleNotDefined.
                ElementPositions PartPosition = (ElementPositions)Pos;
                role = ElementRoles.RoleNotDefined;
                switch (PartPosition)
                {
                    // This switch is the inverse of the one in GetPartPositionByRole. Adding a
                    // role to one switch without the other breaks the round trip between positions
                    // and roles.
                    case ElementPositions.Controller:
                        role = ElementRoles.Controller;
                        break;
                    case ElementPositions.CapacitorInBulk:
                        role = ElementRoles.CapacitorInBulk;
                        break;
                    case ElementPositions.CapacitorInHighFreq:
                        role = ElementRoles.CapacitorInHighFreq;
                        break;
                    case ElementPositions.ResistorCurrentLimit:
                        role = ElementRoles.ResistorCurrentLimit;
                        break;
                    case ElementPositions.ResistorOutputSenseBottom:
                        role = ElementRoles.ResistorOutputSenseBottom;
                        break;
                    case ElementPositions.ResistorOutputSenseTop:
                        role = ElementRoles.ResistorOutputSenseTop;
                        break;
                    case ElementPositions.CapacitorCompC7:
                        role = ElementRoles.CapacitorCompC7;
                        break;
                    case ElementPositions.ResistorCompR3:
                        role = ElementRoles.ResistorCompR3;
                        break;
                    case ElementPositions.CapacitorCompC6:
                        role = ElementRoles.CapacitorCompC6;
                        break;
                    case ElementPositions.CapacitorCompC8:
                        role = ElementRoles.CapacitorCompC8;
                        break;
                    case ElementPositions.ResistorCompR5:
                        role = ElementRoles.ResistorCompR5;
                        break;
                    case ElementPositions.CapacitorSlowStart:
                        role = ElementRoles.CapacitorSlowStart;
                        break;
                    case ElementPositions.ResistorTiming:
                        role = ElementRoles.ResistorTiming;
                        break;
                    case ElementPositions.ResistorCompBotDivider:
                        role = ElementRoles.ResistorCompBotDivider;
                        break;
                    case ElementPositions.ResistorCompTopDivider:
                        role = ElementRoles.ResistorCompTopDivider;
                        break;
                    case ElementPositions.CapacitorBoot:
                        role = ElementRoles.CapacitorBoot;
                        break;
                    case ElementPositions.MosFETHighSide:
                        role = ElementRoles.MosFETHighSide;
                        break;

                    case ElementPositions.CapacitorByPass:
                        role = ElementRoles.CapacitorByPass;
                        break;
                    case ElementPositions.Inductor:
                        role = ElementRoles.Inductor;
                        break;
                    case ElementPositions.CapacitorVdd:
                        role = ElementRoles.CapacitorVdd;
                        break;
                    case ElementPositions.MosFETLowSide:
                        role = ElementRoles.MosFETLowSide;
                        break;

                    case ElementPositions.ResistorSnubber:
                        role = ElementRoles.ResistorSnubber;
                        break;
                    case ElementPositions.CapacitorSnubber:
                        role = ElementRoles.CapacitorSnubber;
                        break;
                    case ElementPositions.CapacitorOutBulk:
                        role = ElementRoles.CapacitorOutBulk;
                        break;
                    case ElementPositions.CapacitorOutHighFreq:
                        role = ElementRoles.CapacitorOutHighFreq;
                        break;

                    case ElementPositions.ResistorPowerGood:
                        role = ElementRoles.ResistorPowerGood;
                        break;
                    case ElementPositions.ResistorGateTop:
                        role = ElementRoles.ResistorGateTop;
                        break;
                    case ElementPositions.ResistorSwitchNode:
                        role = ElementRoles.ResistorSwitchNode;
                        break;
                    case ElementPositions.ResistorGateBot:
                        role = ElementRoles.ResistorGateBot;
                        break;

                    default:
                        role = ElementRoles.RoleNotDefined;
                        break;
                }
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;

            }
            return role;
        }

        /// <summary>
        /// Returns the Reference Designator based on its position in the database part list.  If ElementPosition does not exist, will return a "NoRefDes".
        /// </summary>
        /// <param name="Position">Position</param>
        /// <returns>Reference Designator (i.e. R1)</returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined checks that Position is one of 0–28. A defined value is turned into
            // its member name, so 3 gives "R3" and 0 gives "U1"; any other int gives "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position) == true) //Checks to see if enumeration exists
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            else
                return "NoRefDes";
        }

        /// <summary>
        /// Returns a list because enum for the Topology
        /// </summary>
        /// <returns>List of constants in this topology enumeration</returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            // Enum.GetValues returns all 29 ElementPositions values in ascending numeric order, 0
            // through 28.
            return Enum.GetValues(typeof(DesignTPS40021.ElementPositions));

        }

        /// <summary>
        /// Returns which parts are readonly;  Controller is readonly
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override Boolean GetSocketReadOnlyInfoByPosition(int Pos)
        {
            // Only position 0, the controller, is read-only. Every other int, including values
            // outside the enum, returns false.
            bool socketIsReadOnly = false;

            // ElementPositions Layout has to be Identical to Database positions
            ElementPositions DbPos = (ElementPositions)Pos;

            // Casting Pos to the enum does not validate it, so unknown positions simply fall into
            // the default branch.
            switch (DbPos)
            {
                case ElementPositions.Controller:
                    socketIsReadOnly = true;
                    break;
                default:
                    socketIsReadOnly = false;
                    break;
            }
            return socketIsReadOnly;
        }

        /// <summary>
        /// Returns the Socket type of the part based on its database part list position.
        /// If ElementPosition does not exist, will return a "SocketTypes.NotDefined"
        /// </summary> 
        /// <param name="Pos">Position</param>
        /// <returns>Socket Type. If fails, returns SocketTypes.NotDefined</returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            SocketTypes SocketType;
            try
            {
                ElementPositions PartPosition = (ElementPositions)Pos;

                SocketType = SocketTypes.NotDefined;
                switch (PartPosition)
                {
                    // Fourteen positions are fixed support parts whose label is the only thing a
                    // user can change. These include the output-sense resistors, which Decouple
                    // fills from the compensation divider.
                    case ElementPositions.ResistorCurrentLimit:
                    case ElementPositions.ResistorOutputSenseBottom:
                    case ElementPositions.ResistorOutputSenseTop:
                    case ElementPositions.CapacitorSlowStart:
                    case ElementPositions.ResistorTiming:
                    case ElementPositions.CapacitorBoot:
                    case ElementPositions.CapacitorByPass:
                    case ElementPositions.CapacitorVdd:
                    case ElementPositions.ResistorSnubber:
                    case ElementPositions.CapacitorSnubber:
                    case ElementPositions.ResistorPowerGood:
                    case ElementPositions.ResistorGateTop:
                    case ElementPositions.ResistorSwitchNode:
                    case ElementPositions.ResistorGateBot:
                        SocketType = SocketTypes.OnlyLabelCanBeChanged;
                        break;

                    // Five compensation parts and the top divider resistor are typed as
                    // compensation sockets. The bottom divider gets its own output-voltage-divider
                    // type below.
                    case ElementPositions.ResistorCompR3:
                    case ElementPositions.CapacitorCompC6:
                    case ElementPositions.CapacitorCompC7:
                    case ElementPositions.CapacitorCompC8:
                    case ElementPositions.ResistorCompR5:
                    case ElementPositions.ResistorCompTopDivider:
                        SocketType = SocketTypes.Compensation;
                        break;

                    case ElementPositions.ResistorCompBotDivider:
                        SocketType = SocketTypes.OuputVoltageDivider;
                        break;

                    // The remaining eight defined positions are Normal: controller, input bulk and
                    // high-frequency capacitors, both FETs, inductor, and output bulk and
                    // high-frequency capacitors. Because the cast does not check range, an
                    // undefined int also lands here and returns Normal.
                    default:
                        SocketType = SocketTypes.Normal;
                        break;
                }

            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;

            }
            return SocketType;
        }
        #endregion

    }

}
