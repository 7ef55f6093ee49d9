/*
 * Builds and sizes a single-channel design for the TPS6224x controller family. The constructor
 * fixes the output bulk capacitor to one 10 µF ceramic, sets clamped gate-voltage behaviors and
 * custom messages, loads the schematic registered under "TPS62240", and stores the default design
 * inputs. Enum-based methods translate between seven slot indices, element roles, default
 * reference designators and socket types. For a TPS62240, TPS62260 or TPS62290 whose Vout exceeds
 * the controller Vref, CalculateSpecForCompensationSelection writes divider and feedforward
 * targets into their sockets, and SelectCompensationComponents must run afterwards, because it
 * picks parts from those targets. Otherwise those slots get empty elements, and the schematic
 * shows the no-compensation picture. The Vout min/max overrides compute a resistive-drop voltage
 * only at a duty cycle of exactly 1.0.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS6224x : DesignLoPwrDC
    {
        /// <summary>
        /// Only channel index 0 exists; the schematic edits use it to address the single channel.
        /// </summary>
        private enum ChannelsNames { Ch1 = 0 }

        public DesignTPS6224x()
            : base()
        {
            // The base output-bulk specification is replaced with a fixed-value, fixed-type one.
            // The three casts below depend on this assignment happening first, since "as" would
            // otherwise return null and the property writes would throw NullReferenceException.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorFixedValueFixedType();
            (this.PartSpecificationCapacitorOutputBulk as PartSpecificationOutputCapacitorFixedValueFixedType).FixedCapType =
                ElementTypes.CapCeramic;

            (this.PartSpecificationCapacitorOutputBulk as PartSpecificationOutputCapacitorFixedValueFixedType).FixedQty =
                1;

            (this.PartSpecificationCapacitorOutputBulk as PartSpecificationOutputCapacitorFixedValueFixedType).
                FixedValue = 0.00001; //10uF

            // The high side and low side get identical clamped gate-voltage settings.
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 5.0, 0.0, 1);
            this.GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 5.0, 0.0, 1);
            this.CustomMessagesBehavior = new CustomMessagesTPS6224x();
            // Every family member loads the schematic registered under "TPS62240", so they all
            // share one schematic.
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter tableAdapterSchematic = new
                EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();

            // The ID is seeded with 0 before the by-ref lookup. If the lookup leaves it null,
            // reading Value below throws InvalidOperationException.
            int? retSchID_nullable = 0;

            tableAdapterSchematic.GetDataByBasePartReference("TPS62240", ref retSchID_nullable);

            _SchematicID = retSchID_nullable.Value;

            this.LoadSchematicXamlFile();

            // These defaults describe a one-channel design prioritizing efficiency with ceramic
            // output capacitors. The single channel is filled in below, after construction of this
            // object.
            _DesignSpecDefaults =
                new DesignInput(
                    1, //How many Channels
                    DesignPriorities.Efficiency, //Design Priority
                    ElementTypes.CapCeramic, // Output Capacitor Type
                    false, //Output Cap places in Corners
                    true, //OutputDecouplingIsNeeded.
                    true, // UserWantsLargeOutputDecouplingCapacitor.
                    true, // UserWantsExternalCompensation.
                    500, // UserDefinedK.
                    true, // InputDecouplingIsNeeded.
                    25, // Input Voltage Maximum
                    2250000,
                    ControllerApplicationTypes.Simple, // Application
                    0

                );

            DesignInputChannel defaultchannel =
                new DesignInputChannel(
                    1.8, // Vout
                    3, // IoutMax
                    6, //VinMax
                    0.3, //VoRipple
                    0.001, //UserDefinedTss
                    2, //UserDefinedDelta diCycle
                    0.03, //UserDefinedDelta Iripple
                    0.5, //UserDefinedDelta VinRipple
                    10, //UserDefinedKilohmsSeries
                    4, //UserDefinedFrequency Scale Factor"
                    10, //UserDefinedMinimum Phase Margin
                    30, //UserDefinedFrequencyCrossover
                    0
                );
            // Index 0 matches ChannelsNames.Ch1, which is the only channel the rest of the class
            // addresses.
            _DesignSpecDefaults.SetChannel(0, defaultchannel);
        }

        /// <summary>
        /// The seven slots have indices 0 to 6. DefaultRefDes pairs with them by index, so
        /// ResDividerOutputTop is R1, ResDividerOutputBottom is R2, CapacitorFeedForward is C2 and
        /// CapOutputBulk is C3. Appending a new entry keeps stored indices valid, while inserting
        /// one shifts them.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            CapInputHighFreq,
            Inductor,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            CapacitorFeedForward,
            CapOutputBulk,
            //DO NOT ADD ELEMENTS IN THE MIDDLE OF THIS LIST, ONLY TO THE END !
        }

        public enum DefaultRefDes
        {
            U1,
            C1,
            L1,
            R1,
            R2,
            C2,
            C3,
        }

        /// <summary>
        /// ChannelNum is not read. Roles with no slot here, such as MosFETHighSide, return -1 even
        /// though other methods in this class fetch sockets for them by role.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles Role)
        {
            int position = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    position = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    position = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorFeedForward:
                    position = (int)ElementPositions.CapacitorFeedForward;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapOutputBulk;
                    break;

                default:
                    position = -1;
                    break;
            }

            return position;
        }

        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            //casting to make sure that it's a valid element positions
            ElementPositions elementPosition;
            try
            {
                elementPosition = (ElementPositions)Pos;
            }
            catch (Exception ex)
            {
                // Being thorough here... it's very unlikely that the caster would throw an ArgumentException or OverflowException,
                // but just in case...
                return ElementRoles.RoleNotDefined;
            }
            ElementRoles theRole = ElementRoles.RoleNotDefined;

            // An int outside 0 to 6 still becomes an enum value, reaches the default case and
            // yields RoleNotDefined.
            switch (elementPosition)
            {
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapacitorFeedForward:
                    theRole = ElementRoles.CapacitorFeedForward;
                    break;
                case ElementPositions.CapOutputBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }

            return theRole;
        }

        /// <summary>
        /// Gets the default Reference Designator based on the Position.
        /// </summary>
        /// <param name="Position">number representing the position.</param>
        /// <returns>the Position's Name in the enumeration matching the int value </returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // For example, 3 returns "R1" and 7 returns "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }

            return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool SocketReadonlyInfo = false;
            // Only slot 0 (Controller) is read-only. Any other int, including out-of-range values,
            // gives false.
            ElementPositions TheElement = (ElementPositions)Pos;
            if (TheElement == ElementPositions.Controller)
            {
                SocketReadonlyInfo = true;
            }
            else
            {
                SocketReadonlyInfo = false;
            }
            return SocketReadonlyInfo;
        }

        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            //casting to make sure that it's a valid element positions
            ElementPositions elementPosition;
            try
            {
                elementPosition = (ElementPositions)Pos;
            }
            catch (Exception ex)
            {
                // Being thorough here... it's very unlikely that the caster would throw an ArgumentException or OverflowException,
                // but just in case...
                return SocketTypes.NotDefined;
            }
            SocketTypes SocketType;
            // Three slots get special socket types: the feedforward capacitor allows only label
            // changes, the bottom divider is the output-voltage divider, and the top divider is
            // treated as compensation. Every other slot, including the controller and out-of-range
            // values, is Normal.
            switch (elementPosition)
            {
                case ElementPositions.CapacitorFeedForward:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    SocketType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    SocketType = SocketTypes.Compensation;
                    break;
                default:
                    SocketType = SocketTypes.Normal;
                    break;
            }
            return SocketType;
        }

        /// <summary>
        /// The LC target frequency is a fraction of the crossover target: 30% when the output is
        /// above Vref and 15% otherwise. For example, a 30 kHz crossover target gives 9 kHz or 4.5
        /// kHz. The Vout test always reads channel 0 of the spec, while the crossover target comes
        /// from ChannelNum.
        /// </summary>
        protected override double CalculateFrequencyLCTarget(int ChannelNum)
        {
            DesignChannelCalculation Calcs = Channels.getCalculation(ChannelNum);

            if (_DesignSpecToUse.GetChannel(0).Vout > _Controller.Vref)
            {
                return Calcs.FreqCrossOverTarget * 0.30;
            }

            return Calcs.FreqCrossOverTarget * 0.15;
        }

        protected override double CalculateInductorTargetValue(int ChannelNumber, double IoutToUse)
        {
            // The inductor target is a fixed 2.2 µH, whatever the channel or the current passed
            // in.
            return (2.2 * Math.Pow(10, -6)); // 2.2uH
        }

        /// <summary>
        /// Looks for the correct gain calc formula to see which of the items its gain points at can be used with an inductor of
        /// a certain value, at a specific current and output voltage. Sets those equations' inductor value.
        /// </summary>
        /// <param name="theInputsSpec">The Current Design Specification</param>
        /// <param name="ChannelNum">The Current Design Channel</param>
        /// <param name="thePrefs">The current Design Preferences.</param>
        /// <returns>A Operation Result true if successful, or false otherwise.</returns>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec,
                                                                                 int ChannelNum,
                                                                                 DesignPreference thePrefs)
        {
            DesignInputChannel theInputs = theInputsSpec.GetChannel(ChannelNum);
            // Only these three controller types with Vout above Vref get computed divider and
            // feedforward targets. Every other case falls through to a success result saying no
            // external compensation is needed, and leaves those sockets untouched.
            if (this._Controller.ControllerType == ControllerTypes.TPS62240 ||
                this._Controller.ControllerType == ControllerTypes.TPS62260 ||
                this._Controller.ControllerType == ControllerTypes.TPS62290)
            {
                if (theInputs.Vout > _Controller.Vref)
                {
                    // Both divider resistors are limited to 0.0625 W before their values are set.
                    Socket R1Socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                    R1Socket.Target.WattageMax = (double)0.0625;
                    Socket R2Socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                    R2Socket.Target.WattageMax = (double)0.0625;
                    // The calculator is always fetched as TPS62240, so the TPS62260 and TPS62290
                    // share its gain/phase setup.
                    GainPhaseCalculator gainPhaseCalc = RetrievePopulatedGainPhaseCalculator(ControllerTypes.TPS62240,
                        ChannelNum);
                    /*
                     * Formula:
                     * R2 = Vout*90+432/2.7 for all TPS62240, TPS62260, TPS6290.
                     * 
                     * Find R1
                     * R1 = R2 * (Vout-0.8v)/0.8v.
                     */
                    gainPhaseCalc.R2 = ((theInputs.Vout * 90.00) + 432)/2.7*1000.0;
                    // R2 is computed in ohms: the formula yields kilohms, and the factor of 1000
                    // converts them. For Vout = 1.8 V, R2 = (162 + 432) / 2.7 × 1000 = 220 kΩ. R1
                    // then uses the controller Vref rather than a fixed 0.8 V. With Vref = 0.8 V,
                    // R1 = 220 kΩ × 1.0 / 0.8 = 275 kΩ.
                    gainPhaseCalc.R1 = gainPhaseCalc.R2*((theInputs.Vout - _Controller.Vref)/_Controller.Vref);
                    // R1's target is the raw calculated value, and it is derived from the
                    // unrounded R2, while R2's target is rounded down to a standard value just
                    // below.
                    R1Socket.Target.ValueMax = gainPhaseCalc.R1; 
                    
                    // for R2, go for an R that is either equal or smaller than what we calculated.
                    R2Socket.Target.ValueMax =
                        DesignCalculations.FindStandardValueResistor(gainPhaseCalc.R2,
                                                                     StandardValueOptions.FindSmallerOrEqual);

                    /// FEEDFORWARD CAPACITOR CALC.
                    Socket CapacitorOrFeedForwardSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorFeedForward);
                    // The feedforward capacitor target is fixed at 22 pF for every output voltage.
                    CapacitorOrFeedForwardSocket.Target.ValueMax = (Math.Pow(10,-12))*22.0;
                    // The voltage limit is Vout plus half the output ripple. With the defaults of
                    // 1.8 V and 0.3 V ripple, that is 1.95 V, and the capacitor rating is chosen
                    // from this value.
                    CapacitorOrFeedForwardSocket.Target.VoltageMax = theInputs.Vout + (0.5*theInputs.VoRipple);
                    CapacitorOrFeedForwardSocket.Target.VoltageRatingTarget =
                        Capacitor.FindReasonableVoltageRatingForVoltage(CapacitorOrFeedForwardSocket.Target.
                                                                            VoltageMax);

                    // Both this path and the fixed-output path below report Success = true, so
                    // callers cannot tell them apart by the flag, only by the message.
                    OperationResult successresult = new OperationResult(true, "\nCompensation Calculation Complete.");

                    return successresult;
                }
            }
            OperationResult result = new OperationResult(true, "\nFixed Output, No External Compensation Needed.");
            return result;






        }

        protected override OperationResult SelectResistorForDividerBottom(int ChannelNum, DesignInput theInputSpec)
        {
            // Selecting the bottom divider runs the whole compensation selection, so R1, R2 and
            // the feedforward capacitor are chosen together using _DesignCalcs.
            return SelectCompensationComponents(theInputSpec, ChannelNum, _DesignCalcs);
        }

        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum,
                                                                        DesignCalculations CalculationsForSelection)
        {
            // The result starts as success. Each failure below appends a message, merges the
            // failing result with += and returns, so later parts are not selected.
            OperationResult result = new OperationResult(true, "Compensation Components Selection Started.");
            OperationResult SelectResult;
            DesignInputChannel theInputs = theInputSpec.GetChannel(ChannelNum);
            // This uses the same condition as the compensation-spec step and reads the targets
            // that step wrote. If that step has not run, the sockets hold whatever targets they
            // had before.
            if ((this._Controller.ControllerType == ControllerTypes.TPS62240 ||
                 this._Controller.ControllerType == ControllerTypes.TPS62260 ||
                 this._Controller.ControllerType == ControllerTypes.TPS62290) &&
                theInputs.Vout > _Controller.Vref)
            {
                // All three compensation parts are selected at 1% tolerance.
                ToleranceSpecifications theTolToUseWhenSelecting = ToleranceSpecifications.OnePercent;
                Socket R1Socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                SelectResult = SelectVirtualResistorForRole(ChannelNum,
                                                            ElementRoles.ResistorCompTopDivider,
                                                            R1Socket.Target.ValueMax,
                                                            R1Socket.Target.WattageMax,
                                                            theTolToUseWhenSelecting);
                if (!SelectResult.Success)
                {
                    result.AddToUserMessage("Couldn't select R1 from the Database.");
                    return result += SelectResult;
                }
                Socket R2Socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                SelectResult = SelectVirtualResistorForRole(ChannelNum,
                                                            ElementRoles.ResistorCompBotDivider,
                                                            R2Socket.Target.ValueMax,
                                                            R2Socket.Target.WattageMax,
                                                            theTolToUseWhenSelecting);
                if (!SelectResult.Success)
                {
                    result.AddToUserMessage("Couldn't select R2 Resistor from the Database.");
                    return result += SelectResult;
                }
                // Capacitor C2 is acting as Feedforward.
                Socket CapacitorSFeedForwardocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorFeedForward);
                SelectResult = SelectVirtualCapacitorForRole(ChannelNum,
                                                             ElementRoles.CapacitorFeedForward,
                                                             CapacitorSFeedForwardocket.Target.ValueMax,
                                                             CapacitorSFeedForwardocket.Target.WattageMax,
                                                             theTolToUseWhenSelecting);
                if (!SelectResult.Success)
                {
                    result.AddToUserMessage("Couldn't select C2 Capacitor from the Database.");
                    return result += SelectResult;
                }
            }
            else
            {
                // Fixed output: R1, R2 and C2 are not used.
                Resistor emptyresistor = new Resistor();

                emptyresistor.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);

                emptyresistor.Quantity = 1;

                // The same emptyresistor instance is passed for both the top and bottom divider
                // roles.
                UpdateElementByRole(ChannelNum,
                                    ElementRoles.
                                        ResistorCompTopDivider,
                                    emptyresistor);
                UpdateElementByRole(ChannelNum,
                                    ElementRoles.
                                        ResistorCompBotDivider,
                                    emptyresistor);
                EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor emptyCap = new Capacitor();

                emptyCap.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);

                UpdateElementByRole(ChannelNum,
                                    ElementRoles.
                                        CapacitorFeedForward,
                                    emptyCap);
            }

            // This message is also added on the fixed-output path, where empty parts were placed
            // rather than selected.
            result.AddToUserMessage("Compensation Components Selected.");
            return result;
        }

        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // Only channel 0 is inspected. A null or empty R1 is taken to mean no external
            // compensation was designed.
            Resistor R1resistor = (Resistor)Channels.getSocketComponent((int)ChannelsNames.Ch1, ElementRoles.ResistorCompTopDivider); // R1
            if (R1resistor == null || R1resistor.ElementType == ElementTypes.EmptyResistor)
            {
                //no compensation designed
                SchematicNameValueLabelRemove((int)ChannelsNames.Ch1, ElementRoles.ResistorCompBotDivider);
                SchematicNameValueLabelRemove((int)ChannelsNames.Ch1, ElementRoles.ResistorCompTopDivider);
                SchematicNameValueLabelRemove((int)ChannelsNames.Ch1, ElementRoles.CapacitorFeedForward);

                SchematicPictureElementRemovePicturesBasedOnElementRole((int)ChannelsNames.Ch1,
                                                                        ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole((int)ChannelsNames.Ch1,
                                                                        ElementRoles.ResistorCompTopDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole((int)ChannelsNames.Ch1,
                                                                        ElementRoles.CapacitorFeedForward);
                // The picture is added by name, "ExtCompOff" here and "ExtCompOn" below, so those
                // names must exist in the loaded schematic.
                SchematicElementsAddNewPicture("ExtCompOff");
            }
            else
            {
                SchematicElementsAddNewPicture("ExtCompOn");
            }
        }

        protected override double AnalysisCalculateVoutMin(int ChannelNum)
        {
            Socket mosfetSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Socket InductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            DesignChannelCalculation Calculations = Channels.getCalculation(ChannelNum);
            double usedvInMin = _DesignSpecToUse.GetChannel(ChannelNum).VinMin;
            double usedIoutMax = _DesignSpecToUse.GetChannel(ChannelNum).IoutMax;
            // Despite the variable name, this takes the larger of the Rdson values at VinMax and
            // VinMin, which gives the bigger voltage drop.
            double bestRdson = DesignCalculations.GetLarger(mosfetSocket.ActualCalulatedWithVinMax.Resistance, mosfetSocket.ActualCalulatedWithVinMin.Resistance);
            double InductorDCR = ((Inductor)InductorSocket.Component).DCR;
            // Only an exact duty cycle of 1.0 takes the resistive-drop path; any other value, even
            // one very close to 1, uses the base calculation.
            if (Calculations.DutyCycleMax == 1.0)
            {
                
                // At full duty cycle, the output equals the input minus the drop across the switch
                // and inductor. For example, VinMin 3.0 V, IoutMax 3 A, Rdson 0.1 Ω and DCR 0.05 Ω
                // give 3.0 − 3 × 0.15 = 2.55 V.
                return (usedvInMin - (usedIoutMax * (bestRdson + InductorDCR)));
            }
            else
            {
                return base.AnalysisCalculateVoutMin(ChannelNum);
            }
        }

        protected override double AnalysisCalculateVoutMax(int ChannelNum)
        {
            Socket mosfetSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Socket InductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            DesignChannelCalculation Calculations = Channels.getCalculation(ChannelNum);
            double usedvInMax = _DesignSpecToUse.GetChannel(ChannelNum).VinMax;
            double usedIoutMax = _DesignSpecToUse.GetChannel(ChannelNum).IoutMax;
            // As in the minimum case, the larger of the two Rdson values is used.
            double bestRdson = DesignCalculations.GetLarger(mosfetSocket.ActualCalulatedWithVinMax.Resistance, mosfetSocket.ActualCalulatedWithVinMin.Resistance);
            double InductorDCR = ((Inductor)InductorSocket.Component).DCR;
            // Only an exact duty cycle of 1.0 takes the resistive-drop path; any other value uses
            // the base calculation.
            if (Calculations.DutyCycleMax == 1.0)
            {
                
                // This is the same drop formula applied at VinMax. With the default VinMax of 6 V,
                // IoutMax of 3 A and a total resistance of 0.15 Ω, it gives 6 − 0.45 = 5.55 V.
                return (usedvInMax - (usedIoutMax * (bestRdson + InductorDCR)));

            }
            else
            {
                return base.AnalysisCalculateVoutMax(ChannelNum);
            }
        }
    }
}
