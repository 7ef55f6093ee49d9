/*
 * Describes a buck power module with an internal inductor, set up with fixed default inputs and a
 * seven-socket schematic map. The constructor runs Init, which sets the schematic name, builds the
 * socket map, sets gate-voltage and measured-data message behaviors, and stores default design
 * inputs for channel 0. The design engine then calls the overridden steps to fill sockets.
 * Capacitors come from fixed catalog part numbers or a virtual part, and the inductor gets fixed
 * values. The timing and RSet resistors are derived from the channel's Vout. Loop calculations are
 * skipped, efficiency is not calculated, and measured loop data is displayed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    /// <summary>
    /// DesignTPS84610 derives from this class, inherits these selections and overrides only what
    /// differs.
    /// </summary>
    public class DesignTPS84410 : Base.DesignBuckWithXamlMap
    {
        public DesignTPS84410()
            : base()
        {
            Init();
        }

        private void Init()
        {
            SchematicName = "TPS84410";
            this.InitializeXamlSchematic();

            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();

            CustomMessagesBehavior = new BusinessLayer.Calculation.CustomMessages.CustomMessagesMeasuredData("TPS84410EVM", false);

            //POWERSTAGE
            _DesignSpecDefaults = new DesignInput
                (
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                false,
                true,
                .0011,
                true,
                25,
                500000,
                ControllerApplicationTypes.Simple,
                0
                );

            DesignInputChannel InputSpecsChannel = new DesignInputChannel
                (
                1.8,
                2.95,
                6,
                4,
                .001,
                3,
                1.755,
                .35,
                10,
                4,
                10,
                45,
                0
                );
            // Only channel index 0 is filled with defaults.
            _DesignSpecDefaults.SetChannel(0, InputSpecsChannel);
        }

        private void InitializeXamlSchematic()
        {
            // The map is cleared first, so each call starts from an empty map. XamlMapValidate
            // runs only after all seven entries are added.
            this.XamlMapClear();

            this.XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);

            this.XamlMapAdd(1, "C7", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            this.XamlMapAdd(2, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            this.XamlMapAdd(3, "C2", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            this.XamlMapAdd(4, "C8", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            // Both resistor sockets allow only their label to change. Their values are set in
            // CalculateResistorSpecForTimingResistor and Decouple from the channel's Vout.
            this.XamlMapAdd(5, "R2", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, true);
            this.XamlMapAdd(6, "R1", ElementRoles.ResistorCompExtraR, SocketTypes.OnlyLabelCanBeChanged, true);

            this.XamlMapValidate();
        }



        /// <summary>
        /// This goes with the two inductor steps below: the inductor spec step returns without
        /// computing anything, and SelectInductor installs fixed values.
        /// </summary>
        protected override bool HasInternalInductor
        {
            get { return true; }
        }


        /// <summary>
        /// No loop compensation is calculated. DisplayLoopMeasuredData returning true shows
        /// measured loop data instead.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }


        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;
        }


        #region Power Stage

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // No feedback divider spec is computed here. The RSet resistor is handled in Decouple.
            return new OperationResult(true, "No divider.");
        }

        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            return new OperationResult(true, "This device has internal inductor.");
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The inductor socket gets the same values on every call, whatever the input spec or
            // calculations are.
            Inductor myInductor = new Inductor();
            myInductor.DCR=.00002;
            myInductor.Value=.00001;
            myInductor.RMSCurrentRating=7;
            myInductor.SatCurrentRating=9;

            Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, myInductor);

            return new OperationResult(true, "Fixed internal inductor for this device.");
        }


        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            OperationResult op = null;

            // Vout is read from _DesignSpecToUse, not from the theInputSpec argument.
            double vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;

            // At a Vout of 3.3 V or more, the socket gets a virtual capacitor with capacitance
            // 1e-17 and ESR 25 at ten-percent tolerance. Below that, one 6TPE100MPB is placed; for
            // example, Vout 1.8 takes the catalog part.
            if (vout >= 3.3)
            {
                double CapHF;
                double CapHFESR;

                CapHF = 1e-17;
                CapHFESR = 25;
                return SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOutHighFreq, CapHF, CapHFESR, ToleranceSpecifications.TenPercent);
            }

            int qty = 1;
            op = SetCapacitorSocket("6TPE100MPB", ChannelNum, ElementRoles.CapacitorOutHighFreq, qty);
            return op;
        }

        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            int QtyCOutBulk = 1;

            // The output bulk socket and the input high-frequency socket both receive one
            // GRM32ER61A476K.
            return SetCapacitorSocket("GRM32ER61A476K", ChannelNum, ElementRoles.CapacitorOutBulk, QtyCOutBulk);
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            int QtyCInHF = 1;
            return SetCapacitorSocket("GRM32ER61A476K", ChannelNum, ElementRoles.CapacitorInHighFreq, QtyCInHF);
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // The input bulk step takes no channel argument, so channel 0 is fixed here.
            int ChannelNumber = 0;

            int QtyCInBulk = 1;

            return SetCapacitorSocket("10TPE220ML", ChannelNumber, ElementRoles.CapacitorInBulk, QtyCInBulk);
        }

        #endregion


        #region Feedback

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult op = new OperationResult(true, "\nCalculateResistorSpecForTimingResistor Routine Started.");
            Socket skt = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            // The socket target is limited to 0.0625 W, matching the wattage passed to the virtual
            // part below.
            skt.Target.WattageMax = 0.0625;
            skt.Target.IsNeeded = true;

            // Vout picks the value: 1.5 V or more gives 348000, 1.2 to below 1.5 gives 715000, and
            // 0.8 to below 1.2 gives 1200000. Below 0.8 the initial 715000 stays. For example,
            // Vout 1.0 selects 1200000.
            double timeRes = 715000;
            if (_DesignSpecToUse.GetChannel(ChannelNum).Vout >= 1.5)
            {
                timeRes = 348000;
            }
            else if (_DesignSpecToUse.GetChannel(ChannelNum).Vout >= 1.2 && _DesignSpecToUse.GetChannel(ChannelNum).Vout < 1.5)
            {
                timeRes = 715000;
            }
            else if (_DesignSpecToUse.GetChannel(ChannelNum).Vout >= 0.8)
            {
                timeRes = 1200000;
            }

            // The chosen value is snapped to the closest standard resistor value. That value
            // becomes the virtual resistor's value at one-percent tolerance.
            skt.Target.ValueMax = DesignCalculations.FindStandardValueResistor(timeRes, StandardValueOptions.FindClosest);

            op = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTiming, skt.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            op.AddToUserMessage("RT resistor selected");
            return op;
        }

        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult op = new OperationResult(true, "\nDecouple Routine Started.");
            Socket skt = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
            skt.Target.WattageMax = 0.0625;

            double RSet = 11800;

            //<01.8.1> Check for the minimum VOUT
            double vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;

            // The formula needs Vout above 0.803. At exactly 0.803 the divisor would be zero, and
            // below it RSet would be negative, so both cases leave the socket open. Example: Vout
            // 1.8 gives 1.8/0.803 − 1 ≈ 1.2416, so RSet ≈ 1430/1.2416 ≈ 1151.7 before rounding to
            // the closest standard value.
            if (vout > 0.803)
            {
                RSet = 1430 / ((vout / 0.803) - 1);

                skt.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RSet, StandardValueOptions.FindClosest);
                op = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompExtraR, skt.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            }
            else
            {
                op = SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorCompExtraR);
            }

            // This message is added whichever branch ran.
            op.AddToUserMessage("RSet resistor selected");

            return op;
        }

        protected override OperationResult CheckMinimumVin(int ChannelNum)
        {
            DesignInputChannel MySpec = _DesignSpecToUse.GetChannel(ChannelNum);
            double MyVinMin = MySpec.VinMin;
            double MyVout = MySpec.Vout;

            double myExpectedVin = 0;
            // The required VinMin is the larger of Vout + 1.1 and 2.95. Vout 1.2 gives 2.3, so
            // 2.95 applies; Vout 3.3 gives 4.4.
            if (MyVout + 1.1 < 2.95)
            {
                myExpectedVin = 2.95;
            }
            else
            {
                myExpectedVin = MyVout + 1.1;
            }

            OperationResult result = new OperationResult();
            result.Success = true;

            // On failure, Success is set to false and the limit, rounded to three places, is added
            // to the user message. A passing check returns success with no message.
            if (MyVinMin < myExpectedVin)
            {
                result.AddToUserMessage("For the given VOut, VInMin must not be less than " + Math.Round(myExpectedVin, 3) + "V.");
                result.Success = false;
            }

            return result;

        }


        #endregion

    }
}
