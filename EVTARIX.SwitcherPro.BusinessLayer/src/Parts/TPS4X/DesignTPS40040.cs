/*
 * Describes a TPS40040 buck controller design. Construction looks up its schematic ID, loads the
 * schematic and seeds a default design input with one channel. The overrides then tie roles,
 * schematic positions, socket types and default reference designators together for the design
 * engine. The two nested enumerations are the shared key: ElementPositions numbers each socket by
 * declaration order, and DefaultRefDes must list its labels in that same order, since one position
 * index selects both. DesignTPS40041 inherits all of this, then repeats the constructor steps with
 * its own schematic reference and a 600000 maximum frequency.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40040 : DesignBuck
    {

        #region Constructors
        //Constructors
        //*********************************************************************
        public DesignTPS40040()
        {
            // Both switches use the same custom gate-voltage model type, but each side gets its
            // own instance.
            GateVoltageBehaviorHighSide = new GateVoltageCustomTPS4004x();
            GateVoltageBehaviorLowSide = new GateVoltageCustomTPS4004x();

            // Id starts at 0 and is passed by ref so the adapter can write the ID found for the
            // base part reference into it; if it comes back null, the cast to int below throws
            // InvalidOperationException.
            int? Id = 0;
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new SchematicsTableAdapter();

            ta.GetDataByBasePartReference("TPS40040", ref Id);
            _SchematicID = (int)Id;

            // Comes after the lookup, so _SchematicID already holds the TPS40040 value when the
            // schematic is loaded.
            LoadSchematicXamlFile();

            // SetDefaultInputs must run first because it replaces _DesignSpecDefaults with a new
            // DesignInput; a channel set before it would be lost along with the old object.
            SetDefaultInputs();
            DesignInputChannel ChannelSpec = SetDesignInputForChannel();
            _DesignSpecDefaults.SetChannel(0, ChannelSpec);
            // 30 * 10^-9 gives 30 nC, used for both the lower and the upper FET gate-charge specs.
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);
        }

        /// <summary>
        /// Builds the one-channel default input with a Kagr target of 0.0045 and a maximum
        /// frequency of 300000. Being private, it is only called from this class's constructor;
        /// DesignTPS40041 declares and calls its own.
        /// </summary>
        private void SetDefaultInputs()
        {
            double KagrTarget = 0.0045;
            int FreqMax = 300000;
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true,
                                        true, true, KagrTarget, true, 25, FreqMax, ControllerApplicationTypes.Simple, 2);
        }

        /// <summary>
        /// Returns the spec stored as default channel 0; the last five arguments are unlabeled
        /// literals. DesignTPS40041 has a private method of the same name with identical values.
        /// </summary>
        private DesignInputChannel SetDesignInputForChannel()
        {
            return new DesignInputChannel(1.5,    //Vout Nominal
                                            3,      //Vout Ripple Target
                                            5.5,    //Vin Max
                                            15,     //Vin Min
                                            0.1,    //Current Min
                                            20,     //Current Max
                                            0.01,   //Kfactor
                                            0.03,   //Ripple Ratio
                                            10,
                                            4,
                                            10,
                                            45,
                                            0);
        }
        #endregion

        #region Code Generation

        #endregion 

        #region Schematic Methods

        protected override OperationResult Decouple(int ChannelNum)
        {
            // opRes is created as a success and only collects text: each selection contributes its
            // UserMessage, so the final message lists the three selections in order.
            OperationResult opRes = new OperationResult(true, "\nDecouple Routine Started.");

            // Fixed parts for the supporting roles: the Vdd and boot capacitors at 1e-6 and 22e-8
            // (2.2e-7), each with 6.3 and ten percent tolerance, then the Vdd filter resistor at 1
            // with 0.25 and one percent tolerance.
            OperationResult result = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, Math.Pow(10, -6), 6.3, ToleranceSpecifications.TenPercent);
            opRes.AddToUserMessage(result.UserMessage);
            result = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 22 * Math.Pow(10, -8), 6.3, ToleranceSpecifications.TenPercent);
            opRes.AddToUserMessage(result.UserMessage);
            result = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorVddFilter, 1, 0.25, ToleranceSpecifications.OnePercent);
            opRes.AddToUserMessage(result.UserMessage);

            opRes.AddToUserMessage("Standard Parts Selection Complete.");

            return opRes;
        }
        #endregion

        #region SWIFT Collections and methods
        //SWIFT
        //*****************************************************
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // Kpwm is fixed at 0.87, and the gain is channel 0's VinMax from _DesignSpecToUse
            // divided by it; for a VinMax of 5.5 that gives 5.5 / 0.87 ≈ 6.32.
            double Kpwm;

            Kpwm = 0.87;
            return _DesignSpecToUse.GetChannel(0).VinMax / Kpwm;
        }
        #region PartCollection Interfaces Methods

        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // Maps each of the 18 part roles to its ElementPositions value, for example
            // CapacitorBoot to 12 and Inductor to 15. The result feeds the position-based methods
            // below and matches GetRoleByPartPosition in reverse.
            int PartNum = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    PartNum = (int)DesignTPS40040.ElementPositions.Controller;
                    break;
                case ElementRoles.Inductor:
                    PartNum = (int)DesignTPS40040.ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorOutBulk;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorOutHighFreq;
                    break;
                case ElementRoles.CapacitorInBulk:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorInBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.MosFETHighSide:
                    PartNum = (int)DesignTPS40040.ElementPositions.MosFETHighSide;
                    break;
                case ElementRoles.MosFETLowSide:
                    PartNum = (int)DesignTPS40040.ElementPositions.MosFETLowSide;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    PartNum = (int)DesignTPS40040.ElementPositions.ResistorCompBotDivider;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    PartNum = (int)DesignTPS40040.ElementPositions.ResistorCompTopDivider;
                    break;
                case ElementRoles.ResistorCompR5:
                    PartNum = (int)DesignTPS40040.ElementPositions.ResistorCompR5;
                    break;
                case ElementRoles.ResistorCompR3:
                    PartNum = (int)DesignTPS40040.ElementPositions.ResistorCompR3;
                    break;
                case ElementRoles.CapacitorCompC6:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorCompC6;
                    break;
                case ElementRoles.CapacitorCompC7:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorCompC7;
                    break;
                case ElementRoles.CapacitorCompC8:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorCompC8;
                    break;
                case ElementRoles.CapacitorBoot:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorBoot;
                    break;
                case ElementRoles.CapacitorVdd:
                    PartNum = (int)DesignTPS40040.ElementPositions.CapacitorVdd;
                    break;
                case ElementRoles.ResistorVddFilter:
                    PartNum = (int)DesignTPS40040.ElementPositions.ResistorVddFilter;
                    break;
                default:
                    PartNum = -1; // Send -1 if the ElementRole is something selected by the user and not part of the part.
                    break;
            }
            return PartNum;
        }

        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions Position;

            // Converting an int to an enum does no range check, so an index such as 18 or -1 still
            // converts; it then reaches the default branch and returns RoleNotDefined.
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles Role = ElementRoles.RoleNotDefined;
            switch (Position)
            {
                case ElementPositions.Controller:
                    Role = ElementRoles.Controller;
                    break;
                case ElementPositions.Inductor:
                    Role = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    Role = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    Role = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorInBulk:
                    Role = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    Role = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.MosFETHighSide:
                    Role = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.MosFETLowSide:
                    Role = ElementRoles.MosFETLowSide;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    Role = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    Role = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResistorCompR5:
                    Role = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResistorCompR3:
                    Role = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.CapacitorCompC6:
                    Role = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapacitorCompC7:
                    Role = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapacitorCompC8:
                    Role = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.CapacitorBoot:
                    Role = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapacitorVdd:
                    Role = ElementRoles.CapacitorVdd;
                    break;
                case ElementPositions.ResistorVddFilter:
                    Role = ElementRoles.ResistorVddFilter;
                    break;
                default:
                    Role = ElementRoles.RoleNotDefined; // ElementRole not defined
                    break;
            }
            return Role;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // The check is against DefaultRefDes, not ElementPositions. Both have 18 members in
            // matching order, so position 4 (ResistorCompR3) gives "R3" and position 15 (Inductor)
            // gives "L1", while any integer outside 0–17 gives "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Values come back in ascending numeric order, which here is declaration order, from
            // Controller (0) to CapacitorOutHighFreq (17).
            return Enum.GetValues(typeof(DesignTPS40040.ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            // Only the Controller position (0) is read-only. Every other index, including one
            // outside the enumeration, yields false.
            bool ROInfo = false;
            DesignTPS40040.ElementPositions Position = (DesignTPS40040.ElementPositions)Pos;
            if (Position == ElementPositions.Controller)
            {
                ROInfo = true;
            }
            else
            {
                ROInfo = false;
            }
            return ROInfo;
        }
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {

            ElementPositions Position;

            // As in GetRoleByPartPosition, an undefined index converts without error and falls
            // through to the default branch.
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            // Three groups are special. The Vdd filter resistor and the Vdd and boot capacitors
            // allow only label changes. The compensation parts, including the top divider
            // resistor, are Compensation, and the bottom divider resistor alone is the
            // output-voltage divider. Controller, inductor, FETs, input and output capacitors and
            // any out-of-range index are Normal.
            SocketTypes SocType = SocketTypes.NotDefined;
            switch (Position)
            {
                case (ElementPositions.ResistorVddFilter):
                case (ElementPositions.CapacitorVdd):
                case (ElementPositions.CapacitorBoot):
                    SocType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case (ElementPositions.ResistorCompR3):
                case (ElementPositions.CapacitorCompC6):
                case (ElementPositions.CapacitorCompC7):
                case (ElementPositions.ResistorCompR5):
                case (ElementPositions.CapacitorCompC8):
                case (ElementPositions.ResistorCompTopDivider):
                    SocType = SocketTypes.Compensation;
                    break;
                case (ElementPositions.ResistorCompBotDivider):
                    SocType = SocketTypes.OuputVoltageDivider;
                    break;
                default:
                    SocType = SocketTypes.Normal;
                    break;
            }
            return SocType;
        }
        #endregion


        /// <summary>
        /// Labels are indexed by position: the Nth label belongs to the Nth ElementPositions
        /// member. Adding, removing or reordering a member in either enumeration shifts the label
        /// of every later position.
        /// </summary>
        public enum DefaultRefDes
        {
            U1,
            C1,
            C2,
            R7,
            R3,
            C4,
            C3,
            R6,
            C5,
            R8,
            R5,
            C6,
            C7,
            Q2A, Q2B, L1, C8, C10
        }

        //TPS40040 Positions Enumeration
        public enum ElementPositions
        {
              /// <summary>
              /// Members take implicit values 0–17 in declaration order. These numbers are the Pos
              /// arguments the lookup methods receive and the indexes into DefaultRefDes, so
              /// changing the order changes every mapping.
              /// </summary>
              Controller
              ,CapacitorInBulk
              ,CapacitorInHighFreq
              ,ResistorVddFilter
              ,ResistorCompR3
              ,CapacitorCompC6
              ,CapacitorCompC7
              ,ResistorCompR5
              ,CapacitorCompC8
              ,ResistorCompTopDivider
              ,ResistorCompBotDivider
              ,CapacitorVdd
              ,CapacitorBoot
              ,MosFETHighSide
              ,MosFETLowSide
              ,Inductor
              ,CapacitorOutBulk
              ,CapacitorOutHighFreq
        }
        #endregion
    }

    /// <summary>
    /// The base constructor runs first and does all of DesignTPS40040's setup, including both
    /// gate-voltage models. This constructor then looks up the TPS40041 schematic, reloads it and
    /// rebuilds the defaults, overwriting the base values.
    /// </summary>
    public class DesignTPS40041 : DesignTPS40040
    {
        #region Constructors
        //*********************************************************************
        public DesignTPS40041()
        {
            // A new adapter and a fresh Id are used, so the base constructor's TPS40040 lookup is
            // replaced rather than reused.
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new SchematicsTableAdapter();

            int? Id = 0;
            ta.GetDataByBasePartReference("TPS40041", ref Id);
            _SchematicID = (int)Id;

            LoadSchematicXamlFile();

            // Calls this class's own private SetDefaultInputs, so the 600000 defaults replace the
            // 300000 ones the base constructor built.
            SetDefaultInputs();
            DesignInputChannel ChannelSpec = SetDesignInputForChannel();
			_DesignSpecDefaults.SetChannel(0, ChannelSpec);
            // Reassigns the same 30 nC gate charges the base constructor already set.
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);
        }

        private void SetDefaultInputs()
        {
			// Same arguments as the base defaults except the maximum frequency, which is 600000
			// instead of 300000; the Kagr target is passed inline as 0.0045.
			int FreqMax = 600000;
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true,
										true, true, 0.0045, true, 25, FreqMax, ControllerApplicationTypes.Simple, 2);
        }

        private DesignInputChannel SetDesignInputForChannel()
        {
            // Same channel values as the base spec, stored again as channel 0 on the new defaults
            // object.
            return new DesignInputChannel(1.5,    //Vout Nominal
                                            3,      //Vout Ripple Target
                                            5.5,    //Vin Max
                                            15,     //Vin Min
                                            0.1,    //Current Min
                                            20,     //Current Max
                                            0.01,   //Kfactor
                                            0.03,   //Ripple Ratio
                                            10,
                                            4,
                                            10,
                                            45,
                                            0);
        }
        #endregion
    }
}
