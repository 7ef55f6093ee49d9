/*
 * Fixed design for a single-channel buck that pins its parts in code. The input high-frequency
 * capacitor and the inductor are set by part number, the output bulk capacitor comes from a
 * part-number spec, and the compensation, decoupling, loop and efficiency steps are skipped or
 * return constant results. The constructor sets the gate-voltage behaviors, the output capacitor
 * spec and the measured-data messages, loads the schematic from the database, and then builds
 * default design inputs holding one channel. Position queries use the private ElementPositions
 * enum, whose four members map one-to-one to roles. DefaultRefDes lines up with those positions by
 * declaration order.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62671 : DesignBuck
    {
        public DesignTPS62671()
        {
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            // The next two lines cast back to the concrete object just created, to set its part
            // number and a quantity of one.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber) PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM155R60J475ME87";
            ((PartSpecificationOutputCapacitorByPartNumber) PartSpecificationCapacitorOutputBulk).Quantity = 1;
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS6261x/2x/6x EVM-419", false);
            
            // This sets _SchematicID from the database and then loads the schematic XAML file.
            LoadSchematicFromDb();

            _DesignSpecDefaults
                = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 0.00012, true, 1, 6000000, ControllerApplicationTypes.Simple, 0);

            // These are the channel 0 defaults. Writing 36/1000.0 and 78/1000.0 forces floating
            // division, giving 0.036 and 0.078 instead of the integer result 0.
            var channIn1 = new DesignInputChannel(1.8, 2.3, 5.5, 0.5, 0.001, 1, 36/1000.0, 78/1000.0, 10, 4, 18, 72, 0);

            _DesignSpecDefaults.SetChannel(0, channIn1);
        }

        protected void LoadSchematicFromDb()
        {
            var SchematicsDataTbl = new SchematicsTableAdapter();
            // The ID starts at 0 and is filled through the ref argument by the table adapter
            // query, which is keyed on the base part reference.
            int? NewSchematicID = 0;
            SchematicsDataTbl.GetDataByBasePartReference("TPS62671", ref NewSchematicID);
            // Reading .Value throws InvalidOperationException if the query leaves the ID null.
            _SchematicID = NewSchematicID.Value;
            LoadSchematicXamlFile();
        }

        /// <summary>
        /// Declaration order matters here. Each member's underlying integer equals the matching
        /// ElementPositions value (U1=0 Controller, C2=1, L1=2, C3=3), so
        /// GetDefaultRefDesByPosition casts a position straight to this enum.
        /// </summary>
        enum DefaultRefDes
        { 
            U1,
            C2,
            L1,
            C3
        }

        /// <summary>
        /// ChannelNum is ignored, and any role other than the four listed gives -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int returnVal = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    returnVal = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    returnVal = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.Inductor:
                    returnVal = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    returnVal = (int)ElementPositions.CapacitorOutBulk;
                    break;
                default:
                    returnVal = -1;
                    break;
            }
            return returnVal;
        }

        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementRoles theRole = ElementRoles.RoleNotDefined;
            // Negative positions return early. Positions above 3 reach the default case and also
            // give RoleNotDefined.
            if (Pos < 0)
                return theRole;

            var thePosition = (ElementPositions)Pos;
            switch (thePosition)
            {
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }
           return theRole;
        }

        enum ElementPositions
        {
            Controller,
            CapacitorInHighFreq,
            Inductor,
            CapacitorOutBulk
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // For example, position 2 gives "L1", while position 4 or -1 gives "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Returns the four ElementPositions values, 0 to 3, in declaration order.
            return Enum.GetValues(typeof(ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            var valToReturn = false;
            // There is no range check, so any int is cast, and only 0 (Controller) returns true.
            var thePos = (ElementPositions)Pos;
            if (thePos == ElementPositions.Controller)
            {
                valToReturn = true;// This controller is fixed. It cannot be replaced.
            }
            else
            {
                valToReturn = false;
            }
            return valToReturn;
        }

        public override SocketTypes GetSocketTypeByPosition(int Position)
        {
            var socketType = SocketTypes.NotDefined;
            if (Position < 0)
                return socketType;
            
            // Every non-negative position reports a Normal socket, including positions beyond the
            // four defined ones.
            socketType = SocketTypes.Normal;

            return socketType;
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The input high-frequency capacitor is fixed to the same part as the output bulk
            // capacitor, with quantity 1. The input spec and the calculations are not consulted.
            return SetCapacitorSocket("GRM155R60J475ME87",ChannelNum , ElementRoles.CapacitorInHighFreq , 1);
        }


        /// <summary>
        /// This and the next two overrides return constant flags: loop calculations are skipped,
        /// measured loop data is not displayed, and efficiency is not calculated.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        public override bool DisplayLoopMeasuredData()
        {
            return false;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The inductor is fixed to one part with quantity 1, whatever the inputs.
            return SetInductorSocket("MDT2012-CR1R0A", ChannelNum, ElementRoles.Inductor, 1);
        }


        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // Reports success without computing anything, so no compensation parts are specified.
            return new OperationResult(true, "No divider.");
        }


        protected override OperationResult Decouple(int ChannelNum)
        {
            // Decoupling does nothing and reports success with an empty message.
            return new OperationResult(true, "");
        }

        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);
            // This runs after the base adjustments and sets IoutCurrentLimit to 1 on the default
            // spec for that channel, not on the user's input.
            _DesignSpecDefaults.GetChannel(ChannelNum).IoutCurrentLimit = 1;
        }
    
    }
}
