/*
 * Models a boost design whose parts are mostly fixed part numbers or open placeholders instead of
 * values computed from the specification. The constructor sets gate-voltage behaviour, schematic
 * name, measured-data messages and default inputs, and builds a position-to-role map that answers
 * every position and role lookup. Decouple sizes the set resistor and the two divider resistors as
 * virtual parts, and DesignInputAdjustments derives the current limit from the chosen set
 * resistor. UpdateDutyCycleAndIlpp fills defaults for unfilled parts, computes duty-cycle bounds
 * and inductor ripple at both input-voltage extremes and returns early on the first failure.
 * CheckMinimumVin compares VinMin with a limit interpolated from IoutMax.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS61260 : DesignBoost
    {
        /// <summary>
        /// Filled once in the constructor; every override that maps positions, roles, designators
        /// and socket types delegates to it, so changes to parts belong in PopulateComponentMap.
        /// </summary>
        XamlMapper _componentMap;

        public DesignTPS61260()
        {
            // Both switch sides use the same behaviour object type with a 0.0 argument.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);
            SchematicName = "TPS61260";
            // The mapper must exist before PopulateComponentMap runs, because that method adds
            // straight into it.
            _componentMap = new XamlMapper();
            PopulateComponentMap();

            // Messages are drawn from measured data keyed by this board name, which goes with
            // DisplayLoopMeasuredData returning true.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS61260EVM-673", false);


            // The defaults hold a single channel, filled at index 0 below; a derived constructor
            // may replace this whole object with its own defaults.
            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                false,
                true,
                .001,
                true,
                25.0,
                2500000,
                ControllerApplicationTypes.Simple,
                0.0);
            //Set Default Values
            DesignInputChannel DefaultChan1 = new DesignInputChannel(4, 1.9, 2.9,
                                                                        .10, .001, 2.25, .21, .12,
                                                                        10, 4, 10, 30,0.0);
            _DesignSpecDefaults.SetChannel(0, DefaultChan1);

        } // End Constructor

        /// <summary>
        /// Registers nine part positions, 0 through 8, each with a reference designator, role and
        /// socket type; the calls are not in position order, so the position number, not the call
        /// order, ties an entry to a socket. C4, R3 and R2 are registered so that only their labels
        /// can be changed.
        /// </summary>
        void PopulateComponentMap()
        {
            _componentMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            _componentMap.Add(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            _componentMap.Add(5, "C3", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            _componentMap.Add(2, "C2", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            _componentMap.Add(4, "C4", ElementRoles.CapacitorOutBulk, SocketTypes.OnlyLabelCanBeChanged);
            _componentMap.Add(8, "R3", ElementRoles.ResistorLBIBotDivider, SocketTypes.OnlyLabelCanBeChanged);
            _componentMap.Add(7, "R2", ElementRoles.ResistorLBITopDivider, SocketTypes.OnlyLabelCanBeChanged);
            _componentMap.Add(6, "R1", ElementRoles.ResistorRst, SocketTypes.Normal);
            _componentMap.Add(3, "L1", ElementRoles.Inductor, SocketTypes.Normal);

            // Runs only after all nine entries exist, so any check across entries sees the
            // complete map.
            _componentMap.Validate();
        }

        /// <summary>
        /// Populates all of the virtual components
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
        protected override OperationResult Decouple(int channelNumber)
        {
            // Each selection contributes only its user message; the returned result keeps the
            // success value set here whatever the individual selections report.
            OperationResult result = new OperationResult(true, "");
            OperationResult oper;

            // R1 is the set resistor; DesignInputAdjustments later reads its value to derive the
            // current limit, so a 2000 ohm part gives 200 / 2000 * 7 = 0.7.
            Double minimumResistance = 2000;
            oper = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorRst, minimumResistance, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(oper.UserMessage);

            // ***************************************
            // * Calculate R3, the 'Bottom Divider'    *
            // ***************************************
            minimumResistance = 18.2 * 10000;
            // The bottom divider minimum is 18.2 * 10000 = 182000 ohm, and the top divider below
            // is scaled from the same figure.
            oper = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorLBIBotDivider, minimumResistance, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(oper.UserMessage);

            // ***************************************
            // * Calculate R2, the 'Top Divider'       *
            // ***************************************
            double vref = 0.5;
            // Divider ratio for a 0.5 V reference: top = bottom * (Vout / 0.5 - 1), so Vout = 4 V
            // gives 182000 * 7 = 1274000 ohm. Vout is read from channel 0 whatever channelNumber
            // is passed.
            minimumResistance = 18.2 * 10000 * ((_DesignSpecToUse.GetChannel(0).Vout / vref) - 1);
            oper = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorLBITopDivider, minimumResistance, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(oper.UserMessage);

            return result;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            // channelNumber is ignored, so one map serves every channel.
            return _componentMap.GetPartPositionByRole(elementRole);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override ElementRoles GetRoleByPartPosition(int elementPositions)
        {
            // Reverse lookup through the same map as GetPartPositionByRole.
            return _componentMap.GetRoleByPartPosition(elementPositions);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override string GetDefaultRefDesByPosition(int position)
        {
            return _componentMap.GetDefaultRefDesByPosition(position);
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // The array of positions comes from the map, so it covers the nine positions
            // registered in PopulateComponentMap.
            return _componentMap.GetElementPositionsEnumerationArray();
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            // Read-only information and socket type both come from the socket type given to the
            // map when each part was added.
            return _componentMap.GetSocketReadOnlyInfoByPosition(position);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            return _componentMap.GetSocketTypeByPosition(position);
        }

        /// <summary>
        /// Loop calculations are skipped and efficiency is not calculated; loop results are shown
        /// from measured data instead.
        /// </summary>
        public override Boolean SkipLoopCalculations()
        {
            return true;
        }

        public override Boolean IsEfficiencyCalculated()
        {
            return false;
        }

        public override Boolean DisplayLoopMeasuredData()
        {
            return true;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput designInput, Int32 channelNumber, DesignPreference designPreference)
        {
            // No inductor specification is computed; the method only reports success with the
            // specific-inductor message, matching the fixed part chosen in SelectInductor.
            OperationResult msg = new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);
            return msg;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput designInput, Int32 channelNumber, DesignCalculations calculationsForSelection)
        {
            // The inputs and calculations are ignored; the same part number at part position 1 is
            // used for every design.
            Int32 partPos = 1;
            ElementRoles chosedRole = ElementRoles.Inductor;
            String partNr = "LQM2HPN4R7MG0";
            return SetInductorSocket(partNr, channelNumber, chosedRole, partPos);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, Int32 channelNumber, DesignCalculations calculationsForSelection)
        {
            // Input high-frequency capacitor uses the same fixed part as the output high-frequency
            // one in this class.
            Int32 partPos = 1;
            ElementRoles chosedRole = ElementRoles.CapacitorInHighFreq;
            String partNr = "GRM188R60J106ME47D"; // 10uF 6.3V C0603
            return SetCapacitorSocket(partNr, channelNumber, chosedRole, partPos);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult SelectCapacitorInputBulk(DesignInput designInput, DesignCalculations CalculationsForSelection)
        {
            // A role the map does not know is treated as position -1. When the role is mapped, an
            // empty capacitor placeholder with quantity 1 is put in channel 0 and reported as
            // open; otherwise a failure result names the missing role.
            if (GetPartPositionByRole(0, ElementRoles.CapacitorInBulk) != -1)
            {
                Capacitor Capacitor = new Capacitor();
                Capacitor.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                Capacitor.Quantity = 1;
                Channels.setSocketComponent(0, ElementRoles.CapacitorInBulk, Capacitor);
                return new OperationResult(true, string.Format(CultureInfo.CurrentCulture, DesignMessageResource.OpenCapacitorMessage, "Input Bulk"));
            }
            return new OperationResult(false, string.Format(CultureInfo.CurrentCulture, DesignMessageResource.CapacitorNotFoundMessage, "Input Bulk"));
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput designInput, Int32 channelNumber, DesignCalculations designCalculations)
        {
            Int32 partPos = 1;
            ElementRoles chosedRole = ElementRoles.CapacitorOutHighFreq;
            String partNr = "GRM188R60J106ME47D"; // 10uF 6.3V C0603
            return SetCapacitorSocket(partNr, channelNumber, chosedRole, partPos);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "3#")]
        protected override OperationResult SelectCapacitorOutput(ElementSpecification capSpecification, DesignInput designInput, Int32 channelNumber, DesignCalculations calculationsForSelection)
        {
            // Same placeholder handling as the input bulk capacitor, but for the output bulk role;
            // capSpecification is not read.
            if (GetPartPositionByRole(0, ElementRoles.CapacitorOutBulk) != -1)
            {
                Capacitor Capacitor = new Capacitor();
                Capacitor.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                Capacitor.Quantity = 1;
                Channels.setSocketComponent(0, ElementRoles.CapacitorOutBulk, Capacitor);
                return new OperationResult(true, string.Format(CultureInfo.CurrentCulture, DesignMessageResource.OpenCapacitorMessage, "Output Bulk"));
            }
            return new OperationResult(false, string.Format(CultureInfo.CurrentCulture, DesignMessageResource.CapacitorNotFoundMessage, "Output Bulk"));

        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, Int32 channelNumber, DesignPreference designPreference)
        {
            // No compensation specification is computed; the result only reports internal
            // compensation.
            OperationResult message = new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);
            return message;
        }

        protected override void DesignInputAdjustments(Int32 channelNumber, DesignInputNullable designInput)
        {
            // Base adjustments run first, so the current limit written below replaces any value
            // the base set. The limit goes into _DesignSpecDefaults, not into designInput, and
            // stays unchanged when no R1 component is present.
            base.DesignInputAdjustments(channelNumber, designInput);
            //Get the selected R_SET (R1)
            Element R1Element = Channels.getSocketComponent(0, ElementRoles.ResistorRst);
            if (R1Element != null)
            {
                // The cast assumes the component in the set-resistor socket is a Resistor.
                Double r1 = ((Resistor)R1Element).Value;
                _DesignSpecDefaults.GetChannel(channelNumber).IoutCurrentLimit = (200 / r1) * 7;
            }
        }

        /// <summary>
        /// Results are written into the channel calculation and the inductor socket values. The
        /// method also writes assumed values back into switch and diode sockets and may place a
        /// default inductor, so those substitutions persist after it returns.
        /// </summary>
        protected override OperationResult UpdateDutyCycleAndIlpp(Int32 channelNumber)
        { 
            // input and channelSpec both read from _DesignSpecToUse, not from the defaults.
            DesignInput input = _DesignSpecToUse;
            DesignInputChannel channelSpec = _DesignSpecToUse.GetChannel(channelNumber);
            Double duty_max;
            Double duty_min;
            Double Ilpp_max;
            Double Ilpp_min;
            Double indutance;
            Double inductorDcr;
            Double lowSideRdson;
            Double lowSideRdsonVinMax;
            Double vout;
            Double vinMax;
            Double vinMin;
            Double iout;
            Double rSenseResistor;
            Double maxInputCurrent;
            Double minInputCurrent;

            // Any of these sockets or components may be null when the part is not placed, and each
            // null case is handled separately below.
            Socket diode = Channels.getSocket(channelNumber, ElementRoles.DiodeRectifier);
            Socket switchTop = Channels.getSocket(channelNumber, ElementRoles.MosFETHighSide);
            Resistor rSens = (Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCurrentSense);
            Inductor inductor = (Inductor)Channels.getSocketComponent(channelNumber, ElementRoles.Inductor);

            vout = channelSpec.Vout;
            vinMax = channelSpec.VinMax;
            vinMin = channelSpec.VinMin;
            iout = channelSpec.IoutMax;

            // Two low-side resistances are returned; lowSideRdson is paired with the VinMin ripple
            // and lowSideRdsonVinMax with the VinMax ripple further down.
            GetLowSideResitanceForChannel(channelNumber, out lowSideRdson, out lowSideRdsonVinMax);

            // Sense resistance is chosen in order: 10 mOhm when no sense part and no internal
            // resistor exist, the internal resistor when only that exists, 0 for an empty sense
            // part, otherwise the sense part's value.
            rSenseResistor = 0;
            if (rSens == null && _InternalRsenseResistor == null)
            {
                rSenseResistor = 0.010;  //if there is no rSense and no R for switching node, we use 10mO as a rSense for calculation purposes.
            }
            else if (rSens == null && _InternalRsenseResistor != null)
            {
                rSenseResistor = ((Resistor)_InternalRsenseResistor.Component).Value;  // if there is no rSens selectd, the calculations need to use _InternalRSenseresistor that was selected by the tool(for switching node)
            }
            else if (rSens.isEmpty())
            {
                rSenseResistor = 0;
            }
            else
            {
                rSenseResistor = rSens.Value;
            }

            // Despite their names, minInputCurrent and maxInputCurrent carry the high-side switch
            // resistance at VinMax and VinMin. They are 0.1 when there is no switch socket, and a
            // zero resistance is replaced by 10 mOhm and written into the socket.
            if (switchTop == null)
            {
                minInputCurrent = 0.1;
                maxInputCurrent = 0.1;
            }
            else
            {
                if (switchTop.ActualCalulatedWithVinMax.Resistance == 0)
                {
                    switchTop.ActualCalulatedWithVinMax.Resistance = .010;      //switch not filled, will assume Rds(on) = 0.01 for calculations
                }
                if (switchTop.ActualCalulatedWithVinMin.Resistance == 0)
                {
                    switchTop.ActualCalulatedWithVinMin.Resistance = .010;      //switch not filled, will assume Rds(on) = 0.01 for calculations
                }
                minInputCurrent = switchTop.ActualCalulatedWithVinMax.Resistance;
                maxInputCurrent = switchTop.ActualCalulatedWithVinMin.Resistance;
            }
            // A zero forward voltage is replaced by 0.2 V in the socket itself, so later readers
            // of the diode socket see the assumed value.
            if (diode != null)
            {
                if (diode.ActualCalulatedWithVinMax.Voltage == 0)
                {
                    diode.ActualCalulatedWithVinMax.Voltage = .20;            //diode not filled we assume Vf=0.2 for calculations
                }
                if (diode.ActualCalulatedWithVinMin.Voltage == 0)
                {
                    diode.ActualCalulatedWithVinMin.Voltage = .20;            //diode not filled we assume Vf=0.2 for calculations
                }
            }
            // With no inductor, a 1 uH, 80 mOhm part is created and stored in the socket, so later
            // calls find it instead of taking this branch again.
            if (inductor == null)
            {
                inductorDcr = 0.08;
                indutance = 1 / 1000000.0;
                inductor = new Inductor();
                inductor.DCR = inductorDcr;
                inductor.Value = indutance;
                Channels.setSocketComponent(channelNumber, ElementRoles.Inductor, inductor);
            }
            else
            {
                indutance = inductor.Value;
                inductorDcr = inductor.DCR;
            }


            //duty_max
            if (vout < vinMin)
            {
                duty_max = 1;
            }
            else
            {
                duty_max = DutyCycleCalculation.CalculateDutyCycleMax(input, Channels, channelNumber, maxInputCurrent, rSenseResistor);
            }
            DesignChannelCalculation channelCalc = Channels.getCalculation(channelNumber);
            // A value outside (0, 1] returns before anything is stored, leaving DutyCycleMax and
            // every later result from the previous run.
            if (duty_max > 1 || duty_max <= 0) //if a vsw selected is high
            {
                return new OperationResult(false, "Calculation for Max Duty Cycle Failed.");
            }
            channelCalc.DutyCycleMax = duty_max;
            //duty_min
            if (vout < vinMax)
            {
                duty_min = 1;
            }
            else
            {
                duty_min = DutyCycleCalculation.CalculateDutyCycleMin(input, Channels, channelNumber, minInputCurrent, rSenseResistor);
            }

            if (duty_min > 1 || duty_min <= 0) //if a vsw selected is high
            {
                return new OperationResult(false, "Calculation for Min Duty Cycle Failed.");
            }
            channelCalc.DutyCycleMin = duty_min;
            //Ilpp_min
            if (channelCalc.DutyCycleMin == 1)
            {
                Ilpp_min = 0;
            }
            else
            {
                Ilpp_min = IlppCalculation.CalculateIlppVinMax(input, _DesignCalcs, Channels, channelNumber, minInputCurrent, lowSideRdsonVinMax, rSenseResistor);
                if (Double.IsInfinity(Ilpp_min))
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");
                }
            }
            // The ripple named Ilpp_min is stored under the VinMax socket values, and Ilpp_max
            // under the VinMin values.
            Channels.getSocket(channelNumber, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent = Ilpp_min;
            //Ilpp_max
            if (channelCalc.DutyCycleMax == 1)
            {
                Ilpp_max = 0;
            }
            else
            {
                Ilpp_max = IlppCalculation.CalculateIlppVinMin(input, _DesignCalcs, Channels, channelNumber, maxInputCurrent, lowSideRdson, rSenseResistor);
                if (Double.IsInfinity(Ilpp_max))
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");
                }
            }
            Channels.getSocket(channelNumber, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent = Ilpp_max;

            // Minimum load current: 0.001 for a synchronous design; otherwise half of iout when
            // iout is below half the ripple, else half the ripple. With a 0.6 A ripple, iout 0.2
            // gives 0.1 and iout 0.5 gives 0.3.
            if (_DesignCalcs.IsSynchronous)
            {
                channelCalc.IoMinVinMin = 0.001;
            }
            else if (iout < Ilpp_max / 2)
            {
                channelCalc.IoMinVinMin = iout / 2;
            }
            else
            {
                channelCalc.IoMinVinMin = Ilpp_max / 2;
            }

            // Same rule at VinMax, using the VinMax ripple.
            if (_DesignCalcs.IsSynchronous)
            {
                channelCalc.IoMinVinMax = 0.001;
            }
            else if (iout < Ilpp_min / 2)
            {
                channelCalc.IoMinVinMax = iout / 2;
            }
            else
            {
                channelCalc.IoMinVinMax = Ilpp_min / 2;
            }
            return new OperationResult(true, "passed duty cycle update (Boost)");
        }

        /// <summary>
        /// Checks whether the designer has reached the minimum required Vin
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        protected override OperationResult CheckMinimumVin(int channelNumber)
        {
            DesignInputChannel channelSpec = _DesignSpecToUse.GetChannel(channelNumber);
            Double iout = channelSpec.IoutMax;
            // Straight line from 0.8 V at 15 mA to 1.2 V at 100 mA, extrapolated outside that
            // range: 50 mA gives 0.8 + 0.035 * 0.4 / 0.085 = 0.965 V, 200 mA gives about 1.67 V,
            // and below 15 mA the limit drops under 0.8 V.
            Double minVin = 0.8 + (iout - 0.015) * (1.2 - 0.8) / 0.085; //For TPS61260 and TPS61261 equation. White Paper SLVA568
            OperationResult result = new OperationResult()
            {
                Success = true
            };
            // Fails only when the limit exceeds VinMin; the message shows the limit rounded to two
            // decimals, so 0.965 is shown as 0.96.
            if (minVin > channelSpec.VinMin)
            {
                result.AddToUserMessage("Vin minimum should be at least " + System.Math.Round(minVin, 2) + "V.");
                result.Success = false;
            }
            return result;
        }
    }
}
