/*
 * Configures one switcher part on top of DesignSWIFT: the constructor seeds gate-voltage clamps, a
 * fixed output bulk capacitor, the divider default and default design inputs, and the overrides
 * supply part-specific selection steps. Public position numbers are the ordinals of the private
 * ElementPositions enum, and every role, socket-type, read-only and reference-designator lookup
 * goes through those ordinals; DefaultRefDes pairs with positions by declaration order. The
 * divider resistors, inductor and slow-start capacitor are derived from output voltage or
 * soft-start time. The input high-frequency capacitor and the auxiliary parts come from fixed part
 * numbers or fixed virtual values.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54425 : DesignSWIFT
    {

        /// <summary>
        /// Runs after the DesignSWIFT constructor, so each assignment here replaces whatever the
        /// base constructor set for this part.
        /// </summary>
        public DesignTPS54425()
        {

            // The high-side and low-side gate drivers get identical clamp settings.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 5.5, 0, 1.0);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 5.5, 0, 1.0);

            // The property is typed as the base spec, so it is cast back to set the part number
            // and a quantity of two.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).
                PartToChoose = "C3216X5R0J226M";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 2;

            // The top resistor has no default because CalculateSpecForCompensationSelection
            // computes it from Vout; the 22100 Ω bottom value is the fixed half of the divider in
            // that calculation.
            ResistorDividerTopValueDefault = null;
            ResistorDividerBotValueDefault = 22100.0;
            SchematicName = "TPS54425";
            // Default design inputs use efficiency priority, ceramic capacitors, 700 kHz switching
            // and a temperature of 25; the meaning of each positional boolean is given by its
            // trailing comment.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic,
                false,      //refineInductor
                true,       //constantFrequency
                true,      // compensateNetwork
                false,      // snubberCircuit
                0.00126,    // wFactor
                true,      //loopResponse
                25,         //temperature
                700000,     //frequency
                ControllerApplicationTypes.Simple,
                0
                );

            DesignInputChannel channel1 = new DesignInputChannel(
                1.05,   //selectedLoad
                12.0,   //ambientTemp 
                12.0,  //amp 
                4.0,    //load
                0.001, // iRipAllowedOnInput
                4.7,    // iRipAllowedInductor
                0.021,  //dcrInductor
                0.24,    //dcrHighSide
                10, // capOut1 pos or neg
                4,// capOut2 in mils
                10, //vRipallowedInput in mV
                60, // vRipallowedOutput in mV
                0
                );
            // Stores these channel values as channel 0 of the defaults.
            _DesignSpecDefaults.SetChannel(0, channel1);

        }

        /// <summary>
        /// Maps a role to its ElementPositions ordinal, so Inductor gives 8 and CapacitorOptional3
        /// gives 13; channelNum does not affect the result, and any role not listed returns -1.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override int GetPartPositionByRole(int channelNum, ElementRoles role)
        {
            int retValue = -1;
            switch(role)
            {
                case ElementRoles.Controller:
                    retValue = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    retValue = (int)ElementPositions.CapacitorInBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    retValue = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    retValue = (int)ElementPositions.CapacitorSlowStart;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    retValue = (int)ElementPositions.CapacitorOutHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    retValue = (int)ElementPositions.CapacitorOutBulk;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    retValue = (int)ElementPositions.ResistorCompBotDivider;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    retValue = (int)ElementPositions.ResistorCompTopDivider;
                    break;
                case ElementRoles.Inductor:
                    retValue = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorVdd:
                    retValue = (int)ElementPositions.CapacitorVdd;
                    break;
                case ElementRoles.ResistorSlew:
                    retValue = (int)ElementPositions.ResistorSlew;
                    break;
                case ElementRoles.CapacitorOptional1:
                    retValue = (int)ElementPositions.CapacitorOptional1;
                    break;
                case ElementRoles.CapacitorOptional2:
                    retValue = (int)ElementPositions.CapacitorOptional2;
                    break;
                case ElementRoles.CapacitorOptional3:
                    retValue = (int)ElementPositions.CapacitorOptional3;
                    break;
                default:
                    retValue = -1;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. A negative position returns RoleNotDefined before the
        /// cast, and any number past the last ordinal, 13, falls to the default and also returns
        /// RoleNotDefined; for example, 5 casts to CapacitorVdd and returns that role.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles retValue = ElementRoles.RoleNotDefined;
            if(position < 0)
            {
                return retValue;
            }
            switch ((ElementPositions)position)
            {
                case ElementPositions.Controller:
                    retValue = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInBulk:
                    retValue = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    retValue = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapacitorSlowStart:
                    retValue = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    retValue = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    retValue = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    retValue = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    retValue = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResistorSlew:
                    retValue = ElementRoles.ResistorSlew;
                    break;
                case ElementPositions.Inductor:
                    retValue = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorOptional1:
                    retValue = ElementRoles.CapacitorOptional1;
                    break;
                case ElementPositions.CapacitorOptional2:
                    retValue = ElementRoles.CapacitorOptional2;
                    break;
                case ElementPositions.CapacitorVdd:
                    retValue = ElementRoles.CapacitorVdd;
                    break;
                case ElementPositions.CapacitorOptional3:
                    retValue = ElementRoles.CapacitorOptional3;
                    break;
                default:
                    retValue = ElementRoles.RoleNotDefined;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Looks up the DefaultRefDes member whose ordinal equals the position, so 0 (Controller)
        /// gives "U1", 4 (CapacitorOutBulk) gives "C9" and 12 (CapacitorOutHighFreq) gives "C11";
        /// Enum.IsDefined rejects negative and out-of-range numbers, which return "NoRefDes".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override String GetDefaultRefDesByPosition(int position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), position))
            {
                return Enum.GetName(typeof(DefaultRefDes), (DefaultRefDes)position);
            }
            else
            {
                return "NoRefDes";
            }
        }
        /// <summary>
        /// Reference designators listed in ElementPositions order; the two enums are paired only by
        /// ordinal, so inserting or reordering a member in either one moves every later designator
        /// onto a different part.
        /// </summary>
        enum DefaultRefDes
        {
            U1,
            C1,
            C3,
            C5,
            C9,
            C2,
            R2,
            R1,
            L1,
            R4,
            C6,
            C7,
            C11,
            C4,
        }

        /// <summary>
        /// Ordinals 0 to 13 are the position numbers exposed by every position-based method here.
        /// The mapping switches match by name in a different order, so only this declaration fixes
        /// the numbers.
        /// </summary>
        private enum ElementPositions
        {
            Controller,
            CapacitorInBulk,
            CapacitorInHighFreq,
            CapacitorSlowStart,
            CapacitorOutBulk,
            CapacitorVdd,
            ResistorCompBotDivider,
            ResistorCompTopDivider,
            Inductor,
            ResistorSlew,
            CapacitorOptional1,
            CapacitorOptional2,
            CapacitorOutHighFreq,
            CapacitorOptional3
        }

        /// <summary>
        /// Returns all 14 ElementPositions values in declaration order, with Controller first.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only position 0, Controller, is reported read-only; the cast accepts any int, so
        /// negative or out-of-range positions simply return false.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override bool GetSocketReadOnlyInfoByPosition(int pos)
        {
            bool retValue = false;
            ElementPositions element = (ElementPositions)pos;
            if (element == ElementPositions.Controller)
            {
                retValue = true;
            }
            else
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// A negative position returns NotDefined. The two divider resistors are
        /// OuputVoltageDivider, and the slew resistor plus the optional, Vdd and slow-start
        /// capacitors are OnlyLabelCanBeChanged. Everything else is Normal, including the
        /// controller, inductor, bulk and high-frequency capacitors and any number above 13.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes retValue = SocketTypes.NotDefined;
            if (position < 0)
            {
                return retValue;
            }
            switch ((ElementPositions)position)
            {
                case ElementPositions.ResistorCompBotDivider:
                case ElementPositions.ResistorCompTopDivider:
                    retValue = SocketTypes.OuputVoltageDivider;
                    break;

                case ElementPositions.ResistorSlew:
                case ElementPositions.CapacitorOptional1:
                case ElementPositions.CapacitorOptional2:
                case ElementPositions.CapacitorOptional3:
                case ElementPositions.CapacitorVdd:
                case ElementPositions.CapacitorSlowStart:
                    retValue = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    retValue = SocketTypes.Normal;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Fills the auxiliary sockets in a fixed order with virtual parts of a given value, rating
        /// and tolerance (100 nF/16 V, 100 kΩ/0.0625 W, 1 µF/50 V, 100.001 nF/25 V), plus one
        /// capacitor set by part number. Only each step's UserMessage is carried into the returned
        /// result, which was created as a success.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult Decouple(int channelNum)
        {
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");


            OperationResult tempResult = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorOptional2, 100E-9, 16.0,
                ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(tempResult.UserMessage);

            tempResult = SelectVirtualResistorForRole(channelNum, ElementRoles.ResistorSlew, 100E3,
                0.0625, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(tempResult.UserMessage);

            tempResult = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorOptional1, 1E-6, 50.0,
                ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(tempResult.UserMessage);

            tempResult = SetCapacitorSocket("06033D104KAT2A", channelNum, ElementRoles.CapacitorOptional3, 1);
            result.AddToUserMessage(tempResult.UserMessage);

            tempResult = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVdd, 100.001E-9, 25.0,
                ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(tempResult.UserMessage);

            return result;
        }

        /// <summary>
        /// Reports true unconditionally for this part and for any subclass that does not override
        /// it.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        /// <summary>
        /// Sets both feedback divider targets to closest standard values with 62.5 mW and 1%
        /// limits: the bottom one from the 22100 Ω default, and the top one from Vout read from
        /// _DesignSpecToUse.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int channelNumber,
            DesignPreference thePrefs)
        {
            Socket bottomDivider = this.Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);
            // A missing socket is skipped, and the method can still return success.
            if (bottomDivider != null)
            {
                bottomDivider.Target.ValueMax = DesignCalculations.FindStandardValueResistor(
                 (double)ResistorDividerBotValueDefault, StandardValueOptions.FindClosest);
                bottomDivider.Target.WattageMax = 62.5E-3;
                bottomDivider.Target.Tolerance = ToleranceSpecifications.OnePercent;
            }

            DesignInput designSpec = this._DesignSpecToUse;
            DesignInputChannel tempDesignInputChannel = designSpec.GetChannel(channelNumber);

            double newTopResistanceValue;
            // Above 2.5 V the divisor grows with Vout as 0.763 + 0.0017*Vout. Example for 3.3 V:
            // 0.763 + 0.00561 = 0.76861, and 3.3 / 0.76861 - 1 = 3.2935; times 22100 this gives
            // about 72.8 kΩ before standard-value rounding.
            if (tempDesignInputChannel.Vout > 2.5)
            {
                newTopResistanceValue = (double)ResistorDividerBotValueDefault * (tempDesignInputChannel.Vout / (0.763 + (0.0017 * tempDesignInputChannel.Vout)) - 1.0);
            }
            else
            {
                // At 2.5 V or below the divisor is fixed at 0.765; for example, 1.05 / 0.765 - 1 =
                // 0.3725, which times 22100 gives about 8.23 kΩ.
                newTopResistanceValue = (double)ResistorDividerBotValueDefault * (tempDesignInputChannel.Vout / 0.765 - 1.0);
            }

            // Only a non-finite result, such as one from a NaN Vout, fails; by then the bottom
            // socket has already been given its new target and keeps it.
            if(!double.IsNaN(newTopResistanceValue) && !double.IsInfinity(newTopResistanceValue))
            {
                Socket topDivider = this.Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
                if (topDivider != null)
                {
                    topDivider.Target.ValueMax = DesignCalculations.FindStandardValueResistor(
                        (double)newTopResistanceValue, StandardValueOptions.FindClosest);
                    topDivider.Target.WattageMax = 62.5E-3;
                    topDivider.Target.Tolerance = ToleranceSpecifications.OnePercent;
                }
            }
            else
            {
                return new OperationResult(false, "Top divider calculation failed.");
            }
            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }

        /// <summary>
        /// Picks one of three fixed inductor part numbers by Vout band: below 1.5 V, from 1.5 V up
        /// to but not including 4.15 V, and 4.15 V or more. For example, 3.3 V takes the middle
        /// part, and the result is whatever SetInductorSocket returns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber,
            DesignCalculations calculationsForSelection)
        {
            DesignInput designSpec = this._DesignSpecToUse;
            DesignInputChannel tempDesignInputChannel = designSpec.GetChannel(channelNumber);

            if (tempDesignInputChannel.Vout < 1.5)
            {
                return (SetInductorSocket("SPM6530T-1R5M", channelNumber, ElementRoles.Inductor, 1));
            }
            else if (tempDesignInputChannel.Vout < 4.15)
            {
                return (SetInductorSocket("SPM6530T-2R2M", channelNumber, ElementRoles.Inductor, 1));
            }
            else
            {
                return (SetInductorSocket("SPM6530T-3R3M", channelNumber, ElementRoles.Inductor, 1));
            }
        }

        /// <summary>
        /// The slow-start socket must exist for the channel because it is used directly. Its
        /// voltage limit, rating target, 10% tolerance and need flag are set first, so they stay
        /// set even when the Vref check fails.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNum)
        {
            Socket slowStart = this.Channels.getSocket(channelNum, ElementRoles.CapacitorSlowStart);
            slowStart.Target.VoltageMax = 25.0;
            slowStart.Target.VoltageRatingTarget = 25.0;
            slowStart.Target.Tolerance = ToleranceSpecifications.TenPercent;
            slowStart.Target.IsNeeded = true;

            // A user soft-start time is divided by 1000, so it is taken as milliseconds, and the
            // capacitance is t * I / Vref with a 2 µA charge current. For example, 2 ms with a
            // Vref of 0.8 V gives 0.002 * 2E-6 / 0.8 = 5 nF; without a time, a fixed 3.3 nF is
            // used.
            if (this._DesignSpecUserInput.SoftStartTime.HasValue)
            {
                double t = (double)this._DesignSpecUserInput.SoftStartTime.Value / 1000.0;
                double i = 2.0E-6; // this is the constant current charge up current
                double vRef = this._Controller.Vref;
                // Guards the division; a zero or negative Vref returns failure and leaves ValueMax
                // unchanged.
                if (vRef <= 0)
                {
                    return new OperationResult(false, "Soft start time calculation failed. Vref <= 0.");
                }
                else
                {
                    slowStart.Target.ValueMax = ((t * i) / vRef);
                }
            }
            else
            {
                slowStart.Target.ValueMax = 3.3E-9;
            }
            return new OperationResult(true, "Soft start time calculated successfully.");
        }

        /// <summary>
        /// Uses one fixed part number with quantity 2, whatever the design inputs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNum,
            DesignCalculations calculationsForSelection)
        {
            return (SetCapacitorSocket("C3225X5R1E106M", channelNum, ElementRoles.CapacitorInHighFreq, 2));
        }
    }

}
