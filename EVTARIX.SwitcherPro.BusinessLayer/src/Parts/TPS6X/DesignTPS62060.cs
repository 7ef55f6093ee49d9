/*
 * Defines the TPS62060 buck design, which replaces calculated component choices with fixed ones.
 * The inductor and the input high-frequency capacitor are looked up by hard-coded part numbers in
 * the element database, the feed-forward capacitor is selected as a virtual part during
 * decoupling, and compensation only sets the output divider values. Two private enums tie the
 * numeric socket positions to element roles and default reference designators.
 * GetPartPositionByRole, GetRoleByPartPosition, GetDefaultRefDesByPosition and the socket methods
 * all translate through these enums, so their numbering must stay aligned. Efficiency is reported
 * as not calculated.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62060 : DesignBuck
    {
        #region ctor
        public DesignTPS62060()
        {
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            // The output bulk capacitor is picked by part number rather than by calculation; the
            // cast below relies on this assignment having just happened.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();

            /*
             * Update the 22uF, X6S ... capacitor to GRM188R60J106ME47D (22uF, X6S...)
             */
            ((PartSpecificationOutputCapacitorByPartNumber)this.PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM188R60J106ME47D";

            /*
             * When R1 (Top divider) is unpopulated, set default state for R2 (Bottom divider) to 180kOhm to divide down Vout
             */
            this.ResistorDividerBotValueDefault = 180e3;

            /*
             * Make sure R1 (Top divider) remains unpopulated in default state
             */
            this.ResistorDividerTopValueDefault = null;

            // Custom user messages come from a CustomMessagesMeasuredData object built with this
            // board name.
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62065/67EVM-347", true);

            // This method is non-virtual, so when a derived class's constructor runs, this base
            // constructor still loads the TPS62060 schematic first. A derived class that loads its
            // own schematic afterwards replaces it.
            this.LoadSchematicFromDb();

            // The defaults object is created before its channel 0 is set below; the positional
            // arguments take their meaning from the DesignInput and DesignInputChannel
            // constructors.
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true,
                true, 0.25e-3, true, 25, 3e6, ControllerApplicationTypes.Simple);
            DesignInputChannel dsc = new DesignInputChannel(
                3.4, 2.7, 6,
                1.6, 0.001, 4, 
                .12, .12, 10, 4,
                10, 60);

            this._DesignSpecDefaults.SetChannel(0, dsc);
        }
        #endregion

        #region Protected methods and properties

        /// <summary>
        /// Looks up the schematic ID for the "TPS62060" reference and stores it in _SchematicID,
        /// then loads the schematic XAML with that ID already set. If the lookup leaves the ID
        /// null, the cast throws InvalidOperationException.
        /// </summary>
        protected void LoadSchematicFromDb()
        {
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicTableAdapter =
                    new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            System.Nullable<int> schematicID = 0;
            schematicTableAdapter.GetDataByBasePartReference("TPS62060", ref schematicID);
            _SchematicID = (int)schematicID;

            this.LoadSchematicXamlFile();
        }

        /// <summary>
        /// Maps an element role to its socket position in ElementPositions; channelNum is not used.
        /// Any role not listed returns -1. Example: CapacitorOutBulk gives 6, and Controller gives
        /// the literal 0, which matches ElementPositions.Controller.
        /// </summary>
        public override int GetPartPositionByRole(int channelNum, ElementRoles role)
        {
            int intRet = -1;

            switch (role)
            {
                case ElementRoles.Controller:
                    intRet = 0;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    intRet = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    intRet = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    intRet = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    intRet = (int)ElementPositions.CapOutBulk;
                    break;
                case ElementRoles.CapacitorFeedForward:
                    intRet = (int)ElementPositions.CapacitorFeedForward;
                    break;
                case ElementRoles.Inductor:
                    intRet = (int)ElementPositions.Inductor;
                    break;
                default:
                    intRet = -1;
                    break;
            }
            return intRet;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole for the seven positions. Negative positions return
        /// RoleNotDefined before the cast. Values above 6 cast to an undefined enum value and also
        /// fall to RoleNotDefined. Example: 5 gives CapacitorFeedForward.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles roleReturn = ElementRoles.RoleNotDefined;
            if (position < 0)
            { return roleReturn; }

            ElementPositions elemPosition = (ElementPositions)position;
            switch (elemPosition)
            {
                case ElementPositions.Controller:
                    roleReturn = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    roleReturn = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    roleReturn = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    roleReturn = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    roleReturn = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapOutBulk:
                    roleReturn = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapacitorFeedForward:
                    roleReturn = ElementRoles.CapacitorFeedForward;
                    break;
                default:
                    roleReturn = ElementRoles.RoleNotDefined;
                    break;
            }

            return roleReturn;
        }

        /// <summary>
        /// Returns the DefaultRefDes name whose number equals the position, so the two enums must
        /// keep the same numbering. Example: position 4 (bottom divider) gives "R2", while 7 or -1
        /// is not defined and gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), position))
            {
                return ((DefaultRefDes)position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns the seven ElementPositions values as an Array, in numeric order from 0 to 6.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return typeof(ElementPositions).GetEnumValues();
        }

        /// <summary>
        /// Only the controller socket (position 0) is read-only. There is no negative check, but a
        /// negative or unknown position just casts to an unmatched value and returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            bool returnValue = false;
            ElementPositions elemPosition = (ElementPositions)position;
            switch (elemPosition)
            {
                case ElementPositions.Controller:
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// The bottom divider socket is the output-voltage divider, and the top divider and
        /// feed-forward capacitor sockets allow only label changes. Every other non-negative
        /// position, including unknown ones, is Normal, and negative positions return NotDefined.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes socketType = SocketTypes.NotDefined;
            if (position < 0)
            { return socketType; }
            ElementPositions elemPosition = (ElementPositions)position;
            switch (elemPosition)
            {
                case ElementPositions.ResDividerOutputBottom:
                    socketType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapacitorFeedForward:
                    socketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    socketType = SocketTypes.Normal;
                    break;
            }

            return socketType;
        }

        /// <summary>
        /// Decoupling for this part only selects a virtual feed-forward capacitor of 2.2e-11 F (22
        /// pF) with five percent tolerance. That selection's result is merged into the result
        /// carrying the start message, and the merged result is returned.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult operationResult = new OperationResult(true, "\nDecouple Routine Started.");

            OperationResult result = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorFeedForward, 2.2e-11, 10.0, ToleranceSpecifications.FivePercent);

            operationResult += result;

            return operationResult;
        }


        public override bool SkipLoopCalculations()
        {
            return true;
        }

        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }
        #endregion

        #region IDesignController Members

        /// <summary>
        /// Returns success without computing any inductor specs, because SelectInductor below picks
        /// a fixed part number and reads none of them.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput inputSpec, int channelNum,
            DesignPreference preference)
        {
            return new OperationResult(true, "This Part has specific Inductor Recommended.");
        }
        /// <summary>
        /// Selects an inductor as recommended from datasheet
        /// </summary>
        /// <param name="inputSpec"></param>
        /// <param name="channelNum"></param>
        /// <param name="calculationsForSelection"></param>
        /// <returns></returns>
        protected override OperationResult SelectInductor(DesignInput inputSpec, int channelNum,
           DesignCalculations calculationsForSelection)
        {
            // The inductor is fixed by part number; inputSpec and calculationsForSelection are not
            // read. If the database has no row for it, the method returns a failed result and
            // places no inductor. If several rows match, the first one is used.
            string partNumberString = "NRG4026T";  //Inductor Recommended by TPS62060 datasheet
            
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementTableAdapter =
                new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();

            DataSets.Core.ElementDataSet.ElementsDataTable selectedElementDataTable = new DataSets.Core.ElementDataSet.ElementsDataTable();

            selectedElementDataTable = elementTableAdapter.GetDataByPartNumber(partNumberString);

            if (selectedElementDataTable.Rows.Count <= 0) //If the part is not found in database, the show the user message
            { return new OperationResult(false, partNumberString + " is recommended by DataSheet but is not found in Database."); };
            
            OperationResult opResult = new OperationResult(true, partNumberString + " recommended Inductor, found in the database.");
            Inductor inductor = new Inductor();
            // The Inductor is filled from the first row's GUID, given quantity 1, and written into
            // this channel's inductor socket.
            inductor.PopulateFromElementID(selectedElementDataTable[0].GUID);
            inductor.Quantity = 1;
            base.Channels.setSocketComponent(channelNum, ElementRoles.Inductor, inductor);
            opResult.AddToUserMessage(partNumberString + " selected.");
            return opResult;
        }
        
        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        /// <summary>
        /// Only the output divider is handled here. SetVoltageDividerValues is called for this
        /// channel, the ideal top and bottom values it returns are discarded, and the result
        /// reports success on every call.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputSpec, int channelNum,
            DesignPreference preference)
        {
            double IdealTopValue; double IdealBottomValue;
            SetVoltageDividerValues(channelNum,out IdealTopValue,out IdealBottomValue);
            return new OperationResult(true,"Top and bottom divider calculated successfully");
        }

        /// <summary>
        /// Follows the same fixed-part pattern as SelectInductor, here for the input high-frequency
        /// capacitor. After placing it, the code reads the capacitor back from the socket so the
        /// message reports the part number stored there.
        /// </summary>
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput inputSpec, int channelNum, DesignCalculations calculationsForSelection)
        {
            string PartNumberString = "GRM188R60J106ME47D"; //Capacitor Selected

            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter elementTableAdapter =
               new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();

            DataSets.Core.ElementDataSet.ElementsDataTable selectedElementDataTable = new DataSets.Core.ElementDataSet.ElementsDataTable();

            selectedElementDataTable = elementTableAdapter.GetDataByPartNumber(PartNumberString);

            if (selectedElementDataTable.Rows.Count <= 0) //If the part is not found in database, the show the user message
            { return new OperationResult(false, PartNumberString + " is recommended by DataSheet but is not found in Database."); };
 
            OperationResult opResult = new OperationResult(true, PartNumberString + " recommended Capacitor, found in the database.");
            Capacitor capacitor = new Capacitor();
            capacitor.PopulateFromElementID(selectedElementDataTable[0].GUID);

            capacitor.Quantity = 1;
            base.Channels.setSocketComponent(channelNum, ElementRoles.CapacitorInHighFreq, capacitor);
            Capacitor diffEquivalentCap = (Capacitor)base.Channels.getSocketComponent(channelNum, ElementRoles.CapacitorInHighFreq); 
            opResult.AddToUserMessage(diffEquivalentCap.PartNumber + " selected.");
            return opResult;
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// Default reference designators indexed by socket position. Each number must match the
        /// ElementPositions entry for the same part: for example, 3 is R1 for the top divider and 6
        /// is C3 for the bulk output capacitor.
        /// </summary>
        private enum DefaultRefDes : int
        {
            U1 = 0,
            C1 = 1,
            L1 = 2,
            R1 = 3,
            R2 = 4,
            C2 = 5,
            C3 = 6
        }

        /// <summary>
        /// Socket positions used as the int values passed through the override methods. Controller
        /// must stay 0 because GetPartPositionByRole returns the literal 0 for it.
        /// </summary>
        private enum ElementPositions : int
        {
            Controller = 0,
            CapInputHighFreq = 1,
            Inductor = 2,
            ResDividerOutputTop = 3,
            ResDividerOutputBottom = 4,
            CapacitorFeedForward = 5,
            CapOutBulk = 6
        }

        #endregion
    }
}
