/*
 * Sets up a buck-converter design for the TPS54229 and chooses its support parts. The constructor
 * sets the gate-voltage and message behaviours, builds the schematic element map, and stores a
 * default one-channel design spec. Decouple gives the small fixed parts (soft-start, optional,
 * boot, bypass and C2 capacitors, and the enable pull-up) target maxima per role socket. It joins
 * every selection's message and success into one result. CalculateSpecForCompensationSelection
 * sizes only the feedback divider from Vout. The inductor and output capacitor are fixed part
 * numbers picked by Vout band, and the input capacitors are fixed part numbers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Design class for the TPS54229; the base class supplies the socket, XAML-map and selection
    /// helpers called throughout.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class DesignTPS54229 : Base.DesignSWIFTWithXamlMap
    {

        #region Constructors

        /// <summary>
        /// Builds everything a new instance needs: behaviours, schematic map, divider defaults and
        /// the default design spec with its single channel.
        /// </summary>
        public DesignTPS54229()
        {
            // High side and low side get identical clamp settings; a change to one is not mirrored
            // in the other.
            GateVoltageBehaviorHighSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0, 6, -.5, 1);
            GateVoltageBehaviorLowSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0, 6, -.5, 1);
            // The custom-message behaviour is the TPS54329 class, not a TPS54229-specific one.
            CustomMessagesBehavior = new Calculation.CustomMessages.CustomMessagesTPS54329();

            SchematicName = "TPS54229";
            InitializeXamlSchematic();
            // The top divider has no default because CalculateSpecForCompensationSelection
            // computes it from Vout. The bottom default must stay non-null, because that method
            // reads it with .Value.
            ResistorDividerTopValueDefault = null;
            ResistorDividerBotValueDefault = 22100;
            // The on-time argument is 1.15 × 1.0 / 1000, and the switching frequency argument is
            // 650 × 1000 = 650000 Hz.
            _DesignSpecDefaults = new DesignInput(1,
                                                        DesignPriorities.Efficiency,
                                                        ElementTypes.CapCeramic,
                                                        false,
                                                        true,
                                                        false,
                                                        true,
                                                        1.15 * 1.0 / 1000,//MinontimeTyp * 1.15, (1.15xtypical, so default =1.15 * 1.0us)
                                                        true,
                                                        25,
                                                        650 * 1000.0,//650 kHz
                                                        ControllerApplicationTypes.Simple);
            DesignInputChannel chan1Inputs = new DesignInputChannel(
                    3, //3.3
                    4.5, //4.5
                    18, //18
                    2, //2
                    0.001, //40 mV/19 mV/40 mV
                    2.5, //2.5
                    1.755, //1.755
                    0.35, //0.35
                    10, //10 kohm
                    4, //4m ohm
                    10, //10 uF
                    30, //30 uF
                    0 //4.7uH
            );
            // Stored as channel 0; every selection method below reads its channel back by number
            // from the spec in use.
            _DesignSpecDefaults.SetChannel(0, chan1Inputs);
        }
        #endregion

        #region Desing Get/Set
        /// <summary>
        /// Rebuilds the element map from scratch: clear, add indices 0 to 13 with one role and
        /// socket type each, then validate.
        /// </summary>
        private void InitializeXamlSchematic()
        {
            XamlMapClear();
            //                                U1
            //DLP    VIN  VIN    17      P  5          BOOT  7  |
            //         C1  C2                                  C9 C11 8(SW)    ___
            //ENA    VIN  EN =  18   D  4   VIN   SW    6 8     | |   | 6------|   |----
            //    C5  C6  R4  R5                                | C7  | |      |___|  |
            //SS     ss   il -- 1                             L1   c4  c4    r1   r2   |
            //FB     fb   c -- 2                                   |   |   |    |    |
            //COMP   comp comp-- 4    GND  GND   GND ilim ign       |   |   |    ------+-
            //                               16   1            13__|___|___|+____ __|_____________
            //
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true); //1--1a on the XAML schematic
            // Only U1 passes the extra true flag. The other 13 entries use the default.
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal); //1--3a
            XamlMapAdd(2, "C2", ElementRoles.CapacitorInHighFreq2, SocketTypes.Normal); //4--6a
            XamlMapAdd(3, "C3", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal); //4--7a
            // R1 uses the output-voltage-divider socket type, while R2 uses the compensation
            // socket type, although both are sized together as the divider.
            XamlMapAdd(4, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider);
            XamlMapAdd(5, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.Compensation); //2--1b
            XamlMapAdd(6, "C5", ElementRoles.CapacitorOptional1, SocketTypes.OnlyLabelCanBeChanged); //1--3b
            XamlMapAdd(7, "C6", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged); //1--4b
            XamlMapAdd(8, "R4", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged); //1--5a
            XamlMapAdd(9, "C7", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged); //8--9a
            XamlMapAdd(10, "L1", ElementRoles.Inductor, SocketTypes.Normal); //6--11a
            XamlMapAdd(11, "C11", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal); //11--16a
            XamlMapAdd(12, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal); //11--17a
            XamlMapAdd(13, "C4", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged);
            // Validation runs only after all 14 entries are added, so new entries must go above
            // this call.
            XamlMapValidate();
        }

        /// <summary>
        /// Returns true unconditionally, so loop calculations are skipped for this part. The only
        /// compensation-stage sizing here is the feedback divider.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }
        #endregion


        #region Design Spec Processing

        /// <summary>
        /// Each part is selected in turn, and its message is appended to one result. Success is
        /// ANDed with the non-short-circuit &amp;, and there is no early return. One failed
        /// selection makes the whole result false, but every later part is still attempted.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            //--Declarations--
            double capValueMax, capVoltageMax;
            double resValueMax, resWattageMax;

            //--Initialize variables--
            OperationResult resultFin = new OperationResult(true, "");
            // Replaces the result built on the line above, so the run starts with the "Decouple
            // Routine Started." message.
            resultFin = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult decMsg;
            //--All code in this section has the task of placing the caps and resistors into the Sockets

            double Vref = _Controller.Vref;
            // Soft-start capacitor maximum = 6 × SoftStartTime × 1000 / (Vref × 1.1) × 1E-9. For
            // example, Vref = 0.765 and SoftStartTime = 1 gives 6000 / 0.8415 × 1E-9 ≈ 7.13E-6.
            double v_stdeg = 6; //Vstart not higher than 6V

            //Slow start capacitor
            capValueMax = v_stdeg * _DesignSpecToUse.SoftStartTime * 1000 / (Vref * 1.1) * 1E-9;
            capVoltageMax = 25;
            decMsg = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, capValueMax, capVoltageMax, ToleranceSpecifications.TenPercent);
            resultFin.AddToUserMessage(decMsg.UserMessage);
            resultFin.Success = resultFin.Success & decMsg.Success;

            // The optional capacitor gets a fixed 0.47 µF, 16 V limit, whatever the spec says.
            capValueMax = 0.47E-6;
            capVoltageMax = 16;

            //Optional capacitor for reducing output oscillation in the case of larger capacitance
            decMsg = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional1, capValueMax, capVoltageMax, ToleranceSpecifications.TenPercent);
            resultFin.AddToUserMessage(decMsg.UserMessage);
            resultFin.Success = resultFin.Success & decMsg.Success;

            //Boot capacitor
            capValueMax = 100 * 1E-9;
            // The boot capacitor is fixed at 100 nF with a 50 V rating.
            capVoltageMax = 50;//0.1V + Vswmax ~ 50V
            decMsg = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, capValueMax, capVoltageMax, ToleranceSpecifications.TenPercent);
            resultFin.AddToUserMessage(decMsg.UserMessage);
            resultFin.Success = resultFin.Success & decMsg.Success;

            //--Bypass Select Cap--
            DesignInput inpSpec = _DesignSpecToUse;
            DesignInputChannel inpSpecChan = inpSpec.GetChannel(ChannelNum);
            double v_out = inpSpecChan.Vout;
            // Vout bands are lower-bound inclusive. Below 1.65 V gives 0, below 2.15 V gives 10
            // pF, below 2.90 V 12 pF, below 4.15 V 18 pF, and above that 22 pF. For example, Vout
            // = 3.3 V gives 18 pF.
            capValueMax = (v_out < 1.65) ? 0 :
                (v_out < 2.15) ? 10.0 * 1.0 * 1E-12 :
                (v_out < 2.90) ? 12.0 * 1.0 * 1E-12 :
                (v_out < 4.15) ? 18.0 * 1.0 * 1E-12 : 22.0 * 1.0 * 1E-12;

            capVoltageMax = 50;

            decMsg = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, capValueMax, capVoltageMax, ToleranceSpecifications.TenPercent);
            resultFin.AddToUserMessage(decMsg.UserMessage);
            resultFin.Success = resultFin.Success & decMsg.Success;

            resValueMax = 10000; //10k
            // The enable pull-up is 10 kΩ at 1/16 W with 1% tolerance.
            resWattageMax = Resistor.SixteenthWatt; //It is recommended to use a small-sized 0.1W (1/16W) resistor for optimal performance.
            decMsg = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorENABLEPullUp, resValueMax, resWattageMax, ToleranceSpecifications.OnePercent);
            resultFin.AddToUserMessage(decMsg.UserMessage);
            resultFin.Success = resultFin.Success & decMsg.Success;

            //---------------------------------------------------------------
            //                          C2 capacitor
            //---------------------------------------------------------------
            capValueMax = 0;
            // C2 is requested with a zero value maximum, the same value the bypass capacitor gets
            // below 1.65 V.
            capVoltageMax = 50;
            decMsg = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorInHighFreq2, capValueMax, capVoltageMax, ToleranceSpecifications.TenPercent);
            resultFin.AddToUserMessage(decMsg.UserMessage);
            resultFin.Success = resultFin.Success & decMsg.Success;

            // False if any single role selection above failed; the message lists every step's
            // outcome.
            return resultFin; //return the result of whether the code couldnt find suitable components


        }

        /// <summary>
        /// Needs to calculate 
        /// After which resistorTopDividerSocket and resistorBotDividerSocket should be selected from allMatchingComponents
        /// in base.CalculateSpecForCompensationSelection
        /// </summary>
        /// <param name="inputsSpecifications"></param>
        /// <param name="channelNumber"></param>
        /// <param name="thePrefs"></param>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpecifications, int channelNumber, DesignPreference thePrefs)
        {
            // Stays 0 unless both sockets exist and Vout is finite.
            var resTopDivMax = 0.0;

            var resBotDiv = Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);
            if (resBotDiv != null)
            {
                // The bottom resistor becomes the standard value closest to the 22100 default, at
                // 1/16 W and 1%.
                resBotDiv.Target.ValueMax = DesignCalculations.FindStandardValueResistor(ResistorDividerBotValueDefault.Value, StandardValueOptions.FindClosest);
                resBotDiv.Target.WattageMax = 0.0625; //max wattage 0.1W (1/16W comment in spec)
                resBotDiv.Target.Tolerance = ToleranceSpecifications.OnePercent;

                //Top divider
                var designInput = this._DesignSpecToUse;
                var designChan = designInput.GetChannel(channelNumber);
                var regVout = designChan.Vout;

                // This check runs after the bottom socket's target is already written, so a
                // failure here leaves that change in place.
                if (Double.IsNaN(regVout) || Double.IsInfinity(regVout))
                {
                    return new OperationResult(false, "Top divider calculation failed: Vout not a valid number.");
                }
                // The top value uses the raw default (22100), not the standardised bottom value.
                // From Vout = 0.765 × (Rtop + Rbot) / Rbot, Rtop = Rbot × (Vout / 0.765 − 1). For
                // example, Vout = 3.3 gives 22100 × 3.3137 ≈ 73233 Ω before snapping to a standard
                // value.
                var botDiv = (double)ResistorDividerBotValueDefault.Value; // default: 22.1k
                //Vout Volt = 0.765 * (Rtop+Rbot) / Rbot;  (spec formula 4.1.3.1 Calculating the Output Voltage)
                resTopDivMax = botDiv * (regVout / 0.765 - 1);


                // A missing top socket returns failure, but the bottom socket keeps the target set
                // above.
                Socket resTopDiv = Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
                if (resTopDiv != null)
                {
                    resTopDiv.Target.ValueMax = DesignCalculations.FindStandardValueResistor(resTopDivMax, StandardValueOptions.FindClosest);
                    resTopDiv.Target.WattageMax = 0.0625; //max wattage 0.1W (1/16W comment in spec)
                    resTopDiv.Target.Tolerance = ToleranceSpecifications.OnePercent;
                }
                else
                {
                    return new OperationResult(false, "Top divider calculation failed: resistorTopDividerSocket is null");
                }

            }
            else
            {
                return new OperationResult(false, "Top divider calculation failed: resistorBotDividerSocket is null");
            }
            // Reached only when both divider sockets were found and Vout was finite.
            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }

        /// <summary>
        /// Fig 8-6/8-7/8-8
        /// </summary>
        /// <param name="theInputSpec"></param>
        /// <param name="channelNumber"></param>
        /// <param name="calculationsForSelection"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // The choice depends only on Vout from _DesignSpecToUse. The theInputSpec and
            // calculationsForSelection parameters are not read.
            var inputSpecs = _DesignSpecToUse;
            var inputChan = inputSpecs.GetChannel(channelNumber);
            double vout = inputChan.Vout;

            string partNumber = null;
            // Bands: below 1.65 V gives the 2R2N part, below 4.15 V the 3R3N part, otherwise the
            // 4R7N part. For example, Vout = 3.3 V selects CLF7045T-3R3N.
            if (vout < 1.65)
                partNumber = "CLF7045T-2R2N";
            else if (vout < 4.15)
                partNumber = "CLF7045T-3R3N";
            else
                partNumber = "CLF7045T-4R7N";

            return this.SetInductorSocket(partNumber, channelNumber, ElementRoles.Inductor, 1);
        }


        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // Always channel 0; neither parameter is read, so the same input bulk part is set for
            // every spec.
            int channel = 0;
            return this.SetCapacitorSocket("C3225X5R1E106K", channel, ElementRoles.CapacitorInBulk, 2);
        }

        /// <summary>
        /// Ceramic cap is located in TPS54229.xaml
        /// </summary>
        /// <param name="designInput"></param>
        /// <param name="channelNum"></param>
        /// <param name="calculationsForSelection"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNum, DesignCalculations calculationsForSelection)
        {
            // A fixed part number independent of the spec; only the channel number is used.
            return this.SetCapacitorSocket("C1608JB1H104K", channelNum, ElementRoles.CapacitorInHighFreq, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int channelNum, DesignCalculations CalculationsForSelection)
        {
            // Like the other selectors, this reads _DesignSpecToUse rather than the theInputSpec
            // or CapSpec parameters.
            var inputSpec = _DesignSpecToUse;
            var inputSpecChan = inputSpec.GetChannel(channelNum);
            double v_out = inputSpecChan.Vout;
            string cin = null;
            // Vout bands: below 2.1 V, below 10/3 ≈ 3.333 V, below 16/3 ≈ 5.333 V, otherwise the
            // last part. For example, 3.3 V falls under 3.333 and selects C3216X5R1A106M, while
            // 5.0 V selects C3216X5R1C106KT.
            if (v_out < 2.1)
                cin = "C3216X5R0J106M";
            else if (v_out < 10.0 / 3.0)
                cin = "C3216X5R1A106M";
            else if (v_out < 16.0 / 3.0)
                cin = "C3216X5R1C106KT";
            else
                cin = "C3225X5R1E106K";

            return this.SetCapacitorSocket(cin, channelNum, ElementRoles.CapacitorOutBulk, 3);
        }
        #endregion
    }
}
