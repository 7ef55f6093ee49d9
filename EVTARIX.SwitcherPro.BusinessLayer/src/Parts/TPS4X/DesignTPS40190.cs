/*
 * Configures a single-channel design for the TPS40190 controller. The constructor sets clamped
 * gate-drive behaviour for both FETs, looks up and loads the schematic, fixes FET gate charges,
 * and builds default inputs. ElementPositions gives each schematic socket a number. The
 * role/position lookups are inverses of each other across the twenty listed sockets, and
 * DefaultRefDes reuses the same numbers for reference designators. Socket types and read-only
 * flags are also keyed by position. Further overrides supply the PWM gain, a fixed set of
 * decoupling and boot parts, soft-start times taken from the controller, and controller loss.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40190 : DesignTPS40K
    {
        /// <summary>
        /// The numeric values are the socket positions used by every lookup below and by
        /// DefaultRefDes, so renumbering an entry changes all of those mappings together.
        /// </summary>
        public enum ElementPositions : int
        {
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            CapBoot = 3,
            CapOutputBulk = 4,
            CapCompC7 = 5,
            CapCompC6 = 6,
            ResCompR3 = 7,
            CapByPass = 8,
            ResDividerOutputTop = 9,
            ResDividerOutputBottom = 10,
            ResCompR5 = 11,
            CapCompC8 = 12,
            ResSwitchNode = 13,
            MosFetTop = 14,
            Inductor = 15,
            MosFetBottom = 16,
            CapOutputHighFreq = 17,
            ResVddFilter = 18,
            CapVddFilter = 19
        }

        /// <summary>
        /// Each value pairs with the ElementPositions entry of the same number, for example 9 is
        /// ResDividerOutputTop and R1, and 14 is MosFetTop and Q1; editing one enum without the
        /// other mislabels parts.
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1 = 0,
            C1 = 1,
            C9 = 2,
            C3 = 3,
            C2 = 4,
            C7 = 5,
            C6 = 6,
            R3 = 7,
            C12 = 8,
            R1 = 9,
            R2 = 10,
            R5 = 11,
            C8 = 12,
            R11 = 13,
            Q1 = 14,
            L1 = 15,
            Q2 = 16,
            C10 = 17,
            R10 = 18,
            C11 = 19
        }

        public DesignTPS40190()
        {
            // High-side and low-side drives receive identical clamped settings.
            this.GateVoltageBehaviorHighSide = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(5.3, 1000, -0.4, 1.0);
            this.GateVoltageBehaviorLowSide = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(5.3, 1000, -0.4, 1.0);

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? SchematicID = 0;
            // The schematic ID comes back through the ref argument; if it is returned as null, the
            // cast to int on the next line throws InvalidOperationException.
            ta.GetDataByBasePartReference("TPS40190", ref SchematicID);
            this._SchematicID = (int)SchematicID;



            this.LoadSchematicXamlFile();

            #region FET Spec
            // Both FETs are given a gate charge of 30 nC.
            this._GateChargeLowerFETSpec = ((30) * Math.Pow(10, -9));
            this._GateChargeUpperFETSpec = ((30) * Math.Pow(10, -9));
            #endregion

            #region Default Inputs
            this._DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false, true, false, true,
                0.007,
                true,
                25,
                300000,
                ControllerApplicationTypes.Simple,
                4.25);

            DesignInputChannel dic = new DesignInputChannel(
                1.5,
                10.0, 14.0, 10.0,
                100.0e-3, 20.0,
                10.0e-3, 50.0e-3,
                10, 4,
                10, 45,
                0.0);

            // The part has one channel, so only slot 0 receives defaults.
            this._DesignSpecDefaults.SetChannel(0, dic);

            #endregion

            #region Specification Section
            this._KagrSpec = 0.2;
            #endregion

        }

        #region Class Overriden Methods and Private Methods

        /// <summary>
        /// Roles that have no socket on this part fall to the default and return -1, which callers
        /// must treat as absent.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int result = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    result = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    result = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    result = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.CapacitorBoot:
                    result = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    result = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.CapacitorCompC7:
                    result = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.CapacitorCompC6:
                    result = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    result = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.CapacitorByPass:
                    result = (int)ElementPositions.CapByPass;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    result = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    result = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.ResistorCompR5:
                    result = (int)ElementPositions.ResCompR5;
                    break;
                case ElementRoles.CapacitorCompC8:
                    result = (int)ElementPositions.CapCompC8;
                    break;
                case ElementRoles.ResistorSwitchNode:
                    result = (int)ElementPositions.ResSwitchNode;
                    break;
                case ElementRoles.MosFETHighSide:
                    result = (int)ElementPositions.MosFetTop;
                    break;
                case ElementRoles.Inductor:
                    result = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.MosFETLowSide:
                    result = (int)ElementPositions.MosFetBottom;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    result = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.ResistorVddFilter:
                    result = (int)ElementPositions.ResVddFilter;
                    break;
                case ElementRoles.CapacitorVddFilter:
                    result = (int)ElementPositions.CapVddFilter;
                    break;

                default:
                    result = -1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Mirrors GetPartPositionByRole for the same twenty sockets; an integer outside 0 to 19
        /// has no matching case and yields RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions EnumPosition;
            ElementRoles result = ElementRoles.RoleNotDefined;
            try
            {
                EnumPosition = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return result;
            }



            result = ElementRoles.RoleNotDefined;

            switch (EnumPosition)
            {
                case ElementPositions.CapBoot:
                    result = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapInputBulk:
                    result = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    result = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    result = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    result = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.Controller:
                    result = ElementRoles.Controller;
                    break;
                case ElementPositions.CapCompC6:
                    result = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapCompC7:
                    result = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC8:
                    result = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.Inductor:
                    result = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    result = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    result = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResCompR3:
                    result = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResCompR5:
                    result = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.MosFetTop:
                    result = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.MosFetBottom:
                    result = ElementRoles.MosFETLowSide;
                    break;
                case ElementPositions.ResSwitchNode:
                    result = ElementRoles.ResistorSwitchNode;
                    break;
                case ElementPositions.CapByPass:
                    result = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.ResVddFilter:
                    result = ElementRoles.ResistorVddFilter;
                    break;
                case ElementPositions.CapVddFilter:
                    result = ElementRoles.CapacitorVddFilter;
                    break;

                default:
                    result = ElementRoles.RoleNotDefined;
                    break;
            }
            return result;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Only 0 to 19 are defined, so for example 14 returns "Q1" and 25 returns "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Enum.GetValues returns the twenty positions sorted by numeric value, from Controller
            // at 0 to CapVddFilter at 19.
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket at position 0 is read-only; every other integer, in range or
        /// not, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool result = false;
            ElementPositions EnumPos = (ElementPositions)Pos;

            if (EnumPos == ElementPositions.Controller)
                result = true;
            else result = false;

            return result;
        }

        /// <summary>
        /// The top divider resistor is grouped with the compensation sockets, while the bottom one
        /// has its own divider type; positions with no case here, including out-of-range integers,
        /// are Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions EnumPosition;
            SocketTypes result = SocketTypes.NotDefined;
            try
            {
                EnumPosition = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return result;
            }

            result = SocketTypes.NotDefined;

            switch (EnumPosition)
            {
                case ElementPositions.CapBoot:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapCompC6:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC7:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC8:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    result = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR3:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR5:
                    result = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResSwitchNode:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResVddFilter:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    result = SocketTypes.Normal;
                    break;
            }
            return result;
        }

        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            double result;
            // Example: VinMax = 14 and VinMin = 10 give (14 + 10) / 1.5 = 16.
            result = (VinMax + VinMin) / 1.5;
            return result;
        }

        protected override OperationResult Decouple(int ChannelNum)
        {
            // The bypass and VDD-filter selections append their messages but never stop the
            // routine; only a failed boot-cap selection ends it early.
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult res = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 4.7e-6, 6.3, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(res.UserMessage);

            // The switch-node and VDD-filter resistors are both specified at 0 Ω with a 0.0625 W
            // rating and 1% tolerance.
            res = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 0, 0.0625, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(res.UserMessage);
            res = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVddFilter, 0.1e-6, 16, ToleranceSpecifications.TenPercent);
            result.AddToUserMessage(res.UserMessage);
            res = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorVddFilter, 0, 0.0625, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(res.UserMessage);

            // The boot capacitor uses 0.1 µF, 16 V and 10% tolerance, the same values as the VDD
            // filter capacitor.
            double capacitance = (0.1e-6);

            ToleranceSpecifications tol = ToleranceSpecifications.TenPercent;
            double cbcapvolt = 16;

            res = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, capacitance, cbcapvolt, tol);
            // On failure, res is combined into result through OperationResult's + operator and
            // that combined result is returned, skipping the completion messages.
            if (!res.Success)
                return result += res;
            result.AddToUserMessage("Boot Cap Selected.");

            result.AddToUserMessage("Standard Parts Selection Complete.");

            return result;
        }

        protected override double AnalysisCalculateSoftStartMin()
        {
            // Soft-start comes straight from the controller's internal timing, so no external part
            // affects it.
            return _Controller.SoftStartInternalTimeMin;
        }

        protected override double AnalysisCalculateSoftStartMax()
        {
            return _Controller.SoftStartInternalTimeMax;
        }

        /// <summary>
        /// Example: a bias current of 2 mA at Vin = 12 V gives 0.024 W.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            /// Vin*Iin  Controller  losses
            return _Controller.BiasCurrent * Vin;
        }

        #endregion Class Overriden Methods
    }
}
