/*
 * Configures the TPS62122 design as a subclass of DesignTPS62120. The constructor sets the
 * gate-voltage behaviors, a fixed output capacitor part, the divider defaults and the
 * measured-data messages, then loads the schematic ID from the database and builds one default
 * channel. Three lookups translate between element roles, schematic positions and socket
 * constraints, all keyed on the numeric order of the private ElementPositions enum. Decouple picks
 * the bottom divider resistor from the user's output voltage. It then derives the top resistor and
 * a feedforward capacitor from that and selects virtual parts for those three roles.
 */
using System;
using System.Linq;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62122
        : DesignTPS62120
    {
        //////////////////////////////////////////////////////////////////////////////////////
        /// CONSTRUCTORS
        /// /////////////////////////////////////////////////////////////////////////////////

        public DesignTPS62122()
        {
            // The high-side and low-side gate drives each get their own instance of the same
            // behavior class.
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();

            //////////////////////////////////////////
            /// Project Specification
            PartSpecificationCapacitorOutputBulk = new EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM188R60J475ME19D";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 1;

            // Decouple overwrites this bottom value from the user's Vout before it computes the
            // divider; 180000 is also the value it picks for outputs from 3.06 V up to 5 V.
            ResistorDividerBotValueDefault = 180000;
            ResistorDividerTopValueDefault = null;

            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62122EVM-586", true/*Bode plot measured results*/);
            LoadSchematicFromDb();
            _DesignSpecDefaults = new DesignInput(1,
                                          DesignPriorities.Efficiency,
                                          ElementTypes.CapCeramic,
                                          false,
                                          true,
                                          true,
                                          true,
                                          175d * 1e-6,
                                          true,
                                          2,
                                          800000,
                                          ControllerApplicationTypes.Simple);
            // The one default channel is stored at index 0. Decouple later reads the Vout of
            // whichever channel the user's input holds at ChannelNum.
            DesignInputChannel channel1 = new DesignInputChannel(3.35, 2.0, 15d,0.075, 0.001, 0.25, 0.067, 0.17, 10, 4, 18, 75);
            _DesignSpecDefaults.SetChannel(0, channel1);
        }

        protected void LoadSchematicFromDb()
        {
            // The schematic ID comes back through the ref argument iCount and not through the
            // query's result, which is discarded. If the query leaves iCount null, reading
            // iCount.Value at the next step throws InvalidOperationException.
            var adaptor = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? iCount = 0;
            adaptor.GetDataByBasePartReference("TPS62122", ref iCount);
            _SchematicID = iCount.Value;
            LoadSchematicXamlFile();
        }
        /// <summary>
        /// ChannelNum is not used, so every channel gets the same map. The numbers follow the
        /// member order of ElementPositions, so GetRoleByPartPosition inverts this map: Inductor
        /// gives 3, and position 3 gives back Inductor. Roles not listed give -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int position = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    position = 0;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = 1;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    position = 2;
                    break;
                case ElementRoles.Inductor:
                    position = 3;
                    break;
                case ElementRoles.CapacitorFeedForward:
                    position = 4;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = 5;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    position = 6;
                    break;
                default:
                    position = -1;
                    break;
            }
            return (position);
        }
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {

            ElementRoles mRole = ElementRoles.RoleNotDefined;

            // Negative positions return RoleNotDefined before the enum cast. Positions past 6 cast
            // to unnamed ElementPositions values and reach the default case.
            if (Pos < 0)
                return (mRole);

            ElementPositions part = (ElementPositions)Pos;
            switch (part)
            {
                case ElementPositions.Controller:
                    mRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    mRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    mRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.Inductor:
                    mRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorFeedForward:
                    mRole = ElementRoles.CapacitorFeedForward;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    mRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    mRole = ElementRoles.ResistorCompTopDivider;
                    break;
                default:
                    mRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return (mRole);
        }
        public override SocketTypes GetSocketTypeByPosition(int Position)
        {
            SocketTypes mConstraint = SocketTypes.NotDefined;

            // Only the two divider resistors and the feedforward capacitor (positions 2, 6 and 4)
            // are limited to label changes. Negative positions give NotDefined, and every other
            // position, including those past 6, is Normal.
            if (Position < 0)
                return (mConstraint);

            ElementPositions part = (ElementPositions)Position;
            switch (part)
            {
                case ElementPositions.ResistorCompBotDivider:
                case ElementPositions.CapacitorFeedForward:
                case ElementPositions.ResistorCompTopDivider:
                    mConstraint = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    mConstraint = SocketTypes.Normal;
                    break;

            }
            return (mConstraint); ;
        }

        /// <summary>
        /// Chooses the feedback divider and the feedforward capacitor for one channel from the
        /// output voltage the user requested.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult mResult = new OperationResult(true, "\nDecouple Routine Started.");
            //Voltage Divider//
            double TempVout;
            double TempTopResValue = 0;
            double TempBotResValue = 0;

            
            //setting resistor divider values from the user's Vout
            TempVout = _DesignSpecUserInput.GetChannel(ChannelNum).Vout.Value;

            // The Vout bands pick the bottom resistor: 5 V and up gives 82000, 3.06 V to under 5 V
            // gives 180000, 1.8 V to under 3.06 V gives 240000, and under 1.8 V gives 360000. For
            // example, 3.35 V falls in the 180000 band. A NaN Vout fails every test and keeps the
            // previous default.
            if (TempVout >= 5)
            {
                ResistorDividerBotValueDefault = 82000;
            }
            else if(TempVout >= 3.06 && TempVout < 5)
            {
                ResistorDividerBotValueDefault = 180000;
            }
            else if (TempVout >= 1.8 && TempVout < 3.06)
            {
                ResistorDividerBotValueDefault = 240000;
            }
            else if (TempVout < 1.8)
            {
                ResistorDividerBotValueDefault = 360000;
            }

            // The divider values come back only through the two out parameters, with the bottom
            // one seeded by the default picked above.
            SetVoltageDividerValues(ChannelNum, out TempTopResValue, out TempBotResValue, null, ResistorDividerBotValueDefault);

            SelectVirtualResistorForRole(ChannelNum,
                                         ElementRoles.ResistorCompTopDivider,
                                         TempTopResValue,
                                         1.0 / 16.0,
                                         ToleranceSpecifications.OnePercent);
            SelectVirtualResistorForRole(ChannelNum,
                                         ElementRoles.ResistorCompBotDivider,
                                         TempBotResValue,
                                         1.0 / 16.0,
                                         ToleranceSpecifications.OnePercent);
            mResult.AddToUserMessage("Top and bottom divider calculated successfully");

            //Feedforward Capacitor//
            double TempFf;
            // The feedforward capacitor is sized so its reactance equals the top resistor at 25
            // kHz, using C = 1/(2π·Rtop·25000). For example, Rtop = 1 MΩ gives about 6.4 pF. A
            // zero Rtop gives positive infinity in double arithmetic rather than an exception.
            TempFf = 1 / (2 * Math.PI * TempTopResValue * 25e3);

            SelectVirtualCapacitorForRole(ChannelNum,
                                          ElementRoles.CapacitorFeedForward,
                                          TempFf,
                                          25,
                                          ToleranceSpecifications.TenPercent);
            mResult.AddToUserMessage("C5 capacitor selected");

            return (new OperationResult(true, ""));
        }

        /// <summary>
        /// The default reference designators are listed in the same order as ElementPositions, so
        /// each name lines up with a position. C5 at position 4 is the feedforward capacitor that
        /// the Decouple message names.
        /// </summary>
        private enum DefaultRefDes
        {
            U1,
            C1,
            R2,
            L1,
            C5,
            C3,
            R1
        }

        /// <summary>
        /// The lookups cast to these values 0 to 6, and GetPartPositionByRole hard-codes them, so
        /// reordering the members breaks all three mappings.
        /// </summary>
        private enum ElementPositions
        {
            Controller,
            CapacitorInHighFreq,
            ResistorCompBotDivider,
            Inductor,
            CapacitorFeedForward,
            CapacitorOutBulk,
            ResistorCompTopDivider
        }
    }

}
