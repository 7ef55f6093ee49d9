using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X;
using System.Xml.Serialization;
using System.Reflection;
using EVTARIX.SwitcherPro.DataSets;
using MelviDor.ModelLibrary;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using MelviDor.DesignReport;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Derived Design. This class contains member objects defining the Spice model and the Design Spec when translated from the database format.
    /// </summary>
    public class DesignTPS62067 : DesignTPS62065
    {
        #region Member Variables

        /// <summary>
        /// Reference designators are keyed by the same numbers as ElementPositions, so the part at
        /// position 3 (ResDividerOutputTop) is labelled R1. If either enum is reordered, the other
        /// must be reordered with it.
        /// </summary>
        private enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            L1 = 2,
            R1 = 3,
            R2 = 4,
            C2 = 5,
            C3 = 6,
            R3 = 7

        }

        /// <summary>
        /// These values are indexes into the parts array. GetPartPositionByRole,
        /// GetRoleByPartPosition, the socket methods and DefaultRefDes all depend on these exact
        /// numbers, so they must stay dense from 0 to 7.
        /// </summary>
        private enum ElementPositions
        {
            Controller = 0,
            CapInputHighFreq = 1,
            Inductor = 2,
            ResDividerOutputTop = 3,
            ResDividerOutputBottom = 4,
            CapacitorFeedForward = 5,
            CapOutBulk = 6,
            ResistorPowerGood = 7,

        }

        #endregion

        /// <summary>
        /// Constructor for class TPS62067
        /// </summary>
        public DesignTPS62067()
        {

            // populate schematic file and class
            LoadSchematicFromDb();

            // Initialize Default Design Specification
            _DesignSpecDefaults = new DesignInput(
                1,                                          //  number of outputs
                DesignPriorities.Efficiency,                //  Design Policy
                ElementTypes.CapCeramic,                    //  Output Capacitor Type
                false,                                      //  Output Voltage Ripple Constraint
                true,                                       //  Startup Into Resistive Load
                true,                                       //  Load Increasing Transient Constraint
                true,                                       //  Increasing LIT Transient Response Type
                0.00025,                                    //  Increasing LIT Max VOUT Transient Deviation
                true,                                       //  Switching Frequency Desired Constraint
                25,                                         //  Switching Frequency in kHz
                3000000,                                    //  ControllerID use 0 for any
                ControllerApplicationTypes.Simple,          //  ApplicationType, could be Inverting = 1; WithPositiveVIn;
                0);                                         //  Constr_VoutFixedOrVariable

            // Define Input Defaults.
            // ALL the entries are also selected as default
            DesignInputChannel ch0Def = new DesignInputChannel(
                3.4,       // Vout
                3.0,       // VinMin
                6.0,       // VinMax
                2.0,       // IoutMax
                0.001,     // IoutMin
                4.0,       // IoutCurrentLimit
                0.12,      // VoRipple
                0.12,      // VinRipple
                10,        // WorstCaseTransientStep
                4,         // TransientStepVoltageMax
                10,        // GainMarginMin
                60,        // PhaseMarginMin
                0);        // DCMThreshold

            // Channel 0 is the only channel set, which matches the single output declared in the
            // DesignInput above.
            _DesignSpecDefaults.SetChannel(0, ch0Def);
        }

        /// <summary>
        /// This method loads the schematic 
        /// </summary>
        protected void LoadSchematicFromDb()
        {
            // Set Schematic ID
            SchematicsTableAdapter theSchematicAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The schematic ID is filled in through the ref argument. If no schematic row matches
            // "TPS62067", schematicId can come back null, and .Value then throws
            // InvalidOperationException.
            int? schematicId = 0;
            theSchematicAdapter.GetDataByBasePartReference("TPS62067", ref schematicId);
            _SchematicID = schematicId.Value;

            // _SchematicID must be set before the XAML file is loaded, because the loader reads
            // the schematic that this ID selects.
            LoadSchematicXamlFile();
        }    
    
        /// <summary>
        /// This method returns the part position based on the role of the part. The same part can have different roles in different designs.
        /// </summary>
        /// <param name="channelNum">Channel number</param>
        /// <param name="role">Role of a part in the design</param>
        /// <returns>Returns an int that represents the position in the parts array container class</returns>
        public override int GetPartPositionByRole(int channelNum, ElementRoles role)
        {
            // Any role this design does not place, such as a diode or a low-side FET, falls
            // through to the default and returns -1. Callers must treat -1 as "not present".
            int position = -1;
            switch (role)
            {

                case ElementRoles.Controller:
                    position = (int)DesignTPS62067.ElementPositions.Controller;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    position = (int)DesignTPS62067.ElementPositions.CapInputHighFreq;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    position = (int)DesignTPS62067.ElementPositions.ResDividerOutputTop;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    position = (int)DesignTPS62067.ElementPositions.ResDividerOutputBottom;
                    break;

                case ElementRoles.Inductor:
                    position = (int)DesignTPS62067.ElementPositions.Inductor;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    position = (int)DesignTPS62067.ElementPositions.CapOutBulk;
                    break;

                case ElementRoles.CapacitorFeedForward:
                    position = (int)DesignTPS62067.ElementPositions.CapacitorFeedForward;
                    break;

                case ElementRoles.ResistorPowerGood:
                    position = (int)DesignTPS62067.ElementPositions.ResistorPowerGood;
                    break;


                default:
                    position = -1;
                    break;
            }

            return position;
        }

               
        /// <summary>
        /// This method returns the role of a part based on position of that part in the design. The same part can have different roles in diferent designs.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles role = ElementRoles.RoleNotDefined;

            // Negative positions, including the -1 returned by GetPartPositionByRole, map to
            // RoleNotDefined. Positive numbers above 7 also reach the default case after the cast,
            // because casting an int to an enum never fails.
            if(position < 0)
            {
                return role;
            }

            // An int cast to an enum accepts any value, so an unknown position is handled by the
            // default branch and no exception is thrown.
            DesignTPS62067.ElementPositions pos = (DesignTPS62067.ElementPositions)position;
            switch (pos)
            {
                case DesignTPS62067.ElementPositions.Controller:
                    role = ElementRoles.Controller;
                    break;

                case DesignTPS62067.ElementPositions.CapInputHighFreq:
                    role = ElementRoles.CapacitorInHighFreq;
                    break;

                case DesignTPS62067.ElementPositions.Inductor:
                    role = ElementRoles.Inductor;
                    break;

                case DesignTPS62067.ElementPositions.ResDividerOutputTop:
                    role = ElementRoles.ResistorCompTopDivider;
                    break;

                case DesignTPS62067.ElementPositions.ResDividerOutputBottom:
                    role = ElementRoles.ResistorCompBotDivider;
                    break;

                case DesignTPS62067.ElementPositions.CapOutBulk:
                    role = ElementRoles.CapacitorOutBulk;
                    break;

                case DesignTPS62067.ElementPositions.CapacitorFeedForward:
                    role = ElementRoles.CapacitorFeedForward;
                    break;

                case DesignTPS62067.ElementPositions.ResistorPowerGood:
                    role = ElementRoles.ResistorPowerGood;
                    break;

                default:
                    role = ElementRoles.RoleNotDefined;
                    break;
            }

            return role;
        }

        /// <summary>
        /// This method returns the default RefDes based on the position of that part in the design. Some RefDes have to retain the same reference over different designs.
        /// </summary>
        /// <param name="position">int the position of the part in the design</param>
        /// <returns>Returns a string representing the RefDes</returns>
        public override string GetDefaultRefDesByPosition(int position)
        {

            // check if array position has an assigned RefDes
            if (Enum.IsDefined(typeof(DesignTPS62067.DefaultRefDes), position))
            {
                // When Enum.IsDefined passes, the name of the enum member is the designator
                // itself. For example, position 6 returns "C3".
                return ((DesignTPS62067.DefaultRefDes)position).ToString(CultureInfo.InvariantCulture);
            }

            // if RefDes not assigned return no information as a String
            return "NoRefDes";
        }

        public override System.Array GetElementPositionsEnumerationArray()
        {
            // The array holds the eight ElementPositions values, 0 to 7, in declaration order.
            // Callers can use it to walk every socket of this design.
            return Enum.GetValues(typeof(DesignTPS62067.ElementPositions));
        }

        /// <summary>
        /// This method returns true if the socket should be readonly - that is, the user cannot select a new part from allowed parts list.
        /// This method should not include the test for LoadIsLoaded(), as the user interface may still cause the socket to become readonly even if
        /// the load is not connected, so this function serves as a check for that binding without having to make sure the load is also still connected.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            bool returnValue = false;

            // This method has no guard for negative positions. Any value other than 0, including
            // -1, is simply not the Controller and returns false.
            DesignTPS62067.ElementPositions pos = (DesignTPS62067.ElementPositions)position;

            if (pos == DesignTPS62067.ElementPositions.Controller)
            {
                // conains no connections, but the controller itself has to be readonly because it is the only specific controller that applies to this switcher
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// This method returns the type of socket a specific part has based on its position in the design. Different sockets are used throughout UI depending on the type of user control behavior required.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes socketType = SocketTypes.NotDefined;

            if (position < 0)
            {
                return socketType;
            }

            DesignTPS62067.ElementPositions pos = (DesignTPS62067.ElementPositions)position;
            switch (pos)
            {
                // Only the bottom divider resistor gets the output-voltage-divider socket. The top
                // resistor, the feed-forward capacitor and the power-good resistor allow only
                // their labels to be edited, so their values stay as they are computed in
                // Decouple.
                case DesignTPS62067.ElementPositions.ResDividerOutputBottom:
                    socketType = SocketTypes.OuputVoltageDivider;
                    break;
                case DesignTPS62067.ElementPositions.ResDividerOutputTop:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS62067.ElementPositions.CapacitorFeedForward:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case DesignTPS62067.ElementPositions.ResistorPowerGood:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                default:
                    socketType = SocketTypes.Normal;
                    break;
            }
            return socketType;
        }

        /// <summary>
        /// This method is used by the TPS62065 and other designs that have a compensator network to populate the output attachment point for that compensator network
        /// </summary>
        /// <param name="ChannelNum">Channel number 0, 1 ,2, ...</param>
        /// <returns>Returns OperationsResult object that is true if the operation was a success, also contains a user message.</returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");

	        // Places a fixed 22 pF, 10 V, 5% capacitor in the feed-forward role. Unlike the
	        // TPS62120 design, this value does not depend on the divider.
	        OperationResult tempResult = SelectVirtualCapacitorForRole(
				 ChannelNum,
				ElementRoles.CapacitorFeedForward,
				22.0 * Math.Pow(10, -12),
				10.0,
				 ToleranceSpecifications.FivePercent);                 
		    theResult.AddToUserMessage(tempResult.UserMessage);

            // Places a 1 MΩ, 1/16 W, 1% resistor in the power-good role.
            tempResult = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 1000000.0, 0.0625, ToleranceSpecifications.OnePercent);
            theResult.AddToUserMessage((tempResult.UserMessage));



            // The result returned carries the messages gathered from the two selections.
            return theResult;
        }
    }
}
