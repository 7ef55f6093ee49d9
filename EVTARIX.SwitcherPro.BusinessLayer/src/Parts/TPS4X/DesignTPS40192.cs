/*
 * Defines the component layout and default design inputs for the TPS40192 controller design on top
 * of DesignTPS40K. The constructor sets the gate drive behavior. It then looks up the schematic
 * record by part reference, loads its XAML and stores the default specs. Two parallel enumerations
 * tie each schematic slot to an integer position: ElementPositions names the slot, and
 * DefaultRefDes gives its default reference designator at the same index. The role, designator,
 * socket-type and read-only lookups all translate through that position number. Decouple fills the
 * fixed support parts of a channel with virtual parts of set values.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.DataSets;


using EVTARIX.SwitcherPro.BusinessLayer.Engine;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using PartsElements = MelviDor.PartsLibrary.Elements;



namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40192 : DesignTPS40K
    {
        #region DefaultRefDesEnum
        /// <summary>
        /// Default reference designators are indexed by the same integer as ElementPositions, so
        /// the two enumerations must keep the same order and length, 23 members each. For example,
        /// index 14 is Q2 here and MosFetTop there, and index 15 is L1 and Inductor. Reordering
        /// either one pairs slots with the wrong designator without any error.
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1,
            C7,
            C9,
            C6,
            C10,
            C1,
            C3,
            R6,
            R9,
            R10,
            R7,
            R8,
            C2,
            R13,
            Q2,
            L1,
            Q3,
            C8,
            R4,
            C5,
            R12,
            C4,
            R11,
        }
        #endregion

        #region ElementPositionEnum
        /// <summary>
        /// Schematic slot numbers used as the shared key by every lookup method below; the numeric
        /// value of each member is the position passed around as an int.
        /// </summary>
        public enum ElementPositions  // going from top left to bottom right
        {
            Controller,                 /* 00 */
            CapInputBulk,               /* 01 */
            CapInputHighFreq,           /* 02 */
            CapBoot,                    /* 03 */
            CapOutputBulk,              /* 04 */
            CapCompC7,                  /* 05 */
            CapCompC6,                  /* 06 */
            ResCompR3,                  /* 07 */
            ResShortCircuitProtect,     /* 08 */
            ResCompR5,                  /* 09 */
            ResDividerOutputBottom,     /* 10 */
            ResDividerOutputTop,        /* 11 */
            CapCompC8,                  /* 12 */
            ResBoot,                    /* 13 */
            MosFetTop,                  /* 14 */
            Inductor,                   /* 15 */
            MosFetBottom,               /* 16 */
            CapOutputHighFreq,          /* 17 */
            ResEnablePullUp,            /* 18 */
            CapByPass,                  /* 19 */
            ResPowerGood,               /* 20 */
            CapVddFilter,               /* 21 */
            ResVddFilter,               /* 22 */
        }
        #endregion
        
        public DesignTPS40192()
        {    

            // High side and low side get separate GateVoltageClamped instances built from
            // identical arguments, so replacing or changing one side's object does not touch the
            // other.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 5.3, -0.35, 1);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 5.3, -0.35, 1);

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter SchematicsAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? pk = 0;
            // The lookup writes the schematic key into pk through ref. If it leaves pk null, the
            // (int) cast on the next line throws InvalidOperationException. If it never writes pk,
            // the ID stays 0.
            SchematicsAdapter.GetDataByBasePartReference("TPS40192", ref pk);
            this._SchematicID = (int)pk;
            
            LoadSchematicXamlFile();

            // 30 * 10^-9 evaluates to 3e-8, and the same figure is used for both the lower and
            // upper FET gate charge.
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);

            // These positional defaults take their meaning from the DesignInput and
            // DesignInputChannel constructors; only channel index 0 is filled here, with ch1.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true,
                .001, true, 25, 600000, ControllerApplicationTypes.Simple, 4.2);
            DesignInputChannel ch1 = new DesignInputChannel(1.8, 4.5, 15, 15, 1, 20, .01, .05,15,4,10,45, 0.0f);
            _DesignSpecDefaults.SetChannel(0, ch1);

            _KagrSpec = .2;

        }

        #region abstract methods

        /// <summary>
        /// Maps a role to its ElementPositions index with a switch. ChannelNum is not read, so
        /// every channel yields the same slot. Roles without a case return -1, which callers must
        /// treat as having no slot. Example: ResistorTh1 returns 8 (ResShortCircuitProtect), and
        /// MosFETHighSide returns 14.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    Pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    Pos = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.CapacitorBoot:
                    Pos = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.CapacitorCompC7:
                    Pos = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.CapacitorCompC6:
                    Pos = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    Pos = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.ResistorTh1:
                    Pos = (int)ElementPositions.ResShortCircuitProtect;
                    break;
                case ElementRoles.ResistorCompR5:
                    Pos = (int)ElementPositions.ResCompR5;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.CapacitorCompC8:
                    Pos = (int)ElementPositions.CapCompC8;
                    break;
                case ElementRoles.ResistorBoot:
                    Pos = (int)ElementPositions.ResBoot;
                    break;
                case ElementRoles.MosFETHighSide:
                    Pos = (int)ElementPositions.MosFetTop;
                    break;
                case ElementRoles.Inductor:
                    Pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.MosFETLowSide:
                    Pos = (int)ElementPositions.MosFetBottom;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.ResistorENABLEPullUp:
                    Pos = (int)ElementPositions.ResEnablePullUp;
                    break;
                case ElementRoles.CapacitorByPass:
                    Pos = (int)ElementPositions.CapByPass;
                    break;
                case ElementRoles.ResistorPowerGood:
                    Pos = (int)ElementPositions.ResPowerGood;
                    break;
                case ElementRoles.ResistorVddFilter:
                    Pos = (int)ElementPositions.ResVddFilter;
                    break;
                case ElementRoles.CapacitorVddFilter:
                    Pos = (int)ElementPositions.CapVddFilter;
                    break;
                default:
                    Pos = -1;
                    break;
            }

            return Pos;
        }

        /// <summary>
        /// Does the inverse of GetPartPositionByRole: the int is cast to ElementPositions and
        /// switched back to a role, so each of the 23 positions round-trips to the role that
        /// produced it. Example: 8 yields ResistorTh1, and 15 yields Inductor.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions EP;
            try
            {
                EP = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles ER = ElementRoles.RoleNotDefined;
            switch (EP)
            {
                case ElementPositions.Controller:
                    ER = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputBulk:
                    ER = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    ER = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapBoot:
                    ER = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapOutputBulk:
                    ER = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapCompC7:
                    ER = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC6:
                    ER = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResCompR3:
                    ER = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResShortCircuitProtect:
                    ER = ElementRoles.ResistorTh1;
                    break;
                case ElementPositions.ResCompR5:
                    ER = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    ER = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    ER = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.CapCompC8:
                    ER = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.ResBoot:
                    ER = ElementRoles.ResistorBoot;
                    break;
                case ElementPositions.MosFetTop:
                    ER = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.Inductor:
                    ER = ElementRoles.Inductor;
                    break;
                case ElementPositions.MosFetBottom:
                    ER = ElementRoles.MosFETLowSide;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    ER = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.ResEnablePullUp:
                    ER = ElementRoles.ResistorENABLEPullUp;
                    break;
                case ElementPositions.CapByPass:
                    ER = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.ResPowerGood:
                    ER = ElementRoles.ResistorPowerGood;
                    break;
                case ElementPositions.CapVddFilter:
                    ER = ElementRoles.CapacitorVddFilter;
                    break;
                case ElementPositions.ResVddFilter:
                    ER = ElementRoles.ResistorVddFilter;
                    break;
                // An int outside 0 to 22 casts to an unnamed enum value and lands here, giving
                // RoleNotDefined.
                default:
                    ER = ElementRoles.RoleNotDefined;
                    break;

            }
            return ER;
        }

        /// <summary>
        /// Enum.IsDefined guards the cast, so only 0 to 22 return a designator name; for example, 8
        /// gives R9 and 16 gives Q3. Any other number, including -1 from an unknown role, gives the
        /// literal NoRefDes.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
                return "NoRefDes";
        }

        /// <summary>
        /// Returns every ElementPositions value in ascending order from 0 to 22, which lets callers
        /// walk all slots of this schematic.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the Controller slot is read-only; every other value, including numbers outside the
        /// enumeration, returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool RO = false;
            // Note  Boot Cap is exposed for user selection
            ElementPositions EP = (ElementPositions)Pos;
            if (EP == ElementPositions.Controller)
            {
                RO = true;
            }
            else
            {
                RO = false;
            }

            return RO;
        }

        /// <summary>
        /// Groups the 23 slots into socket kinds. Five are compensation parts: C7, C6, R3, R5 and
        /// C8. Two are the output divider resistors. Eight are fixed parts whose label alone can
        /// change: the boot cap and resistor, the short-circuit resistor, the enable pull-up, the
        /// bypass cap, the power good resistor and both Vdd filter parts. The remaining eight are
        /// normal selectable parts.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions EP;
            try
            {
                EP = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            SocketTypes ST = SocketTypes.NotDefined;
            switch (EP)
            {
                case ElementPositions.Controller:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.CapInputBulk:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.CapInputHighFreq:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.CapBoot:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapOutputBulk:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.CapCompC7:
                    ST = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC6:
                    ST = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR3:
                    ST = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResShortCircuitProtect:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResCompR5:
                    ST = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    ST = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    ST = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.CapCompC8:
                    ST = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResBoot:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.MosFetTop:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.Inductor:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.MosFetBottom:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    ST = SocketTypes.Normal;
                    break;
                case ElementPositions.ResEnablePullUp:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapByPass:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResPowerGood:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVddFilter:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResVddFilter:
                    ST = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                // An out-of-range position reaches this branch and is reported as Normal.
                default:
                    ST = SocketTypes.Normal;
                    break;
            }

            return ST;
        }

        /// <summary>
        /// Returns the plain average of the two input limits; for VinMax 12 and VinMin 4 the result
        /// is (12 + 4) / 2 = 8.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return ( VinMax + VinMin ) / 2;
        }
        #endregion

        #region abstracts

        /// <summary>
        /// Selects fixed-value virtual parts for the support roles of one channel, each call taking
        /// the role, a value, a second rating figure and a tolerance. User messages from every step
        /// are appended to R in order. After each resistor step and the Vdd filter cap step,
        /// tR.Success is ANDed into R.Success. A single failure therefore marks the run failed
        /// while the remaining parts are still tried.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {            
            // R starts successful, with a leading newline in its message, and the && steps below
            // can only clear Success, never set it back.
            OperationResult R = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult tR;

            // Decouple the Bypass Cap
            tR = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass,
                4.7e-6, 6.3,
                ToleranceSpecifications.TenPercent);
            R.AddToUserMessage(tR.UserMessage);

            // Decouple Boot Resistor
            tR = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot,
                    0, 0.0625,
                    ToleranceSpecifications.OnePercent);
            R.AddToUserMessage(tR.UserMessage);
            R.Success = R.Success && tR.Success;


            // Decouple the Vdd Filter Cap
            tR = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVddFilter,
                1e-6, 25,
                ToleranceSpecifications.TenPercent);
            R.AddToUserMessage(tR.UserMessage);
            R.Success = R.Success && tR.Success;


            // Decouple the Vdd Filter Resistor
            tR = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorVddFilter,
                0, 0.0625,
                ToleranceSpecifications.OnePercent);
            R.AddToUserMessage(tR.UserMessage);
            R.Success = R.Success && tR.Success;


            // Decouple the PGood Resistor
            tR = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood,
                100e3, 0.0625,
                ToleranceSpecifications.OnePercent);
            R.AddToUserMessage(tR.UserMessage);
            R.Success = R.Success && tR.Success;


            // Decouple the ENABLE Pull Up Resistor
            tR = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorENABLEPullUp,
                100e3, 0.0625,
                ToleranceSpecifications.OnePercent);
            R.AddToUserMessage(tR.UserMessage);
            R.Success = R.Success && tR.Success;

            // Decouple the TH1 Resistor
            tR = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTh1,
                3.9e3 , 0.0625,
                ToleranceSpecifications.OnePercent);
            R.AddToUserMessage(tR.UserMessage);
            R.Success = R.Success && tR.Success;

            // Decouple the Boot Cap //
            double MinBootCapValue = 470 * Math.Pow(10, -9);
            ToleranceSpecifications CapTolerance = ToleranceSpecifications.TenPercent;
            double VRating = 10;

            tR = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot,
                            MinBootCapValue, VRating, CapTolerance);
            // A failed boot cap selection returns at once, merging tR into R with the += operator
            // and skipping the two completion messages. Every earlier step continues past a
            // failure.
            if (!tR.Success)
                return R += tR;

            R.AddToUserMessage("Boot Cap Selected.");
            R.AddToUserMessage("Standard Parts Selection Complete.");
            return R;
        }

        #region analysis methods
        /// <summary>
        /// The soft-start bounds come straight from the controller's internal times. _Controller
        /// must already be assigned, or these calls throw NullReferenceException.
        /// </summary>
        protected override double AnalysisCalculateSoftStartMin()
        {
            return _Controller.SoftStartInternalTimeMin;
        }

        protected override double AnalysisCalculateSoftStartMax()
        {
            return _Controller.SoftStartInternalTimeMax;
        }

        /// <summary>
        /// Controller loss is bias current times input voltage; for example, a bias current of
        /// 0.002 at Vin 12 gives 0.024.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            return _Controller.BiasCurrent * Vin;
        }
        #endregion

        #endregion

    }
}
