/*
 * Defines the TPS84610 variant by reusing the TPS84410 design and replacing what differs. The base
 * constructor runs its own Init first; this class's Init then overwrites the schematic name,
 * socket map, message behavior and channel-0 defaults. Gate-voltage behaviors and all capacitor,
 * inductor and timing-resistor selections stay inherited. Decouple uses 0.799 in its formula. The
 * minimum-Vin rule moves from CheckMinimumVin into DesignInputChecks, which also rejects a Vout
 * above VinMin. The maximum duty-cycle check is skipped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId="TPS")]
    public class DesignTPS84610 : DesignTPS84410
    {
        public DesignTPS84610()
            : base()
        {
            // This Init is private to this class. base() has already run the base class's Init, so
            // the values set here replace those.
            Init();
        }

        private void Init()
        {
            SchematicName = "TPS84610";
            // The XamlMapClear call inside this method discards the map the base constructor
            // built.
            this.InitializeXamlSchematic();

            CustomMessagesBehavior = new BusinessLayer.Calculation.CustomMessages.CustomMessagesMeasuredData("TPS84610EVM", false);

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
                2.2,
                2.95,
                6,
                6,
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
            _DesignSpecDefaults.SetChannel(0, InputSpecsChannel);
        }

        private void InitializeXamlSchematic()
        {
            this.XamlMapClear();

            this.XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);

            this.XamlMapAdd(1, "C7", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            this.XamlMapAdd(2, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            // Unlike the base map, C2 is the output high-frequency capacitor and C8 the output
            // bulk one.
            this.XamlMapAdd(3, "C2", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            this.XamlMapAdd(4, "C8", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            this.XamlMapAdd(5, "R2", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, true);
            this.XamlMapAdd(6, "R1", ElementRoles.ResistorCompExtraR, SocketTypes.OnlyLabelCanBeChanged, true);

            this.XamlMapValidate();
        }


        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult op = new OperationResult(true, "\nDecouple Routine Started.");
            Socket skt = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
            skt.Target.WattageMax = 0.0625;

            double RSet = 11800;

            //<01.8.1> Check for the minimum VOUT
            double vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;

            // Vout at or below 0.799, and Vout of exactly 0.8, leave the socket open. Example:
            // Vout 1.8 gives 1.8/0.799 − 1 ≈ 1.2528, so RSet ≈ 1141.5 before rounding to a
            // standard value.
            if (vout > 0.799 && vout != 0.8)
            {
                RSet = 1430 / ((vout / 0.799) - 1);

                skt.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RSet, StandardValueOptions.FindClosest);
                op = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompExtraR, skt.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            }
            else
            {
                op = SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorCompExtraR);
            }

            // A failed selection is returned as is. On success the caller gets a new empty
            // successful result, not op, so the message added to op stays in op.
            if (!op.Success)
            {
                return op;
            }

            op.AddToUserMessage("RSet resistor selected");

            return new OperationResult(true, string.Empty);
        }

        protected override OperationResult DesignInputChecks()
        {
            // Only channel 0 is checked.
            DesignInputChannel myInputSpec = _DesignSpecToUse.GetChannel(0);
            double VinMin = myInputSpec.VinMin;
            double Vout = myInputSpec.Vout;
            double myExpectedVin = 0;

            OperationResult resultIsOkayForPowerStageInputParameters = new OperationResult(false, string.Empty);
            // Base checks run first, and any failure is returned unchanged.
            resultIsOkayForPowerStageInputParameters = BaseDesignInputChecks();

            if (!resultIsOkayForPowerStageInputParameters.Success)
            {
                return resultIsOkayForPowerStageInputParameters;
            }

            // A Vout equal to VinMin passes this check.
            if (Vout > VinMin)
            {
                resultIsOkayForPowerStageInputParameters.Success = false;
                resultIsOkayForPowerStageInputParameters.UserMessage = this._Controller.PartNumber + " is a Buck (Step Down) device. Vout must be less than or equal to VinMin.";
                return resultIsOkayForPowerStageInputParameters;
            }

            // This applies the base CheckMinimumVin rule, rounded to three places. For example,
            // Vout 2.0 gives max(3.1, 2.95) = 3.1, so a VinMin of 3.0 fails.
            myExpectedVin = Math.Round(Math.Max(Vout + 1.1, 2.95), 3);

            if (VinMin < myExpectedVin)
            {
                resultIsOkayForPowerStageInputParameters.AddToUserMessage("For the given VOut, VInMin must not be less than " + Math.Round(myExpectedVin, 3) + "V.");
                resultIsOkayForPowerStageInputParameters.Success = false;
                return resultIsOkayForPowerStageInputParameters;
            }

            return resultIsOkayForPowerStageInputParameters;
        }


        protected override OperationResult CheckDutyCycleMax(int ChannelNum)
        {
            // Returns success without computing any duty-cycle limit.
            return new OperationResult(true, "Skip max. duty cycle check for this device.");
        }

        protected override OperationResult CheckMinimumVin(int ChannelNum)
        {
            // Always returns success with no message. The same minimum-Vin limit is enforced in
            // DesignInputChecks instead.
            return new OperationResult(true, string.Empty);
        }
    }
}
