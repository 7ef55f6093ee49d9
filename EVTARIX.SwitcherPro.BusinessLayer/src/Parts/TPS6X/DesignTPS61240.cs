/*
 * Describes the TPS61240 boost part design. The constructor plugs in gate-voltage, frequency,
 * output-capacitor and message behaviors, then loads the schematic and defaults, and sets an
 * internal sense resistor. Four positions (controller, input high-frequency cap, inductor, output
 * bulk cap) map to and from element roles and to default reference designators. The input cap and
 * inductor are fixed part numbers looked up in the element database and put into sockets. Because
 * the part is internally compensated, the compensation overrides report success without doing any
 * work. Analysis limits sit at ±2% of Vout.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    using System;
    using System.Globalization;
    using System.Linq;

    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;

    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;    
    using EVTARIX.SwitcherPro.DataSets;

    using EVTARIX.SwitcherPro.DataSets.Core;

    public class DesignTPS61240 : DesignBoost
    {
        /// <summary>
        /// Shares its integers with ElementPositions, so position 0 maps to U1, 1 to C1, 2 to L1
        /// and 3 to C2.
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1,
            C1,
            L1,
            C2
        }

        /// <summary>
        /// An enumeration of mapping positions.
        /// Integers of this enumeration are used in establishing the ElementMapping class
        /// which is used extensively to map information from a position to a role and vice versa.
        /// </summary>
        public enum ElementPositions : int
        {
            /// <summary>
            /// The implicit values 0 to 3 are the position numbers used by the role,
            /// reference-designator, read-only and enumeration-array methods, so reordering these
            /// members changes all of them.
            /// </summary>
            Controller,
            CapInputHighFreq,
            Inductor,
            CapOutBulk,
        }

        public DesignTPS61240()
            : base()
        {
            /////////////
            //Set Behaviors
            /////////////
            this.GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            this.GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            this.FrequencyAdjustment = new SwitchingFrequencyAdjustmentTPS61240();

            // The output bulk cap is not calculated. The by-part-number spec later writes this
            // part number, with quantity 1, onto the output capacitor socket's target.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)this.PartSpecificationCapacitorOutputBulk).PartToChoose
            = "JMK105BJ475MV-F";

            this.CustomMessagesBehavior = new CustomMessagesTPS61240();

            int? schematicId = 0;
            (new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter()).GetDataByBasePartReference("TPS61240", ref schematicId);
            // .Value throws if the "TPS61240" schematic lookup leaves the id null, and
            // LoadSchematicXamlFile needs this id.
            _SchematicID = schematicId.Value;
            this.LoadSchematicXamlFile();

            // This replaces any defaults from the base constructor, so channel 0 is set afterwards
            // on the new object.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic,
                false, true, true, true,
                0.0003,
                true, 25, 3500000.0, ControllerApplicationTypes.Simple, 0);
            DesignInputChannel ch1 = new DesignInputChannel(5, 2.0, 3.0, 0.5, 0.001, 4.0, .11, .06, 10, 4, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(0, ch1);

            //Set Internal Rsense Resistor, TPS61240 Datasheet
            _InternalRsenseResistor = new Socket();
            _InternalRsenseResistor.Component = new Resistor();
            ((Resistor)_InternalRsenseResistor.Component).Value = 0.254 - 0.051; //Average value minus Tolerance.  
        }

        /// <summary>
        /// Retrieves a correct position for a part type per the enumeration ElementPositions,
        /// considering the Channel. 
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="Role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // -1 signals that the part has no position for that role; any role other than the four
            // below gets it.
            int position = -1;
            switch (Role)
            {
                case ElementRoles.Controller: position = (int)ElementPositions.Controller; break;

                case ElementRoles.CapacitorInHighFreq: position = (int)ElementPositions.CapInputHighFreq; break;

                case ElementRoles.CapacitorOutBulk: position = (int)ElementPositions.CapOutBulk; break;

                case ElementRoles.Inductor: position = (int)ElementPositions.Inductor; break;

                default: position = -1; break;
            }


            return position;
        }

        /// <summary>
        /// Using the ElementPositions enumeration, returns an element role for a given position.
        /// </summary>
        /// <param name="Pos">The Position to retrieve the Role (0,1,2,3)</param>
        /// <returns>A value from the ElementRoles enumeration (EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles)</returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions theMapping;

            //Guard against invalid Type passed in.
            try
            {
                theMapping = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles theRoleType = ElementRoles.RoleNotDefined;

            // Casting an int to an enum does not throw in C#, so an out-of-range Pos such as 7
            // arrives here and falls to default, giving RoleNotDefined.
            switch (theMapping)
            {
                case ElementPositions.Controller: theRoleType = ElementRoles.Controller; break;
                case ElementPositions.CapInputHighFreq: theRoleType = ElementRoles.CapacitorInHighFreq; break;
                case ElementPositions.Inductor: theRoleType = ElementRoles.Inductor; break;
                case ElementPositions.CapOutBulk: theRoleType = ElementRoles.CapacitorOutBulk; break;
                default: theRoleType = ElementRoles.RoleNotDefined; break;
            }

            return theRoleType;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Out-of-range positions are filtered out: 4 returns "NoRefDes", while 1 returns "C1".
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
            // Returns the four positions in declared order, Controller through CapOutBulk.
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// See EVTARIX.SwitcherPro.BusinessLayer.Engine.Design.GetSocketReadOnlyInfoByPosition().
        /// Determines the IsReadOnly status for each socket.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool socketIsReadOnly = false;
            ElementPositions typedPosition = (ElementPositions)Pos;

            // Only position 0, the controller, is read-only; every other integer, including
            // out-of-range ones, gives false.
            if (typedPosition == ElementPositions.Controller)
            {
                socketIsReadOnly = true;
            }
            else
            {
                socketIsReadOnly = false;
            }
            return socketIsReadOnly;

        }

        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            // Every position, valid or not, gets a Normal socket.
            SocketTypes socketType = SocketTypes.Normal;

            return socketType;
        }

        #region Behaviors

        protected override OperationResult Decouple(int ChannelNum)
        {

            // No extra parts are chosen here; the routine only reports success with two message
            // lines.
            OperationResult returnResult = new OperationResult(true, "\nDecouple Routine Started.");
            returnResult.AddToUserMessage("Standard Parts Selection Complete.");
            return returnResult;
        }

        protected override OperationResult DesignInputChecks()
        {
            OperationResult returnResult = new OperationResult(true, "");
            OperationResult resultFromBaseClass;
            // Base checks run first, and if they fail their result is returned unchanged.
            resultFromBaseClass = base.DesignInputChecks();

            if (resultFromBaseClass.Success == false)
            {
                return resultFromBaseClass;
            }

            //At maximum Vin, Iout must be below 0.12 * Vin -0.05;
            DesignInput inputSpecification = this._DesignSpecToUse;
            DesignInputChannel ch1 = inputSpecification.GetChannel(0);
            // Only channel 0 is checked. Example: a VinMax of 3.0 gives 0.12·3.0 − 0.05 = 0.31 A,
            // so an IoutMax of 0.4 fails.
            double MaxAllowableIout = 0.12 * ch1.VinMax - 0.05;
            if (ch1.IoutMax > MaxAllowableIout)
            {
                returnResult.Success = false;
                returnResult.UserMessage = "According to the datasheet Iout must be lower than: " + MaxAllowableIout + "A at this VinMax.";
                return returnResult;
            }

            return returnResult;
        }



        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum,
            DesignCalculations CalculationsForSelection)
        {
            //Select cap
            string partNumber = "JMK105BJ225MV-F";


            EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter _ElementAdapter = 
                new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            DataSets.ElementDataSet.ElementsDataTable queryResult = new DataSets.ElementDataSet.ElementsDataTable();
            queryResult = _ElementAdapter.GetDataByPartNumber(partNumber);

            // If the fixed part is missing from the database, a failure is returned and the socket
            // is left untouched.
            if (queryResult.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");
            }

            OperationResult returnResult = new OperationResult(true, partNumber + " recommended cap, found in the database.");
            Capacitor TemporaryCapacitor = new Capacitor();
            // The capacitor is filled from the first matching row's GUID.
            TemporaryCapacitor.PopulateFromElementID(queryResult[0].GUID);
            TemporaryCapacitor.Quantity = 1;
            // The cap goes into channel 0's socket, and the read-back below reports what that
            // socket now holds.
            this.Channels.setSocketComponent(0, ElementRoles.CapacitorInHighFreq, TemporaryCapacitor);

            Capacitor cap = (Capacitor)this.Channels.getSocketComponent(0, ElementRoles.CapacitorInHighFreq);
            returnResult.AddToUserMessage(cap.PartNumber + " selected.");
            return returnResult;
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum,
            DesignCalculations CalculationsForSelection)
        {
            DesignInput inputsSpec = theInputSpec;
            DesignInputChannel ic = inputsSpec.GetChannel(0);
           
            string partNumber = "MDT2012-CH1R0AN";

            EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter _ElementAdapter =
                new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();            
            DataSets.ElementDataSet.ElementsDataTable queryResult = new DataSets.ElementDataSet.ElementsDataTable();
            queryResult = _ElementAdapter.GetDataByPartNumber(partNumber);

            // If the fixed inductor is missing from the database, a failure is returned and no
            // socket changes.
            if (queryResult.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");
            }

            OperationResult returnResult = new OperationResult(true, partNumber + " recommended Inductor, found in the database.");
            Inductor inductor = new Inductor();
            inductor.PopulateFromElementID(queryResult[0].GUID);
            inductor.Quantity = 1;
            // The inductor goes into the requested channel's socket, and the read-back supplies
            // the part number for the message.
            this.Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, inductor);

            Inductor ind = (Inductor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            returnResult.AddToUserMessage(ind.PartNumber + " selected.");
            return returnResult;
        }

        /// <summary>
        /// Clears the frequency table and marks its descriptive columns read-only;
        /// this part is internally compensated.
        /// </summary>
        /// <returns>A successful result object.</returns>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            // The rows are cleared and none are added, so callers get an empty frequency table.
            FreqTable.Rows.Clear();

            DesignInput inputsSpec = this._DesignSpecToUse;

            DesignInputChannel ic = inputsSpec.GetChannel(ChannelNum);

            //Gain Calculator
            GainPhaseCalculatorTPS61240 theCalculator = (GainPhaseCalculatorTPS61240)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            theCalculator.R1 = 0.76e6;
            theCalculator.R2 = 0.24e6;

            // Once these columns are read-only, the table's descriptive fields cannot be edited
            // through it.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;


            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum,
            DesignPreference thePrefs)
        {
            // Internal compensation means there is nothing to size, so this override and the two
            // setters below leave the design untouched and report success.
            return new OperationResult(true, "Compensation internal compensation.");
        }

        public override OperationResult SetDesignCompensationComponentsFromComponentTable(int ChannelNum, DesignEngine.ComponentTable CompTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// This method adjusts the minimum current desired for a gain phase response curve.
        /// TPS61240 part can operate at extremely small current, this improves the plot.  
        /// If other parts are similar in in the future, this method could go on the base class.
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <returns></returns>
        public override double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
        {
            // The result always stays below iMax, and iMin is ignored. Example: iMax 0.03 gives
            // 0.0299999, iMax 0.05 gives 0.0499999, and iMax 0.2 gives 0.050.
            if (iMax <= 0.050)
            {
                return iMax - 0.0000001;
            }
            else
            {
                return 0.050;
            }
        }
        #endregion

        #region Analysis


        protected override double AnalysisCalculateVoutMax(int ChannelNum)
        {
            // Example: a Vout of 5 gives a maximum of 5.1 here and a minimum of 4.9 below.
            return this._DesignSpecToUse.GetChannel(ChannelNum).Vout * 1.02;
        }

        protected override double AnalysisCalculateVoutMin(int ChannelNum)
        {
            return this._DesignSpecToUse.GetChannel(ChannelNum).Vout * 0.98;
        }

        #endregion Analysis
    }
}
