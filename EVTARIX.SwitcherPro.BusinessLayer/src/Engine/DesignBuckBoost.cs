/*
 * Sizes a buck-boost power stage by treating each channel as a buck or a boost converter at each
 * input corner. VinMin is compared with Vout, and so is VinMax, and the results are stored as
 * TopologyVinMin and TopologyVinMax on the channel's calculation object. Every override then
 * dispatches on those two flags, so the VinMin-corner work goes to a buck or boost calculator and
 * the VinMax-corner work does the same. The flags must therefore be set before any duty-cycle,
 * ripple or RMS step runs. Duty cycle and inductor peak-to-peak current are computed first and
 * written into the inductor socket, and the RMS updates later read them back, together with
 * default parts that the boost steps place into empty sockets. All results are shared through the
 * Channels sockets: per-corner ActualCalulatedWithVinMin/VinMax values, WorstCaseRMS values built
 * from both corners, and voltage targets for part selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.InductorPeakToPeak;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentSwitch;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentRectifier;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInputCapacitor;


namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Keeps two calculator sets. The constructor fills the inherited fields with buck calculators,
    /// and the fields below hold the boost counterparts, so every per-corner method picks one at
    /// run time from the stored topology flags.
    /// </summary>
    public class DesignBuckBoost : Design
    {
        
        /// <summary>
        /// Boost-mode calculators, one for each inherited buck calculator. They are only consulted
        /// when the relevant corner's flag is Boost, so a channel whose VinMin and VinMax both sit
        /// at or above Vout never touches them.
        /// </summary>
        protected IInductorPeakToPeakCalculation IlppCalculationBoost;
        protected IRMSCurrentSwitchCalculation RMSSwitchCalculationBoost;
        protected IRMSCurrentRectifierCalculation RMSRectifierCalculationBoost;
        protected IRMSCurrentCapacitorOutputCalculation RMSCurrentCapacitorOutputCalculationBoost;
        protected IRMSCurrentInductorCalculation RMSCurrentInductorCalculationBoost;
        protected IOutputRippleVoltageCalculation OutputRippleVoltageCalculationBoost;
        protected IDutyCycleCalculation DutyCycleCalculationBoost;
        protected IRMSCurrentCapacitorInputCalculation RMSCurrentCapacitorInputCalculationBoost;
        

        /// <summary>
        /// Pairs each buck calculator, stored in the inherited field, with its boost counterpart in
        /// this class's field. The switching-frequency adjustment and the output bulk capacitor
        /// specification have no boost variant and are used by both modes.
        /// </summary>
        public DesignBuckBoost()
        {
            IlppCalculation = new InductorPeakToPeakCalculationBuck();
            IlppCalculationBoost = new InductorPeakToPeakCalculationBoost();

            RMSCurrentCapacitorOutputCalculation = new RMSCurrentCapacitorOutputCalculationBuck();
            RMSCurrentCapacitorOutputCalculationBoost = new RMSCurrentCapacitorOutputCalculationBoost();

            RMSCurrentCapacitorInputCalculation = new RMSCurrentCapacitorInputCalculationBuck();
            RMSCurrentCapacitorInputCalculationBoost = new RMSCurrentCapacitorInputCalculationBoost();

            RMSSwitchCalculation = new RMSCurrentSwitchCalculationBuck();
            RMSSwitchCalculationBoost = new RMSCurrentSwitchCalculationBoost();
            
            RMSRectifierCalculation = new RMSCurrentRectifierCalculationBuck();
            RMSRectifierCalculationBoost = new RMSCurrentRectifierCalculationBoost();
            
            RMSCurrentInductorCalculation = new RMSCurrentInductorCalculationBuck();
            RMSCurrentInductorCalculationBoost = new RMSCurrentInductorCalculationBoost();

            OutputRippleVoltageCalculation = new OutputRippleVoltageCalculationBuck();
            OutputRippleVoltageCalculationBoost = new OutputRippleVoltageCalculationBoost();

            DutyCycleCalculation = new DutyCycleCalculationBuck();
            DutyCycleCalculationBoost = new DutyCycleCalculationBoost();

            FrequencyAdjustment = new SwitchingFrequencyAdjustmentDefault();

            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorGeneral();


        }

        /// <summary>
        /// Classifies the channel at each input corner by comparing that corner with Vout: a corner
        /// at or above Vout is Buck, and one below is Boost. Example: VinMin 9 V, VinMax 16 V and
        /// Vout 12 V give TopologyVinMin Boost and TopologyVinMax Buck. With VinMin exactly 12 V
        /// both corners are Buck, because equality falls on the Buck side. The flags are written
        /// onto the calculation object held by elChannels and read by every dispatching override
        /// below.
        /// </summary>
        public void SetTopologyModeForVinMinAndVinMax(DesignInput inputs, ElementChannels elChannels, int channelNum)
        {
            DesignInputChannel inputChannel = inputs.GetChannel(channelNum);
            DesignChannelCalculation calculation = elChannels.getCalculation(channelNum);

            // A NaN voltage matches neither comparison, so the flag for that corner keeps whatever
            // value it held before.
            if (inputChannel.VinMin >= inputChannel.Vout)
            {
                calculation.TopologyVinMin = ControllerTopologies.Buck;
            }
            else if (inputChannel.VinMin < inputChannel.Vout)
            {
                calculation.TopologyVinMin = ControllerTopologies.Boost;
            }

            if (inputChannel.VinMax >= inputChannel.Vout)
            {
                calculation.TopologyVinMax = ControllerTopologies.Buck;
            }
            else if (inputChannel.VinMax < inputChannel.Vout)
            {
                calculation.TopologyVinMax = ControllerTopologies.Boost;
            }
        }

        /// <summary>
        /// Minimum buck inductance, Vout·(Vin−Vout)/(Vin·f·0.3), with the fixed ripple factor 0.3
        /// in the denominator and no output current involved. Example: Vin 12 V, Vout 5 V, f 500
        /// kHz gives 35 / 1,800,000, about 19.4 µH. A zero Vin or zero frequency returns -1 instead
        /// of dividing by zero.
        /// </summary>
        protected double _CalculateMinLBuck(double Vin, double Vout, double SwFreq)
        {
            if ((Vin * SwFreq) != 0)
                return (Vout * (Vin - Vout) / (Vin * SwFreq * 0.3));  /*K Ripple  = 0.3*/
            return -1;
        }

        /// <summary>
        /// Minimum boost inductance, Vin·(Vout−Vin)/(Vout·f·0.3). Example: Vin 3.3 V, Vout 5 V, f 1
        /// MHz gives 5.61 / 1,500,000, about 3.74 µH. A zero Vout or zero frequency returns -1.
        /// </summary>
        protected double _CalculateMinLBoost(double Vin, double Vout, double SwFreq)
        {
            if ((Vout * SwFreq) != 0)
                return (Vin * (Vout - Vin) / (Vout * SwFreq * 0.3));  /*K Ripple  = 0.3*/
            return -1;
        }

        /// <summary>
        /// Picks the formulas from the corner flags, which must already be set. Both corners Buck
        /// evaluates the buck formula at VinMax and VinMin, and both Boost evaluates the boost
        /// formula at both. A mixed channel uses buck at VinMax and boost at VinMin. Slots that are
        /// not used stay 0. Mixed example with VinMin 9 V, VinMax 16 V, Vout 12 V and 500 kHz: buck
        /// at 16 V gives 48 / 2,400,000 = 20 µH, and boost at 9 V gives 27 / 1,800,000 = 15 µH, so
        /// 20 µH is the larger candidate.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double Inductor=0;
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);
            ControllerTopologies topoVinMin = Channels.getCalculation(ChannelNum).TopologyVinMin;
            ControllerTopologies topoVinMax = Channels.getCalculation(ChannelNum).TopologyVinMax;
            double IndCal1 = 0;
            double IndCal2 = 0;
            double IndCal3 = 0;
            double IndCal4 = 0;

            if((topoVinMin == ControllerTopologies.Buck) && (topoVinMax == ControllerTopologies.Buck))
            {
                IndCal1 = _CalculateMinLBuck(chInput.VinMax, chInput.Vout, theInputs.FrequencySwitching);
                IndCal2 = _CalculateMinLBuck(chInput.VinMin, chInput.Vout, theInputs.FrequencySwitching);
            }
            else if((topoVinMin == ControllerTopologies.Boost) && (topoVinMax == ControllerTopologies.Boost))
            {
                IndCal3 = _CalculateMinLBoost(chInput.VinMax, chInput.Vout, theInputs.FrequencySwitching);
                IndCal4 = _CalculateMinLBoost(chInput.VinMin, chInput.Vout, theInputs.FrequencySwitching);
            }
            else
            {
                IndCal1 = _CalculateMinLBuck(chInput.VinMax, chInput.Vout, theInputs.FrequencySwitching);
                IndCal4 = _CalculateMinLBoost(chInput.VinMin, chInput.Vout, theInputs.FrequencySwitching);
            }

            // The boost pair and the buck pair are reduced separately with GetLarger and then
            // combined. The -1 from a zero denominator and the 0 of an unused slot enter GetLarger
            // alongside the real candidates.
            double LSwitch = DesignCalculations.GetLarger(IndCal4, IndCal3);
            double LVINMIN = DesignCalculations.GetLarger(IndCal2, IndCal1);
            double IndCalTarget = DesignCalculations.GetLarger(LSwitch, LVINMIN);

            // The target is mapped to a standard inductor value with the FindLargerOrEqual option.
            // The result is the channel's inductor target, which the rectifier RMS overrides also
            // use when they create a default inductor.
            Inductor = DesignCalculations.FindStandardValueInductor(IndCalTarget, StandardValueOptions.FindLargerOrEqual);

            return Inductor;
        }

        /// <summary>
        /// Runs in a fixed order. It refreshes the corner topologies, runs the base
        /// pre-calculation, recomputes duty and ripple for a Boost VinMin corner, then fills in the
        /// crossover and LC targets, minimum loads, gate voltages and output-capacitor type. A
        /// gate-voltage result of -1 returns a failure before the later sockets are written.
        /// Otherwise it returns a success result carrying a summary of duty cycles, ripple and
        /// frequencies.
        /// </summary>
        protected override OperationResult PreCalculate_Basic_Design_Information_For_Part_Selection(DesignInput theInputSpec, int ChannelNum)
        {
            DesignInput theInputs = theInputSpec;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);
            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);


            // This must come before the base call, because the overrides in this class that the
            // base step may reach all branch on TopologyVinMin and TopologyVinMax.
            SetTopologyModeForVinMinAndVinMax(theInputSpec, Channels, ChannelNum);

            OperationResult opResult = base.PreCalculate_Basic_Design_Information_For_Part_Selection(theInputSpec, ChannelNum);

            
            // Only the VinMin flag is tested here, but UpdateDutyCycleAndIlpp recomputes both
            // corners, each with its own buck or boost routine.
            if (calculation.TopologyVinMin == ControllerTopologies.Boost)
            {
                //This call is to adjust the duty cycle due to worst case efficiency
                UpdateDutyCycleAndIlpp(ChannelNum);
            }

            //Update Frequency Characteristics
            calculation.FreqCrossOverTarget = this.CalculateFrequencyCrossOverTarget(theInputs.FrequencySwitching);
            calculation.FreqLCTarget = this.CalculateFrequencyLCTarget(ChannelNum);


            // For each corner not in Buck mode, the minimum load is overwritten with half the
            // inductor ripple already stored for that corner. This replaces whatever the
            // duty-cycle update chose, including the 1 mA synchronous value. Example: 1.2 A
            // peak-to-peak at VinMin gives an IoMinVinMin of 0.6 A.
            if ((calculation.TopologyVinMin != ControllerTopologies.Buck))
            {
                calculation.IoMinVinMin = (0.5 * inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent);  //Must update this after the first initial Ipp calc - 08-01-2010 Changes
            }

            if ((calculation.TopologyVinMax != ControllerTopologies.Buck))
            {
                calculation.IoMinVinMax = (0.5 * inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent);  //Must update this after the first initial Ipp calc - 08-01-2010 Changes
            }


            Socket FetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Socket FetLow = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            Socket diodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);

            // The high-side gate drive is computed from each corner's input voltage. The
            // calculator signals failure with -1, which aborts pre-calculation at the first
            // failing corner.
            FetHigh.ActualCalulatedWithVinMax.GateVoltage = GateVoltageBehaviorHighSide.CaclulateGateVoltage(chInput.VinMax);

            if (FetHigh.ActualCalulatedWithVinMax.GateVoltage == -1)
                return new OperationResult(false, "Gate Voltage Calculation for HighSide FET Failed");

            FetHigh.ActualCalulatedWithVinMin.GateVoltage = GateVoltageBehaviorHighSide.CaclulateGateVoltage(chInput.VinMin);

            if (FetHigh.ActualCalulatedWithVinMin.GateVoltage == -1)
                return new OperationResult(false, "Gate Voltage Calculation for HighSide FET Failed");

            // A low-side FET is only driven in synchronous designs, so its gate voltages are only
            // computed then. An asynchronous design leaves that socket untouched.
            if (_DesignCalcs.IsSynchronous)
            {
                FetLow.ActualCalulatedWithVinMax.GateVoltage = GateVoltageBehaviorLowSide.CaclulateGateVoltage(chInput.VinMax);

                if (FetLow.ActualCalulatedWithVinMax.GateVoltage == -1)
                    return new OperationResult(false, "Gate Voltage Calculation for LowSide FET Failed");

                FetLow.ActualCalulatedWithVinMin.GateVoltage = GateVoltageBehaviorLowSide.CaclulateGateVoltage(chInput.VinMin);

                if (FetLow.ActualCalulatedWithVinMin.GateVoltage == -1)
                    return new OperationResult(false, "Gate Voltage Calculation for LowSide FET Failed");
            }

            Socket OutBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            // Copies the output capacitor types requested in the design spec onto the bulk output
            // socket's target, for use during part selection.
            OutBulkSocket.Target.TargetType = _DesignSpecToUse.OutputCapacitorTypes;

            OperationResult result = new OperationResult(true, "Successfully Precalculated Basic Design Information.");
            // The summary reports the VinMin-corner ripple and minimum load. Numbers use fixed
            // patterns: a duty of 0.4167 shows as 0.42, and a crossover of 45000 Hz divided by
            // 1000 shows as 45 KHz. The current values are converted with InvariantCulture before
            // Formatter sees them, so the decimal separator is a dot in every locale.
            result.AddToUserMessage("DCM Mode = " + calculation.isDiscontinousCurrentMode);
            result.AddToUserMessage("DutyMin = " + string.Format("{0:0.00}", calculation.DutyCycleMin));
            result.AddToUserMessage("DutyMax = " + string.Format("{0:0.00}", calculation.DutyCycleMax));
            result.AddToUserMessage("FreqCrossOverTarget = " + string.Format("{0:0}", calculation.FreqCrossOverTarget / 1000) + " KHz");
            result.AddToUserMessage("Inductor Peak Peak Current = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
            result.AddToUserMessage("IoutMin = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(calculation.IoMinVinMin.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
            result.AddToUserMessage("FreqSwitchingMin = " + String.Format("{0:0}", _DesignCalcs.FrequencySwitchingMin / 1000) + " KHz");

            return result;
        }

        /// <summary>
        /// Runs the base checks first and returns their result unchanged if they fail. Otherwise it
        /// classifies every output channel's corners and evaluates the ideal duty cycle at VinMin
        /// and at VinMax, using the buck or boost calculator that matches each corner's flag. The
        /// method returns the result of the base check.
        /// </summary>
        protected override OperationResult DesignInputChecks()
        {
            OperationResult result = new OperationResult(false, "");


            result = base.DesignInputChecks();
            if (!result.Success)
                return result;


            //See if the DesignConstraints for boost mode is similar to buck mode for power stage spec.
            DesignInput theInputs = _DesignSpecToUse;

            //Calculate the channel parameters now.
            int numChannels = theInputs.NumberOfOutputs;
            // Channels are indexed from 0 to NumberOfOutputs−1. With zero outputs the loop does
            // nothing, and only the base result is returned.
            for (int j = 0; j < numChannels; j++)
            {
                DesignInputChannel chInput = theInputs.GetChannel(j);
                this.SetTopologyModeForVinMinAndVinMax(_DesignSpecToUse, Channels, j);

                if (Channels.getCalculation(j).TopologyVinMin == ControllerTopologies.Buck)
                {
                    DutyCycleCalculation.CalculateIdealDutyCycle(chInput.Vout, chInput.VinMin);
                }
                else
                {
                    DutyCycleCalculationBoost.CalculateIdealDutyCycle(chInput.Vout, chInput.VinMin);
                }

                if (Channels.getCalculation(j).TopologyVinMax == ControllerTopologies.Buck)
                {
                    DutyCycleCalculation.CalculateIdealDutyCycle(chInput.Vout, chInput.VinMax);
                }
                else
                {
                    DutyCycleCalculationBoost.CalculateIdealDutyCycle(chInput.Vout, chInput.VinMax);
                }
            }

            return result;
        }

        /// <summary>
        /// At a Boost VinMax corner, the inductor RMS is combined from the switch and rectifier RMS
        /// currents, because a boost inductor carries the switch current during the on-time and the
        /// rectifier current during the off-time. A Buck corner delegates to the buck inductor
        /// calculator, which receives the full design state.
        /// </summary>
        protected override double CalculateRMSCurrentForInductorVinMax(int channelNum)
        {
            if (Channels.getCalculation(channelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                double rmsCurrentSwitch = RMSSwitchCalculationBoost.CalculateRMSCurrentSwitchVinMax(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
                double rmsCurrentRectifier = RMSRectifierCalculationBoost.CalculateRMSCurrentRectifierVinMax(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
                return RMSCurrentInductorCalculationBoost.CalculateInductorRMS(rmsCurrentSwitch, rmsCurrentRectifier);
            }
            return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMax(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
        }

        /// <summary>
        /// Same dispatch as the VinMax version, keyed on TopologyVinMin. The Boost path calls the
        /// switch and rectifier calculators again instead of reading RMS values stored earlier in
        /// the sockets.
        /// </summary>
        protected override double CalculateRMSCurrentForInductorVinMin(int channelNum)
        {
            
            //Determine which topology we are in.
            //Buck-Buck: Buck-Boost: Boost-Boost: Boost-Buck
            if (Channels.getCalculation(channelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                double rmsCurrentSwitch = RMSSwitchCalculationBoost.CalculateRMSCurrentSwitchVinMin(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
                double rmsCurrentRectifier = RMSRectifierCalculationBoost.CalculateRMSCurrentRectifierVinMin(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
                return RMSCurrentInductorCalculationBoost.CalculateInductorRMS(rmsCurrentSwitch, rmsCurrentRectifier);
            }

            return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMin(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
        }

        /// <summary>
        /// For a Boost VinMax corner, this makes sure an inductor part exists before the boost
        /// rectifier calculator runs. If the socket is empty, it creates an inductor with DCR 0.08
        /// Ω and the value from CalculateInductorTargetValue and stores it in the socket, so later
        /// steps for this channel see it too. An inductor that is already present is left
        /// unchanged. Buck corners go straight to the buck rectifier calculator.
        /// </summary>
        protected override double CalculateRMSCurrentRectifierVinMax(int channelNum)
        {
            if (Channels.getCalculation(channelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                //Unlike in CalculateRMSCurrentForInductorVinMax(), where we infer the inductor value from the ripple,
                //here it's essential that we have the inductor's DCR.  So, we have to compute this ripple, and pre-specify the inductor at this moment.
                Inductor ind = (Inductor)Channels.getSocketComponent(channelNum, ElementRoles.Inductor);
                DesignInputChannel chInput = _DesignSpecToUse.GetChannel(channelNum);

                if (ind == null)
                {
                    ind = new Inductor();
                    ind.DCR = 0.08;
                    // The target value depends on the corner flags, so it uses the classification
                    // already stored for this channel.
                    ind.Value = CalculateInductorTargetValue(channelNum, chInput.IoutMax);
                    Channels.setSocketComponent(channelNum, ElementRoles.Inductor, ind);
                }

                return RMSRectifierCalculationBoost.CalculateRMSCurrentRectifierVinMax(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
            }
            return RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMax(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
        }

        /// <summary>
        /// VinMin counterpart of the method above. Whichever of the two runs first on an empty
        /// socket creates the default inductor, and the other reuses it.
        /// </summary>
        protected override double CalculateRMSCurrentRectifierVinMin(int channelNum)
        {
            if (Channels.getCalculation(channelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                //Unlike in CalculateRMSCurrentForInductorVinMax(), where we infer the inductor value from the ripple,
                //here it's essential that we have the inductor's DCR.  So, we have to compute this ripple, and pre-specify the inductor at this moment.
                Inductor ind = (Inductor)Channels.getSocketComponent(channelNum, ElementRoles.Inductor);
                DesignInputChannel chInput = _DesignSpecToUse.GetChannel(channelNum);

                if (ind == null)
                {
                    ind = new Inductor();
                    ind.DCR = 0.08;
                    ind.Value = CalculateInductorTargetValue(channelNum, chInput.IoutMax);
                    Channels.setSocketComponent(channelNum, ElementRoles.Inductor, ind);
                }

                return RMSRectifierCalculationBoost.CalculateRMSCurrentRectifierVinMin(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
            }

            return RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMin(_DesignSpecToUse, _DesignCalcs, Channels, channelNum);
        }

        /// <summary>
        /// Input capacitor RMS at VinMax uses the boost calculator for a Boost corner and the buck
        /// calculator otherwise. The VinMin version below does the same, keyed on TopologyVinMin.
        /// </summary>
        protected override double CalculateRMSCurrentForInputCapVinMax(int ChannelNum)
        {
            if (Channels.getCalculation(ChannelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                return RMSCurrentCapacitorInputCalculationBoost.CalculateRMSCurrentCapacitorInputVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
            }

            return RMSCurrentCapacitorInputCalculation.CalculateRMSCurrentCapacitorInputVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        protected override double CalculateRMSCurrentForInputCapVinMin(int ChannelNum)
        {
            if (Channels.getCalculation(ChannelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                return RMSCurrentCapacitorInputCalculationBoost.CalculateRMSCurrentCapacitorInputVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
            }

            return RMSCurrentCapacitorInputCalculation.CalculateRMSCurrentCapacitorInputVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// Output capacitor RMS follows the same corner dispatch. Buck and boost calculators
        /// receive identical arguments, so switching between them needs no other change.
        /// </summary>
        protected override double CalculateRMSCurrentForOutputCapVinMax(int ChannelNum)
        {
            if (Channels.getCalculation(ChannelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                return RMSCurrentCapacitorOutputCalculationBoost.CalculateRMSCurrentCapacitorOutputVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
            }
            return RMSCurrentCapacitorOutputCalculation.CalculateRMSCurrentCapacitorOutputVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        protected override double CalculateRMSCurrentForOutputCapVinMin(int ChannelNum)
        {
            if (Channels.getCalculation(ChannelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                return RMSCurrentCapacitorOutputCalculationBoost.CalculateRMSCurrentCapacitorOutputVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
            }
            return RMSCurrentCapacitorOutputCalculation.CalculateRMSCurrentCapacitorOutputVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// Output ripple at the VinMin corner. Min in the name pairs with the VinMin flag and Max
        /// with the VinMax flag; they do not mean the smallest or largest ripple.
        /// </summary>
        protected override double AnalysisCalculateVoRippleMin(int ChannelNum)
        {
            if (Channels.getCalculation(ChannelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                return OutputRippleVoltageCalculationBoost.CalculateOutputRippleVoltageVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
            }
            return OutputRippleVoltageCalculation.CalculateOutputRippleVoltageVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        protected override double AnalysisCalculateVoRippleMax(int ChannelNum)
        {
            if (Channels.getCalculation(ChannelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                return OutputRippleVoltageCalculationBoost.CalculateOutputRippleVoltageVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
            }
            return OutputRippleVoltageCalculation.CalculateOutputRippleVoltageVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// Buck-mode work for the VinMin corner, where a buck's duty cycle is largest. It computes
        /// the maximum duty from the high-side FET's VinMin resistance and the low-side resistance,
        /// then the inductor ripple at VinMin, then the minimum load used for the DCM model.
        /// Results go to calculation.DutyCycleMax, the inductor socket's VinMin PeakToPeakCurrent
        /// and calculation.IoMinVinMin. A failure returns early, leaving every later field
        /// unwritten.
        /// </summary>
        protected OperationResult UpdateDutyCycleAndIlppBuckVinMin(int ChannelNum)
        {  
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);
            double dutyCycle;
            double lowSideResistance, lowSideVoltage;
            
            Socket highSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Resistor currentSenseResistor = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);

            // Fills both low-side values. This VinMin path passes the resistance to its
            // calculators, while the buck VinMax path below passes the voltage.
            GetLowSideResitanceForChannel(ChannelNum, out lowSideResistance, out lowSideVoltage);
            
            // A missing or empty current-sense part counts as 0 Ω here. The boost routines use
            // 0.010 Ω for a missing part instead.
            double senseResistance = 0;
            if (currentSenseResistor == null)
                senseResistance = 0;
            else if (currentSenseResistor.isEmpty())
                senseResistance = 0.0;
            else
                senseResistance = currentSenseResistor.Value;
            
            Socket InductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);

                   
            //Mode One: Ideal Duty Cycle
            dutyCycle = DutyCycleCalculation.CalculateDutyCycleMax(theInputs,Channels,
                                                    ChannelNum, highSide.ActualCalulatedWithVinMin.Resistance, lowSideResistance);
            //Dutycycle Should be between 0 and 1.
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);

            // The duty must lie in (0, 1], so zero, negative values and anything above 1 fail.
            // Exactly 1 passes and is handled next by storing zero ripple without calling the
            // ripple calculator.
            if ((dutyCycle > 1) || (dutyCycle <= 0))
                return new OperationResult(false, "Calculation for Max Duty Cycle Failed.");
            

            calculation.DutyCycleMax = dutyCycle;
            double ilppVinMin;
            if (calculation.DutyCycleMax == 1)
            {
                ilppVinMin = 0;
            }
            else
            {
                ilppVinMin = IlppCalculation.CalculateIlppVinMin(theInputs,
                                        _DesignCalcs, Channels, ChannelNum, highSide.ActualCalulatedWithVinMin.Resistance, lowSideResistance, senseResistance);
            
                // Zero and negative ripple are rejected, as is an infinite value. In both cases
                // DutyCycleMax has already been stored by this point.
                if (ilppVinMin <= 0)
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed. Iout (output current) is too high at this duty cycle.");  //Something is very wrong
                }
                else if (Double.IsInfinity(ilppVinMin))
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");  //Something is very wrong
                }
            }

            InductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent = ilppVinMin;
            // Synchronous designs set the minimum load to 1 mA. Asynchronous designs use half of
            // IoutMax when IoutMax is below half the ripple, and half the ripple otherwise.
            // Example: ripple 2 A with IoutMax 0.6 A gives 0.6 < 1, so the minimum load is 0.3 A.
            // Ripple 1 A with IoutMax 3 A gives 0.5 A.
            if (_DesignCalcs.IsSynchronous)
            {      
                calculation.IoMinVinMin = 0.001; /*We want to the smallest possible load for DCM mode.*/
            }
            else
            {
                    if (chInput.IoutMax < ilppVinMin / 2.0)
                    {
                       calculation.IoMinVinMin = chInput.IoutMax / 2.0;  //Must update this after the first initial Ipp calc - 08-01-2010 Changes
                    }
                    else
                    {
                       calculation.IoMinVinMin = ilppVinMin / 2.0;   //Changed from 0.001 to out.  The idea is to utilize the DCM model for the controller.
                    }
            }

            return new OperationResult(true, "passed duty cycle update (Buck)");
        }

        /// <summary>
        /// VinMax counterpart that writes DutyCycleMin, the VinMax ripple and IoMinVinMax in the
        /// same way. It passes lowSideVoltage to the duty and ripple calculators where the VinMin
        /// path passes lowSideResistance. After the ripple and minimum load are stored,
        /// DutyCycleMin is recomputed with CalculateDutyCycleMinWorst and overwritten. As a result,
        /// the stored ripple comes from the first duty value, while DutyCycleMin ends up holding
        /// the worst-case one.
        /// </summary>
        protected OperationResult UpdateDutyCycleAndIlppBuckVinMax(int ChannelNum)
        {
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);
            double dutyCycle;
            double lowSideResistance, lowSideVoltage;

            Socket highSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Resistor currentSenseResistor = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);

            GetLowSideResitanceForChannel(ChannelNum, out lowSideResistance, out lowSideVoltage);

            double senseResistance = 0;
            if (currentSenseResistor == null)
                senseResistance = 0;
            else if (currentSenseResistor.isEmpty())
                senseResistance = 0.0;
            else
                senseResistance = currentSenseResistor.Value;

            Socket InductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);


           

            //Calculate Ipp at Vin Max
            //Mode One: Ideal Duty Cycle
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);
            dutyCycle = DutyCycleCalculation.CalculateDutyCycleMin(theInputs, Channels,
                                                    ChannelNum, highSide.ActualCalulatedWithVinMax.Resistance, lowSideVoltage);
            //Dutycycle Should be between 0 and 1.
            if ((dutyCycle > 1) || (dutyCycle <= 0))
                return new OperationResult(false, "Calculation for Min Duty Cycle Failed.");

            calculation.DutyCycleMin = dutyCycle;
            double ilppVinMax;
            
            // A duty of exactly 1 skips the ripple calculator and stores zero ripple. In the
            // asynchronous branch this makes IoMinVinMax zero, because a non-negative IoutMax is
            // not below 0.
            if (calculation.DutyCycleMin == 1)
            {
                ilppVinMax = 0;
            }
            else
            {
                ilppVinMax = IlppCalculation.CalculateIlppVinMax(theInputs,
                                            _DesignCalcs, Channels, ChannelNum, highSide.ActualCalulatedWithVinMax.Resistance, lowSideVoltage, senseResistance);
                if (ilppVinMax <= 0)
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed. Iout (output current) is too high at this duty cycle.");  //Something is very wrong
                }
                else if (Double.IsInfinity(ilppVinMax))
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");  //Something is very wrong
                }

            }

            InductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent = ilppVinMax;
            if (_DesignCalcs.IsSynchronous)
            {
                calculation.IoMinVinMax = 0.001; /*We want to the smallest possible load for DCM mode.*/
            }
            else
            {
                    if (chInput.IoutMax < ilppVinMax / 2.0)
                    {
                        calculation.IoMinVinMax = chInput.IoutMax / 2.0;  //Must update this after the first initial Ipp calc - 08-01-2010 Changes
                    }                    
                    else
                    {
                        calculation.IoMinVinMax = ilppVinMax / 2.0;   //Changed from 0.001 to out.  The idea is to utilize the DCM model for the controller.
                    }
            }


            //Also Calculate Duty Cycle Worst Case Vin for synchronous operation mode
            dutyCycle = DutyCycleCalculation.CalculateDutyCycleMinWorst(theInputs, Channels,
                                                    ChannelNum, highSide.ActualCalulatedWithVinMax.Resistance, lowSideVoltage);
            //Dutycycle Should be between 0 and 1.
            if ((dutyCycle > 1) || (dutyCycle <= 0))
                return new OperationResult(false, "Calculation for Min Duty Cycle Failed.");

            // The worst-case duty is checked against the same (0, 1] range. A failure here returns
            // after the ripple and IoMinVinMax have been stored, and leaves the first DutyCycleMin
            // in place.
            calculation.DutyCycleMin = dutyCycle;

            

            return new OperationResult(true, "passed duty cycle update (Buck)");

        }

        /// <summary>
        /// Boost-mode work for the VinMin corner, where a boost's duty cycle is largest. Before
        /// computing, it fills gaps with defaults so the boost calculators have finite parasitics:
        /// 10 mΩ for sense and FET resistance, a 0.2 V diode drop, and a 1 µH inductor with 0.08 Ω
        /// DCR. The defaults for FET resistance, diode drop and inductor are written into the
        /// shared sockets, so later steps and the VinMax routine see them. Results go to
        /// DutyCycleMax, the inductor socket's VinMin ripple and IoMinVinMin.
        /// </summary>
        protected OperationResult UpdateDutyCycleAndIlppBoostVinMin(int ChannelNum)
        {
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = _DesignSpecToUse.GetChannel(ChannelNum);
            double dutyCycle;
            double lowSideResistance, lowSideVoltage;

            Socket diodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            Socket mosfetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Resistor currentSenseResistor = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);
            Inductor inductor = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

            // Local copies of the spec. Vo and VinMin decide below whether the boost duty formula
            // is used at all.
            double Vo = chInput.Vout;
            double VinMax = chInput.VinMax;
            double VinMin = chInput.VinMin;
            double Iout = chInput.IoutMax;
            double FreqSwitching = _DesignSpecToUse.FrequencySwitching;
            
            

            GetLowSideResitanceForChannel(ChannelNum, out lowSideResistance, out lowSideVoltage);

            // Unlike the buck routines, a missing current-sense part is modelled as 10 mΩ, while a
            // socket holding an empty part counts as 0 Ω.
            double senseResistance = 0;
            if (currentSenseResistor == null)
                senseResistance = 0.010;
            else if (currentSenseResistor.isEmpty())
                senseResistance = 0.000;
            else
                senseResistance = currentSenseResistor.Value;

            // A zero on-resistance at either corner is replaced with 10 mΩ in the socket itself,
            // so the value persists for every later calculation on this channel.
            if (mosfetHigh.ActualCalulatedWithVinMax.Resistance == 0.000)
                mosfetHigh.ActualCalulatedWithVinMax.Resistance = 0.010;
            if (mosfetHigh.ActualCalulatedWithVinMin.Resistance == 0.000)
                mosfetHigh.ActualCalulatedWithVinMin.Resistance = 0.010;

            double mosfetRdsonMax, mosfetRdsonMin;
            double diodeVfMax, diodeVfMin;
            // The value passed to the duty and ripple calculators is the VinMin-corner
            // on-resistance.
            if (mosfetHigh != null)
            {
                mosfetRdsonMax = mosfetHigh.ActualCalulatedWithVinMax.Resistance;
                mosfetRdsonMin = mosfetHigh.ActualCalulatedWithVinMin.Resistance;
            }
            else
                mosfetRdsonMin = 0.1;
            
            // A diode socket with no recorded forward voltage gets 0.2 V at both corners. The
            // asynchronous boost RMS path reads these voltages later to get the off-time slope.
            if (diodeRectifier != null)
            {
                if (diodeRectifier.ActualCalulatedWithVinMax.Voltage == 0)
                    diodeRectifier.ActualCalulatedWithVinMax.Voltage = 0.2;
                if (diodeRectifier.ActualCalulatedWithVinMin.Voltage == 0)
                    diodeRectifier.ActualCalulatedWithVinMin.Voltage = 0.2;

                diodeVfMax = diodeRectifier.ActualCalulatedWithVinMax.Voltage;
                diodeVfMin = diodeRectifier.ActualCalulatedWithVinMin.Voltage;
            }

            double ValueInductance, DCR;
            // When no inductor is placed yet, a 1 µH part with 0.08 Ω DCR is stored in the socket
            // so the ripple and RMS calculators can find one. An existing part keeps its own value
            // and DCR.
            if (inductor == null)
            {
                ValueInductance = 0.000001;
                DCR = 0.08;
                inductor = new Inductor();
                inductor.DCR = DCR;
                inductor.Value = ValueInductance;
                Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, inductor);
            }
            else
            {
                ValueInductance = inductor.Value;
                DCR = inductor.DCR;
            }


            //If Vin >= Vout, then forget Vin, Boost stuff
            if (Vo <= VinMin)
                dutyCycle = 1.0;
            else
                dutyCycle = DutyCycleCalculationBoost.CalculateDutyCycleMax(theInputs, Channels, ChannelNum,
                    mosfetRdsonMin, senseResistance);

            DesignChannelCalculation channelCalculation = Channels.getCalculation(ChannelNum);
            
            // A corner where Vout does not exceed VinMin bypasses the boost formula with a duty of
            // 1.0, which passes the range check and leads to zero ripple below. Other values
            // outside (0, 1] fail before anything is stored.
            if ((dutyCycle > 1) || (dutyCycle <= 0))
                return new OperationResult(false, "Calculation for Max Duty Cycle Failed.");

            channelCalculation.DutyCycleMax = dutyCycle;
            double ilpp;
            if (channelCalculation.DutyCycleMax == 1)
            {
                ilpp = 0;
            }
            else
            {
                ilpp = IlppCalculationBoost.CalculateIlppVinMin(theInputs,
                    _DesignCalcs, Channels, ChannelNum, mosfetRdsonMin, lowSideResistance, senseResistance);
                // Unlike the VinMax boost routine, which fails on negative ripple, this corner
                // clamps it to zero and continues.
                if (ilpp < 0)
                    ilpp = 0.0;    //No Current Sense Resistor with diode disabled scenario. Do Not Delete This, since the Current Sense Socket may not be instantiated.
                else if (Double.IsInfinity(ilpp))
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");  //Something is very wrong
            }


            // UpdateRMSCalculationsBoostVinMin later reads this VinMin ripple to compute the fall
            // time and the offset current.
            Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent = ilpp;
            if (_DesignCalcs.IsSynchronous)
            {                
                channelCalculation.IoMinVinMin = 0.001; /*We want to the smallest possible load for DCM mode.*/
            }
            else
            {
                    // Iout is the channel's IoutMax. Example: ripple 1.5 A with Iout 0.5 A gives
                    // 0.5 < 0.75, so the minimum load is 0.25 A.
                    if (Iout < ilpp / 2.0)
                    {
                        channelCalculation.IoMinVinMin = Iout / 2.0;  //Must update this after the first initial Ipp calc - 08-01-2010 Changes
                    }
                    else
                    {
                        channelCalculation.IoMinVinMin = ilpp / 2.0;   //Changed from 0.001 to out.  The idea is to utilize the DCM model for the controller.
                    }
            }

            return new OperationResult(true, "passed duty cycle update (Boost)");
            
        }

        /// <summary>
        /// VinMax counterpart of the boost routine. It applies the same socket defaults, uses the
        /// boost minimum-duty formula unless Vout ≤ VinMax, and stores the results in DutyCycleMin,
        /// the VinMax ripple and IoMinVinMax. Only the VinMax FET resistance is passed to the
        /// calculators.
        /// </summary>
        protected OperationResult UpdateDutyCycleAndIlppBoostVinMax(int ChannelNum)
        {

            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = _DesignSpecToUse.GetChannel(ChannelNum);
            double dutyCycle;
            double lowSideResistance, lowSideVoltage;

            Socket diodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            Socket mosfetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Resistor currentSenseResistor = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);
            Inductor inductor = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

            double Vo = chInput.Vout;
            double VinMax = chInput.VinMax;
            double VinMin = chInput.VinMin;
            double Iout = chInput.IoutMax;
            double FreqSwitching = _DesignSpecToUse.FrequencySwitching;



            GetLowSideResitanceForChannel(ChannelNum, out lowSideResistance, out lowSideVoltage);

            double senseResistance = 0;
            if (currentSenseResistor == null)
                senseResistance = 0.010;
            else if (currentSenseResistor.isEmpty())
                senseResistance = 0.000;
            else
                senseResistance = currentSenseResistor.Value;

            // Same zero-resistance patch as the VinMin routine. Whichever routine runs first
            // patches both corners.
            if (mosfetHigh.ActualCalulatedWithVinMax.Resistance == 0.000)
                mosfetHigh.ActualCalulatedWithVinMax.Resistance = 0.010;
            if (mosfetHigh.ActualCalulatedWithVinMin.Resistance == 0.000)
                mosfetHigh.ActualCalulatedWithVinMin.Resistance = 0.010;

            double mosfetRdsonMax;
            double diodeVfMin;
            if (mosfetHigh != null)
            {
                mosfetRdsonMax = mosfetHigh.ActualCalulatedWithVinMax.Resistance;
            }
            else
                mosfetRdsonMax = 0.1;

            if (diodeRectifier != null)
            {
                if (diodeRectifier.ActualCalulatedWithVinMax.Voltage == 0)
                    diodeRectifier.ActualCalulatedWithVinMax.Voltage = 0.2;
                if (diodeRectifier.ActualCalulatedWithVinMin.Voltage == 0)
                    diodeRectifier.ActualCalulatedWithVinMin.Voltage = 0.2;

                diodeVfMin = diodeRectifier.ActualCalulatedWithVinMin.Voltage;
            }

            double ValueInductance, DCR;
            // Same default inductor as the VinMin routine, so the RMS steps always find an
            // inductor part after either routine has run.
            if (inductor == null)
            {
                ValueInductance = 0.000001;
                DCR = 0.08;
                inductor = new Inductor();
                inductor.DCR = DCR;
                inductor.Value = ValueInductance;
                Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, inductor);
            }
            else
            {
                ValueInductance = inductor.Value;
                DCR = inductor.DCR;
            }

            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);

            //If Vin >= Vout, then forget Vin, Boost stuff
            if (Vo <= VinMax)
                dutyCycle = 1.0;
            else
                dutyCycle = DutyCycleCalculationBoost.CalculateDutyCycleMin(theInputs, Channels, ChannelNum,
                    mosfetRdsonMax, senseResistance);


            // When this routine is reached through UpdateDutyCycleAndIlpp, the VinMax flag is
            // Boost only if VinMax < Vout, so the 1.0 branch above is not taken on that path.
            if ((dutyCycle > 1) || (dutyCycle <= 0))
                return new OperationResult(false, "Calculation for Min Duty Cycle Failed.");

            calculation.DutyCycleMin = dutyCycle;
            double ilpp;
            if (calculation.DutyCycleMin == 1)
            {
                ilpp = 0;
            }
            else
            {
                ilpp = IlppCalculationBoost.CalculateIlppVinMax(theInputs,
                    _DesignCalcs, Channels, ChannelNum, mosfetRdsonMax, lowSideVoltage, senseResistance);
                // A negative ripple fails here rather than being clamped to zero, and by this
                // point DutyCycleMin has already been stored.
                if (ilpp < 0)
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed. Iout (output current) is too high at this duty cycle.");  //Something is very wrong
                else if (Double.IsInfinity(ilpp))
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");  //Something is very wrong
            }


            Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent = ilpp;
            if (_DesignCalcs.IsSynchronous)
            {
                calculation.IoMinVinMax = 0.001; /*We want to the smallest possible load for DCM mode.*/
            }
            else
            {
                if (Iout < ilpp / 2.0)
                {
                    calculation.IoMinVinMax = Iout / 2.0;  //Must update this after the first initial Ipp calc - 08-01-2010 Changes
                }
                else
                {
                    calculation.IoMinVinMax = ilpp / 2.0;   //Changed from 0.001 to out.  The idea is to utilize the DCM model for the controller.
                }
            }

            return new OperationResult(true, "passed duty cycle update (Boost)");

        }

        /// <summary>
        /// Runs exactly one routine per corner, chosen by that corner's flag, and always runs both
        /// even if the first fails. Success requires both to succeed. The messages are joined with
        /// no separator, giving for example "passed duty cycle update (Boost)passed duty cycle
        /// update (Buck)" for a mixed channel. VinMin runs first, so its socket defaults are in
        /// place before the VinMax routine reads them.
        /// </summary>
        protected override OperationResult UpdateDutyCycleAndIlpp(int channelNum)
        {
            OperationResult result1, result2;
            if (Channels.getCalculation(channelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                result1 = UpdateDutyCycleAndIlppBoostVinMin(channelNum);
            }
            else
            {
                result1 = UpdateDutyCycleAndIlppBuckVinMin(channelNum);
            }

            if (Channels.getCalculation(channelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                result2 = UpdateDutyCycleAndIlppBoostVinMax(channelNum);
            }
            else
            {
                result2 = UpdateDutyCycleAndIlppBuckVinMax(channelNum);
            }

            OperationResult result3 = new OperationResult();
            result3.Success = result1.Success && result2.Success;
            result3.UserMessage = result1.UserMessage + result2.UserMessage;

            return result3;
        }

        /// <summary>
        /// Same pattern for the RMS currents: the VinMin routine runs first, then the VinMax
        /// routine, each buck or boost according to its flag. The order affects the WorstCaseRMS
        /// values, which each routine builds from both corners' stored RMS. The VinMax routine,
        /// running second, sees the fresh VinMin values, while the VinMin routine sees whatever
        /// VinMax held before.
        /// </summary>
        protected override OperationResult UpdateRMSCalculations(int channelNum, bool AnalyzingMultipleTimes)
        {
            OperationResult result1, result2;
            if (Channels.getCalculation(channelNum).TopologyVinMin == ControllerTopologies.Boost)
            {
                result1 = UpdateRMSCalculationsBoostVinMin(channelNum, AnalyzingMultipleTimes);
            }
            else
            {
                result1 = UpdateRMSCalculationsBuckVinMin(channelNum, AnalyzingMultipleTimes);
            }
            if (Channels.getCalculation(channelNum).TopologyVinMax == ControllerTopologies.Boost)
            {
                result2 = UpdateRMSCalculationsBoostVinMax(channelNum, AnalyzingMultipleTimes);
            }
            else
            {
                result2 = UpdateRMSCalculationsBuckVinMax(channelNum, AnalyzingMultipleTimes);
            }

            OperationResult result3 = new OperationResult();
            result3.Success = result1.Success && result2.Success;
            result3.UserMessage = result1.UserMessage + result2.UserMessage;

            return result3;
        }

        /// <summary>
        /// Boost RMS currents at VinMin, built from the stored DutyCycleMax, the VinMin ripple and
        /// the inductor part. The inductor part must be present, which the boost duty routine
        /// ensures. The off-time current slope comes from the rectifying element's voltage, the
        /// fall time from ripple and slope, and the offset current from input conditions. These
        /// three values and the switching frequency give the rectifier RMS. The switch, inductor,
        /// capacitors and sense resistor are then filled in, each corner value followed by a worst
        /// case over both corners.
        /// </summary>
        protected OperationResult UpdateRMSCalculationsBoostVinMin(int ChannelNum, bool AnalyzingMultipleTimes)
        {
            OperationResult result = new OperationResult();
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);
            double IoffsetMin;
            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            Inductor ind = (Inductor)(Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor));
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);
            double slopeOffTime;

            // Synchronous designs rectify through the low-side FET, so its VinMin voltage sets the
            // off-time slope. Asynchronous designs use the diode's forward voltage instead.
            if (_DesignCalcs.IsSynchronous)
                slopeOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(chInput.VinMin, chInput.Vout, chInput.IoutMax, calculation.DutyCycleMax, ind.DCR, ind.Value, Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMin.Voltage);
            else
                slopeOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(chInput.VinMin, chInput.Vout, chInput.IoutMax, calculation.DutyCycleMax, ind.DCR, ind.Value, Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMin.Voltage);

            double currentFallTime = RMSCurrentHelper.CalculateCurrentFallTime(inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent, slopeOffTime);
            IoffsetMin = RMSCurrentHelper.IoffsetBoost(chInput.VinMin, chInput.IoutMax, calculation.DutyCycleMax, inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent);

            Socket FetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            FetHigh.ActualCalulatedWithVinMin.RMSCurrent = RMSSwitchCalculationBoost.CalculateRMSCurrentSwitchVinMin(theInputs, _DesignCalcs, Channels, ChannelNum);

           
            Socket FetLow = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            Socket DiodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);

            double diodeMin = 0;
            // The one rectifier RMS value is stored on the low-side FET when the design is
            // synchronous and on the diode otherwise. The other socket keeps its previous value.
            diodeMin = RMSCurrentRectifierCalculationBoost.CalculateRMSCurrentRectifier(slopeOffTime, currentFallTime, IoffsetMin, theInputs.FrequencySwitching);
            if (_DesignCalcs.IsSynchronous)
            {
                FetLow.ActualCalulatedWithVinMin.RMSCurrent = diodeMin;
            }
            else
            {
                DiodeRectifier.ActualCalulatedWithVinMin.RMSCurrent = diodeMin;
            }

            // This goes through the dispatcher, which for a Boost VinMin corner calls the switch
            // and rectifier calculators again instead of reusing the values just stored.
            inductorSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInductorVinMin(ChannelNum);
            
            inductorSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(inductorSocket.ActualCalulatedWithVinMax.RMSCurrent, inductorSocket.ActualCalulatedWithVinMin.RMSCurrent);

            Socket OutBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            OutBulkSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForOutputCapVinMin(ChannelNum);
            OutBulkSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(OutBulkSocket.ActualCalulatedWithVinMax.RMSCurrent, OutBulkSocket.ActualCalulatedWithVinMin.RMSCurrent);

            Socket InBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
            // The input bulk socket may be absent, so it is checked. When present, it gets the
            // same input-capacitor RMS as the high-frequency input socket.
            if (InBulkSocket != null)
            {
                InBulkSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
                InBulkSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(InBulkSocket.ActualCalulatedWithVinMax.RMSCurrent, InBulkSocket.ActualCalulatedWithVinMin.RMSCurrent);
            }

            Socket InHighFreq = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            InHighFreq.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
            InHighFreq.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(InHighFreq.ActualCalulatedWithVinMax.RMSCurrent, InHighFreq.ActualCalulatedWithVinMin.RMSCurrent);

            Socket CurrentSense = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentSense);
            if (CurrentSense != null)
            {
                // The sense resistor carries the switch current, so its RMS is copied from the
                // high-side FET rather than calculated.
                CurrentSense.ActualCalulatedWithVinMin.RMSCurrent = FetHigh.ActualCalulatedWithVinMin.RMSCurrent;
                CurrentSense.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(CurrentSense.ActualCalulatedWithVinMax.RMSCurrent, CurrentSense.ActualCalulatedWithVinMin.RMSCurrent);
            }
            result.Success = true;
            return result;
        }


        /// <summary>
        /// Mirrors the VinMin routine using DutyCycleMin and the VinMax socket values. The offset
        /// variable here holds the VinMax-corner value.
        /// </summary>
        protected OperationResult UpdateRMSCalculationsBoostVinMax(int ChannelNum, bool AnalyzingMultipleTimes)
        {
            OperationResult result = new OperationResult();
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);
            double IoffsetMin=0;
            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            Inductor ind = (Inductor)(Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor));
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);
            double slopeOffTime;

          
            if (_DesignCalcs.IsSynchronous)
                slopeOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(chInput.VinMax, chInput.Vout, chInput.IoutMax, calculation.DutyCycleMin, ind.DCR, ind.Value, Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Voltage);
            else
                slopeOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(chInput.VinMax, chInput.Vout, chInput.IoutMax, calculation.DutyCycleMin, ind.DCR, ind.Value, Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMax.Voltage);

            double currentFallTime = RMSCurrentHelper.CalculateCurrentFallTime(inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent, slopeOffTime);
            IoffsetMin = RMSCurrentHelper.IoffsetBoost(chInput.VinMax, chInput.IoutMax, calculation.DutyCycleMin, inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent);

            Socket FetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            FetHigh.ActualCalulatedWithVinMax.RMSCurrent = RMSSwitchCalculationBoost.CalculateRMSCurrentSwitchVinMax(theInputs, _DesignCalcs, Channels, ChannelNum);


            Socket FetLow = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            Socket DiodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);

            double diodeMin = 0;
            diodeMin = RMSCurrentRectifierCalculationBoost.CalculateRMSCurrentRectifier(slopeOffTime, currentFallTime, IoffsetMin, theInputs.FrequencySwitching);
            if (_DesignCalcs.IsSynchronous)
            {
                FetLow.ActualCalulatedWithVinMax.RMSCurrent = diodeMin;
            }
            else
            {
                DiodeRectifier.ActualCalulatedWithVinMax.RMSCurrent = diodeMin;
            }

            inductorSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInductorVinMax(ChannelNum);

            inductorSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(inductorSocket.ActualCalulatedWithVinMax.RMSCurrent, inductorSocket.ActualCalulatedWithVinMin.RMSCurrent);

            Socket OutBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            OutBulkSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForOutputCapVinMax(ChannelNum);
            OutBulkSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(OutBulkSocket.ActualCalulatedWithVinMax.RMSCurrent, OutBulkSocket.ActualCalulatedWithVinMin.RMSCurrent);

            Socket InBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
            if (InBulkSocket != null)
            {
                InBulkSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInputCapVinMax(ChannelNum);
                InBulkSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(InBulkSocket.ActualCalulatedWithVinMax.RMSCurrent, InBulkSocket.ActualCalulatedWithVinMin.RMSCurrent);
            }

            Socket InHighFreq = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            InHighFreq.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInputCapVinMax(ChannelNum);
            InHighFreq.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(InHighFreq.ActualCalulatedWithVinMax.RMSCurrent, InHighFreq.ActualCalulatedWithVinMin.RMSCurrent);

            Socket CurrentSense = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentSense);
            if (CurrentSense != null)
            {
                CurrentSense.ActualCalulatedWithVinMax.RMSCurrent = FetHigh.ActualCalulatedWithVinMax.RMSCurrent;
                CurrentSense.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(CurrentSense.ActualCalulatedWithVinMax.RMSCurrent, CurrentSense.ActualCalulatedWithVinMin.RMSCurrent);
            }
            result.Success = true;
            return result;
        }

        /// <summary>
        /// Buck RMS currents at VinMax. The inductor, high-side switch and rectifier values come
        /// from the dispatching helpers and the inherited switch calculation. The rectifier value
        /// goes to the low-side FET when synchronous, or to the diode only if a diode part is
        /// present. The output bulk socket gets a worst case across corners. The input capacitor
        /// RMS is written at the end in every case.
        /// </summary>
        protected OperationResult UpdateRMSCalculationsBuckVinMax(int ChannelNum, bool AnalyzingMultipleTimes)
        {
            OperationResult result = new OperationResult();
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);

            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            inductorSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInductorVinMax(ChannelNum);


            Socket FetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            MosFET FetHighPart = (MosFET)(Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide));
            FetHigh.ActualCalulatedWithVinMax.RMSCurrent = this.CalculateRMSCurrentSwitchVinMax(ChannelNum);


            Socket FetLow = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            MosFET FetLowPart = (MosFET)(Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETLowSide));

            Socket DiodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            Diode diodePart = (Diode)Channels.getSocketComponent(ChannelNum, ElementRoles.DiodeRectifier);

            // In the asynchronous branch, a diode socket with no part leaves the diode RMS
            // untouched.
            if (_DesignCalcs.IsSynchronous)
                FetLow.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentRectifierVinMax(ChannelNum);
            else
                if (diodePart != null) DiodeRectifier.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentRectifierVinMax(ChannelNum);

            Socket OutBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            OutBulkSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForOutputCapVinMax(ChannelNum);
            OutBulkSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(OutBulkSocket.ActualCalulatedWithVinMax.RMSCurrent, OutBulkSocket.ActualCalulatedWithVinMin.RMSCurrent);

            Socket InHighFreq = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            Capacitor InHighFreqPart = (Capacitor)(Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorInHighFreq));
            Socket InBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
            Capacitor InBulkPart = (Capacitor)(Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorInBulk));

            double rmsCurrent;

            // The loss block runs only when DesignID has a value above 0 and
            // AnalyzingMultipleTimes is set. Parts that are missing or empty get no loss written,
            // and both input sockets use the same RMS current.
            if (DesignID.HasValue)
            {
                if (DesignID <= 0) // No Op -- only needed for (in)direct production flows
                {
                }
                else
                {
                    if (AnalyzingMultipleTimes)
                    {
                        rmsCurrent = CalculateRMSCurrentForInputCapVinMax(ChannelNum);
                        InHighFreq.ActualCalulatedWithVinMax.RMSCurrent = rmsCurrent;
                        // Capacitor loss is I²·MaxESR. Example: 2 A RMS through 10 mΩ gives 0.04
                        // W.
                        if (InHighFreqPart != null && InHighFreqPart.isEmpty() == false)
                            InHighFreq.ActualCalulatedWithVinMax.Loss = rmsCurrent * rmsCurrent * InHighFreqPart.MaxESR;

                        if (InBulkPart != null && InBulkPart.isEmpty() == false)
                            InBulkSocket.ActualCalulatedWithVinMax.Loss = rmsCurrent * rmsCurrent * InBulkPart.MaxESR;

                    }
                }
            }
            // This runs regardless of DesignID, so the high-frequency input RMS at VinMax always
            // reflects the current state, even when the loss block has already set it.
            InHighFreq.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInputCapVinMax(ChannelNum);
            if (InBulkSocket != null)
                InBulkSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInputCapVinMax(ChannelNum);

            result.Success = true;
            return result;
        }

        /// <summary>
        /// Same structure as the buck VinMax routine, but at the VinMin corner. It adds a
        /// worst-case search for the high-frequency input capacitor, which runs when DesignID is
        /// positive and AnalyzingMultipleTimes is off. The search estimates the largest
        /// input-capacitor RMS across the input range and stores that point's RMS, Vin, duty and
        /// ripple in InHighFreq.WorstCaseRMS.
        /// </summary>
        protected OperationResult UpdateRMSCalculationsBuckVinMin(int ChannelNum, bool AnalyzingMultipleTimes)
        {
            OperationResult result = new OperationResult();
            DesignInput theInputs = _DesignSpecToUse;
            DesignInputChannel chInput = theInputs.GetChannel(ChannelNum);

            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            inductorSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInductorVinMin(ChannelNum);


            Socket FetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            MosFET FetHighPart = (MosFET)(Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide));
            FetHigh.ActualCalulatedWithVinMin.RMSCurrent = this.CalculateRMSCurrentSwitchVinMin(ChannelNum);


            Socket FetLow = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            MosFET FetLowPart = (MosFET)(Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETLowSide));

            Socket DiodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            Diode diodePart = (Diode)Channels.getSocketComponent(ChannelNum, ElementRoles.DiodeRectifier);

            if (_DesignCalcs.IsSynchronous)
                FetLow.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentRectifierVinMin(ChannelNum);
            else
                if (diodePart != null) DiodeRectifier.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentRectifierVinMin(ChannelNum);

            Socket OutBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            OutBulkSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForOutputCapVinMin(ChannelNum);
            OutBulkSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(OutBulkSocket.ActualCalulatedWithVinMax.RMSCurrent, OutBulkSocket.ActualCalulatedWithVinMin.RMSCurrent);

            Socket InHighFreq = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            Capacitor InHighFreqPart = (Capacitor)(Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorInHighFreq));
            Socket InBulkSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
            Capacitor InBulkPart = (Capacitor)(Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorInBulk));

            double rmsCurrent;
           
            
            if (DesignID.HasValue)
            {
                if (DesignID <= 0) // No Op -- only needed for (in)direct production flows
                {
                }
                else
                {
                    if (AnalyzingMultipleTimes)
                    {
                        rmsCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
                        InHighFreq.ActualCalulatedWithVinMin.RMSCurrent = rmsCurrent;
                        if (InHighFreqPart != null && InHighFreqPart.isEmpty() == false)
                            InHighFreq.ActualCalulatedWithVinMin.Loss = rmsCurrent * rmsCurrent * InHighFreqPart.MaxESR;

                        if (InBulkPart != null && InBulkPart.isEmpty() == false)
                            InBulkSocket.ActualCalulatedWithVinMin.Loss = rmsCurrent * rmsCurrent * InBulkPart.MaxESR;

                    }
                    else
                    {
                        //These statement block numbers are for the spreadsheet
                        double Duty = 0;
                        double Ilpp = 0;
                        double Vin = 0;
                        double FetHighResistance = 0;
                        double FetLowResistance = 0;
                        string tempMessage;

                        Inductor indPart = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

                        // DeltaVin is clamped at zero, so an inverted range behaves like a single
                        // voltage. A span of 1 V or less is evaluated once at its midpoint, so
                        // 11.5–12.3 V gives 11.9 V. A wider span is sampled at 20 points.
                        double DeltaVin = chInput.VinMax - chInput.VinMin;
                        if(DeltaVin<0.0)
                            DeltaVin=0.0;
                        //Rule for Enumeration and solving the equations.
                        if (DeltaVin <= 1.0)
                        {
                            //Statement block -- Make sure to convert down to VinMin Rms CalculateRMSCurrentForInputCapVinMin()
                            //This is what we use to find the max RMS Current for the InputCaps is that the Duty Cycle is high at VinMin and the Rms in this scenario is maximized.
                            //While in the typical range, for a nominal input voltage, you want to minimize the RMS value of the capacitor because RMS value is
                            //approximately inversely proportional to the Frequecy of operation.  So a low duty-cycle and longer off time per cycle means that your
                            //RMS Current is maximized.  The reason is the capactitor takes more time to recharge the input Cap per cycle, where the Frequency is maximizing the
                            //RMS current across the capactior due to the Charge pulses. 
                            Vin = (chInput.VinMax + chInput.VinMin) / 2.0;
                            // The midpoint case uses the VinMax corner's stored FET resistance. In
                            // asynchronous designs, the diode's VinMax resistance takes the place
                            // of the low-side FET.
                            FetHighResistance = FetHigh.ActualCalulatedWithVinMax.Resistance;
                            if (_DesignCalcs.IsSynchronous)
                            { 
                                FetLowResistance = FetLow.ActualCalulatedWithVinMax.Resistance;
                            }
                            else
                            {
                                FetLowResistance = DiodeRectifier.ActualCalulatedWithVinMax.Resistance;
                            }
                            
                            Duty = DutyCycleCalculation.CalculateDutyCycleMinWorst(theInputs, Channels,
                                                            ChannelNum, FetHighResistance, FetLowResistance, Vin);
                            
                            // Ripple = Duty·(Vin − Vout − IoutMax·(Rlow + DCR)) /
                            // (L·FrequencySwitchingMin). Example: Duty 0.5, Vin 10 V, Vout 5 V,
                            // IoutMax 2 A, Rlow 20 mΩ and DCR 30 mΩ give 4.9 × 0.5 = 2.45. With 10
                            // µH at 400 kHz the denominator is 4, so the ripple is about 0.61 A.
                            // Using the minimum frequency gives the largest ripple for a positive
                            // numerator.
                            Ilpp = Duty*(Vin - chInput.Vout - chInput.IoutMax * (FetLowResistance + indPart.DCR)) / (indPart.Value * _DesignCalcs.FrequencySwitchingMin);
                            InHighFreq.WorstCaseRMS.RMSCurrent = RMSCurrentCapacitorInputCalculationBuck.CalculateRMSCurrentInputCaps(chInput.IoutMax,
                                                                Ilpp, Duty);
                            InHighFreq.WorstCaseRMS.Vin = Vin;
                            InHighFreq.WorstCaseRMS.DutyCycle = Duty;
                            InHighFreq.WorstCaseRMS.PeakToPeakCurrent = Ilpp;
                        }
                        else if (DeltaVin > 1.0)
                        {

                            double Vin1 = 0;
                            //Enumerate Vin, Find Duty, Ilpp, RmsSwitching, RmsCap.  Choose the one with the highest Rms Cap.
                            List<RMSPoint> rmsPoints = new List<RMSPoint>();
                            for (int i = 0; i < 20; i++)
                            {
                                // Samples start at VinMin and step by DeltaVin/20, so the 20
                                // points cover VinMin up to VinMin + 0.95·DeltaVin and never reach
                                // VinMax itself. For example, 8–28 V gives 8, 9, … 27 V. The
                                // clamps keep every sample inside the input range.
                                Vin1 = chInput.VinMin + ((DeltaVin / 20.0) * i);
                                if (Vin1 > chInput.VinMax)
                                    Vin1 = chInput.VinMax;
                                else if (Vin1 < chInput.VinMin)
                                    Vin1 = chInput.VinMin;

                                // On-resistance is recalculated for each sample from the gate
                                // voltage the driver produces at that input, using the VinMax
                                // corner's junction temperature.
                                double fetHighGateVoltage = GateVoltageBehaviorHighSide.CaclulateGateVoltage(Vin1);
                                FetHighResistance = FetHighPart.CalcMosFETRdson(fetHighGateVoltage,FetHigh.ActualCalulatedWithVinMax.JunctionTemperature, out tempMessage);
                                if (_DesignCalcs.IsSynchronous)
                                {
                                    double fetLowGateVoltage = GateVoltageBehaviorLowSide.CaclulateGateVoltage(Vin1);
                                    if (FetLowPart != null && FetLowPart.isEmpty() == false)
                                        FetLowResistance = FetLowPart.CalcMosFETRdson(fetLowGateVoltage, FetLow.ActualCalulatedWithVinMax.JunctionTemperature, out tempMessage);
                                    else
                                    {
                                        double rmsDiodeCurrent = RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
                                        // Without a real low-side FET in a synchronous design, an
                                        // equivalent resistance is derived as a 0.2 V drop divided
                                        // by the rectifier RMS current, so 0.2 V / 2 A = 0.1 Ω.
                                        // Zero current maps to 1e11 Ω instead of dividing by zero.
                                        FetLowResistance = (rmsDiodeCurrent==0)? 100000000000.0: 0.2/rmsDiodeCurrent ;
                                    }
                                }
                                else
                                {
                                    if (diodePart != null && diodePart.isEmpty() == false)
                                    {
                                        FetLowResistance = DiodeRectifier.ActualCalulatedWithVinMin.Resistance;
                                    }
                                    else
                                    {
                                        // Without a diode part, a 0.7 V drop divided by IoutMax
                                        // serves as the equivalent resistance, so 0.7 V / 3.5 A =
                                        // 0.2 Ω. A real diode uses its stored VinMin resistance
                                        // instead.
                                        double fakeDiodeResistance = 0.7;
                                        FetLowResistance = fakeDiodeResistance / chInput.IoutMax;
                                    }
                                }
                                // Each sample's duty comes from the worst-case minimum-duty
                                // calculator with that sample's resistances and Vin1, and its
                                // ripple uses the same formula as the single-point case.
                                Duty = DutyCycleCalculation.CalculateDutyCycleMinWorst(theInputs, Channels,
                                                            ChannelNum, FetHighResistance, FetLowResistance, Vin1);
                                Ilpp = Duty*(Vin1 - chInput.Vout - chInput.IoutMax * (FetLowResistance + indPart.DCR)) / (indPart.Value * _DesignCalcs.FrequencySwitchingMin);
                                RMSPoint p = new RMSPoint();
                                p.RMSValue = RMSCurrentCapacitorInputCalculationBuck.CalculateRMSCurrentInputCaps(chInput.IoutMax,
                                                                        Ilpp, Duty);
                                p.VinValue = Vin1;
                                p.DutyValue = Duty;
                                p.ILppValue = Ilpp;
                                rmsPoints.Add(p);
                                
                            }
                            // A value of -1 in all four fields marks a sweep that collected no
                            // points.
                            if (rmsPoints.Count < 1)
                            {
                                InHighFreq.WorstCaseRMS.RMSCurrent = -1;
                                InHighFreq.WorstCaseRMS.Vin = -1;
                                InHighFreq.WorstCaseRMS.DutyCycle = -1;
                                InHighFreq.WorstCaseRMS.PeakToPeakCurrent = -1;
                            }
                            else
                            {
                                // RMSPoint's own comparison decides the sort order. The last entry
                                // is taken as the worst case, and its four values are copied into
                                // WorstCaseRMS.
                                rmsPoints.Sort();
                                InHighFreq.WorstCaseRMS.RMSCurrent = rmsPoints[rmsPoints.Count-1].RMSValue;
                                InHighFreq.WorstCaseRMS.Vin = rmsPoints[rmsPoints.Count - 1].VinValue;
                                InHighFreq.WorstCaseRMS.DutyCycle = rmsPoints[rmsPoints.Count - 1].DutyValue;
                                InHighFreq.WorstCaseRMS.PeakToPeakCurrent = rmsPoints[rmsPoints.Count - 1].ILppValue;
                            }

                        }
                        InHighFreq.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
                        if (InBulkSocket != null)
                            InBulkSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
                    }
                    
                }
            }
           
            // Recalculated after the DesignID block so the VinMin input-capacitor RMS is set on
            // every path, including when DesignID is missing or not positive.
            InHighFreq.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
            if (InBulkSocket != null)
                InBulkSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInputCapVinMin(ChannelNum);

            result.Success = true;
            return result;
        }

        /// <summary>
        /// Sets part-selection voltage targets from the channel's peak input and output voltages.
        /// The switching elements (both FETs and the diode) get the input voltage in an all-Buck
        /// channel, the output voltage in an all-Boost channel, and the larger of the two in a
        /// mixed channel. Output capacitors are sized from the peak output and input capacitors
        /// from the peak input, each with a rounded rating target and a ceramic derating. Sockets
        /// that do not exist are skipped.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            OperationResult result = new OperationResult();
            ControllerTopologies VinMinToplogy = Channels.getCalculation(ChannelNum).TopologyVinMin;
            ControllerTopologies VinMaxToplogy = Channels.getCalculation(ChannelNum).TopologyVinMax;
            Socket ChannelSocket;

            double VinMaxVoltageSpecification = CalculatePeakInputVoltage(ChannelNum);
            double VoutMaxVotlageSpecification = CalculatePeakOutputVoltage(ChannelNum);

            //Mosfet High
            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            if (ChannelSocket != null)
            {
                // Example: in a mixed channel with peak input 16 V and peak output 12 V the target
                // is 16 V. With peak input 10 V and peak output 12 V it would be 12 V.
                if (VinMaxToplogy == VinMinToplogy && VinMaxToplogy == ControllerTopologies.Buck)
                {
                    Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).Target.VoltageMax = VinMaxVoltageSpecification;
                }
                else if (VinMaxToplogy == VinMinToplogy && VinMaxToplogy == ControllerTopologies.Boost)
                {
                    Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).Target.VoltageMax = VoutMaxVotlageSpecification;
                }
                else
                {
                    Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).Target.VoltageMax = DesignCalculations.GetLarger(VinMaxVoltageSpecification, VoutMaxVotlageSpecification);
                }
            }
            
            
            //Mosfet Low
            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            if (ChannelSocket != null)
            {
                if (VinMaxToplogy == VinMinToplogy && VinMaxToplogy == ControllerTopologies.Buck)
                    ChannelSocket.Target.VoltageMax = VinMaxVoltageSpecification;
                else if (VinMaxToplogy == VinMinToplogy && VinMaxToplogy == ControllerTopologies.Boost)
                    ChannelSocket.Target.VoltageMax = VoutMaxVotlageSpecification;
                else
                    ChannelSocket.Target.VoltageMax = DesignCalculations.GetLarger(VinMaxVoltageSpecification, VoutMaxVotlageSpecification);
            }

            //Diode Rectifier
            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            if (ChannelSocket != null)
            {
                if (VinMaxToplogy == VinMinToplogy && VinMaxToplogy == ControllerTopologies.Buck)
                    ChannelSocket.Target.VoltageMax = VinMaxVoltageSpecification;
                else if (VinMaxToplogy == VinMinToplogy && VinMaxToplogy == ControllerTopologies.Boost)
                    ChannelSocket.Target.VoltageMax = VoutMaxVotlageSpecification;
                else
                    ChannelSocket.Target.VoltageMax = DesignCalculations.GetLarger(VinMaxVoltageSpecification, VoutMaxVotlageSpecification);
            }


            //CapactitorOutput
            double OutCapVoltageSpec = Capacitor.FindReasonableVoltageRatingForVoltage(VoutMaxVotlageSpecification);
            // The rating target comes from FindReasonableVoltageRatingForVoltage applied to the
            // peak output. It is computed once and shared by all three output capacitor sockets,
            // while VoltageMax and the derating use the unrounded peak.
            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            if (ChannelSocket != null)
            {
                ChannelSocket.Target.VoltageMax = VoutMaxVotlageSpecification;
                ChannelSocket.Target.VoltageRatingTarget = OutCapVoltageSpec;
                ChannelSocket.SetCeramicCapDerating(VoutMaxVotlageSpecification);
            }

            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            if (ChannelSocket != null)
            {
                ChannelSocket.Target.VoltageMax = VoutMaxVotlageSpecification;
                ChannelSocket.Target.VoltageRatingTarget = OutCapVoltageSpec;
                ChannelSocket.SetCeramicCapDerating(VoutMaxVotlageSpecification);
            }
               
            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
            if (ChannelSocket != null)
            {
                ChannelSocket.Target.VoltageMax = VoutMaxVotlageSpecification;
                ChannelSocket.Target.VoltageRatingTarget = OutCapVoltageSpec;
                ChannelSocket.SetCeramicCapDerating(VoutMaxVotlageSpecification);
            }
            
            //CapacitorInput
            double InputCapVoltageSpec = Capacitor.FindReasonableVoltageRatingForVoltage(VinMaxVoltageSpecification);
            // The input capacitors follow the same scheme, based on the peak input voltage. The
            // bulk input socket is optional and is skipped when absent.
            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            if (ChannelSocket != null)
            {
                ChannelSocket.Target.VoltageMax = VinMaxVoltageSpecification;
                ChannelSocket.Target.VoltageRatingTarget = InputCapVoltageSpec;
                ChannelSocket.SetCeramicCapDerating(VinMaxVoltageSpecification);
            }

            ChannelSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
            if (ChannelSocket != null)
            {
                ChannelSocket.Target.VoltageMax = VinMaxVoltageSpecification;
                ChannelSocket.Target.VoltageRatingTarget = InputCapVoltageSpec;
                ChannelSocket.SetCeramicCapDerating(VinMaxVoltageSpecification);
            }


            result.Success = true;
            return result;
        }

        /// <summary>
        /// Does no work for this topology and always reports success, with a message that begins
        /// with a newline.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult result = new OperationResult(true,"\nDecouple Complete.");
            return result;
        }

    }
}
