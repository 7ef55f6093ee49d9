/*
 * Builds a single-channel low-power DC/DC design around one controller family: it sets default
 * part choices and inputs, maps element positions to roles, reference designators and socket
 * types, and overrides the base class's design steps. The compensation spec step writes divider
 * resistor targets onto the sockets and stores the feedback capacitor values in four instance
 * fields. The selection step later reads those targets and fields, so the spec step must run first
 * on the same instance. Whenever the controller type is not TPS62200, empty resistor and capacitor
 * elements fill the divider and feedback sockets instead. The inductor is picked by a fixed part
 * number, and loop analysis feeds the chosen part values into a TPS6220x gain-phase calculator.
 */
#region

using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml.Serialization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.Core.ElementDataSetTableAdapters;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
  /// <summary>
  /// Overrides the design hooks of DesignLoPwrDC with part-specific data. The feedback-capacitor
  /// fields further down carry values from the compensation spec step to the selection step.
  /// </summary>
  public class DesignTPS6220x : Base.DesignLoPwrDC
    {
        #region Construction

        /// <summary>
        /// Sets the defaults that the design pipeline starts from. Both gate-voltage behaviors use
        /// GateVoltageIsVin with 0.0. The top divider resistor defaults to 470000 and the bottom
        /// one is left null. The output bulk capacitor is chosen by part number.
        /// </summary>
        public DesignTPS6220x()
        {

            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);

            ResistorDividerBotValueDefault = null;
            ResistorDividerTopValueDefault = 470000.0;

            // The cast on the next line is valid only because this line has just assigned a
            // PartSpecificationOutputCapacitorByPartNumber.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "JMK212BJ106MG";

            SchematicsTableAdapter schematicsTable = new SchematicsTableAdapter();
            int? schematicID = 0;
            // The schematic ID comes back through the ref argument, which starts at 0. If the
            // lookup leaves it null, the .Value read on the next line throws
            // InvalidOperationException.
            schematicsTable.GetDataByBasePartReference("TPS62200", ref schematicID);
            _SchematicID = schematicID.Value;

            LoadSchematicXamlFile();


            //Create Default Input Values
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, 0.008, true, 25, 1000000, ControllerApplicationTypes.Simple, 0.0);
            DesignInputChannel theChannelSpec = new DesignInputChannel(1.8, 2.5, 6.0, 0.3, 0.001, 0.480, 0.036, 0.3, 10, 4, 10, 30, 0.0);
            // Only channel index 0 is filled, so the default input describes one channel.
            _DesignSpecDefaults.SetChannel(0, theChannelSpec);

        }

        #endregion

        #region Helping Functions

        /// <summary>
        /// Maps a role to the int value of its ElementPositions member, ignoring ChannelNum.
        /// Exactly eight roles are mapped, and any other role returns -1. It is the inverse of
        /// GetRoleByPartPosition, so the two switches must be kept in step.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    pos = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorDividerFeedbackBot:
                    pos = (int)ElementPositions.CapDividerFeedbackBottom;
                    break;
                case ElementRoles.CapacitorDividerFeedbackTop:
                    pos = (int)ElementPositions.CapDividerFeedbackTop;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    pos = (int)ElementPositions.CapOutputBulk;
                    break;
                default:
                    pos = -1;
                    break;

            }
            return pos;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. An int that matches none of the eight positions, such
        /// as 8 or -1, falls into the default branch and returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions PosEnum;
            try
            {
                PosEnum = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return (ElementRoles.RoleNotDefined);
            }

            ElementRoles theRole = ElementRoles.RoleNotDefined;
            switch (PosEnum)
            {
                case ElementPositions.CapInputHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapDividerFeedbackTop:
                    theRole = ElementRoles.CapacitorDividerFeedbackTop;
                    break;
                case ElementPositions.CapDividerFeedbackBottom:
                    theRole = ElementRoles.CapacitorDividerFeedbackBot;
                    break;
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return theRole;
        }

        /// <summary>
        /// Relies on DefaultRefDes and ElementPositions sharing the same numbers. For example,
        /// position 3 (CapDividerFeedbackBottom) yields "C4", 5 (ResDividerOutputTop) yields "R1",
        /// and 8 yields "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            return "NoRefDes";

        }

        /// <summary>
        /// Enum.GetValues returns the members sorted by value, which here is 0 through 7 in
        /// declaration order.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the Controller position (0) is read-only. Every other int, including values outside
        /// the enum, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool _SocketReadOnlyInfo = false;
            ElementPositions _Pos = (ElementPositions)Pos;
            if (_Pos == ElementPositions.Controller)
            {
                _SocketReadOnlyInfo = true;
            }
            else
            {
                _SocketReadOnlyInfo = false;
            }


            return _SocketReadOnlyInfo;
        }

        /// <summary>
        /// ResDividerOutputBottom is the only output-voltage-divider socket. ResDividerOutputTop
        /// and both feedback capacitors are compensation sockets. Every other position, including
        /// ints outside the enum, is Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions PosEnum;
            try
            {
                PosEnum = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return (SocketTypes.NotDefined);
            }

            SocketTypes _SockType = SocketTypes.NotDefined;

            switch (PosEnum)
            {
                case ElementPositions.CapDividerFeedbackBottom:
                    _SockType = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapDividerFeedbackTop:
                    _SockType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    _SockType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    _SockType = SocketTypes.Compensation;
                    break;
                default:
                    _SockType = SocketTypes.Normal;
                    break;

            }
            return _SockType;
        }
        #endregion

        /// <summary>
        /// For a TPS62200, it gets the divider values from SetVoltageDividerValues and writes them
        /// as each resistor's ValueMax with a 0.0625 W and 1% target. It then derives the two
        /// feedback capacitors into the instance fields. For any other controller type it returns
        /// success and changes neither sockets nor fields, so the fields keep their earlier values
        /// (0.0 on a new instance).
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            if (_Controller.ControllerType == ControllerTypes.TPS62200)
            {
                DesignInputChannel ChannelSpec = theInputsSpec.GetChannel(ChannelNum);

                double RTop = 0.0;
                double RBot = 0.0;
                SetVoltageDividerValues(ChannelNum, out RTop, out RBot);

                Socket ResDividerTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                ResDividerTop.Target.ValueMax = RTop;
                ResDividerTop.Target.WattageMax = 0.0625;
                ResDividerTop.Target.Tolerance = ToleranceSpecifications.OnePercent;

                Socket ResDividerBot = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                ResDividerBot.Target.ValueMax = RBot;
                ResDividerBot.Target.WattageMax = 0.0625;
                ResDividerBot.Target.Tolerance = ToleranceSpecifications.OnePercent;


                // Sizes the top capacitor so that it sets a 10 kHz corner with the top resistor, C
                // = 1/(2π·R·10000). With RTop = 470000 this gives 1/(2π·4.7e9) ≈ 33.9 pF before
                // rounding.
                CapacitorDividerFeedbackTopValue = 1 / (2 * Math.PI * ResDividerTop.Target.ValueMax * 10000);
                // Scales by RTop/RBot using the still-unrounded top value. With RTop = 470000 and
                // RBot = 235000, for example, the ratio is 2 and the result is about 67.7 pF.
                CapacitorDividerFeedbackBotValue = ResDividerTop.Target.ValueMax / ResDividerBot.Target.ValueMax * CapacitorDividerFeedbackTopValue;

                // The top capacitor is rounded to the nearest standard value, while the bottom one
                // is rounded up to the next larger standard value.
                CapacitorDividerFeedbackTopValue = DesignCalculations.FindStandardValueCapacitor(CapacitorDividerFeedbackTopValue, StandardValueOptions.FindClosest);
                CapacitorDividerFeedbackBotValue = DesignCalculations.FindStandardValueCapacitor(CapacitorDividerFeedbackBotValue, StandardValueOptions.FindLarger);
                // The voltage rating is Vout plus half the output ripple. For example, Vout = 3.3
                // and VoRipple = 0.05 give 3.325. Both capacitors get the same rating.
                CapacitorDividerFeedbackTopVoltage = ChannelSpec.Vout + (0.5 * ChannelSpec.VoRipple);
                CapacitorDividerFeedbackBotVoltage = CapacitorDividerFeedbackTopVoltage;

                OperationResult ret = new OperationResult(true, "\nCompensation Calculation Complete.");
                return (ret);
            }
            OperationResult ret2 = new OperationResult(true, "\nFixed Output, No External Compensation Needed.");
            return (ret2);
        }
        /// <summary>
        /// These four fields are shared state. CalculateSpecForCompensationSelection writes them
        /// and SelectCompensationComponents reads them. They are not indexed by channel, so a later
        /// spec call for another channel overwrites them.
        /// </summary>
        double CapacitorDividerFeedbackTopValue = 0.0;
        double CapacitorDividerFeedbackBotValue = 0.0;
        double CapacitorDividerFeedbackTopVoltage = 0.0;
        double CapacitorDividerFeedbackBotVoltage = 0.0;

        /// <summary>
        /// For a TPS62200, it selects the bottom resistor from the ValueMax and WattageMax that the
        /// spec step left on the socket target, with 1% tolerance. On failure it returns its own
        /// result combined with the failed one. For other controller types it places an empty
        /// resistor with quantity 1 in the bottom divider role.
        /// </summary>
        protected override OperationResult SelectResistorForDividerBottom(int ChannelNum, DesignInput theInputSpec)
        {
            OperationResult result = new OperationResult(true, "Compensation Components Selection Started.");
            if (_Controller.ControllerType == ControllerTypes.TPS62200)
            {
                OperationResult res;

                ToleranceSpecifications tol = ToleranceSpecifications.OnePercent;

                Socket ResDividerBot = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                res = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompBotDivider, ResDividerBot.Target.ValueMax, ResDividerBot.Target.WattageMax, tol);
                if (!res.Success)
                {
                    result.AddToUserMessage("Couldn't select and R2 Resistor from the Database.");
                    return (result = result + res);
                }
            }
            else
            {
                Resistor theResistor = new Resistor();
                theResistor.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                theResistor.Quantity = 1;
                UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, theResistor);
            }

            result.AddToUserMessage("Compensation Components Selected.");
            return (result);
        }

        /// <summary>
        /// For a TPS62200, it selects parts in a fixed order: the top resistor, then the bottom
        /// resistor through SelectResistorForDividerBottom, then the top and bottom feedback
        /// capacitors from the instance fields. It stops at the first failure. A bottom-resistor
        /// failure returns that method's result alone rather than combining it with this one.
        /// </summary>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum,
                                                                        DesignCalculations CalculationsForSelection)
        {
            OperationResult result = new OperationResult(true, "Compensation Components Selection Started.");

            if (_Controller.ControllerType == ControllerTypes.TPS62200)
            {
                OperationResult res;

                ToleranceSpecifications tol = ToleranceSpecifications.OnePercent;

                Socket ResDividerTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                res = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompTopDivider, ResDividerTop.Target.ValueMax, ResDividerTop.Target.WattageMax, tol);
                if (!res.Success)
                {
                    result.AddToUserMessage("Couldn't select and R1 Resistor from the Database.");
                    return (result = result + res);
                }
                res = SelectResistorForDividerBottom(ChannelNum, theInputSpec);
                if (!res.Success)
                {
                    return (res);
                }

                // The capacitor value and voltage come from the fields set by
                // CalculateSpecForCompensationSelection. Without that earlier call, they are 0.0.
                res = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorDividerFeedbackTop, CapacitorDividerFeedbackTopValue, CapacitorDividerFeedbackTopVoltage, tol);
                if (!res.Success)
                {
                    result.AddToUserMessage("Couldn't select and external Top Feedback Divider Capacitor from the Database.");
                    return (result = result + res);
                }

                res = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorDividerFeedbackBot, CapacitorDividerFeedbackBotValue, CapacitorDividerFeedbackBotVoltage, tol);
                if (!res.Success)
                {
                    result.AddToUserMessage("Couldn't select and external Bot Feedback Divider Capacitor from the Database.");
                    return (result = result + res);
                }
            }
            else
            {
                // For other controller types, one empty resistor instance is passed for both
                // divider roles and one empty capacitor instance for both feedback roles.
                // SchematicAddRemoveSpecialPicturesAndNameValueLabels later detects this through
                // the top resistor's EmptyResistor type.
                Resistor theResistor = new Resistor();
                theResistor.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                theResistor.Quantity = 1;
                UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompTopDivider, theResistor);
                UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, theResistor);

                Capacitor theCapacitor = new Capacitor();
                theCapacitor.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                UpdateElementByRole(ChannelNum, ElementRoles.CapacitorDividerFeedbackTop, theCapacitor);
                UpdateElementByRole(ChannelNum, ElementRoles.CapacitorDividerFeedbackBot, theCapacitor);
            }
            result.AddToUserMessage("Compensation Components Selected.");
            return (result);
        }

        /// <summary>
        /// Counts only bias power, current times input voltage. For example, a bias current of
        /// 15e-6 at Vin = 5 gives 75e-6.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {

            double loss = 0.0;

            loss += (_Controller.BiasCurrent * Vin);

            return (loss);
        }


        /// <summary>
        /// Clears the table, takes a populated calculator, and overrides its R1, R2 and external
        /// capacitor values with the selected parts wherever the socket exists. It then appends
        /// four rows typed 1 to 4, for two zeros and two poles, in Hz.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            FreqTable.Rows.Clear();

            DesignInputChannel chanSpecAtVinMax;
            chanSpecAtVinMax = _DesignSpecToUse.GetChannel(ChannelNum);

            DataRow theRow;


            //Calculate DC Gain Phase
            GainPhaseCalculatorTPS6220x GPCalculator = (GainPhaseCalculatorTPS6220x)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            if (Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
                GPCalculator.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            if (Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
                GPCalculator.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            if (Channels.getSocket(ChannelNum, ElementRoles.CapacitorDividerFeedbackTop) != null)
                GPCalculator.CapExtTop = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorDividerFeedbackTop)).Value;
            if (Channels.getSocket(ChannelNum, ElementRoles.CapacitorDividerFeedbackBot) != null)
                GPCalculator.CapExtBottom = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorDividerFeedbackBot)).Value;


            GPCalculator.CalcPolesNZeroesInternalComponents();
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = 1;
            theRow["Name"] = "First Zero";
            // Math.Round with no mode rounds half to even, so 1234.5 becomes 1234 and 1235.5
            // becomes 1236.
            theRow["Value"] = Math.Round(GPCalculator.Fz1);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = 2;
            theRow["Name"] = "Second Zero";
            theRow["Value"] = Math.Round(GPCalculator.Fz2);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = 3;
            theRow["Name"] = "First Pole";
            theRow["Value"] = Math.Round(GPCalculator.Fp1);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = 4;
            theRow["Name"] = "Second Pole";
            theRow["Value"] = Math.Round(GPCalculator.Fp2);
            theRow["Units"] = "Hz";
            FreqTable.Rows.Add(theRow);
            // The type, name and unit columns are made read-only only after the rows are added,
            // and Value stays writable. SetDesignCompensationComponentsFromFrequenciesTable does
            // not read edited values back.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;
            return (new OperationResult(true, "Compensation Frequencies Loaded."));
        }


        /// <summary>
        /// Populates the calculator the same way as the frequencies table, but tests for a null
        /// component rather than a null socket before each cast. GetAmplitudeAndPhaseGraph fills
        /// both out parameters. Its Success is passed on, and the message is appended either way.
        /// </summary>
        protected override OperationResult CalculateLoopGainAndPhase(ControllerTypes ContType, int ChannelNum,
                                                                     out LoopResponseCurve[] _Graphs, out LoopDetails _Details)
        {
            OperationResult result;
            DesignInput di = _DesignSpecToUse;
            DesignInputChannel InputChannel = di.GetChannel(0);


            GainPhaseCalculatorTPS6220x GPCalculator =
              (GainPhaseCalculatorTPS6220x)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
                GPCalculator.R1 =
                  ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
                GPCalculator.R2 =
                  ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorDividerFeedbackTop) != null)
                GPCalculator.CapExtTop =
                  ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorDividerFeedbackTop)).Value;
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorDividerFeedbackBot) != null)
                GPCalculator.CapExtBottom =
                  ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorDividerFeedbackBot)).Value;


            result = GPCalculator.GetAmplitudeAndPhaseGraph(out _Graphs, out _Details);

            result.AddToUserMessage("Gain Phase Calcualtion Completed Successfully");
            return (result);
        }

        /// <summary>
        /// Returns success without reading FreqTable, so edits to the table never change any
        /// component.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            return new OperationResult(true, "Frequency Values Can't change for this type of design.");
        }


		#region Calculate Inductor Specs For Inductor Selection
		/// <summary>
		/// Writes no inductor spec. SelectInductor chooses the inductor purely by part number,
		/// without a spec from this step.
		/// </summary>
		protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNum, DesignPreference thePrefs)
		{
            return new OperationResult(true, "This Part has specific Inductor Recommended.");               
		}
		#endregion

		#region Select Inductor
		/// <summary>
		/// Picks one of two fixed inductor part numbers: CDRH4D18-100 when the design priority is
		/// Size and CDRH5D28-100 for every other priority. It looks that part number up in the
		/// element table. An empty lookup returns failure. Otherwise the first matching row's GUID
		/// fills an inductor with quantity 1 on this channel's socket.
		/// </summary>
		protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
			DesignInput _IS = theInputSpec;
			DesignInputChannel channelInput;
            string partNumber;

            channelInput = _IS.GetChannel(0);

            if (_IS.DesignPriority == DesignPriorities.Size)
                partNumber = "CDRH4D18-100"; 
            else
                partNumber = "CDRH5D28-100";

            ElementDataSet.ElementsDataTable ResultTable = new ElementDataSet.ElementsDataTable(); ;
            ElementsTableAdapter TableAdapter = new ElementsTableAdapter();
            ResultTable = TableAdapter.GetDataByPartNumber(partNumber);

            if (ResultTable.Rows.Count <= 0)
            {
                return new OperationResult(false, partNumber + " is recommended by DataSheet but is not found in Database.");
            }
            else
            {

                //this part has a specific recommended Inductor, check database for this
                OperationResult result = new OperationResult(true, partNumber + " recommended Inductor, found in the database.");
                //select this guid in our list of L's, if it exists
                Inductor theInductors = new Inductor();
                theInductors.PopulateFromElementID(ResultTable[0].GUID);
                theInductors.Quantity = 1;
                Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, theInductors);
                // The part number in the message is read back from the socket rather than from the
                // local object.
                Inductor SelectedInductor = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
                result.AddToUserMessage(SelectedInductor.PartNumber + " selected.");
                return (result);
            }

		}
		#endregion

        /// <summary>
        /// The caller's TargetNumberOfInputCaps is overwritten with 1, so the spec always asks for
        /// a single capacitor. That capacitor has ESR at most 0.008 and is ceramic. Its value is
        /// pinned by setting ValueMin and ValueMax to the same standard value nearest 4.7e-6. The
        /// RMS input currents at minimum and maximum Vin are stored on the socket's calculated
        /// results.
        /// </summary>
        protected override OperationResult CalculateCapacitorSpecForInputCapacitorHighFreqSelection(DesignInput theInputSpec,
            int ChannelNum, DesignPreference thePrefs, int TargetNumberOfInputCaps)
        {
            TargetNumberOfInputCaps = 1;
            DesignInputChannel theInputSpecChannel = theInputSpec.GetChannel(ChannelNum);

            double Rms0 = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
            double Rms;
            Rms = CalculateRMSCurrentForInputCapVinMax(ChannelNum);

            double ESRmax = 0.008;
            double requiredESRper = ESRmax / TargetNumberOfInputCaps;

            double ValueMax = 4.7e-6;
            double ValueMaxForCapCalcs;

            // setspec for cin
            // note that we use the value that reflects the number of caps that we expect on the input
            ValueMax = DesignCalculations.FindStandardValueCapacitor(ValueMax, StandardValueOptions.FindClosest);

            ValueMaxForCapCalcs = ValueMax / TargetNumberOfInputCaps;
            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            ElementSpecification CapInputSpec = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq).Target;
            CapInputSpec.ResistanceMax = ESRmax;
            CapInputSpec.QtyMax = TargetNumberOfInputCaps;
            // Setting the minimum equal to the maximum allows exactly one capacitance value.
            CapInputSpec.ValueMin = ValueMax;
            CapInputSpec.ValueMax = ValueMax;
            CapInputSpec.TargetType = ElementTypes.CapCeramic;
            theSocket.ActualCalulatedWithVinMax.RMSCurrent = Rms;
            theSocket.ActualCalulatedWithVinMin.RMSCurrent = Rms0;


            OperationResult result = new OperationResult(true, "\nCalculated Spec For HF Input Capacitor(s).");
            result.AddToUserMessage("Qty = " + CapInputSpec.QtyMax);
            result.AddToUserMessage("Value = " + Formatter.ConvertToUserFriendlyValue(CapInputSpec.ValueMax.ToString(CultureInfo.InvariantCulture), ElementTypes.CapCeramic));
            result.AddToUserMessage("ESR = " + Formatter.ConvertToUserFriendlyValue(CapInputSpec.ResistanceMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms));
            result.AddToUserMessage("Type = " + CapInputSpec.TargetType);

            return result;


        }

        /// <summary>
        /// Only a TPS62200 gets the base class's component table. For any other controller type it
        /// returns success with an empty message and leaves CompTable unchanged.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationComponentsTable(int ChannelNum, ref DesignEngine.ComponentTable CompTable)
        {
            if (_Controller.ControllerType == ControllerTypes.TPS62200)
                return base.RetrieveDesignCompensationComponentsTable(ChannelNum, ref CompTable);
            return new OperationResult(true, "");
        }

        /// <summary>
        /// Looks only at the top divider resistor on channel 0. When that resistor is missing or is
        /// an EmptyResistor, it removes the labels and pictures of all four divider and feedback
        /// roles and adds the "ExtCompOff" picture. Otherwise it adds "ExtCompOn" and leaves the
        /// labels in place.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            Resistor theResDiv = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider);
            if (theResDiv == null || theResDiv.ElementType == ElementTypes.EmptyResistor)
            {
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorDividerFeedbackTop);
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorDividerFeedbackBot);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorDividerFeedbackBot);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorDividerFeedbackTop);
                SchematicElementsAddNewPicture("ExtCompOff");
            }
            else
            {
                SchematicElementsAddNewPicture("ExtCompOn");
            }

            return;
        }



        /// <summary>
        /// This method and AnalysisCalculateVoutMin branch on the ControllerPartNumber string,
        /// while the other overrides branch on ControllerType. Any other part number gives Vout +
        /// Vref·VrefTolerance. For example, Vout = 1.8, Vref = 0.5 and VrefTolerance = 0.03 give
        /// 1.815.
        /// </summary>
        protected override double AnalysisCalculateVoutMax(int ChannelNum)
        {
            if(ControllerPartNumber == "TPS62200")
                return base.AnalysisCalculateVoutMax(ChannelNum);
            DesignInputChannel chanSpec = _DesignSpecToUse.GetChannel(ChannelNum);
            return chanSpec.Vout + _Controller.Vref * _Controller.VrefTolerance;
        }

        /// <summary>
        /// Mirrors AnalysisCalculateVoutMax with the offset subtracted. With the same numbers, 1.8
        /// − 0.5·0.03 = 1.785.
        /// </summary>
        protected override double AnalysisCalculateVoutMin(int ChannelNum)
        {
            if (ControllerPartNumber == "TPS62200")
                return base.AnalysisCalculateVoutMin(ChannelNum);
            DesignInputChannel chanSpec = _DesignSpecToUse.GetChannel(ChannelNum);
            return chanSpec.Vout - _Controller.Vref * _Controller.VrefTolerance;
        }

        #region Enumerations

        /// <summary>
        /// Each value matches the ElementPositions member with the same number: U1 Controller, C1
        /// input capacitor, L1 inductor, C4 bottom feedback capacitor, C3 top feedback capacitor,
        /// R1 top divider, R2 bottom divider, C2 output bulk capacitor. Renumbering one enum
        /// without the other mislabels parts.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0, C1 = 1, L1 = 2, C4 = 3, C3 = 4, R1 = 5, R2 = 6, C2 = 7
        }

        /// <summary>
        /// The members take the implicit values 0 to 7 in declaration order. GetPartPositionByRole,
        /// the int-to-enum casts and DefaultRefDes all depend on these numbers, so reordering the
        /// members shifts every mapping.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputHighFreq,
            Inductor,
            CapDividerFeedbackBottom,
            CapDividerFeedbackTop,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            CapOutputBulk
        }


        #endregion

    }
}
