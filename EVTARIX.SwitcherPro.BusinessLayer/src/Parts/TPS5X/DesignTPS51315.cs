/*
 * Builds the design rules for one buck controller on top of DesignSWIFT. The constructor installs
 * fixed gate drive, an output-capacitor spec, a message helper, the schematic ID and the default
 * inputs. Two switches translate between the engine's generic ElementRoles and this part's
 * ElementPositions, whose integer values also index DefaultRefDes and the schematic label array.
 * The calculation overrides size the inductor, timing resistor, output divider and current-limit
 * resistor from the channel spec in _DesignSpecToUse. Decouple and
 * UpdateOtherComponentsAfterDesignChange both finish by switching a three-part MLCC network on or
 * off, and the schematic overrides then hide or show that network's labels and handles.
 */
using System;
using System.Diagnostics;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using System.Linq;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Several members read or write channel 0 directly instead of using their ChannelNum argument:
    /// the divider Vout, the whole MLCC network and the schematic overrides. Any change that adds
    /// channels must revisit each of them.
    /// </summary>
    public class DesignTPS51315 : DesignSWIFT
    {

        /// <summary>
        /// Sets up behaviours, then the schematic ID, then the defaults, in that order, so
        /// _SchematicID is already assigned when LoadSchematicXamlFile is called.
        /// </summary>
        public DesignTPS51315()
            : base()
        {
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorTPS51315();
            // Both gate drives use a fixed value of 5 rather than one derived from the input
            // voltage.
            GateVoltageBehaviorHighSide = new GateVoltageIsFixed(5);
            GateVoltageBehaviorLowSide = new GateVoltageIsFixed(5);

            // Other members cast CustomMessagesBehavior back to CustomMessagesTPS51315 to reach
            // its Ton and output-capacitor helpers. Assigning a different type here would make
            // those casts throw InvalidCastException.
            CustomMessagesBehavior = new CustomMessagesTPS51315();
    
            {
                DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
                // The adapter writes the schematic ID back through this ref argument. If it sets
                // the value to null, position.Value on the next lines throws
                // InvalidOperationException.
                int? position = 0;
                adapter.GetDataByBasePartReference("TPS51315", ref position);
                this._SchematicID = position.Value;
            }
            LoadSchematicXamlFile();
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, true, true, true, 1.06E-03, true, 25, 250000, ControllerApplicationTypes.Simple, 3);
            // Channel 0 defaults. SetChannel below stores this channel at index 0 of the default
            // input, where the calculation methods read it.
            var newChannel = new DesignInputChannel(1.5, 4.5, 14, 10, 0.1, 15, 0.03, 1, TRANSIENT_SWIFT_CURRENT_STEP, TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60);
            this._DesignSpecDefaults.SetChannel(0, newChannel);
        
            this._NetListSupported = false;
            this._KagrSpec = 0.1; // for  MLCC based design; if ESR based design, ResSpecWithSizeWithResR6 =  0.23 
            Channels.getCalculation(0).Kfactor = 0.3; // for MLCC needs to be tuned with 0.3


        }

        /// <summary>
        /// Returns true unconditionally, so any caller that checks it bypasses the loop
        /// calculations for this part.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        /// <summary>
        /// By default, it returns -1, which means a role that is
        /// not defined by the parts. This override is a core part
        /// of how the Switch Pro works, as the role is how the engine
        /// maps actions to components generically. Never return
        /// a position that a part that does not exist, always return -1
        /// if there is no position available from the part for a given role.
        /// </summary>
        /// <param name="ChannelNum">Not used for this part and can be any value.</param>
        /// <param name="Role">The role in question.</param>
        /// <returns>Resulting part position.</returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int position = -1; //donnot have valid role, return -1

            // Keep this switch the exact inverse of GetRoleByPartPosition. Each of the 19
            // positions appears in exactly one case in both methods, so a role survives a round
            // trip, e.g. ResistorCompExtraR goes to ResDischarge (5) and 5 comes back as
            // ResistorCompExtraR. A role with no case keeps -1.
            switch (Role)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    position = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapInputHF;
                    break;
                case ElementRoles.CapacitorBoot:
                    position = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorTiming:
                    position = (int)ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    position = (int)ElementPositions.CapOutputHF;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    position = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    position = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                // Several role names do not match their position names. ByPass and ByPassExtra map
                // to the two RC-filter capacitors, ResistorCompExtraR maps to the discharge
                // resistor, ResistorRst maps to the RC-filter resistor, and the Ovth and Th1 roles
                // map to the MLCC network.
                case ElementRoles.CapacitorByPass:
                    position = (int)ElementPositions.CapRCFilter1_5V;
                    break;
                case ElementRoles.CapacitorByPassExtra:
                    position = (int)ElementPositions.CapRCFilter2_5V;
                    break;
                case ElementRoles.ResistorPowerGood:
                    position = (int)ElementPositions.ResPowerGood;
                    break;
                case ElementRoles.ResistorCurrentLimit:
                    position = (int)ElementPositions.ResCurrentLimit;
                    break;
                case ElementRoles.ResistorCompExtraR:
                    position = (int)ElementPositions.ResDischarge;
                    break;
                case ElementRoles.ResistorRst:
                    position = (int)ElementPositions.ResRCFilter5V;
                    break;
                case ElementRoles.CapacitorOvth1:
                    position = (int)ElementPositions.CapMLCC_c;
                    break;
                case ElementRoles.CapacitorOvth2:
                    position = (int)ElementPositions.CapMLCC_Cc;
                    break;
                case ElementRoles.ResistorTh1:
                    position = (int)ElementPositions.ResMLCC;
                    break;
            }
            return position;
        }

        /// <summary>
        /// Returns the corresponding starting Role for a given position.
        /// Used to establish the starting Role for new parts.
        /// </summary>
        /// <param name="Pos">The element position being examined.</param>
        /// <returns>The Role associated with the given element position.</returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementRoles position;
            try
            {
                // Casting an int to an enum does not validate it. A value such as 19 or -1 matches
                // no case below and returns RoleNotDefined.
                ElementPositions par = (ElementPositions)Pos;
                position = ElementRoles.RoleNotDefined;
                switch (par)
                {
                    case ElementPositions.Controller:
                        position = ElementRoles.Controller;
                        break;
                    case ElementPositions.CapBoot:
                        position = ElementRoles.CapacitorBoot;
                        break;

                    case ElementPositions.CapInputBulk:
                        position = ElementRoles.CapacitorInBulk;
                        break;
                    case ElementPositions.CapInputHF:
                        position = ElementRoles.CapacitorInHighFreq;
                        break;
                    case ElementPositions.CapOutputBulk:
                        position = ElementRoles.CapacitorOutBulk;
                        break;

                    case ElementPositions.CapOutputHF:
                        position = ElementRoles.CapacitorOutHighFreq;
                        break;
                    case ElementPositions.CapRCFilter1_5V:
                        position = ElementRoles.CapacitorByPass;
                        break;
                    case ElementPositions.CapRCFilter2_5V:
                        position = ElementRoles.CapacitorByPassExtra;
                        break;

                    case ElementPositions.Inductor:
                        position = ElementRoles.Inductor;
                        break;
                    case ElementPositions.ResCurrentLimit:
                        position = ElementRoles.ResistorCurrentLimit;
                        break;
                    case ElementPositions.ResDischarge:
                        position = ElementRoles.ResistorCompExtraR;
                        break;
                    case ElementPositions.ResDividerOutputBottom:
                        position = ElementRoles.ResistorCompBotDivider;
                        break;

                    case ElementPositions.ResDividerOutputTop:
                        position = ElementRoles.ResistorCompTopDivider;
                        break;
                    case ElementPositions.ResPowerGood:
                        position = ElementRoles.ResistorPowerGood;
                        break;
                    case ElementPositions.ResRCFilter5V:
                        position = ElementRoles.ResistorRst;
                        break;
                    case ElementPositions.ResTiming:
                        position = ElementRoles.ResistorTiming;
                        break;
                    case ElementPositions.CapMLCC_c:
                        position = ElementRoles.CapacitorOvth1;
                        break;
                    case ElementPositions.CapMLCC_Cc:
                        position = ElementRoles.CapacitorOvth2;
                        break;
                    case ElementPositions.ResMLCC:
                        position = ElementRoles.ResistorTh1;
                        break;
                }
            }
            catch (Exception)
            {
                position = ElementRoles.RoleNotDefined;
            }
            return position;
        }

        /// <summary>
        /// Gets the part position Enum as a string, only used by the hash table in
        /// SetDefaultHashDesignatorTable().
        /// </summary>
        /// <returns>Returns the enum associated with this part as a string.</returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Position is cast straight into DefaultRefDes, so the order of the two enums is the
            // mapping. Controller (0) gets U1, ResCurrentLimit (1) gets R6, Inductor (11) gets L1
            // and ResMLCC (18) gets R8. A value of 19 or more returns "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                DefaultRefDes part = (DefaultRefDes)Position;

                // Returns the member name, for example "R6" for position 1.
                String defaultRefDes = part.ToString(System.Globalization.CultureInfo.InvariantCulture);

                return defaultRefDes;
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns the position enum in an array for this part.
        /// Should be protected.
        /// </summary>
        /// <returns>The enum as an array, obviously.</returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            // Yields the 19 ElementPositions values, 0 through 18, in declaration order.
            return System.Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// An override of som function in the electrical sheet grid.
        /// Determines if the selected grid cell can be changed by the user.
        // Controller cells shouldn't be changeable by the user. It will
        // cause problems with everything all over.
        // This should be protected.
        /// </summary>
        /// <param name="Pos">The element position in question.</param>
        /// <returns>If the element position is changeable.</returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            // Only Controller (0) is read-only. Every other int returns false, including values
            // outside the enum.
            bool result = false;

            ElementPositions pos = (ElementPositions)Pos;
            if (pos == ElementPositions.Controller)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the socket type for a given position.
        /// </summary>
        /// <param name="Pos">Position integer value.</param>
        /// <returns>OnlyLabelCanBeChanged for the small support parts,
        /// Normal for all other positions.</returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            SocketTypes Type;
            try
            {
                ElementPositions par = (ElementPositions)Pos;
                Type = SocketTypes.NotDefined;
                // The default label shares the Normal branch. Controller, CapOutputHF and any
                // out-of-range int therefore also get Normal, and only the listed support parts
                // get OnlyLabelCanBeChanged.
                switch (par)
                {
                    case ElementPositions.Inductor:
                    case ElementPositions.CapInputBulk:
                    case ElementPositions.CapInputHF:
                    case ElementPositions.CapOutputBulk:
                    default:
                        Type = SocketTypes.Normal;
                        break;
                    case ElementPositions.CapBoot:
                    case ElementPositions.CapMLCC_Cc:
                    case ElementPositions.CapMLCC_c:
                    case ElementPositions.CapRCFilter1_5V:
                    case ElementPositions.CapRCFilter2_5V:
                    case ElementPositions.ResRCFilter5V:
                    case ElementPositions.ResCurrentLimit:
                    case ElementPositions.ResDischarge:
                    case ElementPositions.ResDividerOutputBottom:
                    case ElementPositions.ResDividerOutputTop:
                    case ElementPositions.ResPowerGood:
                    case ElementPositions.ResTiming:
                    case ElementPositions.ResMLCC:
                        Type = SocketTypes.OnlyLabelCanBeChanged;
                        break;
                }
            }
            catch (Exception)
            {
                Type = SocketTypes.NotDefined;
            }
            return Type;
        }

        /// <summary>
        /// Uses the buck ripple formula L = (VinMax − Vout)·Vout / (VinMax·ΔI·fsw). The ripple
        /// current ΔI is a share of IoutMax. The result is clamped to the controller's inductance
        /// limits and then rounded to a standard value.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            DesignInputChannel channelSpec = _DesignSpecToUse.GetChannel(ChannelNum);
            double inductance;
            double rippleShare = 0;
            double IoutMax = _DesignSpecToUse.GetChannel(ChannelNum).IoutMax;
            // At 5 A or more the ripple is 25% of IoutMax, and below 5 A it is 50%. For example, 4
            // A gives 2 A of ripple, while exactly 5 A gives 1.25 A.
            if (IoutMax >= 5)
            {
                rippleShare = IoutMax * 0.25;
            }
            else
            {
                rippleShare = IoutMax * 0.5;
            }
                   
            double VinMax = _DesignSpecToUse.GetChannel(ChannelNum).VinMax;
            double VinMin = _DesignSpecToUse.GetChannel(ChannelNum).VinMax;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double switchingFrequency = _DesignSpecToUse.FrequencySwitching;

            // Worked example: VinMax 12, Vout 1.5, IoutMax 10 (ripple 2.5) and 250 kHz give
            // (10.5·1.5/12)/(2.5·250000) = 1.3125/625000 = 2.1 µH before clamping.
            inductance = 1 / (rippleShare * switchingFrequency) * ((VinMax - Vout) * Vout / VinMax);

            if (_Controller.InductanceMin > inductance) { inductance = _Controller.InductanceMin; }
            if (_Controller.InductanceMax < inductance) { inductance = _Controller.InductanceMax; }
            // Clamping comes first, then rounding to the nearest standard value no larger than the
            // clamped figure.
            inductance = DesignCalculations.FindStandardValueInductor(inductance, StandardValueOptions.FindSmallerOrEqual);

            return inductance;
        }

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket resistorTiming = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double VinMin = _DesignSpecToUse.GetChannel(ChannelNum).VinMin;

            // tOn comes from the message helper, so this value and the helper's reported Ton stay
            // consistent.
            double tOn = ((CustomMessagesTPS51315)CustomMessagesBehavior).ReturnTonValue(_DesignSpecToUse, ChannelNum); 
            // Worked example: tOn 500 ns, VinMin 12 and Vout 1.5 give
            // 1.5·(450e-9/1.9e-11)·(12/1.65) ≈ 1.5·23684·7.27 ≈ 258 kΩ, which is then snapped to
            // the closest standard value. A tOn below 0.05 µs makes the result negative.
            double Rton = 1.5 * ((tOn - 0.05E-6) / 1.9E-11) * (VinMin / (Vout + 0.15));

            // The timing resistor is specified as a 0.0625 W, 1% part and is always marked as
            // needed.
            resistorTiming.Target.WattageMax = 0.0625;
            resistorTiming.Target.Tolerance = ToleranceSpecifications.OnePercent;
            resistorTiming.Target.IsNeeded = true;
            resistorTiming.Target.ValueMax =  DesignCalculations.FindStandardValueResistor(Rton, StandardValueOptions.FindClosest);
            return new OperationResult(true, String.Format("Timing Resistor value calculated to be {0}.",
                Formatter.ConvertToUserFriendlyValue(resistorTiming.Target.ValueMax, ElectricalUnitTypes.Ohms)));
        }

        /// <summary>
        /// Turns the MLCC components on when all output capacitors are ceramic,
        /// otherwise turns them off.
        /// </summary>
        protected void UpdateMLCCComponents()
        {
            // Check MLCC needed
            if (((CustomMessagesTPS51315)CustomMessagesBehavior).AreAllOutputCapsCeramic(Channels, 0))
            {
                // Turning on recomputes and saves the network values on every call, so repeated
                // updates keep them in step with the current inductor, divider and output
                // capacitance.
                TurnOnMLCCComponents();
            }
            else
            {
                TurnOffMLCCComponents();
            }
        }

        /// <summary>
        /// This function checks to see if the MLCC parts should be on or off, then
        /// sets them accordingly.
        /// </summary>
        /// <param name="channelNum">Currently always 0.</param>
        /// <returns>Success or failures.</returns>
        public override OperationResult UpdateOtherComponentsAfterDesignChange(int channelNum)
        {
            // channelNum is not passed on, because UpdateMLCCComponents works on channel 0 only.
            UpdateMLCCComponents();
            return new OperationResult(true, "Successfully updated Current Limit Resistor");
        }

        /// <summary>
        /// Places the fixed-value support parts. For capacitors the arguments after the value are
        /// the voltage rating and tolerance. For resistors they are wattage and tolerance.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");

            // Math.Pow(10, -7) is 100 nF, rated 16, with 10% tolerance.
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, Math.Pow(10, -7), 16, ToleranceSpecifications.TenPercent);

            // The discharge position gets an empty resistor.
            // SchematicAddRemoveSpecialPicturesAndNameValueLabels later labels this position "0Ω".
            SelectEmptyResitorForRole(ChannelNum, ElementRoles.ResistorCompExtraR);

            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 1.0E-06, 16, ToleranceSpecifications.TenPercent);

            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPassExtra, 1.0E-06, 16, ToleranceSpecifications.TenPercent);

            // 10 Ω on the RC-filter resistor and, on the next call, 100 kΩ on the power-good
            // resistor. Both are 0.0625 W, 5%.
            SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorRst, 10.0, 0.0625, ToleranceSpecifications.FivePercent);

            SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 100000.0, 0.0625, ToleranceSpecifications.FivePercent);

            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 1.0E-07, 16, ToleranceSpecifications.TenPercent);

            // Runs after the fixed parts are placed. TurnOnMLCCComponents reads the inductor and
            // both divider resistors from their sockets, so those must already hold components
            // when this runs.
            UpdateMLCCComponents();

            theResult.AddToUserMessage("Standard Parts Selection Complete.");
            return theResult;
        }

        /// <summary>
        /// Sets up the output voltage divider. When Vout is close to Vref, the
        /// bottom divider is left out and the top divider is set to zero.
        /// </summary>
        /// <param name="thePrefs">Tweakable preferences</param>
        /// <param name="theInputsSpec">Design inputs</param>
        /// <returns>Returns success or failures.</returns>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            Socket resDividerBottom;
            // Despite its name, iout holds the peak output voltage.
            double iout = this.CalculatePeakOutputVoltage(ChannelNum);

            OperationResult theResult = new OperationResult(true, "\nCompensation Calculation Complete.");


            Capacitor.FindReasonableVoltageRatingForVoltage(iout);
           
            // Compares channel 0's Vout against Vref·1.01. For a Vref of 0.6, any Vout up to 0.606
            // takes the branch without a divider.
            if (this._DesignSpecToUse.GetChannel(0).Vout <= (this._Controller.Vref * 1.01)) // if Vout close to Vref, don't use top divider, bottom divider or compensation

            {
                resDividerBottom =  Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                // The bottom divider is marked not needed and the top divider targets 0 Ω. This 0
                // Ω top resistor is the case the RFB calculation in TurnOnMLCCComponents handles.
                resDividerBottom.Target.IsNeeded = false; 
                // The variable is reused for the top-divider socket from here on, despite its
                // name.
                resDividerBottom = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                resDividerBottom.Target.ValueMax = 0; 
                resDividerBottom.Target.ValueMax = 0; 
                resDividerBottom.Target.WattageMax = 0.0625;
            }
            else
            {
                // The bottom divider is fixed at 10 kΩ, and the top resistor is derived from it,
                // Vout and Vref.
                double RFB2 = 10e3;

                resDividerBottom = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                resDividerBottom.Target.ValueMax = RFB2;
                resDividerBottom.Target.ValueMax = RFB2;
                resDividerBottom.Target.WattageMax = 0.0625;
                resDividerBottom = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                resDividerBottom.Target.ValueMax = DesignCalculations.CalculateResistorDividerTopResistor(RFB2, this._DesignSpecToUse.GetChannel(0).Vout, this._Controller.Vref);
                // Rounding down to a standard value can only lower the top resistor compared with
                // the calculated figure.
                resDividerBottom.Target.ValueMax = DesignCalculations.FindStandardValueResistor(resDividerBottom.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
                resDividerBottom.Target.WattageMax = 0.0625;
             }

           
            return theResult;
        }


        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {
            double IoutCurrentLimit = this._DesignSpecToUse.GetChannel(ChannelNum).IoutCurrentLimit;

            // Despite its name, IoutMax holds the inductor's peak-to-peak current at VinMax. The
            // inductor must therefore already be chosen and analysed before this method runs.
            double IoutMax = this.Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
            // The valley current is the limit minus half the ripple. Together with the next two
            // steps this multiplies it by 0.007/0.00001 = 700 Ω per amp.
            double Ilimit_valley = (IoutCurrentLimit - (IoutMax)/2) ;

            double ILimit_valley = Ilimit_valley *0.007;

            double resultSpec = (ILimit_valley) / 0.00001;

            // Worked example: a 15 A limit with 3 A of ripple gives 13.5·700 = 9450 Ω. A 20 A
            // limit with 2 A of ripple gives 13300 Ω, which this line caps at 12.1 kΩ. If half the
            // ripple exceeds the limit, the result is negative.
            if (resultSpec > 12.1E+3) { resultSpec = 12.1E3; }
            Socket res = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit);
            res.Target.IsNeeded = true;
            res.Target.ValueMax = DesignCalculations.FindStandardValueResistor(resultSpec, StandardValueOptions.FindClosest);
            res.Target.WattageMax = 0.0625;

            return new OperationResult(true, String.Format("current limit set point = {0}, resistor value calculated as {1}",
                Formatter.ConvertToUserFriendlyValue(IoutCurrentLimit, ElectricalUnitTypes.Amps),
                Formatter.ConvertToUserFriendlyValue(res.Target.ValueMax, ElectricalUnitTypes.Ohms)));
        }

        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The base selection runs first. The fallback below only changes what later selections
            // see and does not alter the returned result.
            OperationResult result = base.SelectCapacitorOutput(CapSpec, theInputSpec, ChannelNum, CalculationsForSelection);
            if (CapSpec.TargetType == ElementTypes.CapPolymerAluminum)
            {
                if (!result.Success)
                {                   
                    // When a polymer-aluminium selection fails, the bulk output spec is swapped
                    // for one that names a single fixed part number. The swap persists on this
                    // object for subsequent selections.
                    PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
                    ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM32ER60J107ME20L";
                }
            }
            return result;
        }

        protected void TurnOnMLCCComponents()
        {
            ((CustomMessagesTPS51315)CustomMessagesBehavior).ReturnTonValue(_DesignSpecToUse, 0);
            // The cast throws if channel 0's inductor socket holds a component that is not an
            // Inductor.
            Inductor theElement = (Inductor)(Channels.getSocketComponent(0, ElementRoles.Inductor));
            double capOvth1;
            double capOvth2;
            double rOvth1 = 15e3;
            double capOvth1RatedVoltage;
            double capOut = ((CustomMessagesTPS51315)CustomMessagesBehavior).ReturnTotalOutputCapValue(Channels, 0);
            // Both network capacitors take the output bulk capacitor's voltage-rating target.
            double capOut1RatedVoltage = Channels.getSocket(0, ElementRoles.CapacitorOutBulk).Target.VoltageRatingTarget;
            const double rOvth1Wattage = 0.0625;

            // The 15 kΩ starting value is rounded up to the nearest standard resistor, at or above
            // 15 kΩ.
            rOvth1 = DesignCalculations.FindStandardValueResistor(rOvth1, StandardValueOptions.FindLargerOrEqual); //Rc

            // Worked example: sizes the capacitor so that R·C matches the inductor's L/DCR time
            // constant. With 1 µH, 2 mΩ DCR and 15 kΩ this gives 1e-6/(0.002·15000) ≈ 33.3 nF,
            // which is then rounded up. If DCR is 0, the double division yields infinity.
            capOvth1 = theElement.Value / (theElement.DCR * rOvth1);
            capOvth1 = DesignCalculations.FindStandardValueCapacitor(capOvth1, StandardValueOptions.FindLargerOrEqual); //Cc

            capOvth1RatedVoltage = capOut1RatedVoltage;

            double resTopDivider = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider)).Value;
            double resBotDivider = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCompBotDivider)).Value;

            // RFB is the parallel value of the divider resistors. If both are 0 (the Vout≈Vref
            // case), RFB is taken as 0.
            double RFB = (resTopDivider + resBotDivider) == 0 ? 0 : resTopDivider * resBotDivider / (resTopDivider + resBotDivider);

            // Worked example: with a 10 kΩ and 15 kΩ divider (RFB = 6 kΩ) and capOvth1 at 33 nF,
            // this gives 15000·33e-9/21000·0.8 ≈ 18.9 nF, which is then rounded down to a standard
            // value.
            capOvth2 = (rOvth1 * capOvth1) / (rOvth1 + RFB)  * 0.80;
            capOvth2 = DesignCalculations.FindStandardValueCapacitor(capOvth2, StandardValueOptions.FindSmallerOrEqual); //Cout

            SelectVirtualResistorForRole(0, ElementRoles.ResistorTh1, rOvth1, rOvth1Wattage, ToleranceSpecifications.OnePercent);
            SelectVirtualCapacitorForRole(0, ElementRoles.CapacitorOvth1, capOvth1, capOvth1RatedVoltage, ToleranceSpecifications.TenPercent);
            SelectVirtualCapacitorForRole(0, ElementRoles.CapacitorOvth2, capOvth2, capOut1RatedVoltage, ToleranceSpecifications.TenPercent);

            // Saves the three positions, ResMLCC (18), CapMLCC_c (17) and CapMLCC_Cc (16), so the
            // stored design matches the new selections.
            SaveUpdateDesignElementsInDesignElementXRefTable(this.GetPartPositionByRole(0, ElementRoles.ResistorTh1));
            SaveUpdateDesignElementsInDesignElementXRefTable(this.GetPartPositionByRole(0, ElementRoles.CapacitorOvth1));
            SaveUpdateDesignElementsInDesignElementXRefTable(this.GetPartPositionByRole(0, ElementRoles.CapacitorOvth2));
        }

        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // The network's state is judged from its resistor alone. An empty resistor removes all
            // three labels, and any other resistor adds the MLCC trace picture.
            Element rOvth1 = Channels.getSocketComponent(0, ElementRoles.ResistorTh1);
            if (rOvth1 != null)
            {
                if (rOvth1.ElementType == ElementTypes.EmptyResistor)
                {
                    SchematicNameValueLabelRemove(0, ElementRoles.ResistorTh1);
                    SchematicNameValueLabelRemove(0, ElementRoles.CapacitorOvth1);
                    SchematicNameValueLabelRemove(0, ElementRoles.CapacitorOvth2);
                }
                else
                {
                    this.SchematicElementsAddNewPicture("MLCCTrace");
                }
            }
            // The label array is indexed by position. The discharge resistor is always shown as
            // 0Ω, matching the empty resistor that Decouple places there.
            SchematicNameValueLabels[(int)ElementPositions.ResDischarge].Value.Text = "0Ω";

            // An empty bottom divider, as left in the Vout≈Vref case, is labelled "Open".
            if (Channels.getSocketComponent(0, ElementRoles.ResistorCompBotDivider).isEmpty())
            {
                SchematicNameValueLabels[(int)ElementPositions.ResDividerOutputBottom].Value.Text = "Open";
            }
        }

        protected override void SchematicAddRemoveSpecialHandles()
        {
            Element rOvth1 = Channels.getSocketComponent(0, ElementRoles.ResistorTh1);
            // Mirrors the label logic: removes the three handles only when the network's resistor
            // is empty. This override adds nothing back.
            if ((rOvth1 != null) && (rOvth1.ElementType == ElementTypes.EmptyResistor))
            {
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorTh1);
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorOvth1);
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorOvth2);
            }
        }

        protected void TurnOffMLCCComponents()
        {
            // Empties all three MLCC positions, then saves each one, the same way
            // TurnOnMLCCComponents saves its selections.
            SelectEmptyResitorForRole(0, ElementRoles.ResistorTh1);
            SelectEmptyCapacitorForRole(0, ElementRoles.CapacitorOvth1);
            SelectEmptyCapacitorForRole(0, ElementRoles.CapacitorOvth2);
            SaveUpdateDesignElementsInDesignElementXRefTable(this.GetPartPositionByRole(0, ElementRoles.ResistorTh1));
            SaveUpdateDesignElementsInDesignElementXRefTable(this.GetPartPositionByRole(0, ElementRoles.CapacitorOvth1));
            SaveUpdateDesignElementsInDesignElementXRefTable(this.GetPartPositionByRole(0, ElementRoles.CapacitorOvth2));
        }

        /// <summary>
        /// Entry n is the designator for ElementPositions value n, because
        /// GetDefaultRefDesByPosition casts the int straight across. Reordering either enum changes
        /// the reference designators.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
            R6,
            R4,
            R2,
            R1,
            R3,
            R5,
            C4,
            C5,
            R7,
            C3,
            L1,
            C6,
            C1,
            C7,
            C2,
            C8,
            C9,
            R8
        }

        /// <summary>
        /// Values 0 to 18 serve as socket positions and as indexes into SchematicNameValueLabels
        /// and DefaultRefDes. Inserting or reordering members shifts all three at once.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            ResCurrentLimit,
            ResTiming,
            ResDividerOutputBottom,
            ResDividerOutputTop,
            ResDischarge,
            ResRCFilter5V,
            CapRCFilter1_5V,
            CapRCFilter2_5V,
            ResPowerGood,
            CapBoot,
            Inductor,
            CapOutputHF,
            CapOutputBulk,
            CapInputHF,
            CapInputBulk,
            CapMLCC_Cc,
            CapMLCC_c,
            ResMLCC
        }

    }
}
