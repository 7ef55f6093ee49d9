/*
 * Two controller-specific design classes plug into the inherited design engine: one buck-boost and
 * one boost. Each constructor sets the engine's behaviors (output capacitor spec, gate voltage,
 * custom messages), loads a schematic found by base part reference, and builds a one-channel
 * default design input. The overrides map between element roles, socket positions, reference
 * designators and socket types, so all those tables have to stay in step. The buck-boost class
 * sizes and selects a feedback divider only for the TPS63000 controller type and otherwise places
 * empty resistors, and the schematic pictures follow whichever was placed. The boost class fixes
 * the inductor and gate voltages, skips loop calculations, and adds a switch-current check to
 * input validation.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.Win32;

using MelviDor;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Buck-boost design with seven socket positions, from Controller (0) through CapOutputBulk
    /// (6), whose divider handling depends on the controller type set in _Controller.
    /// </summary>
    public class DesignTPS6300x : DesignBuckBoost
    {
        // Constructor\\
        public DesignTPS6300x()
            : base()
        {
            // Swaps in part-specific behaviors that the base engine calls during calculation and
            // message generation.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorTPS6300x();
            // Both gate-voltage behaviors are built the same way, with an argument of 0.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);
            CustomMessagesBehavior = new CustomMessagesTPS6300x();
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // schId starts at 0 and is passed by ref so the adapter can write the schematic ID
            // found for the base part reference.
            int? schId = 0;
            schTableAdapter.GetDataByBasePartReference("TPS63000", ref schId);
            // The ID is stored in _SchematicID before LoadSchematicXamlFile runs, so keep these
            // two steps in this order.
            _SchematicID = (int)schId;
            LoadSchematicXamlFile();
            // The positional arguments follow the DesignInput and DesignInputChannel constructors;
            // the default channel is stored at index 0.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, false, 10, false, 25, 1400000, ControllerApplicationTypes.Simple, 0);
            DesignInputChannel theChannel = new DesignInputChannel(3.3, 3.0, 5.5, 1, 0.001, 1.2, 0.1, 0.5, 10, 4, 10, 60, 0.0);
            _DesignSpecDefaults.SetChannel(0, theChannel);
        }

        #region "Overridable"

        /// <summary>
        /// Translates a role into its ElementPositions value as an int, so Inductor gives 2 and
        /// CapacitorOutBulk gives 6. ChannelNum is not used. Roles without a socket here, such as
        /// the MOSFET roles, return -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            //Default positions, only valid for single channel devices
            //Overwrite this methodes for multi channel
            int Pos = -1;
            switch (Role)
            {

                case ElementRoles.Controller:
                    Pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    Pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutputBulk;
                    break;
                default:
                    Pos = -1;
                    break;
            }
            return Pos;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. Any int outside 0..6, such as 7 or -1, goes to the
        /// default branch and returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions thePos;
            ElementRoles theRole;
            try
            {
                thePos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            theRole = ElementRoles.RoleNotDefined;
            switch (thePos)
            {
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    theRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }

            return theRole;
        }

        /// <summary>
        /// Uses the position as a DefaultRefDes value. The enum order mirrors ElementPositions, so
        /// 3 (top divider) gives "R1" and 6 (bulk output cap) gives "C3". Any position not defined
        /// in the enum gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture); //Retorna o name da enum passada por ID (posicao)
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns all seven ElementPositions values for the engine to enumerate.
        /// </summary>
        public override System.Array GetElementPositionsEnumerationArray()
        {
            return System.Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the Controller socket (position 0) is read-only; every other int, defined or not,
        /// returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool readOnly = false;
            ElementPositions thePos = (ElementPositions)Pos;
            if (thePos == ElementPositions.Controller)
            {
                readOnly = true;
            }
            else
            {
                readOnly = false;
            }
            return readOnly;
        }

        /// <summary>
        /// The bottom divider is the output-voltage divider socket and the top divider is a
        /// compensation socket. Any other value, including ints outside the enum, falls to default
        /// and gets Normal, so NotDefined is only the starting value.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions thePos;
            SocketTypes theType;
            try
            {
                thePos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            theType = SocketTypes.NotDefined;
            switch (thePos)
            {
                case ElementPositions.ResDividerOutputBottom:
                    theType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theType = SocketTypes.Compensation;
                    break;
                default:
                    theType = SocketTypes.Normal;
                    break;
            }
            return theType;
        }

        #endregion

        #region "Class behavior"

        /// <summary>
        /// Runs the base inductor sizing first, then scales the inductor target's saturation and
        /// RMS current limits by 2.5. For example, a base saturation target of 1.2 A becomes 3.0 A.
        /// The base result is returned unchanged.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            OperationResult theResult = base.CalculateInductorSpecsForInductorSelection(theInputSpec, ChannelNumber, thePrefs);
            // The inductor socket is always read from channel 0, whatever ChannelNumber is passed.
            Socket myInductorSocket = this.Channels.getSocket(0, ElementRoles.Inductor);
            myInductorSocket.Target.CurrentSatMax = myInductorSocket.Target.CurrentSatMax * 2.5;
            myInductorSocket.Target.CurrentRmsMax = myInductorSocket.Target.CurrentRmsMax * 2.5;
            return theResult;
        }

        /// <summary>
        /// For the TPS63000 controller type, sets targets for the feedback divider. Both resistors
        /// get a 0.0625 W wattage limit, the bottom resistor is fixed at 200 kΩ, and the top
        /// resistor comes from the divider formula rounded up to a standard value. Any other
        /// controller type only returns a success message and leaves the sockets untouched.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {

            DesignInputChannel spec = theInputsSpec.GetChannel(ChannelNum);
            DesignChannelCalculation calc = this.Channels.getCalculation(ChannelNum);
          

            if (_Controller.ControllerType == ControllerTypes.TPS63000)
            {
                Socket socketQuery = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                socketQuery.Target.WattageMax = 0.0625;
                Socket socketQuery2 = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                socketQuery2.Target.WattageMax = 0.0625;

                double chosenResistorValue = 200000;
                // Vout comes from _DesignSpecToUse rather than from theInputsSpec, and the
                // feedback voltage comes from the controller's Vref.
                double vOut = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
                double vFb = _Controller.Vref;
                double calculatedTopResistorValue = DesignCalculations.CalculateResistorDividerTopResistor(chosenResistorValue, vOut, vFb); 

                socketQuery2.Target.ValueMax = chosenResistorValue;
                // FindLargerOrEqual keeps the chosen standard top value at or above the calculated
                // one.
                socketQuery.Target.ValueMax = DesignCalculations.FindStandardValueResistor(calculatedTopResistorValue, StandardValueOptions.FindLargerOrEqual);
                OperationResult SuccCompCalc = new OperationResult(true, "\nCompensation Calculation Complete.");
                return SuccCompCalc;
            }
            else
            {
                OperationResult SuccCompCalc = new OperationResult(true, "\nFixed Output, No External Compensation Needed.");

                return SuccCompCalc;
            }
        }

        /// <summary>
        /// Bottom-divider selection is routed into SelectCompensationComponents, which selects both
        /// divider resistors in one pass using the stored _DesignCalcs.
        /// </summary>
        protected override OperationResult SelectResistorForDividerBottom(int ChannelNum, DesignInput theInputSpec)
        {
            return SelectCompensationComponents(theInputSpec, ChannelNum, this._DesignCalcs);
        }

        /// <summary>
        /// For TPS63000, selects the top and then the bottom divider resistor from the database
        /// against the targets set in CalculateSpecForCompensationSelection. The first failure
        /// appends a message, merges the failed result into the progress result, and returns early,
        /// so the bottom resistor is not attempted when the top one fails. Other controller types
        /// get empty resistors in both roles.
        /// </summary>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            OperationResult progressResult = new OperationResult(true, "Compensation Components Selection Started.");
            
            DesignInputChannel Spec = theInputSpec.GetChannel(ChannelNum);
            DesignChannelCalculation calculations = Channels.getCalculation(ChannelNum);

            if (_Controller.ControllerType == ControllerTypes.TPS63000)
            {
                {
                    OperationResult responseResistor = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompTopDivider);
                    if (responseResistor.Success == false)
                    {
                        progressResult.AddToUserMessage("Couldn't select an R2 Resistor from the Database.");
                        // The + operator merges the failed selection result into the progress
                        // result before it is returned.
                        progressResult = (progressResult + responseResistor);
                        return progressResult;
                    }
                }

                {
                    OperationResult responseResistor = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompBotDivider);
                    if (responseResistor.Success == false)
                    {
                        progressResult.AddToUserMessage("Couldn't select and R2 Resistor from the Database.");
                        progressResult = (progressResult + responseResistor);
                        return progressResult;
                    }
                }
            }
            else
            {
                // A single empty-resistor element with quantity 1 is loaded by its fixed element
                // ID and assigned to both divider roles.
                Resistor myEmptyResistor = new Resistor();
                myEmptyResistor.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                myEmptyResistor.Quantity = 1;
                this.UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompTopDivider, myEmptyResistor);
                this.UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, myEmptyResistor);
            }

            

            progressResult.AddToUserMessage("Compensation Components Selected.");
            return progressResult;
        }

        /// <summary>
        /// Chooses schematic artwork from what sits in the channel 0 top-divider socket. A null or
        /// empty resistor removes the name/value labels and pictures of both divider roles and adds
        /// the "ExtCompOff" picture; a real resistor adds "ExtCompOn".
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            Resistor r2 = (Resistor)this.Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider);
            if (r2 == null || r2.ElementType == ElementTypes.EmptyResistor)
            {
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                SchematicElementsAddNewPicture("ExtCompOff");
            }
            else
            {
                SchematicElementsAddNewPicture("ExtCompOn");
            }
        }

        /// <summary>
        /// Socket positions used by every mapping method above. The values must stay aligned with
        /// the implicit 0..6 of DefaultRefDes.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputHighFreq = 1,
            Inductor = 2,
            ResDividerOutputTop = 3,
            ResDividerOutputBottom = 4,
            CapOutputHighFreq = 5,
            CapOutputBulk = 6
        }

        /// <summary>
        /// This part keeps no compensation frequency table, so FreqTable is left as passed in and
        /// success is reported.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Always returns success without applying CompTable.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromComponentTable(int ChannelNum, DesignEngine.ComponentTable CompTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Always returns success without applying FreqTable.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Reference designators indexed by position. U1 is explicitly 0 and the rest count up, so
        /// C3 is 6 and matches CapOutputBulk.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            C1,
            L1,
            R1,
            R2,
            C2,
            C3
        }

        #endregion
    }

    /// <summary>
    /// Boost design with six socket positions. The inductor is fixed to one part number, loop
    /// calculations are skipped, and the divider top value is left for calculation.
    /// </summary>
    public class DesignTPS61220 : DesignBoost
    {
        public DesignTPS61220()
        {
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            this.DutyCycleCalculation = new DutyCycleCalculationBoost6122x();
            // The output bulk capacitor is chosen by part number. The cast on the next line only
            // works because this assignment sets the by-part-number type first.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)this.PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM188R60J106ME47D";
            // Bottom divider default is 178 kΩ. The top default is null, so no fixed top value is
            // supplied.
            ResistorDividerBotValueDefault = 178000d;
            ResistorDividerTopValueDefault = null;
            FrequencyAdjustment = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency.SwitchingFrequencyAdjustmentTPS6122x();
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS61220EVM-319", true);
            // Loads the schematic before the default design input is built, in the same order as
            // the buck-boost constructor.
            this.LoadSchematicFromDb();
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 0.0017, true, 25, 1200000, ControllerApplicationTypes.Simple, 0);
            DesignInputChannel theChannel = new DesignInputChannel(3.3, 2.0, 2.5, 0.2, 0.001, 4, 0.11, 0.06, 10, 4, 10, 60, 0);
            this._DesignSpecDefaults.SetChannel(0, theChannel);
        }

        /// <summary>
        /// Looks up the schematic ID by base part reference through the ref parameter, stores it in
        /// _SchematicID, then loads the XAML file. The stored ID must be set before the load.
        /// </summary>
        protected void LoadSchematicFromDb()
        {
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicId = 0;
            schematicAdapter.GetDataByBasePartReference("TPS61220", ref schematicId);
            this._SchematicID = (int)schematicId;
            this.LoadSchematicXamlFile();
        }

        /// <summary>
        /// Six designators for positions 0..5. There is no C3, so the bulk output cap at position 5
        /// is "C2".
        /// </summary>
        private enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            L1 = 2,
            R1 = 3,
            R2 = 4,
            C2 = 5
        }

        #region "Overridable"

        /// <summary>
        /// Same mapping as the buck-boost class, without an output high-frequency cap.
        /// CapacitorOutBulk maps to 5, and CapacitorOutHighFreq gets -1 through the default branch.
        /// </summary>
        public override int GetPartPositionByRole(int channelNum, ElementRoles role)
        {
            //Default positions, only valid for single channel devices
            //Overwrite this methodes for multi channel
            int position = -1;
            switch (role)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    position = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    position = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapOutBulk;
                    break;
                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;
                default:
                    position = -1;
                    break;
            }
            return position;
        }

        /// <summary>
        /// Negative positions return RoleNotDefined at once. Values above 5 reach the default
        /// branch and return the same result.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles role = ElementRoles.RoleNotDefined;
            if (position < 0)
            {
                return role;
            }
            ElementPositions elementPos = (ElementPositions)position;

            switch (elementPos)
            {
                case ElementPositions.Controller:
                    role = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    role = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    role = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    role = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    role = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapOutBulk:
                    role = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    role = ElementRoles.RoleNotDefined;
                    break;
            }
            return role;
        }

        /// <summary>
        /// For example, 4 gives "R2", and 6 gives "NoRefDes" because DefaultRefDes stops at 5.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), position))
            {
                return ((DefaultRefDes)position).ToString(System.Globalization.CultureInfo.InvariantCulture); //Retorna o name da enum passada por ID (posicao)
            }
            else
            {
                return "NoRefDes";
            }
        }

        public override System.Array GetElementPositionsEnumerationArray()
        {
            return System.Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the Controller position is read-only.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            bool readOnly = false;
            ElementPositions Pos = (ElementPositions)position;
            if (Pos == ElementPositions.Controller)
            {
                readOnly = true;
            }
            else
            {
                readOnly = false;
            }
            return readOnly;
        }

        /// <summary>
        /// Negative positions give NotDefined. The top divider gets OnlyLabelCanBeChanged here
        /// rather than Compensation, and any other value, including values above 5, gets Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes socketType = SocketTypes.NotDefined;
            if (position < 0)
            {
                return socketType;
            }
            ElementPositions elementPos = (ElementPositions)position;
            switch (elementPos)
            {
                case ElementPositions.ResDividerOutputBottom:
                    socketType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    socketType = SocketTypes.Normal;
                    break;
            }
            return socketType;
        }
        #endregion

        #region "Class behavior"

        /// <summary>
        /// Decoupling is overridden to do nothing and report success with an empty message.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            return new OperationResult(true, "");
        }

        /// <summary>
        /// Private position table. It must stay in step with DefaultRefDes and with both
        /// role-mapping methods.
        /// </summary>
        private enum ElementPositions
        {
            Controller = 0,
            CapInputHighFreq = 1,
            Inductor = 2,
            ResDividerOutputTop = 3,
            ResDividerOutputBottom = 4,
            CapOutBulk = 5
        }
        #endregion

        /// <summary>
        /// Tells the engine to skip loop calculations for this part.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        /// <summary>
        /// Tells the engine to show measured loop data instead.
        /// </summary>
        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }

        /// <summary>
        /// No inductor targets are computed, because SelectInductor places a fixed part instead.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput inputSpec, int channelNum, DesignPreference preference)
        {
            return new OperationResult(true, "This Part has specific Inductor Recommended.");
        }

        /// <summary>
        /// Looks up the fixed inductor part number in the elements table. Zero rows returns a
        /// failure and leaves the socket unchanged. Otherwise the first row's GUID populates a new
        /// Inductor with quantity 1, which is placed in the channelNum inductor socket.
        /// </summary>
        protected override OperationResult SelectInductor(DesignInput inputSpec, int channelNum, DesignCalculations calculationsForSelection)
        {
            string precissionL1part = "EPL3015-472ML";
            EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter theAdapter = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter(); 
            EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable theDataTable = new EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable();

            theDataTable = theAdapter.GetDataByPartNumber(precissionL1part);
            if (theDataTable.Rows.Count <= 0)
            {
                return new OperationResult(false, precissionL1part + " is recommended by DataSheet but is not found in Database.");
            }
            OperationResult progressResult = new OperationResult(true, precissionL1part + " recommended Inductor, found in the database.");

            Inductor l1 = new Inductor();

            l1.PopulateFromElementID(theDataTable[0].GUID);
            l1.Quantity = 1;
            this.Channels.setSocketComponent(channelNum, ElementRoles.Inductor, l1);
            progressResult.AddToUserMessage(precissionL1part + " selected.");

            return progressResult;
        }

        /// <summary>
        /// Reports that efficiency is not calculated for this part.
        /// </summary>
        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        /// <summary>
        /// SetVoltageDividerValues fills Rtop and Rbot, but the out values are not used here, and
        /// the method always reports success.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputSpec, int channelNum, DesignPreference preference)
        {
            double Rtop, Rbot;
            SetVoltageDividerValues(channelNum, out Rtop, out Rbot);
            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }

        /// <summary>
        /// Runs the base validation first and returns its failure unchanged. Then it estimates
        /// switch current as 1.1 × IoutMax × Vout / VinMin from channel 0 and compares it with a
        /// 0.4 A limit.
        /// </summary>
        protected override OperationResult DesignInputChecks()
        {
            //Base class does base validation.
            OperationResult returnResult = new OperationResult(true, "");

            var baseValidationResult = base.DesignInputChecks();
            if (!baseValidationResult.Success)
            {
            return baseValidationResult;
            }

            //TPS61220 controller specific validation.
            var spec = this._DesignSpecToUse; //This ensures to get the latest updates.
            var chSpec = spec.GetChannel(0); //Single Channel device.
            // Example: IoutMax 0.1 A and Vout 3.3 V give 0.363 A at VinMin 1.0 V, which passes,
            // and 0.454 A at VinMin 0.8 V, which fails. A VinMin of 0 with a nonzero numerator
            // gives infinity and also fails.
            var switchcurrent = 1.1 * chSpec.IoutMax * chSpec.Vout / chSpec.VinMin;
            var switchMaxCurrentDSRating = 0.400;

            if (switchcurrent > switchMaxCurrentDSRating)
            {
                returnResult.Success = false;
                returnResult.UserMessage = "Switch current " + switchcurrent + "A is higher than datasheet specification (" + switchMaxCurrentDSRating + "A) for the device. Please lower your Iout and VoutMax or increase VinMin";
                return returnResult;
            }
            return returnResult;
        }

        /// <summary>
        /// Runs the base voltage update first and discards its result. It then overwrites the gate
        /// voltage of both MOSFET sockets, at both VinMax and VinMin, with Vout − 0.5 from channel
        /// 0. For example, Vout 3.3 V gives 2.8 V everywhere.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int channelNum)
        {
            base.UpdateVoltageCalculations(channelNum);
            //Hardcode Power MOS gate voltage to Vout - 0.5.
            var spec = this._DesignSpecToUse;
            var chSpec = spec.GetChannel(0);//Single channel device.
            var highSideGateVoltage = chSpec.Vout - 0.5;

            // The sockets come from channelNum while the voltage comes from channel 0; both MOSFET
            // roles must exist on that channel for these assignments to succeed.
            Socket hsMOSSocket = this.Channels.getSocket(channelNum, ElementRoles.MosFETHighSide);
            hsMOSSocket.ActualCalulatedWithVinMax.GateVoltage = highSideGateVoltage;
            hsMOSSocket.ActualCalulatedWithVinMin.GateVoltage = highSideGateVoltage;
            Socket lsMOS = this.Channels.getSocket(channelNum, ElementRoles.MosFETLowSide);
            lsMOS.ActualCalulatedWithVinMax.GateVoltage = highSideGateVoltage;
            lsMOS.ActualCalulatedWithVinMin.GateVoltage = highSideGateVoltage;

            return new OperationResult(true, "");
        }
    }
}
