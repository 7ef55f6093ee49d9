/*
 * Defines the TPS54227 buck design. The constructor sets the gate voltage clamps, a fixed bottom
 * divider value, the default single-channel spec and the schematic reference map. The overridden
 * design steps mostly pick fixed parts or values chosen by Vout. They also compute the top
 * feedback resistor from the bottom default and size the slow-start capacitor from the user's
 * soft-start time. Before the base voltage calculations run, they write a MOSFET fall time and a
 * reverse recovery charge derived from VinMax and Vout. SkipLoopCalculations returns true for this
 * part.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Represents the design object for buck TPS54227 designs.
    /// </summary>
    public class DesignTPS54227 : DesignSWIFTWithXamlMap
    {
        public DesignTPS54227()
        {
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 4.9, 0.0, 1.0);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 5.5, 0.0, 1.0);
            // The top value stays null because CalculateSpecForCompensationSelection derives it
            // from Vout and the bottom default.
            ResistorDividerTopValueDefault = null;
            // Must stay non-null, since ResistorDividerBotValueDefault.Value is read for both the
            // bottom target and the top resistor formula.
            ResistorDividerBotValueDefault = 22100.0;
            SchematicName = "TPS54227";

            // The default spec has one channel, and channel 0 is replaced with the values below.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, false, 0.00126, true, 25.0, 700000,
                    ControllerApplicationTypes.Simple, 0);
            DesignInputChannel temp = new DesignInputChannel(1.05, 12.0, 12.0, 4.0, 0.001, 4.7, 0.021, 0.24, 10, 4, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(0, temp);

            InitializeXamlSchematic();
        }

        private void InitializeXamlSchematic()
        {
            // The map is cleared first so that it holds only these 13 entries, indices 0 to 12,
            // which are validated once all are added.
            XamlMapClear();
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            XamlMapAdd(2, "C3", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            XamlMapAdd(3, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider);
            XamlMapAdd(4, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.Compensation);
            XamlMapAdd(5, "R4", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(6, "C5", ElementRoles.CapacitorOptional1, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(7, "C6", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(8, "L1", ElementRoles.Inductor, SocketTypes.Normal);
            XamlMapAdd(9, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            XamlMapAdd(10, "C11", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            XamlMapAdd(11, "C7", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(12, "C4", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapValidate();
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult Decouple(int channelNum)
        {
            // Each step appends its UserMessage, but the steps' Success values are not read here.
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");

            OperationResult stepResult = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorOptional1, 1e-06, 50.0, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(stepResult.UserMessage);

            stepResult = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorBoot, 1e-07, 50.0, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(stepResult.UserMessage);

            stepResult = SelectVirtualResistorForRole(channelNum, ElementRoles.ResistorENABLEPullUp, 10000.0, 0.0625, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(stepResult.UserMessage);

            return result;
        }

        public override bool SkipLoopCalculations()
        {
            return true;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int channelNumber, DesignPreference thePrefs)
        {
            double topResistor;

            // A missing bottom socket skips only this target update; the top resistor is still
            // computed from the default value.
            Socket bottomSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);
            if (bottomSocket != null)
            {
                // The bottom target snaps to the closest standard value, while the top target
                // below takes the next larger-or-equal standard value.
                bottomSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(ResistorDividerBotValueDefault.Value, StandardValueOptions.FindClosest);
                bottomSocket.Target.WattageMax = 0.0625;
                bottomSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }

            DesignInputChannel channelInput = _DesignSpecToUse.GetChannel(channelNumber);

            // At 2.5 V and above, the divisor grows with Vout: Vout 3.3 gives
            // 22100*(3.3/0.76861-1), about 72786. Below 2.5 V a fixed 0.765 is used, so Vout 1.05
            // gives 22100*(1.05/0.765-1), about 8233.
            if (channelInput.Vout >= 2.5)
            {
                topResistor = ResistorDividerBotValueDefault.Value * (channelInput.Vout / (0.763 + 0.0017 * channelInput.Vout) - 1.0);
            }
            else
            {
                topResistor = ResistorDividerBotValueDefault.Value * (channelInput.Vout / 0.765 - 1.0);
            }

            // This failure returns after the bottom target has been set but before the top socket
            // or the bypass capacitor is touched.
            if (double.IsNaN(topResistor) || double.IsInfinity(topResistor))
            {
                return new OperationResult(false, "Top divider calculation failed.");
            }

            Socket topSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
            if (topSocket != null)
            {
                topSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(topResistor, StandardValueOptions.FindLargerOrEqual);
                topSocket.Target.WattageMax = 0.0625;
                topSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }

            // The bypass capacitor value switches at Vout 1.8. The result of
            // SelectVirtualCapacitorForRole is not checked, so the method reports success either
            // way.
            if (channelInput.Vout >= 1.8)
            {
                SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPass, 2.2e-11, 25.0, ToleranceSpecifications.TenPercent);
            }
            else
            {
                SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPass, 1e-17, 25.0, ToleranceSpecifications.TenPercent);
            }

            return new OperationResult(true, "Top and bottom divider and feedforward capacitor calculated successfully");
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            DesignInputChannel channelInput = _DesignSpecToUse.GetChannel(channelNumber);

            // Thresholds are checked in order: Vout below 1.65 gets the first part, below 4.15 the
            // second, and anything else the third, each as a single inductor.
            if (channelInput.Vout < 1.65)
            {
                return SetInductorSocket("SPM6530T-2R2M", channelNumber, ElementRoles.Inductor, 1);
            }
            if (channelInput.Vout < 4.15)
            {
                return SetInductorSocket("SPM6530T-3R3M", channelNumber, ElementRoles.Inductor, 1);
            }
            return SetInductorSocket("SPM6530T-4R7M", channelNumber, ElementRoles.Inductor, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNum)
        {
            // The slow-start socket is not null-checked and must exist. Its voltage, tolerance and
            // IsNeeded targets are set even when the Vref check below fails.
            Socket slowStartSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorSlowStart);
            slowStartSocket.Target.VoltageMax = 25.0;
            slowStartSocket.Target.VoltageRatingTarget = 25.0;
            slowStartSocket.Target.Tolerance = ToleranceSpecifications.TenPercent;
            slowStartSocket.Target.IsNeeded = true;

            // SoftStartTime is divided by 1000 to get seconds, so it is held in milliseconds.
            if (_DesignSpecUserInput.SoftStartTime.HasValue)
            {
                double softStartSeconds = _DesignSpecUserInput.SoftStartTime.Value / 1000.0;
                double chargeCurrent = 2.0e-06;
                double vref = _Controller.Vref;
                if (vref <= 0)
                {
                    return new OperationResult(false, "Soft start time calculation failed. Vref <= 0.");
                }
                // With 2 ms, vref 0.765: 0.002 * 2e-6 / (0.765 * 1.1) ≈ 4.75e-09 F.
                slowStartSocket.Target.ValueMax = softStartSeconds * chargeCurrent / (vref * 1.1);
            }
            else
            {
                // Without a user soft-start time, a fixed 3.3e-09 target is used.
                slowStartSocket.Target.ValueMax = 3.3e-09;
            }

            return new OperationResult(true, "Soft start time calculated successfully.");
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNum, DesignCalculations calculationsForSelection)
        {
            return SetCapacitorSocket("C3225X5R1E106K", channelNum, ElementRoles.CapacitorInHighFreq, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // This override has no channel parameter, so it always fills channel 0, using the same
            // part as the high-frequency input socket.
            int channelNum = 0;
            return SetCapacitorSocket("C3225X5R1E106K", channelNum, ElementRoles.CapacitorInBulk, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int channelNum, DesignCalculations CalculationsForSelection)
        {
            double vout = _DesignSpecToUse.GetChannel(channelNum).Vout;
            // Output bulk uses a count of two capacitors, and a Vout of 6.0 or more switches to
            // the other part.
            if (vout < 6.0)
            {
                return SetCapacitorSocket("C3216X5R0J226M", channelNum, ElementRoles.CapacitorOutBulk, 2);
            }
            return SetCapacitorSocket("C3225X7R1C226M", channelNum, ElementRoles.CapacitorOutBulk, 2);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
        protected override OperationResult UpdateVoltageCalculations(int channelNumber)
        {
            double vinMax = _DesignSpecToUse.GetChannel(channelNumber).VinMax;
            double vout = _DesignSpecToUse.GetChannel(channelNumber).Vout;

            Socket socket = Channels.getSocket(channelNumber, ElementRoles.MosFETHighSide);
            // Each MOSFET update requires both the socket and its component, and the component
            // must be a MosFET or the cast throws.
            if (socket != null && socket.Component != null)
            {
                // Fall time grows linearly with VinMax: VinMax 12 gives (2.5 + 3.75) * 1e-09 =
                // 6.25e-09.
                double fallTime = (vinMax * 2.5 / 12.0 + 3.75) * 1e-09;
                ((MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETHighSide)).FallTime = fallTime;
            }

            socket = Channels.getSocket(channelNumber, ElementRoles.MosFETLowSide);
            if (socket != null && socket.Component != null)
            {
                // Math.Log needs a positive VinMax and Vout. Zero gives negative infinity and a
                // negative value gives NaN, and either flows into the charge.
                double lnVin = Math.Log(vinMax);
                double lnVout = Math.Log(vout);

                // The charge is a cubic polynomial in ln(VinMax) and ln(Vout). With VinMax 12 and
                // Vout 1.05 it evaluates to about 16.5, stored as about 1.65e-08 after the 1e-09
                // scale.
                double recoveryCharge = 70.8875072766154
                    - 77.69519605387 * lnVin
                    - 16.7897694317313 * lnVout
                    + 36.6991584627355 * Math.Pow(lnVin, 2)
                    + 33.7625549365314 * Math.Pow(lnVout, 2)
                    - 5.76314946632343 * Math.Pow(lnVin, 3)
                    - 9.0500951151866 * Math.Pow(lnVout, 3)
                    - 11.6779338998092 * lnVin * lnVout
                    + 8.99305201233625 * Math.Pow(lnVin, 2) * lnVout
                    - 8.90045421227334 * lnVin * Math.Pow(lnVout, 2);

                ((MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETLowSide)).ReverseRecoveryCharge = recoveryCharge * 1e-09;
            }

            // Both MOSFET properties are written before the base calculation runs.
            return base.UpdateVoltageCalculations(channelNumber);
        }
    }
}
