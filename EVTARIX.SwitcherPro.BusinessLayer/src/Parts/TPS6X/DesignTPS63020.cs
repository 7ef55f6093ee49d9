using System;
using System.Linq;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Reference design for the TPS63020 buck-boost. It uses fixed inductor and capacitor part
    /// numbers, fixed schematic positions and reference designators, and default inputs.
    /// </summary>
    public class DesignTPS63020 : DesignBuckBoost
    {
        #region Constructor
        /// <summary>
        /// Constructor, don't put code online it not requried - move it to the designInitialize function
        /// </summary>
        public DesignTPS63020()
        {  
            
            //Always have a Gate Voltage and Tstart Strategy
            this.GateVoltageBehaviorHighSide = new GateVoltageIsVin(0); 
            this.GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);           
            
           
            //Override capacitor selection with pre-determined part
            //
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)this.PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM188R60J226MEA0L"; // Murata's Part
            ((PartSpecificationOutputCapacitorByPartNumber)this.PartSpecificationCapacitorOutputBulk).Quantity = 3;
            /// Set up similar Voltage divider default values as per EX and DA datascheet 
            /// To maintain loop at all voltages, it approximately varies 15% 
            this.ResistorDividerBotValueDefault = 182000;
            // Only the bottom divider has a default. The top value is left null, so it is computed
            // in CalculateSpecForCompensationSelection.
            this.ResistorDividerTopValueDefault = null;


            //Custom messages
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS63020EVM-487", true); //Use firmware version to make sure we use the correct data
            
            //Heres where we initialize the schematic used in the design
            //Load Schematic
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The adapter fills schematicID through the ref parameter. The cast throws if it comes
            // back null, meaning no schematic row exists for this part.
            int? schematicID = 0;
            schematicsTableAdapter.GetDataByBasePartReference("TPS63020", ref schematicID);
            _SchematicID = (int)schematicID;
            //dont forget to load the schematic up
            LoadSchematicXamlFile();

            //Initial Settings, 
            _DesignSpecDefaults = new DesignInput(1, // One Channel only.
                                                        DesignPriorities.Efficiency, // See Enumeration for more
                                                        ElementTypes.CapCeramic, // CapOut default type              
                                                        false, // False it means only use TargetOutCapType type to select output capacitors. False = Allow more options to be used, within Controller limit options.
                                                        true, // True, Calculate Cerware Capacitors in selection, affects Capacitor selection process , it is valid only for Ceramic Caps not tantalum or electrolytic types.
                                                        true, //by default, do not use ESR in the design, since we are adding the capacitor at the out high freq location.
                                                        false, // EMI mode
                                                        0.0006, //0.0006 we will use the sense resistor provided by the user.
                                                        false, // Do not fix the voltage of the design.
                                                        25, // This is the ambient temp.
                                                        2400000, // switching frequency set to 2.4Mhz (max)
                                                        ControllerApplicationTypes.Simple,
                                                        0.0); 
            
            // These are the positional defaults for channel 0. The order must match the
            // DesignInputChannel constructor.
            DesignInputChannel myChannelSet = new DesignInputChannel(3.3, 1.8, 5.5, 3, (.001), 4, 0.1, 0.5, 10, 4, 10, 60, 0.0);
            this._DesignSpecDefaults.SetChannel(0, myChannelSet);
        }
        #endregion //constructor

        #region overrides
        /// <summary>
        /// Returns Part Position for SwitcherPro Parts that are mapped to the specific design
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="Role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // Roles without a mapping return -1. ResistorENABLEPullUp, which Decouple still
            // selects, has no position here.
            int pos = -1;
            switch (Role)
            {
                    
                case ElementRoles.Controller:
                    pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    pos = (int)ElementPositions.CapacitorInBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    pos = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                    
                case ElementRoles.CapacitorVINAFilter:
                    pos = (int)ElementPositions.CapacitorVINAFilter;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    pos = (int)ElementPositions.CapacitorOutHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    pos = (int)ElementPositions.CapacitorOutBulk;
                    break;

                case ElementRoles.ResistorPowerGood:
                    pos = (int)ElementPositions.ResistorPowerGood;
                    break;     
                case ElementRoles.ResistorCompTopDivider:
                    pos = (int)ElementPositions.ResistorCompTopDivider;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    pos = (int)ElementPositions.ResistorCompBotDivider;
                    break;
                case ElementRoles.Inductor:
                    pos = (int)ElementPositions.Inductor;
                    break;
                
                default:
                    pos = -1;
                    break;
            }
            return pos;
        }
        /// <summary>
        /// Returns SwitcherPro designRole row enumeration from a design Position, aka 
        /// the element number position on the schematic
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {

            ElementPositions posName;
            try
            {
                // Casting an int to an enum does not throw, so the catch never runs. Undefined
                // positions fall through the switch to RoleNotDefined.
                posName = (ElementPositions)Pos; //safe cast
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            ElementRoles myRole = ElementRoles.RoleNotDefined;
            switch (posName)
            {
                case ElementPositions.Controller:
                    myRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInBulk:
                    myRole = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    myRole = ElementRoles.CapacitorInHighFreq;
                    break;

                case ElementPositions.CapacitorVINAFilter:
                    myRole = ElementRoles.CapacitorVINAFilter;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    myRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    myRole = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.ResistorPowerGood:
                    myRole = ElementRoles.ResistorPowerGood;
                    break;

                case ElementPositions.ResistorCompTopDivider:
                    myRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    myRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.Inductor:
                    myRole = ElementRoles.Inductor;
                    break;
                   
            }
            return myRole;
        }
        public override String GetDefaultRefDesByPosition(int Position)
        {
            //Make sure default Designator is defined for that position,
            //if not return NoRefDes string
            if (!Enum.IsDefined(typeof(DefaultRefDes), Position))
                return "NoRefDes";
            else
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns the Position enumeration array to loop on it. Normally is used to loop on all parts in the design
        /// </summary>
        /// <returns></returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }
        /// <summary>
        /// Returns ReadOnly Info used by the wiring routine to make sure we dont write to the controller circuitry.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool myReadOnlyInfo = false;
            // switch statement in still in place since may want to let users program different
            //default values.
            ElementPositions posEnum = (ElementPositions)Pos;
            // Only the controller socket is read-only, so the wiring routine never writes to it.
            if (posEnum == ElementPositions.Controller)
                myReadOnlyInfo = true;
            else
                myReadOnlyInfo = false;
            return myReadOnlyInfo;
        }
        /// <summary>
        /// Not all sockets are equal, for example, a bootstrap resistor between BOOT1 and GND (or LX ) cannot
        /// be set to any value and cannot be removed. Make sure it is marked as only label can be changed
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions posName;
            try
            {
                posName = (ElementPositions)Pos; //safe cast
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            SocketTypes myType = SocketTypes.NotDefined;
            switch (posName)
            {
                case ElementPositions.ResistorCompTopDivider:
                    myType = SocketTypes.OuputVoltageDivider;
                    break;
                // The VINA filter, power-good pull-up and bottom divider keep fixed values. Only
                // their labels can change.
                case ElementPositions.CapacitorVINAFilter:
                case ElementPositions.ResistorPowerGood:
                case ElementPositions.ResistorCompBotDivider:
                    myType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                
                default:
                    myType = SocketTypes.Normal;
                    break;
            }
            return myType;

        }
        /// <summary>
        /// Here we have some code specific to the device that will calculate
        /// things that menu use during design
        /// </summary>
        /// <param name="ChannelNum"></param>
        protected override OperationResult Decouple(int ChannelNum)
        {
            //Your own stuff goes here:
            OperationResult myResult = new OperationResult(true, "\nDecouple Routine Started."); //always create this new result line.            
            // This selects a fixed 0.1 uF capacitor for the VINA filter. The messages from each
            // selection are collected into one result.
            OperationResult tOperationResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVINAFilter, .1 * Math.Pow(10, -6), 12, ToleranceSpecifications.TenPercent);
            myResult.AddToUserMessage(tOperationResult.UserMessage);
            //this is the CapacitorVINAFilter
            //PGOOD_VOUT Pull-up
            tOperationResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 1000.0 * 1000.0, .0625, ToleranceSpecifications.OnePercent);
            myResult.AddToUserMessage(tOperationResult.UserMessage);
            tOperationResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorENABLEPullUp, 1000.0 * 1000.0, .0625, ToleranceSpecifications.OnePercent);
            myResult.AddToUserMessage(tOperationResult.UserMessage);
            return myResult;
            //end of your own code.
        }
        public override bool SkipLoopCalculations()
        {
            // Returning true skips the loop calculations. Compensation here is just the voltage
            // divider.
            return true;
        }
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            double topDivider, botDivider;
            // The divider values are set on the channel by this call. The out values themselves
            // are not used.
            SetVoltageDividerValues(ChannelNum, out topDivider, out botDivider);
            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }
        /// <summary>
        /// This device specific stuff will select the inductor based on datasheet recomendation.
        /// </summary>
        /// <param name="ChannelNum">usually 0 or 1</param>
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            
            // Per Reference Designs:
            string partNumber = "XFL4020-152ME";
            DataSets.ElementDataSet.ElementsDataTable theResults = new DataSets.ElementDataSet.ElementsDataTable();
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementsFromDatabase = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();

            // The fixed inductor must exist in the parts database. If no row matches, the method
            // fails without touching the socket.
            theResults = elementsFromDatabase.GetDataByPartNumber(partNumber);
            if(theResults.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");//always create this new result line.            
            }
            OperationResult myResult = new OperationResult(true, partNumber + " recommended Inductor, found in the database."); //always create this new result line.            

            Inductor myInductor = new Inductor();
            // When several rows match, the first one is used.
            myInductor.PopulateFromElementID(theResults[0].GUID);
            myInductor.Quantity = 1;

            Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, myInductor);

            Inductor chosenIND = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);            
            myResult.AddToUserMessage(chosenIND.PartNumber + " selected.");

            return myResult;
        }
        /// <summary>
        /// Overrides the default method to select capacitors based on the needed voltage, cap type, and requried capacitance of the cap.
        /// </summary>
        /// <param name="ChannelNum"></param>
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            string partNumber = "GRM155R60J225ME15D";
            DataSets.ElementDataSet.ElementsDataTable theResults = new DataSets.ElementDataSet.ElementsDataTable();
            // Selection routine is a bit more complicated, you could for example select using the getDataByCapacitance, or Voltage, as well 
            // as species. Here we replicate the functionality of the old wizard.
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementsFromDatabase = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            theResults = elementsFromDatabase.GetDataByPartNumber(partNumber);
            if (theResults.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");
            }
            // The message text says Inductor even though this method selects a capacitor.
            OperationResult myResult = new OperationResult(true, partNumber + " recommended Inductor, found in the database."); //always create this new result line.            
            Capacitor myCapacitor = new Capacitor();
            myCapacitor.PopulateFromElementID(theResults[0].GUID);
            myCapacitor.Quantity = 1;
            
            Channels.setSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq, myCapacitor);

            Capacitor chosenCapacitor = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            myResult.AddToUserMessage(chosenCapacitor.PartNumber + " selected.");
            return myResult;
        }
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            string partNumber = "GRM155R60J225ME15D";
            DataSets.ElementDataSet.ElementsDataTable theResults = new DataSets.ElementDataSet.ElementsDataTable();
            // Selection routine is a bit more complicated, you could for example select using the getDataByCapacitance, or Voltage, as well 
            // as species. Here we replicate the functionality of the old wizard.
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementsFromDatabase = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            theResults = elementsFromDatabase.GetDataByPartNumber(partNumber);
            if (theResults.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");
            }
            OperationResult myResult = new OperationResult(true, partNumber + " recommended Inductor, found in the database."); //always create this new result line.            
            
            Capacitor myCapacitor = new Capacitor();
            myCapacitor.PopulateFromElementID(theResults[0].GUID);
            myCapacitor.Quantity = 1; // all parts are digikey 1 qty parts.
            Channels.setSocketComponent(ChannelNum, ElementRoles.CapacitorInHighFreq, myCapacitor);

            Capacitor chosenCapacitor = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorInHighFreq);
            myResult.AddToUserMessage(chosenCapacitor.PartNumber + " selected.");
            return myResult;
        }

        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            string partNumber = "GRM188R60J226MEA0L";
            DataSets.ElementDataSet.ElementsDataTable theResults = new DataSets.ElementDataSet.ElementsDataTable();
            // Selection routine is a bit more complicated, you could for example select using the getDataByCapacitance, or Voltage, as well 
            // as species. Here we replicate the functionality of the old wizard.
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementsFromDatabase = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            theResults = elementsFromDatabase.GetDataByPartNumber(partNumber);
            if (theResults.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");
            }
            OperationResult myResult = new OperationResult(true, partNumber + " recommended Inductor, found in the database."); //always create this new result line.            
            Capacitor myCapacitor = new Capacitor();
            myCapacitor.PopulateFromElementID(theResults[0].GUID);
            // This always uses channel 0 and two parts, because this method receives no channel
            // number.
            myCapacitor.Quantity = 2;
            Channels.setSocketComponent(0, ElementRoles.CapacitorInBulk, myCapacitor);
            Capacitor chosenCapacitor = (Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorInBulk);
            myResult.AddToUserMessage(chosenCapacitor.PartNumber + " selected.");
            
            return myResult;
        }
        public override bool IsEfficiencyCalculated()
        {
            return false;
        }
        /// <summary>
        /// Displays the measured date for the design if available.
        /// This device does have measured loop data in the string CustomMessagesBehavior which is initialized in the constructor.
        /// Originlly for the TPS63020, Efficiency data is loaded from SCH generated for this device.
        /// </summary>
        /// <returns></returns>
        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }

        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
        }

        protected override OperationResult DesignInputChecks()
        {
            OperationResult currentResult;
            OperationResult myResult = new OperationResult(true, "");
            currentResult = base.DesignInputChecks();
            if (!currentResult.Success)
            {
                return currentResult;
            }
            // This changes the defaults, not _DesignSpecToUse. It runs only after the base checks
            // pass.
            _DesignSpecDefaults.GetChannel(0).IoutCurrentLimit = 4;
            // Inputs below 2.3 V are rejected because the message states that current limit
            // behavior changes there.
            if(_DesignSpecToUse.GetChannel(0).VinMin < 2.3)
            {
                myResult.Success = false;
                myResult.UserMessage = "SwitcherPro does not model TPS63020 designs with Vin less than 2.3V.  With input voltages below 2.3V, Dynamic Power Management is active and switch current limit is reduced.  Consult Data Sheet for more information.";
                return myResult;
            }
            return myResult;
        }
        #endregion //overrides
        #region enumerations
        //This will return the part in the design by Position.
        //We are using the designator as a friendly external name for the position.
        public enum DefaultRefDes
        {
            /// <summary>
            /// Each designator's value equals its ElementPositions value, so a position can be cast
            /// directly to a reference designator.
            /// </summary>
            U1 = (int)ElementPositions.Controller,
            C2 = (int)ElementPositions.CapacitorInBulk,
            C1 = (int)ElementPositions.CapacitorInHighFreq,
            C8 = (int)ElementPositions.CapacitorVINAFilter,
            C4 = (int)ElementPositions.CapacitorOutHighFreq,
            C6 = (int)ElementPositions.CapacitorOutBulk,
            R3 = (int)ElementPositions.ResistorPowerGood,
            R1 = (int)ElementPositions.ResistorCompTopDivider,
            R2 = (int)ElementPositions.ResistorCompBotDivider,            
            L1 = (int)ElementPositions.Inductor,         
        }

        //This is the actual position as indicated on the schematic, very
        //convenient to describe this way rather than having arrays.
        public enum ElementPositions
        {
            /// <summary>
            /// These values are the schematic positions and also index DefaultRefDes. Renumbering
            /// them breaks both mappings.
            /// </summary>
            Controller = 0,
            CapacitorInBulk = 1,          
            CapacitorInHighFreq = 2,            
            CapacitorVINAFilter = 3,
            CapacitorOutHighFreq = 4,
            CapacitorOutBulk = 5,
            ResistorPowerGood = 6,
            ResistorCompTopDivider = 7,            
            ResistorCompBotDivider = 8,
            Inductor = 9
        }
        #endregion

    }
}
