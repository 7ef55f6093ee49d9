/*
 * Models a design built around the TPS40222 controller on top of the DesignTPS40K base, with ten
 * fixed component positions. The constructor sets the gate-drive behaviour, looks up the schematic
 * by base part name and builds the default design inputs. The mapping overrides translate between
 * element roles, integer positions, default reference designators and socket kinds. The
 * calculation overrides write targets into channel sockets, and the matching selection overrides
 * read them back. So compensation calculation has to run before compensation selection, and the
 * frequency table needs both divider resistors already placed in their sockets.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Globalization;


using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;




namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40222 : BusinessLayer.Parts.Base.DesignTPS40K
    {


        /// <summary>
        /// Integer positions of the ten components in this design. GetPartPositionByRole and
        /// GetRoleByPartPosition must stay inverse to each other over these values.
        /// </summary>
        public enum ElementPositions : int
        {
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            CapBoot = 3,
            DiodeRectifier = 4,
            Inductor = 5,
            CapOutputHighFreq = 6,
            CapOutputBulk = 7,
            ResDividerOutputTop = 8,
            ResDividerOutputBottom = 9
        }

        /// <summary>
        /// Reference designators listed in the same numeric order as ElementPositions. A position's
        /// value picks its label, so position 2 (CapInputHighFreq) gets "C9" and position 6
        /// (CapOutputHighFreq) gets "C10".
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1 = 0,
            C1 = 1,
            C9 = 2,
            C3 = 3,
            D1 = 4,
            L1 = 5,
            C10 = 6,
            C2 = 7,
            R1 = 8,
            R2 = 9
        }

        public DesignTPS40222()
        {
            // The high-side gate voltage is held at a fixed 4.5. The low side is marked as having
            // no gate voltage, which matches a diode rectifier taking the low-side place rather
            // than a driven switch.
            this.GateVoltageBehaviorHighSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageIsFixed(4.5);
            this.GateVoltageBehaviorLowSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageNotAvailable();


            // in this implementation, the new Schematic doesnt currently have a bunch of SourceCode that does things specifically,
            // but other implementations should probably do what you expect since this pattern get run in the base class
            int? schematicID = 0;
            // The adapter writes the schematic ID back through the ref argument. The starting 0
            // stays in place only if the adapter leaves the argument unassigned.
            new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter().GetDataByBasePartReference("TPS40222", ref schematicID);
            this._SchematicID = schematicID.Value;
            LoadSchematicXamlFile();
            //Spec defaults
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, false, false, true, 0.003, true, 25, 1250000, ControllerApplicationTypes.Simple, 0d);
            // The default channel is stored at index 0 of the spec defaults, so the defaults
            // describe a single channel unless other channels are set elsewhere.
            DesignInputChannel defaultChannel = new DesignInputChannel(1.2, 4.5, 5.5, 1, 0.1, 2.5, 0.024, 0.300, 10, 4, 10, 30, 0d);
            this._DesignSpecDefaults.SetChannel(0, defaultChannel);

        }

        #region Virtual function implementations
            /// <summary>
            /// Any role not listed here, such as a low-side switch, has no socket in this design
            /// and returns -1.
            /// </summary>
            public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
            {
                int ret = -1;
                switch (Role)
                {
                    case ElementRoles.Controller: ret = (int)DesignTPS40222.ElementPositions.Controller; break;
                    case ElementRoles.CapacitorInBulk: ret = (int)DesignTPS40222.ElementPositions.CapInputBulk; break;
                    case ElementRoles.CapacitorInHighFreq: ret = (int)DesignTPS40222.ElementPositions.CapInputHighFreq; break;
                    case ElementRoles.CapacitorBoot: ret = (int)DesignTPS40222.ElementPositions.CapBoot; break;
                    case ElementRoles.DiodeRectifier: ret = (int)DesignTPS40222.ElementPositions.DiodeRectifier; break;
                    case ElementRoles.Inductor: ret = (int)DesignTPS40222.ElementPositions.Inductor; break;
                    case ElementRoles.CapacitorOutHighFreq: ret = (int)DesignTPS40222.ElementPositions.CapOutputHighFreq; break;
                    case ElementRoles.CapacitorOutBulk: ret = (int)DesignTPS40222.ElementPositions.CapOutputBulk; break;
                    case ElementRoles.ResistorCompTopDivider: ret = (int)DesignTPS40222.ElementPositions.ResDividerOutputTop; break;
                    case ElementRoles.ResistorCompBotDivider: ret = (int)DesignTPS40222.ElementPositions.ResDividerOutputBottom; break;
                    default: ret = -1; break;
                }
                return ret;

            }

            /// <summary>
            /// The cast does not check the range, so an integer outside ElementPositions reaches
            /// the default branch and returns RoleNotDefined. For example, 10 returns
            /// RoleNotDefined, while 5 returns Inductor.
            /// </summary>
            public override ElementRoles GetRoleByPartPosition(int Pos)
            {
                DesignTPS40222.ElementPositions PosEnum;
                try
                {
                    PosEnum = (DesignTPS40222.ElementPositions)Pos;
                }
                catch (System.Exception)
                {
                    return ElementRoles.RoleNotDefined;
                }

                ElementRoles Ret = ElementRoles.RoleNotDefined;
                switch (PosEnum)
                {
                    case ElementPositions.CapBoot: Ret = ElementRoles.CapacitorBoot; break;
                    case ElementPositions.CapInputBulk: Ret = ElementRoles.CapacitorInBulk; break;
                    case ElementPositions.CapInputHighFreq: Ret = ElementRoles.CapacitorInHighFreq; break;
                    case ElementPositions.CapOutputBulk: Ret = ElementRoles.CapacitorOutBulk; break;
                    case ElementPositions.CapOutputHighFreq: Ret = ElementRoles.CapacitorOutHighFreq; break;
                    case ElementPositions.Controller: Ret = ElementRoles.Controller; break;
                    case ElementPositions.DiodeRectifier: Ret = ElementRoles.DiodeRectifier; break;
                    case ElementPositions.Inductor: Ret = ElementRoles.Inductor; break;
                    case ElementPositions.ResDividerOutputBottom: Ret = ElementRoles.ResistorCompBotDivider; break;
                    case ElementPositions.ResDividerOutputTop: Ret = ElementRoles.ResistorCompTopDivider; break;
                    default: Ret = ElementRoles.RoleNotDefined; break;
                }
                return Ret;
            }

            public override string GetDefaultRefDesByPosition(int Position)
            {
                // Only integers defined in DefaultRefDes get a label.
                // GetDefaultRefDesByPosition(9) returns "R2", and 12 returns "NoRefDes".
                if (Enum.IsDefined(typeof(DesignTPS40222.DefaultRefDes), Position))
                { return ((DesignTPS40222.DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture); }
                else
                { return "NoRefDes"; }

            }

            /// <summary>
            /// Returns all ten ElementPositions values in declared order, 0 through 9.
            /// </summary>
            public override System.Array GetElementPositionsEnumerationArray()
            {
                return Enum.GetValues(typeof(DesignTPS40222.ElementPositions));
            }

            /// <summary>
            /// Only the controller socket is read-only. Every other position, including integers
            /// outside the enum, returns false.
            /// </summary>
            public override bool GetSocketReadOnlyInfoByPosition(int Pos)
            {
                bool ret = false;
                DesignTPS40222.ElementPositions pos = (DesignTPS40222.ElementPositions)Pos;
                switch (pos)
                {
                    case DesignTPS40222.ElementPositions.Controller: ret = true; break;

                    default: ret = false; break;

                }
                return ret;
            }

            /// <summary>
            /// Only three positions get a special socket kind. The boot capacitor allows only its
            /// label to change, the bottom divider resistor is the output-voltage divider socket
            /// and the top divider resistor is the compensation socket. Every other value maps to
            /// Normal.
            /// </summary>
            public override SocketTypes GetSocketTypeByPosition(int Pos)
            {
                DesignTPS40222.ElementPositions PosEnum;
                try
                {
                    PosEnum = (DesignTPS40222.ElementPositions)Pos;
                }
                catch (System.Exception)
                {
                    return SocketTypes.NotDefined;
                }

                SocketTypes Ret = SocketTypes.NotDefined;
                switch (PosEnum)
                {
                    case DesignTPS40222.ElementPositions.CapBoot: Ret = SocketTypes.OnlyLabelCanBeChanged; break;
                    case DesignTPS40222.ElementPositions.ResDividerOutputBottom: Ret = SocketTypes.OuputVoltageDivider; break;
                    case DesignTPS40222.ElementPositions.ResDividerOutputTop: Ret = SocketTypes.Compensation; break;
                    default: Ret = SocketTypes.Normal; break;


                }
                return Ret;
            }
        #endregion


        #region Calculation & Selection Functions
            /// <summary>
            /// Returns success with only a message and writes no targets, because
            /// SelectDiodeRectifier picks a fixed part and never reads a computed diode spec.
            /// </summary>
            protected override OperationResult CalculateDiodeSpecForRectifierDiodeSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
            {
                OperationResult ret = new OperationResult(true, "\nCalculated Spec For Rectifier Diode.");               
                return ret;
            }

            protected override OperationResult SelectDiodeRectifier(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
            {

                bool foundDiode;
                // The rectifier is always the single part RSX501L-20, looked up by part number. If
                // the database has no row for it, selection fails with that message.
                EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable theList = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter().GetDataByPartNumber("RSX501L-20");
                if (theList.Rows.Count < 1)
                {
                    return new OperationResult(false, "Could Not Find RSX501L-20 in the datbase.");
                }
                // When more than one row matches the part number, only the first row is used.
                EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsRow schottkyRow = (EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsRow)theList.Rows[0];
                EVTARIX.SwitcherPro.BusinessLayer.Engine.Diode schottkyDiode = new Diode();
                // The diode is filled in from the row's GUID. The "met spec" failure message is
                // reported whenever that fill-in fails, even though no spec is checked.
                foundDiode = schottkyDiode.PopulateFromElementID(schottkyRow.GUID);
                if (!foundDiode)
                {
                    return new OperationResult(false, "No Rectifier Diode Met Spec For this Design.");
                }
                schottkyDiode.Quantity = 1; // Single Diode
                // Places the diode into this channel's rectifier socket with a quantity of 1.
                Channels.setSocketComponent(ChannelNum, ElementRoles.DiodeRectifier, schottkyDiode);
                OperationResult ret = new OperationResult(true, string.Format("Rectifier Diode Selected.\nPN {0} Selected.", schottkyDiode.PartNumber));
                return ret;
            }


           

            /// <summary>
            /// The boot capacitor is the only part chosen here. A failed selection returns at once
            /// with both messages combined, and "Standard Parts Selection Complete." is added only
            /// after the boot capacitor succeeds.
            /// </summary>
            protected override OperationResult Decouple(int ChannelNum)
            {
                OperationResult returnOp = new OperationResult(true, "\nDecouple Routine Started.");
                OperationResult op;

                // Boot Capacitor
                double BootVal = 33.0 * Math.Pow(10, -9);
                // The boot capacitor targets 33 nF, which is 33 × 10^-9 F, with a rating of 16 and
                // a 10% tolerance.
                ToleranceSpecifications BootTol = ToleranceSpecifications.TenPercent;
                double BootRating = 16.0;
                op = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, BootVal, BootRating, BootTol);
                if (!op.Success)
                {
                    return returnOp = returnOp + op;
                }
                else
                {
                    returnOp.AddToUserMessage("Boot Cap Selected.");
                }
             
                returnOp.AddToUserMessage("Standard Parts Selection Complete.");
                return returnOp;
            }
        #endregion

        #region Calc & Selection of Compensation Components
            protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
            {

                DesignInputChannel theInput = theInputsSpec.GetChannel(ChannelNum);

                double topVal;
                double bottomVal;
                // SetVoltageDividerValues supplies the divider values, which become upper limits
                // on the two resistor sockets. SelectCompensationComponents later reads these same
                // targets, so this method has to run first.
                SetVoltageDividerValues(ChannelNum, out topVal, out bottomVal);

                // Top Res
                Socket top = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                top.Target.ValueMax = topVal;
                // Both divider resistors are limited to 1/16 W (0.0625) at 1% tolerance.
                top.Target.WattageMax = 0.0625;
                top.Target.Tolerance = ToleranceSpecifications.OnePercent;

                // Bottom Res
                Socket bot = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                bot.Target.ValueMax = bottomVal;
                bot.Target.WattageMax = 0.0625;
                bot.Target.Tolerance = ToleranceSpecifications.OnePercent;

                OperationResult ret = new OperationResult(true, "\nCompensation Calculation Complete.");
                return ret;

            }

            protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
            {
                OperationResult op;
                OperationResult ret = new OperationResult(true, "Compensation Components Selection Started.");

                // Output Voltage Divider
                Socket top = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                // The top resistor is selected straight from the socket target written by
                // CalculateSpecForCompensationSelection. The bottom resistor is selected next
                // through the overridable SelectResistorForDividerBottom.
                op = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompTopDivider, top.Target.ValueMax, top.Target.WattageMax, top.Target.Tolerance);
                if (!op.Success)
                {
                    ret.AddToUserMessage("Couldn't select and R1 Resistor from the Database.");
                    // On failure, the extra message is added to ret before the two results are
                    // combined, so the returned result carries both the context and the failing
                    // step's details.
                    return ret = ret + op;
                }


                op = SelectResistorForDividerBottom(ChannelNum, theInputSpec);

                if (!op.Success)
                {
                    ret.AddToUserMessage("Couldn't select and R2 Resistor from the Database.");
                    return ret = ret + op;
                }
       

                ret.AddToUserMessage("Compensation Components Selected.");
                return ret;
            }

            protected override OperationResult SelectResistorForDividerBottom(int ChannelNum, DesignInput theInputSpec)
            {
                // Uses the value, wattage and tolerance targets stored on the bottom socket during
                // compensation calculation.
                Socket bot = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                OperationResult op = SelectVirtualResistorForRole(ChannelNum,
                    ElementRoles.ResistorCompBotDivider, bot.Target.ValueMax, bot.Target.WattageMax, bot.Target.Tolerance);

                return op;
            }


            public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
            {
                // Clear Eveything
                FreqTable.Rows.Clear();

                // Load the Controllers Prepared for the Calculations
                EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators.GainPhaseCalculator gain = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);
                // Both casts assume the divider sockets already hold Resistor components, so the
                // compensation components must have been selected before this runs. The selected
                // values overwrite R1 and R2 on the calculator before the poles and zeros are
                // computed.
                gain.R1 = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor)(this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider))).Value;
                gain.R2 = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor)(this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider))).Value;
                gain.CalcPolesNZeroesInternalComponents();

                // Marks the type, name and units columns read-only, so any later attempt to change
                // values in these columns throws.
                FreqTable.Columns["FrequencyType"].ReadOnly = true;
                FreqTable.Columns["Name"].ReadOnly = true;
                FreqTable.Columns["Units"].ReadOnly = true;

                return new OperationResult(true, "Compensation Frequencies Loaded.");
            }


        #endregion
    }

}
