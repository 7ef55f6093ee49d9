/*
 * Sets up and runs the boost (step-up) converter variant of the Design engine. The constructor
 * puts boost versions of the calculator strategies into inherited properties, and the overrides
 * below call those calculators. DesignInputChecks rejects channels where Vout is below VinMax or
 * the ideal duty cycle is out of range. PreCalculate_Basic_Design_Information_For_Part_Selection
 * calls UpdateDutyCycleAndIlpp, which stores the duty-cycle bounds in the channel calculation and
 * the inductor ripple on the inductor socket. UpdateRMSCalculations reads those stored values to
 * fill RMS currents on each socket, and UpdateVoltageCalculations sets voltage stress and rating
 * targets. All of these share state through _DesignSpecToUse, _DesignCalcs, _Controller and
 * Channels, so the duty and ripple update has to run before the RMS update.
 */
using System;


using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// The DesignBoost inherits from Design and sets up the following
    /// calculators:
    /// IlppCalculation (InductorPeakToPeakCalculationBoost)
    /// </summary>
    public class DesignBoost : Design
    {
        #region Constructor

        /// <summary>
        /// Default Boost constructor sets up calculators
        /// </summary>
        public DesignBoost() : base()
        {
            #region Setup Analog Calculators

            //
            // InductorPeakToPeakCalculationBoost sets the peak to peak current of the inductor
            //
            this.IlppCalculation = new Calculation.AnalogCalculators.InductorPeakToPeak.InductorPeakToPeakCalculationBoost();
            // Boost versions of the capacitor ripple-current calculators. The input one is called
            // directly by CalculateRMSCurrentForInputCapVinMax and
            // CalculateRMSCurrentForInputCapVinMin further down.
            this.RMSCurrentCapacitorOutputCalculation = new Calculation.AnalogCalculators.RMSCurrentOutputCapacitor.RMSCurrentCapacitorOutputCalculationBoost();
            this.RMSCurrentCapacitorInputCalculation = new Calculation.AnalogCalculators.RMSCurrentInputCapacitor.RMSCurrentCapacitorInputCalculationBoost();
            //
            // RMSSwitchCalculationBoost
            //
            this.RMSSwitchCalculation = new Calculation.AnalogCalculators.RMSCurrentSwitch.RMSCurrentSwitchCalculationBoost();

            //
            // RMSRectifierCalculationBoost
            //
            this.RMSRectifierCalculation = new Calculation.AnalogCalculators.RMSCurrentRectifier.RMSCurrentRectifierCalculationBoost();

            //
            // RMSInductorCalculationBoost
            //
            this.RMSCurrentInductorCalculation = new Calculation.AnalogCalculators.RMSCurrentInductor.RMSCurrentInductorCalculationBoost();

            //
            // OutputRippleVoltageCalculationBoost
            //
            this.OutputRippleVoltageCalculation = new Calculation.AnalogCalculators.OutputVoltageRipple.OutputRippleVoltageCalculationBoost();

            //
            // OutputRippleVoltageCalculationBoost
            //
            this.OutputRippleVoltageCalculation = new Calculation.AnalogCalculators.OutputVoltageRipple.OutputRippleVoltageCalculationBoost();

            //
            // DutyCycleCalculationBoost
            //
            this.DutyCycleCalculation = new Calculation.AnalogCalculators.DutyCycle.DutyCycleCalculationBoost();

            //
            // FrequencyAdjustment
            //
            this.FrequencyAdjustment = new Calculation.AnalogCalculators.AdjustableSwitchingFrequency.SwitchingFrequencyAdjustmentDefault();
            #endregion

            #region Setup persistence
            //
            // PartSpecification for the UVP database
            //
            this.PartSpecificationCapacitorOutputBulk = new EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorBoost();

            #endregion
            // Boost diode loss calculator, stored in the inherited DiodeLosses property like the
            // calculators above.
            this.DiodeLosses = new Calculation.AnalogCalculators.DiodeLoss.DiodeLossCalculationBoost();
        }
        #endregion
        #region Public Functions

        /// <summary>
        /// Returns the feasible output voltage range for this controller
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        public override OperationResult GetOutputVoltage(int ChannelNum, out double VoltageOutput, out double VoltageOutputMinLimit, out double VoltageOutputMaxLimit)
        {
            // The requested Vout is passed back unchanged; only the two limits around it are
            // derived.
            VoltageOutput = this._DesignSpecToUse.GetChannel(ChannelNum).Vout;
            // A boost's highest output comes from the lowest input at the largest duty: Vout = Vin
            // / (1 - D). Example: VinMin 3 V and DutyCycleMax 0.9 give 3 * 10 = 30 V before the
            // controller cap is applied.
            VoltageOutputMaxLimit = this._DesignSpecToUse.GetChannel(ChannelNum).VinMin * (1 / (1 - this._Controller.DutyCycleMax));
            // The controller's VoutMax replaces the derived limit only when it is lower. The
            // reported ceiling is therefore the tighter of the two.
            if (this._Controller.VoutMax < VoltageOutputMaxLimit)
            {
                VoltageOutputMaxLimit = this._Controller.VoutMax;
            }
            // Frequency times minimum on-time is the smallest duty cycle the controller can
            // produce. Example: 500000 Hz and 100e-9 s give 0.05, so with VinMax 5 V the lowest
            // reachable Vout is 5 / 0.95, about 5.26 V.
            double minOnTime = ((double)this._DesignSpecToUse.FrequencySwitching) * this._Controller.MinimumControllableOnTime;
            VoltageOutputMinLimit = this._DesignSpecToUse.GetChannel(ChannelNum).VinMax * (1 / (1 - minOnTime));
            // Likewise the floor is raised to the controller's VoutMin when that is higher than
            // the limit derived from the minimum on-time.
            if (this._Controller.VoutMin > VoltageOutputMinLimit)
            {
                VoltageOutputMinLimit = this._Controller.VoutMin;
            }
            // Vout is not compared with the limits here, so this result reports success for any
            // channel that can be read.
            return new OperationResult(true, "GetOutputVoltage Succeeded.");
        }

        /// <summary>
        /// This function does an Vin minimum check to see whether the Design INputs are enough to
        /// set up the power supply.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CheckMinimumVin(int ChannelNum)
        {
            DesignInput StepDownInput = this._DesignSpecToUse;
            DesignInputChannel StepDownInputChannel = this._DesignSpecToUse.GetChannel(ChannelNum);
            double OutputVoltage = StepDownInputChannel.Vout;
            double OutputCurrent = StepDownInputChannel.IoutMax;
            // The high-side resistance, diode drop, inductor DCR and sense resistance all come
            // from the inherited Estimate helpers for this channel, not from the sockets.
            double HighSideRDS = EstimateMosFetHighVinMin(ChannelNum);
            double DiodeValue = EstimateDiodeValue(ChannelNum);
            double inductorDCR = EstimateInductorDCR(ChannelNum);
            double SenseResistorValue = EstimateCurrentSenseResistorValue(ChannelNum);

            // Smallest input that can deliver IoutMax at Vout once the resistive drops are
            // included. Example: Rhs 0.05, Rsense 0.01, DCR 0.04 Ω, Iout 2 A, Vout 12 V, diode 0.4
            // V. First term -0.06 * 2 = -0.12. Square root of 0.1 * 2 * 12.4 = 2.48 is 1.575,
            // doubled 3.15. Result is about 3.03 V.
            double MinimumVin = ((-HighSideRDS) - SenseResistorValue) * OutputCurrent + 2 * Math.Sqrt((HighSideRDS + SenseResistorValue + inductorDCR) * OutputCurrent * (OutputVoltage + DiodeValue));

            OperationResult operationResults = new OperationResult();
            operationResults.Success = true;

            // The check fails only when the estimate is strictly above the specified VinMin; an
            // equal value passes. The message rounds the estimate to two decimals.
            if (MinimumVin > StepDownInputChannel.VinMin) // Based on internal calculations, and estimates --> We cannot meet the minimum Vin---> Return failed
            {
                operationResults.AddToUserMessage("Vin minimum should be at least " + Math.Round(MinimumVin, 2) + "V.");
                operationResults.Success = false;
            }

            // On success the result carries no user message, only Success = true.
            return operationResults;
        }

        /// <summary>
        /// This function updates all the important calculations duty cycle and the Ilpp, etc.
        /// </summary>
        protected override OperationResult UpdateDutyCycleAndIlpp(int ChannelNum)
        {
            // 
            // Inits
            //
            DesignInput DesignInputUsed = this._DesignSpecToUse;
            DesignInputChannel DesInputChannelUsed = this._DesignSpecToUse.GetChannel(ChannelNum);
            double DutyMax, tempIlpp, tempIlppMax;
            // Sockets and components may be null when a role has no part yet. The casts pass null
            // through, and the branches below supply defaults for that case.
            Socket DiodeRectifierSocket = this.Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            Socket MosFETHighSideSocket = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Resistor CurrentSenseResistorWithExtraAccuracyChecks = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);
            Inductor InductorUsed = (Inductor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            //
            // Set local variables to shorten names
            //
            double VoutControllerBoost = DesInputChannelUsed.Vout, VinMax = DesInputChannelUsed.VinMax, VinMin = DesInputChannelUsed.VinMin;
            double IoutMax = DesInputChannelUsed.IoutMax;
            double FrequencySwitching = DesignInputUsed.FrequencySwitching;

            //
            // These VinMax and Vinmin are the lowside and highside values which need to be calculated for.
            // temp variable to shorten
            double ActualMosFETRSocketValueAtVinMax, ActualMosFETRSocketValueAtVinMin;
            // Low-side resistances for both input corners. In this method they are used only as
            // extra arguments to the two ripple calculations.
            GetLowSideResitanceForChannel(ChannelNum, out ActualMosFETRSocketValueAtVinMax, out ActualMosFETRSocketValueAtVinMin);
            double CurrentSenseResistorValue = 0;
            // Sense resistance priority: a resistor in the socket wins, then the controller's
            // internal sense resistor, then a 0.01 Ω default when neither exists. An empty socket
            // part counts as 0 Ω.
            if (CurrentSenseResistorWithExtraAccuracyChecks == null && this._InternalRsenseResistor == null)
            {
                CurrentSenseResistorValue = 0.01;
            }
            else if (CurrentSenseResistorWithExtraAccuracyChecks == null && this._InternalRsenseResistor != null)
            {
                CurrentSenseResistorValue = ((Resistor)_InternalRsenseResistor.Component).Value;
            }
            else if (CurrentSenseResistorWithExtraAccuracyChecks.isEmpty())
            {
                CurrentSenseResistorValue = 0;
            }
            else
            {
                CurrentSenseResistorValue = CurrentSenseResistorWithExtraAccuracyChecks.Value;
            }

            // A zero high-side resistance is replaced by 0.01 Ω in the socket itself, not just
            // locally. Any later reader of that socket then sees 0.01 Ω instead of 0.
            if (MosFETHighSideSocket != null)
            {
                if (MosFETHighSideSocket.ActualCalulatedWithVinMax.Resistance == 0)
                {
                    MosFETHighSideSocket.ActualCalulatedWithVinMax.Resistance = 0.01;
                }
                if (MosFETHighSideSocket.ActualCalulatedWithVinMin.Resistance == 0)
                {
                    MosFETHighSideSocket.ActualCalulatedWithVinMin.Resistance = 0.01;
                }
            }

            double ActualMosFETRSocketValueAtVinMaxForHighSideFET;
            double ActualMosFETRSocketValueAtVinMinForHighSideFET;
            // Without a high-side socket, 0.1 Ω is used locally for both corners and nothing is
            // stored.
            if (MosFETHighSideSocket != null)
            {
                ActualMosFETRSocketValueAtVinMaxForHighSideFET = MosFETHighSideSocket.ActualCalulatedWithVinMax.Resistance;
                ActualMosFETRSocketValueAtVinMinForHighSideFET = MosFETHighSideSocket.ActualCalulatedWithVinMin.Resistance;
            }
            else
            {
                ActualMosFETRSocketValueAtVinMaxForHighSideFET = 0.1;
                ActualMosFETRSocketValueAtVinMinForHighSideFET = 0.1;
            }
            // As with the FET, a zero diode forward voltage is written back into the socket as 0.2
            // V at both corners.
            if (DiodeRectifierSocket != null)
            {
                if (DiodeRectifierSocket.ActualCalulatedWithVinMax.Voltage == 0)
                {
                    DiodeRectifierSocket.ActualCalulatedWithVinMax.Voltage = 0.2;
                }
                if (DiodeRectifierSocket.ActualCalulatedWithVinMin.Voltage == 0)
                {
                    DiodeRectifierSocket.ActualCalulatedWithVinMin.Voltage = 0.2;
                }
                double ActualDiodeForwardWithVinMax = DiodeRectifierSocket.ActualCalulatedWithVinMax.Voltage;
                double ActualDiodeForwardWithVinMin = DiodeRectifierSocket.ActualCalulatedWithVinMin.Voltage;
            }
            double ActualInductanceSocketValue, ActualInductorDCRSocketValue;
            // With no inductor selected, a 1 µH, 0.08 Ω part is created and stored in the channel.
            // Later code, including UpdateRMSCalculations, then finds an inductor in the socket
            // and can read its DCR and Value.
            if (InductorUsed == null)
            {
                ActualInductanceSocketValue = 1E-6;
                ActualInductorDCRSocketValue = 0.08;
                InductorUsed = new Inductor();
                InductorUsed.DCR = ActualInductorDCRSocketValue;
                InductorUsed.Value = ActualInductanceSocketValue;
                this.Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, InductorUsed);
            }
            else
            {
                ActualInductanceSocketValue = InductorUsed.Value;
                ActualInductorDCRSocketValue = InductorUsed.DCR;
            }


            ///
            /// Step 1. Calculate Dmax, Dmin
            ///
            if (VoutControllerBoost <= VinMax) // Addition PFM condition 12/4/2012
            {
                // When Vout does not exceed VinMax, the duty cycle is forced to 1 instead of being
                // calculated. DesignInputChecks rejects Vout below VinMax, so after those checks
                // this happens only when Vout equals VinMax.
                DutyMax = 1;
            }
            else
            {
                // Maximum duty belongs to the VinMin corner, so it uses the high-side resistance
                // taken at VinMin.
                DutyMax = this.DutyCycleCalculation.CalculateDutyCycleMax(DesignInputUsed, this.Channels, ChannelNum, ActualMosFETRSocketValueAtVinMinForHighSideFET, CurrentSenseResistorValue);
            }

            DesignChannelCalculation DesignChannelCalculationBoost = this.Channels.getCalculation(ChannelNum);
            // Only values in (0, 1] are accepted, so the forced 1 passes. On failure the method
            // returns before storing anything, and DutyCycleMax keeps its previous value.
            if (DutyMax > 1 || DutyMax <= 0)
            {
                return new OperationResult(false, "Calculation for Max Duty Cycle Failed.");
            }
            else
            {
                DesignChannelCalculationBoost.DutyCycleMax = DutyMax;
            }

            // The DutyMax local is reused here to hold the minimum duty cycle.
            if (VoutControllerBoost <= VinMax) // Addition PFM condition 12/4/2012
            {
                DutyMax = 1;
            }
            else
            {
                // Minimum duty belongs to the VinMax corner, hence the high-side resistance taken
                // at VinMax.
                DutyMax = this.DutyCycleCalculation.CalculateDutyCycleMin(DesignInputUsed, this.Channels, ChannelNum, ActualMosFETRSocketValueAtVinMaxForHighSideFET, CurrentSenseResistorValue);
            }
            // Same accepted range as for the maximum, (0, 1]. A failure leaves DutyCycleMin
            // unchanged.
            if (DutyMax > 1 || DutyMax <= 0)
            {
                return new OperationResult(false, "Calculation for Min Duty Cycle Failed.");
            }
            else
            {
                DesignChannelCalculationBoost.DutyCycleMin = DutyMax;
            }


            ///
            /// Step 2. Calculate Ilpp at VinMax, and then at VinMin
            ///
            if (DesignChannelCalculationBoost.DutyCycleMin == 1) // Addition PFM condition 12/4/2012
            {
                tempIlppMax = 0;
            }
            else
            {
                tempIlppMax = this.IlppCalculation.CalculateIlppVinMax(DesignInputUsed, this._DesignCalcs, this.Channels, ChannelNum, ActualMosFETRSocketValueAtVinMaxForHighSideFET, ActualMosFETRSocketValueAtVinMin, CurrentSenseResistorValue);
                // At VinMax a negative ripple stops the update with the "Iout too high" message,
                // and an infinite ripple stops it too. Either way nothing is written to the
                // inductor socket.
                if (tempIlppMax < 0)
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed. Iout (output current) is too high at this duty cycle.");
                }
                else if (Double.IsInfinity(tempIlppMax))
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");
                }
            }
            // The inductor socket's VinMax record receives the ripple, 0 in the forced case.
            // UpdateRMSCalculations later reads this value back.
            this.Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent = tempIlppMax;


            if (DesignChannelCalculationBoost.DutyCycleMax == 1) // Addition PFM condition 12/4/2012
            {
                tempIlpp = 0;
            }
            else
            {
                tempIlpp = this.IlppCalculation.CalculateIlppVinMin(DesignInputUsed, this._DesignCalcs, this.Channels, ChannelNum, ActualMosFETRSocketValueAtVinMinForHighSideFET, ActualMosFETRSocketValueAtVinMax, CurrentSenseResistorValue);
                // Unlike the VinMax corner, a negative ripple at VinMin is clamped to 0 rather
                // than rejected. Only an infinite value fails here.
                if (tempIlpp < 0)
                {
                    tempIlpp = 0;
                }
                else if (Double.IsInfinity(tempIlpp))
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");
                }
            }
            this.Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent = tempIlpp;

            ///
            /// Step 3. Calculate IoutMin at VinMax, and then at VinMin
            ///
            if (_DesignCalcs.IsSynchronous)
            {
                DesignChannelCalculationBoost.IoMinVinMin = 0.001;
            }
            else
            {
                if (IoutMax < tempIlpp / 2)
                {
                    DesignChannelCalculationBoost.IoMinVinMin = IoutMax / 2;
                }
                else
                {
                    DesignChannelCalculationBoost.IoMinVinMin = tempIlpp / 2;
                }
            }

            // Same rule for the VinMax corner, using the VinMax ripple.
            if (_DesignCalcs.IsSynchronous)
            {
                DesignChannelCalculationBoost.IoMinVinMax = 0.001;
            }
            else
            {
                if (IoutMax < tempIlppMax / 2)
                {
                    DesignChannelCalculationBoost.IoMinVinMax = IoutMax / 2;
                }
                else
                {
                    DesignChannelCalculationBoost.IoMinVinMax = tempIlppMax / 2;
                }
            }

            // PreCalculate_Basic_Design_Information_For_Part_Selection later replaces both IoMin
            // values with half the inductor ripple.
            return new OperationResult(true, "passed duty cycle update (Boost)");
        }

        /// <summary>
        /// Inductor RMS at VinMax is built from the switch RMS and rectifier RMS for the same
        /// corner. The inductor calculator combines the two; all three calculators are boost
        /// versions set in the constructor.
        /// </summary>
        protected override double CalculateRMSCurrentForInductorVinMax(int channelNum)
        {
            double SwitchRMS = RMSSwitchCalculation.CalculateRMSCurrentSwitchVinMax(
                _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            double RectifierRMS = RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMax(
                _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            double RMSCurrentForInductorAtVinMax = RMSCurrentInductorCalculation.CalculateInductorRMS(
                SwitchRMS, RectifierRMS);

            return RMSCurrentForInductorAtVinMax;
        }

        /// <summary>
        /// Same combination as the VinMax version, but with the switch and rectifier RMS taken at
        /// the VinMin corner.
        /// </summary>
        protected override double CalculateRMSCurrentForInductorVinMin(int channelNum)
        {
            double SwitchRMS = RMSSwitchCalculation.CalculateRMSCurrentSwitchVinMin(
                _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            double RectifierRMS = RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMin(
                _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            double RMSCurrentForInductorAtVinMin = RMSCurrentInductorCalculation.CalculateInductorRMS(
                SwitchRMS, RectifierRMS);

            return RMSCurrentForInductorAtVinMin;
        }
        /// <summary>
        /// When no inductor is selected, one with 0.08 Ω DCR and the target inductance is created
        /// first. CalculateInductorTargetValue runs UpdateDutyCycleAndIlpp, which may already put a
        /// default 1 µH part in the socket. setSocketComponent below then replaces it with this
        /// part.
        /// </summary>
        protected override double CalculateRMSCurrentRectifierVinMax(int channelNum)
        {
            Inductor SelectedInductor = (Inductor)this.Channels.getSocketComponent(
                channelNum, ElementRoles.Inductor);
            DesignInputChannel designInputChannel = this._DesignSpecToUse.GetChannel(channelNum);
            if (SelectedInductor == null)
            {
                SelectedInductor = new Inductor();
                SelectedInductor.DCR = 0.08;
                SelectedInductor.Value = CalculateInductorTargetValue(channelNum, designInputChannel.IoutMax);
                this.Channels.setSocketComponent(channelNum, ElementRoles.Inductor, SelectedInductor);
            }

            double rectifierRMS = RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMax(
                _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            return rectifierRMS;
        }
        /// <summary>
        /// Same inductor fallback as the VinMax version, followed by the rectifier RMS at the
        /// VinMin corner.
        /// </summary>
        protected override double CalculateRMSCurrentRectifierVinMin(int channelNum)
        {
            Inductor SelectedInductor = (Inductor)this.Channels.getSocketComponent(
                channelNum, ElementRoles.Inductor);
            DesignInputChannel designInputChannel = this._DesignSpecToUse.GetChannel(channelNum);
            if (SelectedInductor == null)
            {
                SelectedInductor = new Inductor();
                SelectedInductor.DCR = 0.08;
                SelectedInductor.Value = CalculateInductorTargetValue(channelNum, designInputChannel.IoutMax);
                this.Channels.setSocketComponent(channelNum, ElementRoles.Inductor, SelectedInductor);
            }

            double rectifierRMS = RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMin(
                _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            return rectifierRMS;
        }

        /// <summary>
        /// Input capacitor RMS at VinMax comes straight from the boost input-capacitor calculator
        /// set in the constructor.
        /// </summary>
        protected override double CalculateRMSCurrentForInputCapVinMax(int channelNum)
        {
            double inputCapRMSVinMax = RMSCurrentCapacitorInputCalculation.CalculateRMSCurrentCapacitorInputVinMax(
                 _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            return inputCapRMSVinMax;
        }

        protected override double CalculateRMSCurrentForInputCapVinMin(int channelNum)
        {
            double inputCapRMSVinMin = RMSCurrentCapacitorInputCalculation.CalculateRMSCurrentCapacitorInputVinMin(
                 _DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);

            return inputCapRMSVinMin;
        }


        /// <summary>
        /// Uses analysis to calculate all the RMS Currents of the Boost Supply OR the Backlight Controller to UPDATE WITH VINMAX
        /// </summary>
        protected override OperationResult UpdateRMSCalculations(int channelNum, bool analyzingMultipleTimes)
        {
            // Fills RMS currents on the switch, rectifier, inductor, capacitor and sense sockets
            // for both input corners. It reads the duty cycles and inductor ripple stored earlier
            // by UpdateDutyCycleAndIlpp.
            OperationResult result = new OperationResult();
            DesignInput StepDownInput = this._DesignSpecToUse;
            DesignInputChannel stepDownInputChannel = StepDownInput.GetChannel(channelNum);

            // Starts at 0 and is overwritten by IoffsetBoost below before it is used.
            double OffsetCurrent = 0;

            #region Boost get items

            Socket inductorSocket = this.Channels.getSocket(channelNum, ElementRoles.Inductor);
            // The DCR and Value read below come from this component. UpdateDutyCycleAndIlpp stores
            // a default inductor in the socket when none is selected.
            Inductor inductorSelected = (Inductor)this.Channels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation DesignCalContBoost = this.Channels.getCalculation(channelNum);

            double diodeRectifierForwardVoltageVinMax;
            double diodeRectifierForwardVoltageVinMin;
            // In synchronous mode the rectifier drop is IoutMax times the low-side FET resistance.
            // Example: 2 A through 0.02 Ω gives 0.04 V. Otherwise the diode socket's forward
            // voltage is used.
            if (_DesignCalcs.IsSynchronous)
            {
                diodeRectifierForwardVoltageVinMax = stepDownInputChannel.IoutMax *
                    Channels.getSocket(channelNum, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Resistance;
                diodeRectifierForwardVoltageVinMin = stepDownInputChannel.IoutMax *
                    Channels.getSocket(channelNum, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMin.Resistance;
            }
            else
            {
                diodeRectifierForwardVoltageVinMax =
                    Channels.getSocket(channelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMax.Voltage;
                diodeRectifierForwardVoltageVinMin =
                    Channels.getSocket(channelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMin.Voltage;

            }

            // A zero drop, for example a 0 Ω low-side value, is replaced by 0.2 V before it
            // reaches the slope calculations.
            if (diodeRectifierForwardVoltageVinMax == 0)
            {
                diodeRectifierForwardVoltageVinMax = 0.2;
            }
            if (diodeRectifierForwardVoltageVinMin == 0)
            {
                diodeRectifierForwardVoltageVinMin = 0.2;
            }
            #endregion
            #region calculate rms currenst at VinMax items

            // Off-time current slope at VinMax, paired with DutyCycleMin because the lowest duty
            // occurs at the highest input. The VinMin slope below is paired with DutyCycleMax.
            double slopeCurrentOff =
                            RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(
                                _DesignSpecToUse.GetChannel(channelNum).VinMax,
                                _DesignSpecToUse.GetChannel(channelNum).Vout,
                                _DesignSpecToUse.GetChannel(channelNum).IoutMax,
                                DesignCalContBoost.DutyCycleMin,
                                inductorSelected.DCR, inductorSelected.Value,
                                diodeRectifierForwardVoltageVinMax);

            double slopeCurrentOffVinMin = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(
                                _DesignSpecToUse.GetChannel(channelNum).VinMin,
                                _DesignSpecToUse.GetChannel(channelNum).Vout,
                                _DesignSpecToUse.GetChannel(channelNum).IoutMax,
                                DesignCalContBoost.DutyCycleMax,
                                inductorSelected.DCR, inductorSelected.Value,
                                diodeRectifierForwardVoltageVinMin);


            // Fall time is derived from the inductor ripple stored on the socket and the slope
            // just computed, one value per corner.
            double tfall = RMSCurrentHelper.CalculateCurrentFallTime(inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent, slopeCurrentOff);

            double tfallVinMin = RMSCurrentHelper.CalculateCurrentFallTime(inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent, slopeCurrentOffVinMin);

            // The offset current for each corner comes from that corner's input voltage, IoutMax,
            // matching duty cycle and ripple.
            OffsetCurrent =
                            RMSCurrentHelper.IoffsetBoost(
                                _DesignSpecToUse.GetChannel(channelNum).VinMax,
                                _DesignSpecToUse.GetChannel(channelNum).IoutMax,
                                DesignCalContBoost.DutyCycleMin,
                                inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent);

            double OffsetCurrentVinMin = RMSCurrentHelper.IoffsetBoost(
                                _DesignSpecToUse.GetChannel(channelNum).VinMin,
                                _DesignSpecToUse.GetChannel(channelNum).IoutMax,
                                DesignCalContBoost.DutyCycleMax,
                                inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent);
            #endregion

            #region Calculate All RMS Current for all Sockets at VinMax and VinMin, or anything RMSCurrent


            Socket MosFETHighSide = this.Channels.getSocket(channelNum, ElementRoles.MosFETHighSide);
            // High-side switch RMS for both corners, from the boost switch calculator.
            MosFETHighSide.ActualCalulatedWithVinMax.RMSCurrent = RMSSwitchCalculation.CalculateRMSCurrentSwitchVinMax(
                StepDownInput, _DesignCalcs, this.Channels, channelNum);

            MosFETHighSide.ActualCalulatedWithVinMin.RMSCurrent = RMSSwitchCalculation.CalculateRMSCurrentSwitchVinMin(
               StepDownInput, _DesignCalcs, this.Channels, channelNum);

            Socket MosFETLowSide = this.Channels.getSocket(channelNum, ElementRoles.MosFETLowSide);
            Socket DiodeRectifier = this.Channels.getSocket(channelNum, ElementRoles.DiodeRectifier);

            // Low-side RMS comes from slope, fall time, offset and switching frequency through a
            // static call. It is computed in both modes but stored only for synchronous designs.
            double lowSideRMS = Calculation.AnalogCalculators.RMSCurrentRectifier.RMSCurrentRectifierCalculationBoost.CalculateRMSCurrentRectifier(
                    slopeCurrentOff, tfall, OffsetCurrent, StepDownInput.FrequencySwitching);

            double lowSideRMSVinMin = Calculation.AnalogCalculators.RMSCurrentRectifier.RMSCurrentRectifierCalculationBoost.CalculateRMSCurrentRectifier(
                   slopeCurrentOffVinMin, tfallVinMin, OffsetCurrentVinMin, StepDownInput.FrequencySwitching);

            if (_DesignCalcs.IsSynchronous)
            {
                MosFETLowSide.ActualCalulatedWithVinMax.RMSCurrent = lowSideRMS;
                MosFETLowSide.ActualCalulatedWithVinMin.RMSCurrent = lowSideRMSVinMin;
            }
            else
            {
                // In non-synchronous mode the diode RMS is set to IoutMax at both corners, not to
                // the computed waveform value.
                DiodeRectifier.ActualCalulatedWithVinMax.RMSCurrent = stepDownInputChannel.IoutMax;
                DiodeRectifier.ActualCalulatedWithVinMin.RMSCurrent = stepDownInputChannel.IoutMax;
            }

            // Inductor RMS uses the two overrides above, and the worst case keeps whichever corner
            // is larger.
            inductorSocket.ActualCalulatedWithVinMax.RMSCurrent = CalculateRMSCurrentForInductorVinMax(channelNum);
            inductorSocket.ActualCalulatedWithVinMin.RMSCurrent = CalculateRMSCurrentForInductorVinMin(channelNum);

            inductorSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(
                inductorSocket.ActualCalulatedWithVinMax.RMSCurrent, inductorSocket.ActualCalulatedWithVinMin.RMSCurrent);


            Socket capacitorOutBulkSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorOutBulk);
            Socket capacitorOutHighFreqSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorOutHighFreq);

            // Output capacitor RMS values come from inherited methods. They are handed with the
            // bulk and high-frequency sockets to CalculateOutputCapacitorRMSCurrents.
            double rmsCurrentForOutputCapVinMax = CalculateRMSCurrentForOutputCapVinMax(channelNum);
            double rmsCurrentForOutputCapVinMin = CalculateRMSCurrentForOutputCapVinMin(channelNum);
            CalculateOutputCapacitorRMSCurrents(channelNum, StepDownInput.FrequencySwitching,
                capacitorOutBulkSocket, capacitorOutHighFreqSocket, rmsCurrentForOutputCapVinMax, rmsCurrentForOutputCapVinMin);

            // Input Cap Calculations for Boost Supply
            //Get the corresponding sockets

            Socket capacitorInBulkSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorInBulk);
            Socket capacitorInHighFreqSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorInHighFreq);

            double rmsCurrentForInputCapVinMax = CalculateRMSCurrentForInputCapVinMax(channelNum);
            double rmsCurrentForInputCapVinMin = CalculateRMSCurrentForInputCapVinMin(channelNum);
            // The input capacitors go through the same CalculateOutputCapacitorRMSCurrents helper,
            // with the input sockets and the input RMS values.
            CalculateOutputCapacitorRMSCurrents(channelNum, StepDownInput.FrequencySwitching,
                capacitorInBulkSocket, capacitorInHighFreqSocket, rmsCurrentForInputCapVinMax, rmsCurrentForInputCapVinMin);

            // An external sense resistor gets the high-side switch RMS at both corners, and its
            // worst case is the larger of the two.
            Socket currentSenseSocket = Channels.getSocket(channelNum, ElementRoles.ResistorCurrentSense);
            if (currentSenseSocket != null)
            {
                currentSenseSocket.ActualCalulatedWithVinMax.RMSCurrent = MosFETHighSide.ActualCalulatedWithVinMax.RMSCurrent;
                currentSenseSocket.ActualCalulatedWithVinMin.RMSCurrent = MosFETHighSide.ActualCalulatedWithVinMin.RMSCurrent;
                currentSenseSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(
                 currentSenseSocket.ActualCalulatedWithVinMax.RMSCurrent, currentSenseSocket.ActualCalulatedWithVinMin.RMSCurrent);

            }

            // The controller's internal sense resistor, when present, gets the same values. An
            // external and an internal one can both be updated.
            currentSenseSocket = this._InternalRsenseResistor;
            if (currentSenseSocket != null)
            {
                currentSenseSocket.ActualCalulatedWithVinMax.RMSCurrent = MosFETHighSide.ActualCalulatedWithVinMax.RMSCurrent;
                currentSenseSocket.ActualCalulatedWithVinMin.RMSCurrent = MosFETHighSide.ActualCalulatedWithVinMin.RMSCurrent;
                currentSenseSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(
                 currentSenseSocket.ActualCalulatedWithVinMax.RMSCurrent, currentSenseSocket.ActualCalulatedWithVinMin.RMSCurrent);

            }
            #endregion

            // No step above reports failure, so the result is success whenever the method
            // completes.
            result.Success = true;

            return result;
        }



        /// <summary>
        /// Goes through the various input checks of the Design input to ensure that the design input is within the right range
        /// and is supported by the controller.
        /// </summary>
        /// <remarks>This function is defined as abstract so that it can handle synchronous parts,
        /// and certain configurations. Each Design Engine -- Combined-, Stepdown, Boost will have different
        /// checks which it has to perform on the DesignInput. E.g. Boost cannot support Vout << Vin, while 
        /// this is possible for the combined engine; Boost may have other checks that Project Calc BoostCardView 
        /// may not have. This function will be called by each children's Validates, so each Combined, Boost, Stepdown case
        /// can have different cases.</remarks>
        protected override OperationResult DesignInputChecks()
        {
            // Need to check the Input for a Boost to make sure things are as needed
            OperationResult resultBase = new OperationResult(false, "");
            // Base checks run first, and their failure is returned unchanged before any
            // boost-specific test.
            resultBase = base.DesignInputChecks();
            if (!resultBase.Success)
            {
                return resultBase;
            }


            DesignInput DesignSpecInUse = this._DesignSpecToUse;
            int ChannelCount = DesignSpecInUse.NumberOfOutputs;
            // Channels are checked in order from 0, and the first failing channel returns at once.
            // Later channels are not examined after a failure.
            for (int ichannel = 0; ichannel < ChannelCount; ichannel++)
            {
                DesignInputChannel channel = DesignSpecInUse.GetChannel(ichannel);
                // Vout equal to VinMax passes; only a lower Vout is rejected for a step-up device.
                if (channel.Vout < channel.VinMax)
                {
                    resultBase.Success = false;
                    resultBase.UserMessage = _Controller.PartNumber + " is a Boost (Step Up) device. Vout must be greater than or equal to VinMax.";
                    return resultBase;
                }

                // Ideal duty at the lowest input, 1 - VinMin/Vout according to the message.
                // Example: Vout 12 V and VinMin 5 V give about 0.583, which passes against a
                // DutyCycleMax of 0.9.
                double DutyCycle = DutyCycleCalculation.CalculateIdealDutyCycle(channel.Vout, channel.VinMin);
                if (DutyCycle > _Controller.DutyCycleMax)
                {
                    resultBase.Success = false;
                    resultBase.UserMessage =
                        "Estimated Duty Cycle (1-(VinMin/Vout) = " + DutyCycle * 100 + "% exceeds the maximum duty cycle "
                        + "for " + _Controller.PartNumber + ", it must be less than " + _Controller.DutyCycleMax * 100 + "%.  Max Duty = 1 - (minimum Controllable on-time * Frequency Switching).";
                    return resultBase;
                }

                // With that formula an exact 0 means VinMin equals Vout, which leaves no boosting
                // to do.
                if (DutyCycle == 0)
                {
                    resultBase.Success = false;
                    resultBase.UserMessage =
                                "Estimated Duty Cycle (1-(VinMin/Vout) = " + DutyCycle * 100 + "% is lower than the minimum duty cycle "
                                + "for " + _Controller.PartNumber + ", it must be greater than 0";
                    return resultBase;
                }
            }
            // When every channel passes, this is still the base result, which succeeded.
            return resultBase;
        }

        /// <summary>
        /// Takes the input spec to calculate the target inductor
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            DesignInputChannel DesignInputChannelUsed = this._DesignSpecToUse.GetChannel(ChannelNum);
            double IoutMax = DesignInputChannelUsed.IoutMax;
            double VinMin = DesignInputChannelUsed.VinMin;
            double VoutController = DesignInputChannelUsed.Vout;
            int FrequencySwitching = this._DesignSpecToUse.FrequencySwitching;
            // The duty estimate uses a fixed 0.5 Ω low-side resistance and a 0.2 V drop, not
            // values from the sockets.
            double estimatedLowSideRSDON = 0.5;
            Calculation.AnalogCalculators.DutyCycle.IDutyCycleCalculation EstimateDC = new Calculation.AnalogCalculators.DutyCycle.DutyCycleCalculationBoost();
            double tempDutyCycleMin = EstimateDC.EstimateDutyCycleMin(VoutController, VinMin, 0.2, estimatedLowSideRSDON);
            // Calculate Ilpp so that Ilpp/Iout is around 0.3
            double Ilpp = (0.3 * IoutMax) / (1 - tempDutyCycleMin);
            // Target L = VinMax * D / (Ilpp * f), with Ilpp set to 30 % of IoutMax divided by (1 -
            // D). Example: Iout 2 A, estimated D 0.5, VinMax 6 V, f 500 kHz. Ilpp = 0.6 / 0.5 =
            // 1.2 A, and L = 3 / 600000 = 5 µH.
            double TargetInductanceValue = (DesignInputChannelUsed.VinMax * tempDutyCycleMin) / (Ilpp * FrequencySwitching);
            // Clamping order: a 1 µH floor, then the controller's InductanceMin and InductanceMax,
            // then rounding up to a standard value.
            if (TargetInductanceValue < 0.000001) // Saturate at 1uH, if the calculation results in a smaller target L value.
            {
                TargetInductanceValue = 0.000001;
            }
            if (this._Controller.InductanceMin > TargetInductanceValue)
            {
                TargetInductanceValue = this._Controller.InductanceMin;
            }
            if (this._Controller.InductanceMax < TargetInductanceValue)
            {
                TargetInductanceValue = this._Controller.InductanceMax;
            }
            TargetInductanceValue = DesignCalculations.FindStandardValueInductor(TargetInductanceValue, StandardValueOptions.FindLargerOrEqual);
            // The new value is written only into an inductor already in the socket; no part is
            // created here.
            Inductor InductorSelected = (Inductor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            if (InductorSelected != null)
            {
                InductorSelected.Value = TargetInductanceValue;
            }
            // Duty cycles and ripple are recalculated from the channel state after the inductance
            // change.
            UpdateDutyCycleAndIlpp(ChannelNum);
            return TargetInductanceValue;
        }

        /// ----------------------------------------------------------------------------------------
        /// <summary>
        /// This function is used for the Boost CalculationSpecific elements when selecting switch and rectifier
        /// </summary>
        /// <param name="theInputSpec"></param>
        /// <param name="ChannelNum"></param>
        /// ----------------------------------------------------------------------------------------.
        protected override OperationResult PreCalculate_Basic_Design_Information_For_Part_Selection(DesignInput theInputSpec, int ChannelNum)
        {
            DesignInput DesignSpec = theInputSpec;
            DesignInputChannel desChan = DesignSpec.GetChannel(ChannelNum);
            DesignChannelCalculation DesignInitContVals = this.Channels.getCalculation(ChannelNum);
            // The topology is set before the base call and before the duty and ripple update.
            DesignInitContVals.TopologyVinMin = ControllerTopologies.Boost;

            base.PreCalculate_Basic_Design_Information_For_Part_Selection(theInputSpec, ChannelNum);
            // At VinMax
            OperationResult dutyResult = UpdateDutyCycleAndIlpp(ChannelNum);
            if (!dutyResult.Success)
            {
                return dutyResult;
            }
            DesignInitContVals.FreqCrossOverTarget = this.CalculateFrequencyCrossOverTarget(DesignSpec.FrequencySwitching);
            DesignInitContVals.FreqLCTarget = this.CalculateFrequencyLCTarget(ChannelNum);

            // Find out the min Iout based on the Duty min and max
            Socket InductorForChannel = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            // These overwrite the IoMin values set in UpdateDutyCycleAndIlpp with half the ripple
            // at each corner. This holds in synchronous mode too.
            DesignInitContVals.IoMinVinMin = 0.5 * InductorForChannel.ActualCalulatedWithVinMin.PeakToPeakCurrent;
            DesignInitContVals.IoMinVinMax = 0.5 * InductorForChannel.ActualCalulatedWithVinMax.PeakToPeakCurrent;

            Socket MosFETHighSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Socket MosFETLowSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            Socket DiodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            // Gate Voltages Calculation
            MosFETHighSide.ActualCalulatedWithVinMax.GateVoltage =
                this.GateVoltageBehaviorHighSide.CaclulateGateVoltage(desChan.VinMax);
            // A gate voltage of -1 from the behavior object is treated as a failed calculation,
            // checked at each corner.
            if (MosFETHighSide.ActualCalulatedWithVinMax.GateVoltage == -1)
            {
                return new OperationResult(false, "Gate Voltage Calculation for HighSide FET Failed");
            }
            MosFETHighSide.ActualCalulatedWithVinMin.GateVoltage =
                this.GateVoltageBehaviorHighSide.CaclulateGateVoltage(desChan.VinMin);
            if (MosFETHighSide.ActualCalulatedWithVinMin.GateVoltage == -1)
            {
                return new OperationResult(false, "Gate Voltage Calculation for HighSide FET Failed");
            }

            // Low-side gate voltages are computed only for synchronous designs, which have a
            // low-side FET.
            if (_DesignCalcs.IsSynchronous)
            {
                MosFETLowSide.ActualCalulatedWithVinMax.GateVoltage =
                this.GateVoltageBehaviorLowSide.CaclulateGateVoltage(desChan.VinMax);
                if (MosFETLowSide.ActualCalulatedWithVinMax.GateVoltage == -1)
                {
                    return new OperationResult(false, "Gate Voltage Calculation for LowSide FET Failed");
                }
                MosFETLowSide.ActualCalulatedWithVinMin.GateVoltage =
                    this.GateVoltageBehaviorLowSide.CaclulateGateVoltage(desChan.VinMin);
                if (MosFETLowSide.ActualCalulatedWithVinMin.GateVoltage == -1)
                {
                    return new OperationResult(false, "Gate Voltage Calculation for LowSide FET Failed");
                }
            }

            Socket bulkOutCapSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            // The bulk output capacitor's target type is taken from the design spec's
            // OutputCapacitorTypes.
            bulkOutCapSocket.Target.TargetType = this._DesignSpecToUse.OutputCapacitorTypes;

            OperationResult successResult = new OperationResult(true, "Successfully Precalculated Basic Design Information.");
            // The success message lists the key results. Ripple and IoutMin are reported at the
            // VinMin corner, formatted with invariant culture before unit conversion.
            successResult.AddToUserMessage("DCM Mode = " + DesignInitContVals.isDiscontinousCurrentMode);
            successResult.AddToUserMessage("DutyMin = " + String.Format("{0:0.00}", DesignInitContVals.DutyCycleMin));
            successResult.AddToUserMessage("DutyMax = " + String.Format("{0:0.00}", DesignInitContVals.DutyCycleMax));
            successResult.AddToUserMessage("FreqCrossOverTarget = " + String.Format("{0:0}", DesignInitContVals.FreqCrossOverTarget / 1000d) + " KHz");
            successResult.AddToUserMessage("Inductor Peak Peak Current = " + Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(InductorForChannel.ActualCalulatedWithVinMin.PeakToPeakCurrent.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
            successResult.AddToUserMessage("IoutMin = " + Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(DesignInitContVals.IoMinVinMin.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
            successResult.AddToUserMessage("FreqSwitchingMin = " + String.Format("{0:0}", this._DesignCalcs.FrequencySwitchingMin / 1000d) + " KHz");

            return successResult;
        }

        /// <summary>
        /// Sets voltage stress on each socket that exists for the channel; a missing socket is
        /// skipped.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            OperationResult result = new OperationResult();

            Socket socket;
            // Peak input voltage at VinMax and at VinMin, plus peak output voltage, come from
            // inherited methods.
            double peakInputVoltage = CalculatePeakInputVoltage(ChannelNum);
            double peakInputVoltageVinMin = CalculatePeakInputVoltageVinMin(ChannelNum);
            double peakOutputVoltage = CalculatePeakOutputVoltage(ChannelNum);
            ElementRoles ActiveRole = ElementRoles.MosFETHighSide;

            // The high-side FET is given the peak output voltage as its maximum and as both corner
            // values.
            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                socket.Target.VoltageMax = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakOutputVoltage);
            }

            ActiveRole = ElementRoles.MosFETLowSide;

            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                // The low-side FET gets the same peak output voltage as the high-side FET.
                socket.Target.VoltageMax = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakOutputVoltage);
            }

            ActiveRole = ElementRoles.DiodeRectifier;

            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                // The rectifier diode is also set to the peak output voltage at both corners.
                socket.Target.VoltageMax = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakOutputVoltage);
            }

            ActiveRole = ElementRoles.CapacitorOutHighFreq;
            socket = Channels.getSocket(ChannelNum, ActiveRole);
            // A single voltage rating target is derived once from the peak output voltage and
            // shared by all three output capacitor sockets.
            double ReasonableVoltageRatingForSemiElectricsOut = Capacitor.FindReasonableVoltageRatingForVoltage(peakOutputVoltage);

            if (socket != null)
            {
                socket.Target.VoltageMax = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakOutputVoltage);
                socket.Target.VoltageRatingTarget = ReasonableVoltageRatingForSemiElectricsOut;
                // Ceramic derating is set from the same peak output voltage used for the rating
                // target.
                socket.SetCeramicCapDerating(peakOutputVoltage);
            }

            ActiveRole = ElementRoles.CapacitorOutBulk;
            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                socket.Target.VoltageMax = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakOutputVoltage);
                socket.Target.VoltageRatingTarget = ReasonableVoltageRatingForSemiElectricsOut;
                socket.SetCeramicCapDerating(peakOutputVoltage);
            }

            ActiveRole = ElementRoles.CapacitorOutBulkExtra;
            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                socket.Target.VoltageMax = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakOutputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakOutputVoltage);
                socket.Target.VoltageRatingTarget = ReasonableVoltageRatingForSemiElectricsOut;
                socket.SetCeramicCapDerating(peakOutputVoltage);
            }

            ActiveRole = ElementRoles.CapacitorInHighFreq;
            // The input capacitors get their rating target from the VinMax peak input voltage.
            double ReasonableVoltageRatingForSemiElectricsIn = Capacitor.FindReasonableVoltageRatingForVoltage(peakInputVoltage);
            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                socket.Target.VoltageMax = (peakInputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakInputVoltage);
                // Unlike the output side, the input capacitor's VinMin record uses the separate
                // VinMin peak input voltage. Derating and VoltageMax still use the VinMax peak.
                socket.ActualCalulatedWithVinMin.Voltage = (peakInputVoltageVinMin);
                socket.Target.VoltageRatingTarget = ReasonableVoltageRatingForSemiElectricsIn;
                socket.SetCeramicCapDerating(peakInputVoltage);
            }

            ActiveRole = ElementRoles.CapacitorInBulk;
            socket = Channels.getSocket(ChannelNum, ActiveRole);
            if (socket != null)
            {
                socket.Target.VoltageMax = (peakInputVoltage);
                socket.ActualCalulatedWithVinMax.Voltage = (peakInputVoltage);
                socket.ActualCalulatedWithVinMin.Voltage = (peakInputVoltageVinMin);
                socket.Target.VoltageRatingTarget = ReasonableVoltageRatingForSemiElectricsIn;
                socket.SetCeramicCapDerating(peakInputVoltage);
            }


            // The result is success whenever the method completes, whichever sockets were present.
            result.Success = true;
            return result;
        }


        #endregion

    }
}
