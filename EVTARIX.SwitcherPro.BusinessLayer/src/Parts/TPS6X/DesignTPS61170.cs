using System;
using System.Data;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using System.Globalization;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// This class represents the DesignTPS61170 Design. This is the approach on 'what if engine'
    /// </summary>
    public class DesignTPS61170 : DesignBoost
    {
        #region General

        /// <summary>
        /// Default RefDess are defined base on position so this enum should match the enum used for positioning
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Controller
            /// </summary>
            U1 = ElementPositions.Controller,
            /// <summary>
            /// 
            /// </summary>
            C1 = ElementPositions.CapCompC6,
            /// <summary>
            /// 
            /// </summary>
            C2 = ElementPositions.CapInputHighFreq,
            /// <summary>
            /// 
            /// </summary>
            L1 = ElementPositions.Inductor,
            /// <summary>
            /// 
            /// </summary>
            D1 = ElementPositions.DiodeRectifier,
            /// <summary>
            /// 
            /// </summary>
            C3 = ElementPositions.CapCompC7,
            /// <summary>
            /// 
            /// </summary>
            C4 = ElementPositions.CapOutBulk,

            /// <summary>
            /// 
            /// </summary>
            R3 = ElementPositions.ResCompR3,
            /// <summary>
            /// 
            /// </summary>
            C5 = ElementPositions.CapOutHighFreq,
            /// <summary>
            /// 
            /// </summary>
            R1 = ElementPositions.ResDividerOutputTop,
            /// <summary>
            /// 
            /// </summary>
            R2 = ElementPositions.ResDividerOutputBottom
        }
        
        #endregion General

        #region Design Setup Functions
        /// <summary>
        /// Constructor
        /// </summary>
        public DesignTPS61170()
        {
            //Create A Gate Voltage Calculation Engine
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 3.6, 0.0, 1.0);
            // Both gate drives use the same clamp arguments, so a change to one side's limits
            // should be weighed against the other.
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 3.6, 0.0, 1.0);

            //RMS Current In Inductor Calculation Engine
            this.RMSCurrentInductorCalculation = new RMSCurrentInductorCalculation40210();

            //Load the Xaml Schematic File. This searches under the schematics folder for the right xaml file
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter Ta = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The schematic lookup fills this through a ref argument; if it comes back null, the
            // cast to Int32 below throws, so a missing "TPS61170" schematic row stops
            // construction.
            Int32? _SchematicIDTemp = 0;
            Ta.GetDataByBasePartReference("TPS61170", ref _SchematicIDTemp);
            this._SchematicID = (Int32)_SchematicIDTemp;
            
            // This has to follow the _SchematicID assignment, since the schematic file is loaded
            // for the ID found above.
            LoadSchematicXamlFile();

            //Design Specification              
            #region Design Spec Setup
            //single channel device, Efficiency Priority, Ceramic output caps, Slow Start, continuous mode, soft start, no battery
            
            //Design 2 (Src Frequency)
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 12380 / 1000000.0, true, 25, 1200000, ControllerApplicationTypes.Simple, 0.00);

            //Set Channel Values
            this._DesignSpecDefaults.SetChannel(
                0,
                new DesignInputChannel(
                    38.0, 9.0, 18.0,
                    1.2, 1 / 1000.0, 1.2,
                    1.353, 1.57,
                    10, 4, 10,
                    60, 0.0
                )
            );

            #endregion Design Spec Setup

            //Adjust This Value of Sense Resistor to Involve Integrated Sense Resistor
            this._InternalRsenseResistor = new Socket();
            // The sense resistor is built here in code, not taken from a socket, so its 0.046
            // value is part of the device model and no part selection replaces it.
            this._InternalRsenseResistor.Component = new Resistor();
            ((Resistor)this._InternalRsenseResistor.Component).Value = 0.046;

            //Measure Kagr For Common Datasheet Value of 3%
            this._KagrSpec = 0.03;
        }

        /// <summary>
        /// Used to specify RMS Current In Inductor refer to section 8.4.4.5.2 Calculation of Peak and RMS Current Values
        /// </summary>
        /// <param name="channelNum"></param>
        /// <returns></returns>
        protected override double CalculateRMSCurrentForInductorVinMax(int channelNum)
        {
            // channelInputSpec is fetched but not passed on; the calculator reads the channel
            // itself from theInputsSpec and channelNum.
            DesignInput theInputsSpec = this._DesignSpecToUse;
            DesignInputChannel channelInputSpec = theInputsSpec.GetChannel(channelNum);

            // The work is handed to the RMSCurrentInductorCalculation40210 engine set in the
            // constructor, so a different engine changes this result.
            return this.RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMax(theInputsSpec, this._DesignCalcs, this.Channels, channelNum); ;
        }

        /// <summary>
        /// Used to specify RMS Current In Inductor refer to section 8.4.4.5.2 Calculation of Peak and RMS Current Values
        /// </summary>
        /// <param name="channelNum"></param>
        /// <returns></returns>
        protected override double CalculateRMSCurrentForInductorVinMin(int channelNum)
        {
            // As in the VinMax case, the channel is fetched here only for inspection; the engine
            // gets the whole spec and the channel number.
            DesignInput theInputsSpec = this._DesignSpecToUse;
            DesignInputChannel channelInputSpec = theInputsSpec.GetChannel(channelNum);
            
            return this.RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMin(theInputsSpec, this._DesignCalcs, this.Channels, channelNum); ;
        }

        #endregion

        #region Overriden Methods
        /// <summary>
        /// Returns Part Position byt Element Role
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="Role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // -1 means the role has no part in this design; callers should check for it before
            // using the value as a position.
            int Pos = -1;
            // Every case here should mirror a case in GetRoleByPartPosition, so that role to
            // position to role gives back the same role.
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
                case ElementRoles.DiodeRectifier:
                    Pos = (int)ElementPositions.DiodeRectifier;
                    break;
                case ElementRoles.CapacitorCompC6:
                    Pos = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    Pos = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.CapacitorCompC7:
                    Pos = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutBulk;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutHighFreq;
                    break;
                default:
                    Pos = -1;
                    break;
            }
            return Pos;
        }

        /// <summary>
        /// Figure out the role of a part in a given position
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            // A cast from int to an enum never throws, so an unknown Pos reaches the default
            // branch and returns RoleNotDefined.
            try
            {
                ElementPositions CurrentElement = (ElementPositions)Pos;
                ElementRoles Role = ElementRoles.RoleNotDefined;
                switch (CurrentElement)
                {
                    case ElementPositions.Controller:
                        Role = ElementRoles.Controller;
                        break;
                    case ElementPositions.CapInputHighFreq:
                        Role = ElementRoles.CapacitorInHighFreq;
                        break;
                    case ElementPositions.CapOutHighFreq:
                        Role = ElementRoles.CapacitorOutHighFreq;
                        break;
                    case ElementPositions.Inductor:
                        Role = ElementRoles.Inductor;
                        break;
                    case ElementPositions.DiodeRectifier:
                        Role = ElementRoles.DiodeRectifier;
                        break;
                    case ElementPositions.CapCompC6:
                        Role = ElementRoles.CapacitorCompC6;
                        break;
                    case ElementPositions.ResCompR3:
                        Role = ElementRoles.ResistorCompR3;
                        break;
                    case ElementPositions.CapCompC7:
                        Role = ElementRoles.CapacitorCompC7;
                        break;
                    case ElementPositions.ResDividerOutputTop:
                        Role = ElementRoles.ResistorCompTopDivider;
                        break;
                    case ElementPositions.ResDividerOutputBottom:
                        Role = ElementRoles.ResistorCompBotDivider;
                        break;
                    case ElementPositions.CapOutBulk:
                        Role = ElementRoles.CapacitorOutBulk;
                        break;
                    default:
                        Role = ElementRoles.RoleNotDefined;
                        break;
                }        
                return Role;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
        }

        /// <summary>
        /// Returns the Default Reference designator for an element in a given position
        /// </summary>
        /// <param name="Position"></param>
        /// <returns></returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // This test runs against DefaultRefDes, not ElementPositions, so a position added to
            // ElementPositions without a matching DefaultRefDes member gets "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                // For example, position 1 (CapCompC6) returns "C1", because DefaultRefDes.C1 has
                // the value of ElementPositions.CapCompC6.
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns the DesignTPS61170 Positions Enumeration Array for use in loops and such
        /// </summary>
        /// <returns></returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            // Loops over positions depend on this array, so every member of ElementPositions has
            // to be handled by the position and role mappings.
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Tells if a Socket in a given position is read-only
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool Var;
            // Only the controller position is read-only; every other value, including one outside
            // the enum, falls through to false.
            ElementPositions position = (ElementPositions)Pos;
            switch (position)
            {
                case ElementPositions.Controller:
                    Var = true;
                    break;
                default:
                    Var = false;
                    break;
            }
            return Var;
        }

        /// <summary>
        /// Gets the type of Socket that is used in a given position
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            try
            {
                ElementPositions CurrentElement = (ElementPositions)Pos;                
                SocketTypes SocketType = SocketTypes.NotDefined;
                switch (CurrentElement)
                {
                    // The bottom divider resistor is the one that sets Vout, so it gets the
                    // divider socket type; the top one only allows a label change.
                    case ElementPositions.ResDividerOutputBottom:
                        SocketType = SocketTypes.OuputVoltageDivider;
                        break;
                    case ElementPositions.CapCompC6:
                    case ElementPositions.CapCompC7:
                    case ElementPositions.ResCompR3:
                        SocketType = SocketTypes.Compensation;
                        break;
                    case ElementPositions.ResDividerOutputTop:
                        SocketType = SocketTypes.OnlyLabelCanBeChanged;
                        break;
                    default:
                        SocketType = SocketTypes.Normal;
                        break;
                }
                return SocketType;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
        }

        /// <summary>
        /// Checks Design Input for any warnings
        /// </summary>
        /// <returns></returns>
        protected override OperationResult DesignInputChecks()
        {
            OperationResult Op = new OperationResult(true, "");

            // A failed base check returns at once, so the switch-current check below runs only on
            // input the base class has accepted.
            OperationResult BaseResult = base.DesignInputChecks();
            if (!BaseResult.Success)
            {
                return BaseResult;
            }

            DesignInput theInputsSpec = this._DesignSpecToUse;
            DesignInputChannel channelInputSpec = theInputsSpec.GetChannel(0);

            //Continuous Conduction Limitation
            //Iavg=1.1*Iout*Vout/VinMin<=Imax
            double Iavg = 1.1 * channelInputSpec.IoutMax * channelInputSpec.Vout / channelInputSpec.VinMin;
            // For example, with the defaults (IoutMax 1.2 A, Vout 1.2 V, VinMin 9 V): 1.1 * 1.2 *
            // 1.2 / 9 ≈ 0.176 A, which is under 0.96 A and passes.
            if (Iavg > 0.96)
            {
                Op.Success = false;
                // The number is joined into the message with the current culture's default format,
                // so the decimal mark depends on the machine.
                Op.UserMessage = "Switch current " + Iavg + "A is higher than datasheet specification (0.96A) for the device. Please lower your Iout and VoutMax or increase VinMin";
                return Op;
            }
            else
            {
                return Op;
            }
        }

        /// <summary>
        /// Calculates the compensation component targets for a new design.
        /// </summary>
        /// <param name="theInputsSpec"></param>
        /// <param name="ChannelNum"></param>
        /// <param name="thePrefs"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            DesignInputChannel theInputsSpecChannel = theInputsSpec.GetChannel(ChannelNum);

            //Create calc engine and init it.
            GainPhaseCalculatorTPS61170 gainPhaseCalc = (GainPhaseCalculatorTPS61170)this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            // This computes R3, C6 and C7 on the calculator; the compensation fields are read only
            // after this call.
            gainPhaseCalc.CalcType2CompensationValuesForNewDesign();
            
            //Values are truncated to the next lower standard value.
            Socket mySock;
            // FindSmaller picks a standard value below the computed R3, unlike the FindClosest
            // used in the what-if path.
            double Resistance = DesignCalculations.FindStandardValueResistor(gainPhaseCalc.R3, StandardValueOptions.FindSmaller);
            mySock = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            mySock.Target.ValueMax = Resistance;
            mySock.Target.WattageMax = 0.0625;

            Socket mySockC6 = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            mySockC6.Target.ValueMax = gainPhaseCalc.C6;
            // The first assignment holds the raw C6 value only long enough for it to be rounded
            // down to a standard value here.
            mySockC6.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(mySockC6.Target.ValueMax, StandardValueOptions.FindSmaller);
            mySockC6.Target.VoltageMax = 16;

            Socket mySockC7 = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            mySockC7.Target.ValueMax = gainPhaseCalc.C7;
            mySockC7.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(mySockC7.Target.ValueMax, StandardValueOptions.FindSmaller);
            mySockC7.Target.VoltageMax = 16;

            return new OperationResult(true, "\nCompensation Calculation Complete.");
        }

        /// <summary>
        /// This is to figure out the type of gain phase calculator needed based on controller and channel.
        /// </summary>
        /// <param name="ContType"></param>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            // The cast throws InvalidCastException if the base class returns any calculator other
            // than GainPhaseCalculatorTPS61170.
            GainPhaseCalculatorTPS61170 gainPhaseCalc = (GainPhaseCalculatorTPS61170)base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum);

            return gainPhaseCalc;
        }

        /// <summary>
        /// Calculate Soft Start According to Excel Sheet
        /// </summary>
        /// <returns></returns>
        protected override double AnalysisCalculateSoftStartNom()
        {
            return 0.004;
        }

        /// <summary>
        /// Calls the methods that will choose the appropriate parts for the nodes with decouple names
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult Res = new OperationResult(true, "\nDecouple Routine Started.");
            Res.AddToUserMessage("Standard Parts Selection Complete.");
            return Res;
        }
        #endregion Overriden Methods

        /// <summary>
        /// Used by function SetDesignCompensationComponentsFromFrequenciesTable, and RetrieveDesignCompensationFrequenciesTable
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// 
            /// </summary>
            Controller,
            /// <summary>
            /// 
            /// </summary>
            CapCompC6,
            /// <summary>
            /// 
            /// </summary>
            CapInputHighFreq,
            /// <summary>
            /// 
            /// </summary>
            Inductor,
            /// <summary>
            /// 
            /// </summary>
            DiodeRectifier,
            /// <summary>
            /// 
            /// </summary>
            CapCompC7,
            /// <summary>
            /// 
            /// </summary>
            CapOutBulk,
            /// <summary>
            /// 
            /// </summary>
            ResCompR3,
            /// <summary>
            /// 
            /// </summary>
            CapOutHighFreq,
            /// <summary>
            /// 
            /// </summary>
            ResDividerOutputTop,
            /// <summary>
            /// 
            /// </summary>
            ResDividerOutputBottom
        }

        /// <summary>
        /// Sets compensation network components into design that was calculated based on user input to a frequency table.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="FreqTable"></param>
        /// <returns></returns>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            //Setup engine based on inputs.
            GainPhaseCalculatorTPS61170 gainPhaseCalc = (GainPhaseCalculatorTPS61170)this.RetrievePopulatedGainPhaseCalculator(
                this._Controller.ControllerType, ChannelNum);

            // Rows whose FrequencyType is not a first pole, first zero or integrator crossover are
            // ignored, so those calculator inputs keep the values the calculator was populated
            // with.
            for (int x = 0; x < FreqTable.Rows.Count; x++)
            {
                // The cells are turned into text and parsed with the invariant culture, so the
                // decimal separator is always a period.
                DesignEngine.FrequencyTypes fType = (DesignEngine.FrequencyTypes)Int32.Parse(FreqTable.Rows[x]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);
                double freqValue = Double.Parse(Convert.ToString(FreqTable.Rows[x]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                switch (fType)
                {
                    case DesignEngine.FrequencyTypes.FirstPole:
                        gainPhaseCalc.Fp1 = freqValue;
                        break;
                    case DesignEngine.FrequencyTypes.FirstZero:
                        gainPhaseCalc.Fz1 = freqValue;
                        break;
                    case DesignEngine.FrequencyTypes.FreqIntCrossOver:
                        gainPhaseCalc.Fint = freqValue;
                        break;
                    default:
                        break;
                }
            }

            // This has to run after all the table rows are read, because it uses Fp1, Fz1 and Fint
            // together.
            gainPhaseCalc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            //Bottom divider resistor is truncated to the next lower standard value; compensation values are kept closest.
            Socket mySock;
            mySock = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // The top divider resistor is taken exactly as computed, with no rounding to a
            // standard value.
            mySock.Target.ValueMax = gainPhaseCalc.R1;
            mySock.Target.WattageMax = 0.0625;

            mySock = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            mySock.Target.ValueMax = gainPhaseCalc.R2;
            // FindSmallerOrEqual keeps an exact standard value as it is; otherwise it goes to the
            // next lower standard value.
            mySock.Target.ValueMax = DesignCalculations.FindStandardValueResistor(mySock.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            mySock.Target.WattageMax = 0.0625;

            mySock = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            mySock.Target.ValueMax = gainPhaseCalc.R3;
            mySock.Target.ValueMax = DesignCalculations.FindStandardValueResistor(mySock.Target.ValueMax, StandardValueOptions.FindClosest);
            mySock.Target.WattageMax = 0.0625;

            mySock = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            mySock.Target.ValueMax = gainPhaseCalc.C6;
            mySock.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(mySock.Target.ValueMax, StandardValueOptions.FindClosest);
            mySock.Target.VoltageMax = 16;

            mySock = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            mySock.Target.ValueMax = gainPhaseCalc.C7;
            mySock.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(mySock.Target.ValueMax, StandardValueOptions.FindClosest);
            mySock.Target.VoltageMax = 16;

            //Select compensation components from the computed values
            this.SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, this._DesignCalcs);

            OperationResult Res = new OperationResult(true, "Frequency Values Loaded into design.");
            return Res;
        }

        /// <summary>
        /// Populates a frequency table with the frequencies that apply to the design based on control scheme.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="FreqTable"></param>
        /// <returns></returns>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            // Old rows are removed first, so the table holds only the two rows added below.
            FreqTable.Rows.Clear();
            DataRow row;

            GainPhaseCalculatorTPS61170 gainPhaseCalc = (GainPhaseCalculatorTPS61170)
                this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType,
                    ChannelNum);

            //This allows loading from a What If case into the frequency tab number calculation
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
            {
                // The socket components hold installed part values; these overwrite whatever the
                // calculator was populated with, and an empty socket leaves that value as it is.
                gainPhaseCalc.R1 = ((Engine.Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            }

            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
            {
                gainPhaseCalc.R2 = ((Engine.Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
            {
                gainPhaseCalc.R3 = ((Engine.Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
            }
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
            {
                gainPhaseCalc.C6 = ((Engine.Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
            }
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
            {
                gainPhaseCalc.C7 = ((Engine.Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
            }

            // The poles and zeroes are recomputed from the component values just loaded, so this
            // has to come after all the socket reads.
            gainPhaseCalc.CalcPolesNZeroesType2BasedOnComponents();



            #region Poles and Zeroes
            row = FreqTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            row["Name"] = "First Zero";
            // The values are rounded to whole hertz; a table written back through
            // SetDesignCompensationComponentsFromFrequenciesTable gets these rounded numbers, not
            // the exact ones.
            row["Value"] = Math.Round(gainPhaseCalc.Fz1);
            row["Units"] = "Hz";
            FreqTable.Rows.Add(row);

            row = FreqTable.NewRow();
            row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            row["Name"] = "First Pole";
            row["Value"] = Math.Round(gainPhaseCalc.Fp1);
            row["Units"] = "Hz";
            FreqTable.Rows.Add(row);

            #endregion Poles and Zeroes

            // Only Value is left editable, so a user can change frequencies but not their type,
            // name or units.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }
    }
}
