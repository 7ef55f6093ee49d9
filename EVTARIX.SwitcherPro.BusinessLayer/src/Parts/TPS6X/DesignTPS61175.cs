/*
 * Describes a TPS61175 boost design for the design engine, built on DesignBoost. The constructor
 * wires in the gate-voltage and inductor RMS-current calculators, looks up the schematic ID by the
 * base part reference and loads its schematic, then sets single-channel defaults and an internal
 * sense-resistor value. Thirteen fixed positions tie together each element role, default reference
 * designator, read-only flag and socket type, so the lookup methods below must stay in step with
 * the two enums. The selection overrides (input checks, timing resistor, compensation, soft start,
 * decoupling) write target values into sockets through this.Channels, most of them snapping to
 * standard values. Both compensation paths go through a GainPhaseCalculatorTPS61175 that
 * RetrievePopulatedGainPhaseCalculator fills with the chosen timing resistor: one turns
 * user-edited frequencies into part values, and the other turns placed parts back into
 * frequencies.
 */
using System;
using System.Data;
using System.Configuration;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Every mapping below assumes a single channel, because the position numbers carry no channel
    /// offset.
    /// </summary>
    public class DesignTPS61175 : DesignBoost
    {
        /// <summary>
        /// Ordinals 0 to 12 are the socket positions used throughout this class; DefaultRefDes is
        /// indexed by the same integers, so both enums must keep the same order and length.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputHighFreq,
            CapByPass,
            Inductor,
            DiodeRectifier,
            CapSoftStart,
            CapCompC7,
            ResCompR3,
            CapCompC6,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            CapOutBulk,
            ResTiming,
        }

        /// <summary>
        /// Looked up by position number, so the Nth member labels the Nth ElementPositions entry: 6
        /// (CapCompC7) gives C7, 11 (CapOutBulk) gives C2 and 12 (ResTiming) gives R4. Reordering
        /// either enum alone silently relabels parts.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            C1,
            C3,
            L1,
            D1,
            C4,
            C7,
            R3,
            C6,
            R1,
            R2,
            C2,
            R4
        }

        /// <summary>
        /// The order of work matters: calculators first, then the schematic lookup and load, then
        /// design defaults, and last the Rsense override.
        /// </summary>
        public DesignTPS61175()
        {
            // Required calculators
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 3.6, 0.0, 1.0);
            // High and low side get identical clamp settings, each with its own instance.
            this.GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 3.6, 0.0, 1.0);
            // The two RMS-current overrides below delegate to this calculator instance, so it must
            // be set before any analysis runs.
            this.RMSCurrentInductorCalculation = new RMSCurrentInductorCalculation40210();

            // Find Schematic ID, load schematics
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The adapter writes the ID back through the ref argument. The (int) cast on the line
            // after the lookup throws InvalidOperationException if the lookup leaves it null.
            int? schematicIDVariable = 0;
            adapter.GetDataByBasePartReference("TPS61175", ref schematicIDVariable);
            this._SchematicID = (int)schematicIDVariable;
            // Called only after _SchematicID has been assigned from the lookup.
            this.LoadSchematicXamlFile();

            // Design Spec Defaults
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false,
                true, true, true, 0.01238, true, 25.0, 750000, ControllerApplicationTypes.Simple, 0.0);
              // This is the only channel default; SetChannel puts it at index 0, which is the
              // channel DesignInputChecks and the position mappings assume.
              DesignInputChannel defaultChannel1 = new DesignInputChannel(15.0, 2.5, 6.0, 0.5, 0.001, 4.0, 1.353, 1.57, 10, 4, 10, 60,0.0);
          

            // Assign the defaults
            this._DesignSpecDefaults.SetChannel(0, defaultChannel1);


            // overwrite the rSense resistor with Max of Rsense as the nominal value is 0.05 but
            // the calculator is written assuming a value of 0.046
            this._InternalRsenseResistor = new Socket();
            // The socket gets a fresh Resistor whose value is set to 0.046, matching the
            // calculator assumption given in the comment above.
            _InternalRsenseResistor.Component = new Resistor();
            ((Resistor)_InternalRsenseResistor.Component).Value = 0.046;

            // Set to 0.05, the same figure the comment above gives as the nominal sense value,
            // while the resistor itself carries 0.046.
            this._KagrSpec = 0.05;
        }

        /// <summary>
        /// Passes the active spec, the shared _DesignCalcs and the channel collection to the
        /// RMSCurrentInductorCalculation40210 set in the constructor, which computes the result.
        /// </summary>
        protected override double CalculateRMSCurrentForInductorVinMax(int channelNum)
        {

            DesignInput designInputSpec = _DesignSpecToUse;

            DesignInputChannel channel = designInputSpec.GetChannel(channelNum);

            return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMax(designInputSpec, _DesignCalcs, this.Channels, channelNum);

        }

        /// <summary>
        /// Same delegation as the VinMax variant, using the calculator's VinMin entry point.
        /// </summary>
        protected override double CalculateRMSCurrentForInductorVinMin(int channelNum)
        {

            DesignInput designInputSpec = _DesignSpecToUse;

            DesignInputChannel channel = designInputSpec.GetChannel(channelNum);

            return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMin(designInputSpec, _DesignCalcs, this.Channels, channelNum);

        }

        #region "Position, Default and Socket Read Only Designators"

        /// <summary>
        /// Translates a role into a position number. RoleNotDefined and any role not listed return
        /// -1. ChannelNum is ignored, so every channel maps to the same positions.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // tempalte and bode plot posiitons are hardcoded
            // position, defaults, type and readonly flags
            // only supports a single channel design

            int retPos = -1;

            switch (Role)
            {
                case ElementRoles.RoleNotDefined:
                    retPos = -1;
                    break;

                case ElementRoles.Controller:
                    retPos = (int)ElementPositions.Controller;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    retPos = (int)ElementPositions.CapInputHighFreq;
                    break;

                case ElementRoles.CapacitorByPass:
                    retPos = (int)ElementPositions.CapByPass;
                    break;

                case ElementRoles.Inductor:
                    retPos = (int)ElementPositions.Inductor;
                    break;

                case ElementRoles.DiodeRectifier:
                    retPos = (int)ElementPositions.DiodeRectifier;
                    break;

                case ElementRoles.CapacitorSlowStart:
                    retPos = (int)ElementPositions.CapSoftStart;
                    break;

                case ElementRoles.CapacitorCompC6:
                    retPos = (int)ElementPositions.CapCompC6;
                    break;

                case ElementRoles.ResistorCompR3:
                    retPos = (int)ElementPositions.ResCompR3;
                    break;

                case ElementRoles.CapacitorCompC7:
                    retPos = (int)ElementPositions.CapCompC7;
                    break;

                case ElementRoles.ResistorCompTopDivider:
                    retPos = (int)ElementPositions.ResDividerOutputTop;
                    break;

                case ElementRoles.ResistorCompBotDivider:
                    retPos = (int)ElementPositions.ResDividerOutputBottom;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    retPos = (int)ElementPositions.CapOutBulk;
                    break;

                case ElementRoles.ResistorTiming:
                    retPos = (int)ElementPositions.ResTiming;
                    break;

                default:
                    retPos = -1;
                    break;
            }
            return retPos;
        }


        /// <summary>
        /// Inverse of GetPartPositionByRole. For every position from 0 to 12 the two methods
        /// round-trip, and any other integer falls to default and returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {

            ElementPositions pos;
            try
            {
                pos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles elemRole = ElementRoles.RoleNotDefined;

            switch (pos)
            {
                case ElementPositions.Controller:
                    elemRole = ElementRoles.Controller;
                    break;

                case ElementPositions.CapInputHighFreq:
                    elemRole = ElementRoles.CapacitorInHighFreq;
                    break;

                case ElementPositions.CapByPass:
                    elemRole = ElementRoles.CapacitorByPass;
                    break;

                case ElementPositions.Inductor:
                    elemRole = ElementRoles.Inductor;
                    break;

                case ElementPositions.DiodeRectifier:
                    elemRole = ElementRoles.DiodeRectifier;
                    break;

                case ElementPositions.CapSoftStart:
                    elemRole = ElementRoles.CapacitorSlowStart;
                    break;

                case ElementPositions.CapCompC6:
                    elemRole = ElementRoles.CapacitorCompC6;
                    break;

                case ElementPositions.ResCompR3:
                    elemRole = ElementRoles.ResistorCompR3;
                    break;

                case ElementPositions.CapCompC7:
                    elemRole = ElementRoles.CapacitorCompC7;
                    break;

                case ElementPositions.ResDividerOutputTop:
                    elemRole = ElementRoles.ResistorCompTopDivider;
                    break;

                case ElementPositions.ResDividerOutputBottom:
                    elemRole = ElementRoles.ResistorCompBotDivider;
                    break;

                case ElementPositions.CapOutBulk:
                    elemRole = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.ResTiming:
                    elemRole = ElementRoles.ResistorTiming;
                    break;

                default:
                    elemRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return elemRole;
        }


        /// <summary>
        /// Enum.IsDefined keeps out-of-range numbers from being formatted as bare digits. For
        /// example, 3 gives "L1", while 13 or -1 gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                string strDefRefDes = ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
                return strDefRefDes;
            }
            return "NoRefDes";
        }


        /// <summary>
        /// Returns all 13 positions in ascending numeric order; callers enumerating sockets get
        /// exactly the set the switch statements in this region handle.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return System.Enum.GetValues(typeof(ElementPositions));
        }


        /// <summary>
        /// Only position 0 (Controller) is read-only. Every other value returns false, including
        /// integers outside the enum.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool readOnlyReturn = false;

            // here we are hard coding the specific positions that use socket attributes
            ElementPositions position = (ElementPositions)Pos;

            switch (position)
            {
                case ElementPositions.Controller:
                    readOnlyReturn = true;  // Controller is read only
                    break;
                default:
                    readOnlyReturn = false;
                    break;
            }

            return readOnlyReturn;
        }



        /// <summary>
        /// Groups positions by how much the user may edit them. Note that the top divider R1 is
        /// label-only while the bottom divider R2 is the output-voltage-divider socket. Controller,
        /// input cap, inductor, diode, bulk cap and any undefined integer all fall to Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions pos;
            try
            {
                pos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes TypeToReturn = SocketTypes.NotDefined;

            switch (pos)
            {
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC6:
                case ElementPositions.CapCompC7:
                    TypeToReturn = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    TypeToReturn = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.CapByPass:
                case ElementPositions.CapSoftStart:
                case ElementPositions.ResDividerOutputTop:
                case ElementPositions.ResTiming:
                    TypeToReturn = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    TypeToReturn = SocketTypes.Normal;
                    break;
            }

            return TypeToReturn;
        }

        #endregion

        /// <summary>
        /// The base checks run first and any failure from them is returned unchanged, so the
        /// device-specific switch-current limit is tested only on otherwise valid input.
        /// </summary>
        protected override OperationResult DesignInputChecks()
        {
            OperationResult OpResult = new OperationResult(true, "");

            // call parent method that checks inputs and channels
            OpResult = base.DesignInputChecks();
            // Check to see IF the operation FAILED.
            if (OpResult.Success == false)
            {
                // we hit a failure
                return OpResult;
            }


            DesignInput designInputSpec = _DesignSpecToUse;

           // Only channel 0 is checked, consistent with the single-channel defaults.
           DesignInputChannel channelInput0 = designInputSpec.GetChannel(0);
            {
                //Decided to add current mode switch max as shown oin the equation bleow.

                double current_mode_switch_max = (1.1 * channelInput0.IoutMax * channelInput0.Vout) / channelInput0.VinMin;
                // Estimated switch current is 1.1·IoutMax·Vout/VinMin. For example, IoutMax 0.5,
                // Vout 15 and VinMin 2.5 give 1.1·0.5·15/2.5 = 3.3, which exceeds 3, so the design
                // is rejected.
                if (current_mode_switch_max > 3)
                {
                    OpResult.Success = false;
                    // The reported figure is rounded to three decimals, for example 3.3 A in the
                    // case above.
                    OpResult.UserMessage = "Switch current " + Math.Round(current_mode_switch_max, 3) + "A is higher than datasheet specification (3.0A) for the device. Please lower your Iout and VoutMax or increase VinMin";
                    return OpResult;
                }
            }


            return OpResult;
        }


        /// <summary>
        /// Always succeeds. The timing resistor is marked as needed and sized from the switching
        /// frequency alone, ignoring ChannelNum since it reads socket 0.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // this is watt rating and value
            // make it needed always
            Socket sckt = this.Channels.getSocket(0, ElementRoles.ResistorTiming);
            // Forced on regardless of earlier selection state.
            sckt.Target.IsNeeded = true;


            double fswValueActual;
            fswValueActual = (this._DesignSpecToUse.FrequencySwitching);

            double A = 25.106965684991657;
            double B = 34608.20625349616;
            double C = -0.9861617833230775;
            sckt.Target.WattageRatingTarget = 0.0625;
            // Resistance is exp(A + B/f + C·ln f). For FrequencySwitching = 750000, B/f ≈ 0.0461
            // and C·ln f ≈ −13.341, so the exponent ≈ 11.813 and the value ≈ 135 k before
            // snapping.
            sckt.Target.ValueMax = Math.Exp(A + B / fswValueActual + C * Math.Log(fswValueActual, Math.E));
            // The computed resistance is replaced by the nearest standard resistor value.
            sckt.Target.ValueMax = DesignCalculations.FindStandardValueResistor(sckt.Target.ValueMax, StandardValueOptions.FindClosest);

            // now report
            OperationResult opReturn = new OperationResult(true, "Timing Resistor is selected.");
            return opReturn;
        }

        /// <summary>
        /// Runs the Type 2 compensation design on the TPS61175 calculator and writes R3, C6 and C7
        /// targets, each snapped down to the next smaller standard value.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // assumses filter is same throughout the whole thing (not affected by channel)
            DesignInputChannel channel = theInputsSpec.GetChannel(ChannelNum);

            // The cast throws InvalidCastException unless the calculator returned for this
            // controller type is a GainPhaseCalculatorTPS61175. The call goes through the override
            // below, so Rtiming is already filled when a timing resistor is placed.
            GainPhaseCalculatorTPS61175 gainPhaseCalc = (GainPhaseCalculatorTPS61175)this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            // Must run before R3, C6 and C7 are read; those properties hold the results of this
            // call.
            gainPhaseCalc.CalcType2CompensationValuesForNewDesign();

           
            Socket scktForC6;
            Socket scktForC7;

            double R3val;

            //Select R3 value way from this.channel based on Design code


            R3val = (gainPhaseCalc.R3);
            // FindSmaller here, whereas the frequency-table path uses FindClosest for the same
            // parts, so the two paths can choose different standard values.
            double R3valSelected = DesignCalculations.FindStandardValueResistor(R3val, StandardValueOptions.FindSmaller);

            // The variable named scktForC6 first holds the R3 socket and is then reassigned to the
            // C6 socket.
            scktForC6 = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            scktForC6.Target.ValueMax = R3valSelected;
            scktForC6.Target.WattageRatingTarget = 0.0625;

            scktForC6 = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            scktForC6.Target.ValueMax = gainPhaseCalc.C6;

            scktForC6.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(scktForC6.Target.ValueMax, StandardValueOptions.FindSmaller);
            // Both compensation capacitors get the same 16 V rating target.
            scktForC6.Target.VoltageMax = 16;


            scktForC7 = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            scktForC7.Target.ValueMax = gainPhaseCalc.C7;

            scktForC7.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(scktForC7.Target.ValueMax, StandardValueOptions.FindSmaller);
            scktForC7.Target.VoltageMax = 16;


           
               
            OperationResult opResult = new OperationResult(true, "\nCompensation Calculation Complete.");
            return opResult;
        }

        /// <summary>
        /// Lets the base class populate the calculator, then overrides Rtiming with the value of
        /// the placed timing resistor. If no component sits in that socket, Rtiming keeps whatever
        /// the base left.
        /// </summary>
        protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            GainPhaseCalculatorTPS61175 gainPhase = (GainPhaseCalculatorTPS61175)base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum);

            // A null component passes the cast unchanged, so the null check below is what guards
            // the value read.
            Resistor temp1 = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorTiming);
            if (temp1 != null)
            {
                gainPhase.Rtiming = temp1.Value;


            }
            return gainPhase;
        }


        /// <summary>
        /// The soft-start capacitor target is fixed at 47 nF, independent of the design inputs,
        /// then snapped to the closest standard value with a 10 V rating target.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            Socket scktForSoftStart;

            // SET Capacitor CSS 
            scktForSoftStart = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            scktForSoftStart.Target.ValueMax = 47e-9;
            // Find Closest for the soft start capacitor
            scktForSoftStart.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(scktForSoftStart.Target.ValueMax, StandardValueOptions.FindClosest);
            scktForSoftStart.Target.VoltageMax = 10;


            OperationResult opResult = new OperationResult(true, "Slow Start Component values Calculated.");
            return opResult;
        }


        /// <summary>
        /// Returns a fixed 4 ms regardless of the capacitor actually chosen for the soft-start
        /// socket.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            return 4.0e-3;
        }


        /// <summary>
        /// Only the bypass capacitor is chosen here, as a virtual part of at least 0.1 µF at 25 V
        /// with 1 % tolerance. A selection failure ends the routine early.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult opResult = new OperationResult(true, "\nDecouple Routine Started.");

            //For CinMax 0.1uF to be huge, so Setting minimum value

            OperationResult results;


            // 10^-7 F, which is 0.1 µF, the minimum from the comment above.
            double Cfilter_Vbias_Min = Math.Pow(10, -7);
            
            
            ToleranceSpecifications Cfilter_inputtol_spec = ToleranceSpecifications.OnePercent;
            double VoltageIn = 25;

            results = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass,
                Cfilter_Vbias_Min, VoltageIn, Cfilter_inputtol_spec);
            
            
              

            if (!results.Success)
            {
                // Merges the failing result into opResult with the += operator and returns the
                // combined result, so the failure message follows the start message.
                return opResult += results;
            }


            opResult.AddToUserMessage("Capacitor ByPass  Selected.");

            opResult.AddToUserMessage("Standard Parts Selection Complete.");

            return opResult;
        }

        // Put frequency values into the design
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            // Applies user-edited frequencies to the calculator, recomputes the Type 2 parts,
            // writes R1, R2, R3, C6 and C7 targets, and then reruns SelectCompensationComponents
            // so actual parts are picked for the new targets.
            DesignEngine.FrequencyTypes freqtype;
            double freqvalue;

            // First, calculate the Type 2 components from the new frequencies
            GainPhaseCalculator gainPhaseCalc = RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);
            // Overwrite values from the freqtable when available
            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                // The value is turned into text and parsed with the invariant culture; a malformed
                // row aborts the whole update before any socket changes.
                freqtype = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                // Converting with the invariant culture on both sides keeps decimal points stable
                // whatever the thread culture is; a value that does not parse throws before any
                // socket changes.
                freqvalue = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

                // Rows with other frequency types are ignored. If a type appears twice, the later
                // row wins.
                switch (freqtype)
                {
                    case DesignEngine.FrequencyTypes.FirstPole:
                        gainPhaseCalc.Fp1 = freqvalue;
                        break;

                    case DesignEngine.FrequencyTypes.FirstZero:
                        gainPhaseCalc.Fz1 = freqvalue;
                        break;

                    case DesignEngine.FrequencyTypes.FreqIntCrossOver:
                        gainPhaseCalc.Fint = freqvalue;
                        break;
                }
            }

            // re-calculate
            gainPhaseCalc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
           
            Socket scktForRtop;
            Socket scktForRbot;
            Socket scktForRcomp;
            Socket scktForC6;
            Socket scktForC7;

          

            // Populate My Class variables with the values calculated

            scktForRtop = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // R1 is written unsnapped, unlike R2, R3, C6 and C7 below.
            scktForRtop.Target.ValueMax = gainPhaseCalc.R1;
            scktForRtop.Target.WattageRatingTarget = 0.0625;


            scktForRbot = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            scktForRbot.Target.ValueMax = gainPhaseCalc.R2;
            // FindSmallerOrEqual keeps R2 at or below the computed value; for example, a value
            // that is already standard stays as it is.
            scktForRbot.Target.ValueMax = DesignCalculations.FindStandardValueResistor(scktForRbot.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            scktForRbot.Target.WattageRatingTarget = 0.0625;

            scktForRcomp = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            scktForRcomp.Target.ValueMax = gainPhaseCalc.R3;

            // Nearest standard value here, unlike FindSmaller in
            // CalculateSpecForCompensationSelection.
            scktForRcomp.Target.ValueMax = DesignCalculations.FindStandardValueResistor(scktForRcomp.Target.ValueMax, StandardValueOptions.FindClosest);
            scktForRcomp.Target.WattageRatingTarget = 0.0625;

            scktForC6 = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            scktForC6.Target.ValueMax = gainPhaseCalc.C6;

            scktForC6.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(scktForC6.Target.ValueMax, StandardValueOptions.FindClosest);
            scktForC6.Target.VoltageMax = 16;


            scktForC7 = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            scktForC7.Target.ValueMax = gainPhaseCalc.C7;

            scktForC7.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(scktForC7.Target.ValueMax, StandardValueOptions.FindClosest);
            scktForC7.Target.VoltageMax = 16;


            // Now that we have the compensation values for the new frequencies determined,
            // we need to run the simple calculator for compensation so that the rigth
            // ESR comp capacitor and perhaps the pole location capacitor can be selected with right values
            this.SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, _DesignCalcs);

            // Now that we re-assigned parts and values, re-calculate other needed parameters
            // All of that is performed on demand now


            OperationResult opResult = new OperationResult(true, "Frequency Values Loaded into design.");
            // Returns success without checking the outcome of SelectCompensationComponents.
            return opResult;
        }
        // Get Frequencies so the class can provide values
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            // we need to re-build it, need to do it from scratch
            FreqTable.Rows.Clear();
            // The table is cleared before this point, so the rows built below are the only
            // contents it ends up with.
            DataRow newRow;

            // The calculator starts populated, then each compensation value is overwritten by the
            // placed part where one exists. The frequencies therefore reflect the actual parts,
            // and empty sockets keep the calculator's own values.
            GainPhaseCalculator gainPhaseCalc = RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null) gainPhaseCalc.R1 = ((Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null) gainPhaseCalc.R2 = ((Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null) gainPhaseCalc.R3 = ((Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null) gainPhaseCalc.C6 = ((Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null) gainPhaseCalc.C7 = ((Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
            
            // Find the poles and zeroes for this type of controller and this combination of parts
            gainPhaseCalc.CalcPolesNZeroesType2BasedOnComponents();

            // Populate the values in the datatable with the calculated data
            newRow = FreqTable.NewRow();
            // Two rows are built, first zero then first pole. Values are rounded to whole hertz
            // with Math.Round's default round-half-to-even.
            newRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            newRow["Name"] = "First Zero";
            newRow["Value"] = Math.Round(gainPhaseCalc.Fz1);
            newRow["Units"] = "Hz";
            FreqTable.Rows.Add(newRow);

            newRow = FreqTable.NewRow();
            newRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            newRow["Name"] = "First Pole";
            newRow["Value"] = Math.Round(gainPhaseCalc.Fp1);
            newRow["Units"] = "Hz";
            FreqTable.Rows.Add(newRow);

            //Lock these cells from being modified by the user.   Give the table some security.
            //  If no polezero is present a NULL value is there.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            OperationResult opResult = new OperationResult(true, "Compensation Frequencies Loaded.");
            return opResult;
        }
    }
}
