/*
 * Sets up the single-channel TPS54329 design on a SWIFT base that maps XAML schematic labels to
 * sockets. The constructor installs clamped gate-voltage behaviours, custom messages, the socket
 * map and default inputs. During design, Decouple fills the support capacitors and enable pull-up
 * with fixed or Vout-banded values, and the compensation step sizes only the feedback divider.
 * Inductor and capacitor selection pick fixed part references by output-voltage band, and
 * SkipLoopCalculations reports true.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.DataSets;
using System.Diagnostics.CodeAnalysis;
using MelviDor.PartsLibrary.Elements;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54329 : DesignSWIFTWithXamlMap
    {
        public DesignTPS54329()
        {
            // High and low side get identical clamped gate-voltage behaviours.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 6, -0.5, 1.0);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 6, -0.5, 1.0);
            CustomMessagesBehavior = new CustomMessagesTPS54329();

            SchematicName = "TPS54329";
            InitializeXamlSchematic();
            // No fixed top resistor; CalculateSpecForCompensationSelection computes it from Vout
            // and the bottom default.
            ResistorDividerTopValueDefault = null; 
            // Must stay non-null, because CalculateSpecForCompensationSelection casts it to double
            // twice and would throw on null.
            ResistorDividerBotValueDefault = 22.1E3;     //22.1k Ohms

            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.00115, true,
                25, 650000, ControllerApplicationTypes.Simple);

            DesignInputChannel designInputChannel_Ch0 = new DesignInputChannel(3, 4.5, 18, 3, 0.001,
                3.5, 1.755, 0.35, 10, 4, 10, 30);

            this._DesignSpecDefaults.SetChannel(0, designInputChannel_Ch0);
        }

        public override bool SkipLoopCalculations()
        {
            return true;
        }

        private void InitializeXamlSchematic()
        {
            // Clearing first means the map holds only these fourteen entries, indexed 0 to 13,
            // when XamlMapValidate runs.
            XamlMapClear();
            // Only the controller entry passes the extra true argument.
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);

            XamlMapAdd(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            XamlMapAdd(2, "C2", ElementRoles.CapacitorInHighFreq2, SocketTypes.Normal);
            XamlMapAdd(3, "C3", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            XamlMapAdd(4, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider);
            XamlMapAdd(5, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.Compensation);
            XamlMapAdd(6, "C5", ElementRoles.CapacitorOptional1, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(7, "C6", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(8, "R4", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(9, "C7", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapAdd(10, "L1", ElementRoles.Inductor, SocketTypes.Normal);
            XamlMapAdd(11, "C11", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            XamlMapAdd(12, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            XamlMapAdd(13, "C4", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged);
            XamlMapValidate();
        }

        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult ret = new OperationResult(true, "");
            // Each selection below appends its message and ANDs its success into ret with the
            // non-short-circuit &, so every selection runs even after one fails.
            ret = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult result;
            double value, ratedVoltage, lowerRatedVoltage, lowerValueScalingFactor;

            double Vref = _Controller.Vref;
            double VGSL = 6.0;
            double tss = _DesignSpecToUse.SoftStartTime * 1e3;  // in ms

            // Slow-start capacitance from the soft-start time. A SoftStartTime of 0.002 gives tss
            // 2, and with a Vref of 0.8 the result is 6·2/0.88·1e-9 ≈ 13.6 nF.
            value = VGSL * tss / (Vref * 1.1) * 1e-9;
            ratedVoltage = 25;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, value, ratedVoltage, ToleranceSpecifications.TenPercent);
            ret.AddToUserMessage(result.UserMessage);
            ret.Success = ret.Success & result.Success;

            // The optional and boot capacitors use fixed values, 470 nF and 100 nF.
            value = 470E-9;
            ratedVoltage = 16;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional1, value, ratedVoltage, ToleranceSpecifications.TenPercent);
            ret.AddToUserMessage(result.UserMessage);
            ret.Success = ret.Success & result.Success;

            value = 100E-9;
            ratedVoltage = 50;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, value, ratedVoltage, ToleranceSpecifications.TenPercent);
            ret.AddToUserMessage(result.UserMessage);
            ret.Success = ret.Success & result.Success;

            DesignInput designInputSpecification = _DesignSpecToUse;
            DesignInputChannel channel = designInputSpecification.GetChannel(ChannelNum);
            double Vout = channel.Vout;
            // Bypass capacitance by Vout band: 0 below 1.65 V, then 10, 12 and 18 pF up to 4.15 V,
            // and 22 pF above. A 3.3 V output gets 18 pF. A value exactly on an edge falls in the
            // higher band, so 1.65 V gets 10 pF.
            value = Vout < 1.65 ? 0 : Vout < 2.15 ? 10E-12 : Vout < 2.9 ? 12E-12 : Vout < 4.15 ? 18E-12 : 22E-12;
            ratedVoltage = 50;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, value, ratedVoltage, ToleranceSpecifications.TenPercent);
            ret.AddToUserMessage(result.UserMessage);
            ret.Success = ret.Success & result.Success;

            // A 10 kOhm, 1/16 W, 1% pull-up on the enable role.
            double resistorValue = 10E3;
            double resistorRatedPower = Resistor.SixteenthWatt;
            result = SelectVirtualResistorForRole(
                ChannelNum, ElementRoles.ResistorENABLEPullUp, resistorValue, resistorRatedPower, ToleranceSpecifications.OnePercent);
            ret.AddToUserMessage(result.UserMessage);
            ret.Success = ret.Success & result.Success;

            // The second input high-frequency capacitor is requested with a value of 0, as in the
            // lowest bypass band.
            value = 0;
            ratedVoltage = 50;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorInHighFreq2, value, ratedVoltage, ToleranceSpecifications.TenPercent);
            ret.AddToUserMessage(result.UserMessage);
            ret.Success = ret.Success & result.Success;

            return ret;
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult CalculateSpecForCompensationSelection(
            DesignInput inputsSpecifications, int channelNumber, DesignPreference thePrefs)
        {
            double resistorValue;

            Socket resistorBotDividerSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);
            if (resistorBotDividerSocket != null)
            {
                // The bottom target is the standard resistor value closest to
                // ResistorDividerBotValueDefault.
                resistorBotDividerSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor((double)ResistorDividerBotValueDefault, StandardValueOptions.FindClosest);
                resistorBotDividerSocket.Target.WattageMax = Resistor.SixteenthWatt;
                resistorBotDividerSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }
            else
            {
                return new OperationResult(false, "Top divider calculation failed: resistorBotDividerSocket is null");
            }


            DesignInput designInputSpecification = _DesignSpecToUse;
            DesignInputChannel channel = designInputSpecification.GetChannel(channelNumber);
            double Vout = channel.Vout;
            // Rejects a NaN or infinite Vout before it reaches the divider formula.
            if (Double.IsNaN(Vout) || double.IsInfinity(Vout))
            {
                return new OperationResult(false, "Top divider calculation failed: Vout not a valid number.");
            }

            double Xbot = (double)ResistorDividerBotValueDefault;
            // Top resistor for a 0.765 V feedback point, Rtop = Rbot·(Vout/0.765 − 1), using the
            // unrounded default rather than the standardized bottom value. The default 3 V output
            // gives 22.1k·(3.922 − 1) ≈ 64.6 kOhm before rounding to the closest standard value.
            resistorValue = Xbot * (((double)Vout / 0.765) - 1);

            Socket resistorTopDividerSocket = Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
            if (resistorTopDividerSocket != null)
            {
                resistorTopDividerSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(resistorValue, StandardValueOptions.FindClosest);
                resistorTopDividerSocket.Target.WattageMax = Resistor.SixteenthWatt;
                resistorTopDividerSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }
            else
            {
                return new OperationResult(false, "Top divider calculation failed: resistorTopDividerSocket is null");
            }

            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            DesignInput designInputSpecification = _DesignSpecToUse;
            DesignInputChannel channel = designInputSpecification.GetChannel(channelNumber);
            double Vout = channel.Vout;
            // Below 1.65 V the first part is used, below 4.15 V the second, otherwise the third;
            // the default 3 V output takes the middle one, and one inductor is placed.
            string btPartRef = null;
            // Use recommended values by output voltage
            btPartRef = Vout < 1.65 ? "CLF7045T-1R5N" : Vout < 4.15 ? "CLF7045T-2R2N" : "CLF7045T-3R3N";

            return SetInductorSocket(btPartRef, channelNumber, ElementRoles.Inductor, 1);
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            int channelNumber = 0;  // Input cap is shared so only one channel can be used
            // Two of one fixed ceramic part, regardless of the inputs.
            return SetCapacitorSocket("C3225X5R1E106K", channelNumber, ElementRoles.CapacitorInBulk, 2);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNum, DesignCalculations calculationsForSelection)
        {
            // One fixed ceramic part, regardless of the inputs.
            return SetCapacitorSocket("C1608JB1H104K", channelNum, ElementRoles.CapacitorInHighFreq, 1);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec,
            int channelNum, DesignCalculations CalculationsForSelection)
        {
            double outputVoltage = _DesignSpecToUse.GetChannel(channelNum).Vout;
            string btPartRef = null;
            // The thresholds are 2.1 V, 10/3 ≈ 3.33 V and 16/3 ≈ 5.33 V, so a 3.3 V output sits
            // just under 3.33 V and gets the second part. Three of the chosen part go into the
            // bulk output socket.
            btPartRef = outputVoltage < 2.1 ? "C3216X5R0J106M" : outputVoltage < (10 / 3.0) ? "C3216X5R1A106M" : outputVoltage < (16 / 3.0) ? "C3216X5R1C106KT" : "C3225X5R1E106K";

            return SetCapacitorSocket(btPartRef, channelNum, ElementRoles.CapacitorOutBulk, 3);
        }
    }
}
