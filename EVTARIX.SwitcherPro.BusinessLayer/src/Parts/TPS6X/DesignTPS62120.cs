using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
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
    public class DesignTPS62120 : DesignBuck
    {
        #region Member Variables

        /// <summary>
        /// Designators follow the numbering of ElementPositions, so position 2 (bottom divider) is
        /// R2 and position 4 (feed-forward) is C5. The order differs from TPS62067, which is why
        /// each design keeps its own copy of both enums.
        /// </summary>
        private enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            R2 = 2,
            L1 = 3,
            C5 = 4,
            C3 = 5,
            R1 = 6,
            R3 = 7

        }

        /// <summary>
        /// These values index the parts array and are paired one to one with DefaultRefDes.
        /// GetPartPositionByRole and GetRoleByPartPosition must map to and from exactly these
        /// numbers.
        /// </summary>
        private enum ElementPositions
        {
            Controller = 0,
            CapacitorInHighFreq = 1,
            ResistorCompBotDivider = 2,
            Inductor = 3,
            CapacitorFeedForward = 4,
            CapacitorOutBulk = 5,
            ResistorCompTopDivider = 6,
            ResistorENABLEPullUp = 7,

        }

        #endregion
        /// <summary>
        /// Constructor for class TPS62120
        /// </summary>
        public DesignTPS62120()
        {
            // Instantiate the Behaviors that define the calculations 
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            // Both gate-drive behaviours take the gate voltage to be equal to Vin.
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();

            // Instantiate the other behavior class for circuit 
            // assume always use bulk capacitor, use 0, class name no extra
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM188R60J475ME19D";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 1;

            // 180 kΩ is the starting bottom-divider value, the same as the 3.06 V to 5 V band used
            // in Decouple. Decouple replaces it for the user's Vout. The top value is left null so
            // that it is derived rather than fixed.
            ResistorDividerBotValueDefault = 180000;
            ResistorDividerTopValueDefault = null;            

            // Custom messages are tied to the measured data set named "TPS62120EVM-640".
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62120EVM-640", true);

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
                0.000175,                                    //  Increasing LIT Max VOUT Transient Deviation
                true,                                       //  Switching Frequency Desired Constraint
                2,                                          //  Switching Frequency in kHz
                800000,                                     //  ControllerID use 0 for any
                ControllerApplicationTypes.Simple,          //  ApplicationType, could be Inverting = 1; WithPositiveVIn;
                0);                                         //  Constr_VoutFixedOrVariable

            // Define Input Defaults.
            // ALL the entries are also selected as default
            DesignInputChannel ch0Def = new DesignInputChannel(
                3.35,      // Vout
                2.0,       // VinMin
                15.0,      // VinMax
                0.075,     // IoutMax
                0.001,     // IoutMin
                0.25,       // IoutCurrentLimit
                0.067,     // VoRipple
                0.17,     // VinRipple
                10,         // WorstCaseTransientStep
                4,         // TransientStepVoltageMax
                18,        // GainMarginMin
                75,        // PhaseMarginMin
                0);        // DCMThreshold

            _DesignSpecDefaults.SetChannel(0, ch0Def);


        }

        /// <summary>
        /// This method loads the schematic 
        /// </summary>                        
        protected void LoadSchematicFromDb()
        {
            // Set Schematic ID
            SchematicsTableAdapter theSchematicAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // If no schematic row matches "TPS62120", schematicId can be null, and .Value then
            // throws InvalidOperationException.
            int? schematicId = 0;
            theSchematicAdapter.GetDataByBasePartReference("TPS62120", ref schematicId);
            _SchematicID = schematicId.Value;

            LoadSchematicXamlFile();
        }

        #region Virtual Function Implementation

        #region Designer Support Functions

        /// <summary>
        /// This method returns the part position based on the role of the part. The same part can have different roles in different designs.
        /// </summary>
        /// <param name="ChannelNum">Channel number</param>
        /// <param name="Role">Role of a part in the design</param>
        /// <returns>Returns an int that represents the position in the parts array container class</returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // The ENABLE pull-up role exists only in this design. TPS62067 places a power-good
            // resistor at index 7 instead. Any role not listed here returns -1.
            int ElementPosition = -1;
            switch (Role)
            {

                case ElementRoles.Controller:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.Controller;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.CapacitorInHighFreq;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.ResistorCompBotDivider;
                    break;

                case ElementRoles.Inductor:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.Inductor;
                    break;

                case ElementRoles.CapacitorFeedForward:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.CapacitorFeedForward;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.CapacitorOutBulk;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.ResistorCompTopDivider;
                    break;

                case ElementRoles.ResistorENABLEPullUp:
                    ElementPosition = (int)DesignTPS62120.ElementPositions.ResistorENABLEPullUp;
                    break;


                default:
                    ElementPosition = -1;
                    break;
            }

            return ElementPosition;
        }


        /// <summary>
        /// This method returns the role of a part based on position of that part in the design. The same part can have different roles in diferent designs.
        /// </summary>
        /// <param name="Pos">Position an int.  Represents the value of the enum ElementPosition from DesignTPS62120 design.
        /// Example 1: DesignTPS62120.ElementPositions.Controller = 0</param>
        /// <returns>A ElementRole enum that represents the role of a part in the design</returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            // ElementRoles has a value RoleNotDefined that is returned
            // if the ElementPosition has an invalid number, less than
            // zero, perhaps equal to -1
            ElementRoles returnedRole = ElementRoles.RoleNotDefined;

            // -1 and other negative positions return RoleNotDefined before the enum cast. Values
            // above 7 reach the default case.
            if (Pos < 0)
            {
                return returnedRole;
            }


            DesignTPS62120.ElementPositions ElementPosition = (DesignTPS62120.ElementPositions)Pos;
            switch (ElementPosition)
            {
                case DesignTPS62120.ElementPositions.Controller:
                    returnedRole = ElementRoles.Controller;
                    break;

                case DesignTPS62120.ElementPositions.CapacitorInHighFreq:
                    returnedRole = ElementRoles.CapacitorInHighFreq;
                    break;

                case DesignTPS62120.ElementPositions.ResistorCompBotDivider:
                    returnedRole = ElementRoles.ResistorCompBotDivider;
                    break;

                case DesignTPS62120.ElementPositions.Inductor:
                    returnedRole = ElementRoles.Inductor;
                    break;

                case DesignTPS62120.ElementPositions.CapacitorFeedForward:
                    returnedRole = ElementRoles.CapacitorFeedForward;
                    break;

                case DesignTPS62120.ElementPositions.CapacitorOutBulk:
                    returnedRole = ElementRoles.CapacitorOutBulk;
                    break;

                case DesignTPS62120.ElementPositions.ResistorCompTopDivider:
                    returnedRole = ElementRoles.ResistorCompTopDivider;
                    break;

                case DesignTPS62120.ElementPositions.ResistorENABLEPullUp:
                    returnedRole = ElementRoles.ResistorENABLEPullUp;
                    break;

                default:
                    returnedRole = ElementRoles.RoleNotDefined;
                    break;
            }

            return returnedRole;
        }


        /// <summary>
        /// This method returns the default RefDes based on the position of that part in the design. Some RefDes have to retain the same reference over different designs.
        /// </summary>
        /// <param name="Position">int the position of the part in the design</param>
        /// <returns>Returns a string representing the RefDes</returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {

            // check if array position has an assigned RefDes
            if (Enum.IsDefined(typeof(DesignTPS62120.DefaultRefDes), Position))
            {
                return ((DesignTPS62120.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }

            // if RefDes not assigned return no information as a String
            return "NoRefDes";
        }
        /// <summary>
        /// This method returns all the values of the ElementPositions enum.
        /// </summary>
        /// <returns></returns>
        public override System.Array GetElementPositionsEnumerationArray()
        {
            return (System.Array)Enum.GetValues(typeof(DesignTPS62120.ElementPositions));
        }


        /// <summary>
        /// This method returns true if the socket should be readonly - that is, the user cannot select a new part from allowed parts list.
        /// This method should not include the test for LoadIsLoaded(), as the user interface may still cause the socket to become readonly even if
        /// the load is not connected, so this function serves as a check for that binding without having to make sure the load is also still connected.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool returnValue = false;

            // There is no check for negative positions here. Only position 0 is read-only.
            DesignTPS62120.ElementPositions ElementPosition = (DesignTPS62120.ElementPositions)Pos;

            if (ElementPosition == DesignTPS62120.ElementPositions.Controller)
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
        /// <param name="Position"></param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int Position)
        {
            SocketTypes ReturnSockType = SocketTypes.NotDefined;

            if (Position < 0)
            {
                return ReturnSockType;
            }

            DesignTPS62120.ElementPositions ElementPosition = (DesignTPS62120.ElementPositions)Position;
            switch (ElementPosition)
            {
                // The divider resistors, the feed-forward capacitor and the pull-up are all
                // computed in Decouple, so only their labels can be edited. In TPS62067, by
                // contrast, the bottom divider uses an OuputVoltageDivider socket.
                case DesignTPS62120.ElementPositions.CapacitorFeedForward:
                case DesignTPS62120.ElementPositions.ResistorCompBotDivider:
                case DesignTPS62120.ElementPositions.ResistorCompTopDivider:
                case DesignTPS62120.ElementPositions.ResistorENABLEPullUp:
                    ReturnSockType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                default:
                    ReturnSockType = SocketTypes.Normal;
                    break;
            }


            return ReturnSockType;
        }


        #endregion

        #region Select Passives
        #region Input Capacitors

        /// <summary>
        /// This method selects the High Frequency Input Capacitor 
        /// </summary>
        /// <param name="theInputSpec">DesignInput a DesignSpec</param>
        /// <param name="ChannelNum">int Channel Number</param>
        /// <param name="CalculationsForSelection">DesignCalculations a populated DesignCalculations class</param>
        /// <returns>Returns an OperationResult</returns>
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The input capacitor is a fixed part number with quantity 1. No calculated values are
            // used.
            return SetCapacitorSocket("GRM21BR61E475MA12L", ChannelNum, ElementRoles.CapacitorInHighFreq, 1);
        }
        #endregion

        #endregion

        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");

            // Select the bottom divider resistor according to the output voltage
            double Vout = this._DesignSpecUserInput.GetChannel(ChannelNum).Vout.Value;
            // The bands overlap at their boundaries in a way that covers every Vout, so exactly
            // one branch always runs. For example, Vout = 3.06 gives 180 kΩ and Vout = 3.05 gives
            // 240 kΩ.
            if (Vout >= 5)
            {
                ResistorDividerBotValueDefault = 82000;
            }
            else if ((Vout >= 3.06) && (Vout < 5))
            {
                ResistorDividerBotValueDefault = 180000;
            }
            else if ((Vout >= 1.8) && (Vout < 3.06))
            {
                ResistorDividerBotValueDefault = 240000;
            }
            else if (Vout < 1.8)
            {
                ResistorDividerBotValueDefault = 360000;
            }


            // We put in the Base -Class call function SetVoltageDividerValues() so that the information on how we got the values is available to
          // both the User and GUI
		  double Vtop;
          double Vbot;
          // The bottom resistor is passed as ResistorDividerBotValueDefault and the top value is
          // passed as null, so the top resistor is solved from Vout. The two outputs feed the
          // resistor selections that follow and the Cff formula below.
          SetVoltageDividerValues(ChannelNum, out Vtop, out Vbot, null, ResistorDividerBotValueDefault);

          SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompTopDivider, Vtop, 0.0625, ToleranceSpecifications.OnePercent);
          SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompBotDivider, Vbot, 0.0625, ToleranceSpecifications.OnePercent);
            theResult.AddToUserMessage("Top and bottom divider calculated successfully");

            // Cff sets the zero formed with the top resistor at 25 kHz: Cff = 1 / (2π · Rtop ·
            // 25e3). For example, Rtop = 360 kΩ gives about 17.7 pF.
            double Cff = 1.0 / (2.0 * Math.PI * (Vtop) * 25.0e3);       // Hz from KHz
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorFeedForward, Cff, 25.0, ToleranceSpecifications.TenPercent);
            theResult.AddToUserMessage("C5 capacitor selected");

            // theResult is replaced here, so the "Decouple Routine Started" and divider messages
            // written earlier are dropped.
            theResult = this.SelectStandardValueVirtualResistorForRole(ChannelNum, ElementRoles.ResistorENABLEPullUp, 100.0e3, 0.0625, ToleranceSpecifications.OnePercent);
            theResult.AddToUserMessage("R3 resistor selected");

            return theResult;
        }

        /// <summary>
        /// This method returns true if skip frequency compensation is applicable (that is, this switcher contains an on-chip loop compensation circuit)
        /// </summary>
        /// <returns></returns>
        public override bool SkipLoopCalculations()
        {
            // Returning true skips the loop-compensation calculations for this switcher.
            return true;
        }

        /// <summary>
        /// This method returns true if the calculator's loop measurements are to be displayed in the EVM. 
        /// </summary>
        /// <returns></returns>
        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;

        }


        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // The inductor is a fixed part number with quantity 1, whatever the current or ripple.
            return SetInductorSocket("LPS3015-223", ChannelNum, ElementRoles.Inductor, 1);
        }


        /// <summary>
        /// This method reports success without further calculation, as the divider is calculated in Decouple().
        /// </summary>
        /// <param name="theInputsSpec">DesignInput the current design input specifciation</param>
        /// <param name="ChannelNum">int the channel number </param>
        /// <param name="thePrefs">DesignPreference the current design preferences</param>
        /// <returns>Returns an operationResult that indicates success</returns>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // The divider values are produced in Decouple instead. This override only reports
            // success so that the base calculation does not run.
            return new OperationResult(true, "Top and bottom divider calculated in Decouple()");
        }

        /// <summary>
        /// The base adjustments run first, and then the current limit on the default channel is set
        /// to 0.25 A. This matches the IoutMax default.
        /// </summary>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

            // Set the minimum current limit

            _DesignSpecDefaults.GetChannel(ChannelNum).IoutCurrentLimit = 0.25;
        }
        #region Input Checks

        /// <summary>
        /// This method perform virutal functions input checks 
        /// </summary>
        /// <returns>Returns an OperationResult which is true if all inputs are good, otherwise contains a user message
        /// </returns>
        protected override OperationResult DesignInputChecks()
        {
            // A failure in the base checks is returned at once.
            OperationResult baseResult = base.DesignInputChecks();
            if (!baseResult.Success)
            {
                return baseResult;
            }

            DesignInput theInputsSpec = _DesignSpecToUse;
            OperationResult res = new OperationResult(false, "");
            // Every output channel is checked. The first channel that fails returns at once with
            // its message.
            for (var chanNum = 0; chanNum < theInputsSpec.NumberOfOutputs; chanNum++)
            {
                var channel = theInputsSpec.GetChannel(chanNum);



                // When VinMin is below 2.5 V, IoutMax is limited to 0.025 A. For example, VinMin =
                // 2.4 with IoutMax = 0.03 is rejected, while VinMin = 2.5 accepts any current.
                if (channel.VinMin < 2.5)
                    if (channel.IoutMax > 0.025)
                    {
                        res.Success = false;
                        res.UserMessage = "Maximum IOut is 0.025A for VIn less than 2.5V"; return res;
                    }


            }

         
            // Success is reached only if no channel breaks the low-Vin current limit.
            res.Success = true;
            return res;


        }
        #endregion
        #endregion

    }
}
