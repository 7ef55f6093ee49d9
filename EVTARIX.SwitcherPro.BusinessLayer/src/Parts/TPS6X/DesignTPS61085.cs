/*
 * Configures the TPS61085 boost design on top of the TPS61087 design: the constructor sets its
 * fixed bulk output capacitor, schematic and default design inputs, and the overrides translate
 * between element roles, position indexes, reference designators and socket types for its twelve
 * schematic positions. The position index is the shared key: roles map to an ElementPositions
 * value, and the same integer picks a DefaultRefDes name and a socket type. Decouple picks the
 * bypass capacitor, and CalculateSpecForCompensationSelection sizes R3, C6 and C7 from the
 * inductor, bulk capacitor and duty cycle. The schematic picture override shows a high or low
 * frequency picture based on the switching frequency.
 */
using System;
using System.Windows;
using System.Globalization;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Reuses the TPS61087 design logic and overrides only the part mapping, defaults, decoupling,
    /// compensation sizing and schematic pictures.
    /// </summary>
    public class DesignTPS61085 : DesignTPS61087
    {
        /// <summary>
        /// Sets the bulk output capacitor, the schematic and the default design input before the
        /// object is used.
        /// </summary>
        public DesignTPS61085()
        {
            ////////////////////////////////////////////////////////////////
            //
            // Set overriden fields and properties here
            //
            ////////////////////////////////////////////////////////////////
            //
            // PartSpecificationCapacitorOutputBulk
            //
            this.PartSpecificationCapacitorOutputBulk = new Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedValueFixedType();
            ((Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedValueFixedType)PartSpecificationCapacitorOutputBulk).FixedCapType = ElementTypes.CapCeramic;
            ((Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedValueFixedType)PartSpecificationCapacitorOutputBulk).FixedQty = 2;
            ((Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedValueFixedType)PartSpecificationCapacitorOutputBulk).FixedValue = 10e-6;
            //
            // _SchematicID
            //
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter theSchematicTableAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The table adapter writes the schematic ID into this nullable through the ref
            // argument.
            int? intID = 0;
            theSchematicTableAdapter.GetDataByBasePartReference("TPS61085", ref intID);
            // If the lookup leaves intID null, this cast throws InvalidOperationException, so a
            // schematic row for "TPS61085" is required.
            this._SchematicID = (int)intID;
            // Called after _SchematicID is assigned.
            LoadSchematicXamlFile();
            //
            // this._DesignSpecDefaults;
            //
            this._DesignSpecDefaults = new EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInput(
                1 /*NumberOfChannels*/,
                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.DesignPriorities.Efficiency /*DesignPriority*/,
                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ElementTypes.CapCeramic /*DefaultCapacitorType*/,
                false,
                true,
                true,
                true,
                0.01238,
                true,
                25,
                1200000 /*FrequencySwitching*/,
                EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerApplicationTypes.Simple /*ControllerApplication*/,
                0);
            // Only channel 0 is filled, matching the single channel passed as NumberOfChannels
            // above.
            EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInputChannel tempInput = new EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignInputChannel(
                15,
                2.3,
                6,
                0.5,
                0.0010,
                4,
                1.353,
                1.57,
                10,
                4,
                10,
                60,
                0);
            this._DesignSpecDefaults.SetChannel(0, tempInput);
        }
        /// <summary>
        /// ChannelNum is not used, so every channel gets the same mapping. Any role not listed
        /// returns -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, Engine.ElementRoles Role)
        {
            int thePosition;
            switch (Role)
            {
                case ElementRoles.Controller:
                    thePosition = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    thePosition = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.CapacitorByPass:
                    thePosition = (int)ElementPositions.CapByPass;
                    break;
                case ElementRoles.Inductor:
                    thePosition = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.DiodeRectifier:
                    thePosition = (int)ElementPositions.DiodeRectifier;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    thePosition = (int)ElementPositions.CapSoftStart;
                    break;
                case ElementRoles.CapacitorCompC6:
                    thePosition = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    thePosition = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.CapacitorCompC7:
                    thePosition = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    thePosition = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    thePosition = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    thePosition = (int)ElementPositions.CapOutBulk;
                    break;
                default:
                    thePosition = -1;
                    break;
            }
            return thePosition;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole for the twelve listed positions.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions thePosition;
            ElementRoles theRole;
            try
            {
                thePosition = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            // Casting an int to an enum does not check the range, so an out-of-range Pos such as
            // 12 reaches the switch and falls to the default RoleNotDefined.
            theRole = ElementRoles.RoleNotDefined;
            switch (thePosition)
            {
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapByPass:
                    theRole = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.DiodeRectifier:
                    theRole = ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.CapSoftStart:
                    theRole = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapCompC6:
                    theRole = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResCompR3:
                    theRole = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.CapCompC7:
                    theRole = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapOutBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return theRole;

        }

        /// <summary>
        /// Names are matched to positions by integer value, not by role name. For example, position
        /// 6 (CapCompC7) gets "C5", and position 8 (CapCompC6) gets "C7".
        /// </summary>
        public enum DefaultRefDes
        {
            U1, C1, C4, L1, D1, C6, C5, R3, C7, R1, R2, C2
        }

        /// <summary>
        /// These integer values index DefaultRefDes and are the values returned by
        /// GetPartPositionByRole. Changing one changes the reference designator and the socket type
        /// shown for that element.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputHighFreq = 1,
            CapByPass = 2,
            Inductor = 3,
            DiodeRectifier = 4,
            CapSoftStart = 5,
            /// <summary>
            /// C7 comes before R3 and C6 in position order, even though the role names run C6, R3,
            /// C7.
            /// </summary>
            CapCompC7 = 6,
            ResCompR3 = 7,
            CapCompC6 = 8,
            ResDividerOutputTop = 9,
            ResDividerOutputBottom = 10,
            CapOutBulk = 11
        }

        /// <summary>
        /// Enum.IsDefined accepts only 0 through 11. Any other number, including -1 from an unknown
        /// role, yields "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            else
                return "NoRefDes";
        }

        /// <summary>
        /// Returns all twelve positions in declared order, 0 through 11.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket is read-only. Every other value, including an undefined
        /// integer, counts as editable.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool isReadOnly = false;
            // The cast is unchecked, so an out-of-range Pos only fails the Controller comparison.
            ElementPositions thePos = (ElementPositions)Pos;
            if (thePos == ElementPositions.Controller)
            {
                isReadOnly = true;
            }
            else
            {
                isReadOnly = false;
            }
            return isReadOnly;
        }

        /// <summary>
        /// Groups positions into socket types. The three compensation parts and the top divider
        /// resistor share the Compensation type.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions thePosition;
            SocketTypes theSocketType;
            try
            {
                thePosition = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            // This initial value is always replaced by a case or by the default branch.
            theSocketType = SocketTypes.NotDefined;
            switch (thePosition)
            {
                case ElementPositions.CapCompC7:
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC6:
                case ElementPositions.ResDividerOutputTop:
                    theSocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theSocketType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.CapByPass:
                    theSocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                // Covers the controller, input capacitor, inductor, diode, soft-start capacitor,
                // bulk capacitor and any undefined integer.
                default:
                    theSocketType = SocketTypes.Normal;
                    break;
            }
            return theSocketType;
        }

        /// <summary>
        /// Only the bypass capacitor is selected here. A failure stops the routine before the
        /// completion message is added.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult theOperationResult = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult theOpResult;
            // The minimum is 1 µF (10^-6 F). The requested voltage rating is 16 V and the
            // tolerance is 1%.
            double capMinVal = (Math.Pow(10, -6));
            ToleranceSpecifications toleranze = ToleranceSpecifications.OnePercent;
            double capMinSpecVoltage = 16;
            theOpResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, capMinVal, capMinSpecVoltage, toleranze);
            if (!theOpResult.Success)
            {
                // Merges the failed selection result into the running result and returns it at
                // once.
                theOperationResult += theOpResult;
                return theOperationResult;
            }
            else
                theOperationResult.AddToUserMessage("Capacitor ByPass  Selected.");

            theOperationResult.AddToUserMessage("Standard Parts Selection Complete.");
            return theOperationResult;
        }

        /// <summary>
        /// Runs the controller's Type 2 compensation calculation first. Only if it succeeds are the
        /// R3, C6 and C7 targets overwritten with this part's own formulas.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            //
            // Instance controller dependant calculator
            //
            OperationResult theOpResult;
            // The cast throws InvalidCastException if the retrieved calculator is not a
            // GainPhaseCalculatorTPS61087.
            GainPhaseCalculatorTPS61087 theCalc = (GainPhaseCalculatorTPS61087)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            theOpResult = theCalc.CalcType2CompensationValuesForNewDesign();
            if (theOpResult.Success)
            {
                #region Calculation
                // The input spec is read from channel 0, and the duty cycle comes from
                // getCalculation(0), whatever ChannelNum is. The inductor and capacitor sockets
                // still use ChannelNum.
                DesignInput chanInputSpec = this._DesignSpecToUse;
                DesignInputChannel theChanInputSpec = chanInputSpec.GetChannel(0);
                Inductor theInductor = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
                Socket theCapBulk = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
                // Total output capacitance is the derated value times the part quantity. With the
                // constructor's two capacitors and a derated value of 8 µF, this gives 16 µF.
                double OutputCapacitance = (theCapBulk.ValueDerated * theCapBulk.Component.Quantity);
                // Computed as (2 − Ipp/2) × (1 − Dmin), where Ipp is the inductor's peak-to-peak
                // current at VinMax. For example, Ipp = 0.4 A and Dmin = 0.5 give (2 − 0.2) × 0.5
                // = 0.9.
                double CrossOverFrequence = (2.0 - Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent / 2.0) * (1.0 - Channels.getCalculation(0).DutyCycleMin);
                Socket theCompR3 = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
                // R3 max = 125·VinMax·Vout·Cout / (L·fc). For example, VinMax = 5, Vout = 15, Cout
                // = 16 µF, L = 10 µH and fc = 0.9 give 0.15 / 9e-6 ≈ 16.7 kΩ.
                theCompR3.Target.ValueMax =
                        125.0 * theChanInputSpec.VinMax *
                        theChanInputSpec.Vout * OutputCapacitance /
                        (theInductor.Value * CrossOverFrequence);
                // Rounds down to a standard resistor value. C6 below uses this rounded R3, so this
                // step must come before the C6 formula.
                theCompR3.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theCompR3.Target.ValueMax, StandardValueOptions.FindSmaller);
                theCompR3.Target.WattageMax = 0.0625;
                Socket theCompC6 = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
                // C6 max = Vout·Cout / (5·fc·R3), using the rounded R3, and is then rounded down
                // to a standard capacitor value.
                theCompC6.Target.ValueMax =
                        (theChanInputSpec.Vout * OutputCapacitance) /
                        (5.0 * CrossOverFrequence * theCompR3.Target.ValueMax);
                theCompC6.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theCompC6.Target.ValueMax, StandardValueOptions.FindSmaller);
                theCompC6.Target.VoltageMax = 16;
                Socket theCompC7 = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
                // C7 is set to 10 aF and then rounded down to a standard capacitor value, so it
                // ends up with the smallest value that lookup returns.
                theCompC7.Target.ValueMax = 0.00000000000000001 /* 10 aF*/;
                theCompC7.Target.VoltageMax = 16;
                theCompC7.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theCompC7.Target.ValueMax, StandardValueOptions.FindSmaller);
                OperationResult theRetVal = new OperationResult(true, "\nCompensation Calculation Complete.");
                #endregion
                return theRetVal;
            }
            else
                return theOpResult;
        }


        /// <summary>
        /// Exactly one of the "FreqHigh" and "FreqLow" pictures is kept: the other one is removed
        /// before the chosen one is added.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // The high-frequency picture is used when the user gave no switching frequency, or
            // when the frequency in use equals the 1,200,000 Hz default set in the constructor.
            // Any other frequency selects the low-frequency picture.
            if (!_DesignSpecUserInput.FrequencySwitching.HasValue ||
                _DesignSpecToUse.FrequencySwitching == 1200000)
            {
                SchematicElementsRemovePicture("FreqLow");
                SchematicElementsAddNewPicture("FreqHigh");
            }
            else
            {
                SchematicElementsRemovePicture("FreqHigh");
                SchematicElementsAddNewPicture("FreqLow");
            }
        }

    }
}
