/*
 * Builds and populates a gain/phase (loop response) calculator for one channel of the design.
 * GainPhaseCalculatorFactory picks a calculator class and an error-amplifier model from the
 * controller type. RetrievePopulatedGainPhaseCalculator then gathers the channel's inputs: the
 * PWM-gain value, the feedback divider, the rectifier forward voltage, the combined output
 * capacitance and ESR, the high-side on-resistance and the inductor. It feeds them to that
 * calculator through one of two input paths, chosen by UseCmtBlocks. After inputs are set it runs
 * CalculateResponseBasics and returns the calculator, or null when no positive output capacitance
 * was found.
 */
using System;
using System.Web;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using MelviDor.ModelLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        /// <summary>
        /// Reads the channel from _DesignSpecToUse and the parts from this.Channels, then fills the
        /// factory-made calculator. The factory runs first so that gainCalc.AmplifierInstance
        /// exists for both input paths. Callers must handle a null return, which happens when the
        /// summed output capacitance is not positive. A bulk capacitor with Quantity 0 is rewritten
        /// in place before that check, so the change to the shared component persists even when
        /// null is returned.
        /// </summary>
        protected virtual GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            double deadTimeDelay = 0.0;
            DesignInput myDesignInput = this._DesignSpecToUse;
            // The channel number selects both this input record and every socket looked up below,
            // so all values describe the same channel.
            DesignInputChannel currentChannel = myDesignInput.GetChannel(ChannelNum);

            //instantiate
            GainPhaseCalculator gainCalc = GainPhaseCalculatorFactory(ContType);
            // The value returned by CalculateGainOfPWM for the channel's VinMax/VinMin pair is the
            // one later passed as the dead-time delay argument in both input paths.
            deadTimeDelay = this.CalculateGainOfPWM(currentChannel.VinMax, currentChannel.VinMin);
            
            //get resistor values for calc
            double topResistor = 0, botResistor = 0;
            // Goes through the two-argument wrapper at the end of this class, which calls the
            // five-argument overload with nulls. The results feed the flat parameter list, or the
            // feedback resistors in the CMT path.
            this.SetVoltageDividerValues(ChannelNum, out topResistor, out botResistor);

            //get schottky diode info if it exists
            double schottkyForwardVoltage = 0;
            // The forward voltage stays 0 when no rectifier component is fitted. When one is
            // fitted, the value comes from the socket's result calculated at VinMax.
            if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.DiodeRectifier) != null)
            {
                // Only the VinMax result is read. The VinMin result is not consulted for the
                // diode.
                schottkyForwardVoltage = this.Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMax.Voltage;

            }

            //vout aka lower sense information
            double outputFilterCapacitance = 0.0, resistorOutESR = 0.0, resistorOutMinESR = 0.0;
            // Socket and component are fetched separately because the derated value needs the
            // socket's Target.VoltageMax. The cast on the next line throws InvalidCastException if
            // the bulk role holds a non-Capacitor component.
            Socket outputFilterSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            Capacitor outputFilter = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);

            //if there capacitor exists, and the socket exists
            if (outputFilterSocket != null && outputFilter != null)
            {
                //the capacitor quantity doesn't get set to zero unless the user selects 'none',
                //which means the other values don't get instatiated, et al.
                if (outputFilter.Quantity == 0)
                {
                    // 1e-12 placeholders keep the capacitance positive so the null-return check
                    // below passes. They also avoid dividing ESR by a zero quantity.
                    outputFilterCapacitance = 1.0 * Math.Pow(10.0, -12);
                    resistorOutESR = 1.0 * Math.Pow(10.0, -12);
                    resistorOutMinESR = 1.0 * Math.Pow(10.0, -12);

                    // These writes go onto the component object itself, not onto a copy. Any later
                    // reader of this bulk capacitor, including the mixed-capacitor and CMT paths
                    // below, sees 1e-12 values instead of unset ones.
                    outputFilter.Value = 1e-12;
                    outputFilter.MaxESR = 1e-12;
                    outputFilter.MinESR = 1e-12;
                    outputFilter.ESL = 1e-12;
                }
                else
                {
                    // Identical parts in parallel: capacitance scales up and ESR scales down by
                    // the quantity. Example: 2 parts derated to 22 µF each with MaxESR 10 mΩ give
                    // 44 µF and 5 mΩ.
                    outputFilterCapacitance = outputFilter.ValueDerated(outputFilterSocket.Target.VoltageMax) * outputFilter.Quantity;
                    resistorOutESR = (outputFilter.MaxESR / outputFilter.Quantity);
                    resistorOutMinESR = (outputFilter.MinESR / outputFilter.Quantity);
                }
            }

            //vout high freq, aka upper sense information
            //if there capacitor exists, and the socket exists
            Socket outputFilterSocketHighFreq = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            Capacitor outputFilterHighFreq = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            // The empty-capacitor GUID and a zero quantity both skip this bank. Without the
            // quantity check, the ESR divisions below would divide by zero.
            if (outputFilterSocketHighFreq != null && outputFilterHighFreq != null && outputFilterHighFreq.GUID != EmptyElementGUIDs.EmptyCapacitor && outputFilterHighFreq.Quantity != 0)
            {
                // Parallel capacitances add, so the high-frequency bank's derated total is summed
                // onto the bulk value.
                outputFilterCapacitance += outputFilterHighFreq.ValueDerated(outputFilterSocketHighFreq.Target.VoltageMax) * outputFilterHighFreq.Quantity;
                // ESR is merged only when the part reports a positive value, so a missing ESR does
                // not pull the combined figure down. Example: 2 parts at 4 mΩ contribute 2 mΩ,
                // which CalculateParrallelResistance combines with the running value.
                if (outputFilterHighFreq.MaxESR > 0)
                {
                    resistorOutESR = DesignCalculations.CalculateParrallelResistance(new double[] { resistorOutESR, outputFilterHighFreq.MaxESR / outputFilterHighFreq.Quantity });
                }
                if (outputFilterHighFreq.MinESR > 0)
                {
                    // MinESR is merged the same way as MaxESR, so both bounds keep tracking the
                    // same set of capacitors.
                    resistorOutMinESR = DesignCalculations.CalculateParrallelResistance(new double[] { resistorOutMinESR, outputFilterHighFreq.MinESR / outputFilterHighFreq.Quantity });
                }
            }

            //if there's an extra bulk capacitor, use this as well
            Socket outputFilterExtraSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
            Capacitor outputFilterExtra = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
            // The extra bulk bank follows the same skip rules and the same capacitance and ESR
            // merging as the high-frequency bank.
            if (outputFilterExtraSocket != null && outputFilterExtra != null && outputFilterExtra.GUID != EmptyElementGUIDs.EmptyCapacitor && outputFilterExtra.Quantity != 0)
            {
                // Derated at this socket's own Target.VoltageMax, not at the bulk socket's.
                outputFilterCapacitance += outputFilterExtra.ValueDerated(outputFilterExtraSocket.Target.VoltageMax) * outputFilterExtra.Quantity;
                if (outputFilterExtra.MaxESR > 0)
                {
                    resistorOutESR = DesignCalculations.CalculateParrallelResistance(new double[] { resistorOutESR, outputFilterExtra.MaxESR / outputFilterExtra.Quantity });
                }
                if (outputFilterExtra.MinESR > 0)
                {
                    resistorOutMinESR = DesignCalculations.CalculateParrallelResistance(new double[] { resistorOutMinESR, outputFilterExtra.MinESR / outputFilterExtra.Quantity });
                }
            }

            //guard against a non-positive output ESR
            if (resistorOutESR <= 0)
                resistorOutESR = 0.001;

            //if the output filter capacitance wasn't read correctly, report that the calc failed
            if (outputFilterCapacitance <= 0)
            {
                // The calculator built above is discarded. Callers see only null and must not
                // assume a calculator exists for this channel.
                return null;
            }
            
            //upper mosfet on-resistance
            Socket upperMos = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // The larger of the two high-side resistances, taken at VinMax and at VinMin, is used
            // for both input paths.
            double upperMosRDSon = DesignCalculations.GetLarger(upperMos.ActualCalulatedWithVinMax.Resistance,
                upperMos.ActualCalulatedWithVinMin.Resistance);

            //get inductor
            Inductor theInductor = (Inductor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

            //MAIN SET INPUT ALLOCATOR
            OperationResult inputParameters = new OperationResult();

            // Two input paths. The flat path sends scalar values and lumped capacitor totals. The
            // CMT path builds loop-modeling objects from per-part component copies.
            if (!this.UseCmtBlocks)
            {
                // Uses VinMin and IoutMax from the channel, Vref from the controller and
                // NumberOfPhases from _DesignSpecUserInput (not _DesignSpecToUse). The lumped
                // capacitance and ESR computed above are passed here. The returned OperationResult
                // is stored but not inspected.
                inputParameters = gainCalc.SetInputParameters(currentChannel.VinMin, currentChannel.Vout, _Controller.Vref,
                    currentChannel.IoutMax, upperMosRDSon, myDesignInput.FrequencySwitching, theInductor.Value, theInductor.DCR,
                    outputFilterCapacitance, 1, resistorOutESR, deadTimeDelay,
                    gainCalc.AmplifierInstance, KagrSpec, currentChannel.PhaseMarginMin,
                    schottkyForwardVoltage, _Controller, this._DesignSpecUserInput.NumberOfPhases.Value,
                    topResistor, botResistor);

                //assign the mixed capacitor values
                if (gainCalc.UseMixedCapacitorModel)
                {
                    // The mixed model receives per-part values rather than the lumped totals. Each
                    // copy holds one part's derated capacitance plus its quantity, so the
                    // calculator can model the bulk and high-frequency banks separately. The extra
                    // bulk bank is not passed here.
                    Capacitor outBulkMixedCapacitor = new Capacitor();
                    outBulkMixedCapacitor.Value = outputFilter.ValueDerated(outputFilterSocket.Target.VoltageMax);
                    outBulkMixedCapacitor.MaxESR = outputFilter.MaxESR;
                    outBulkMixedCapacitor.MinESR = outputFilter.MinESR;
                    outBulkMixedCapacitor.Quantity = outputFilter.Quantity;
                    
                    Capacitor outBulkHighFreqMixedCapacitor = new Capacitor();
                    // Derated at the high-frequency socket's Target.VoltageMax, mirroring the bulk
                    // copy above.
                    outBulkHighFreqMixedCapacitor.Value = outputFilterHighFreq.ValueDerated(outputFilterSocketHighFreq.Target.VoltageMax);
                    outBulkHighFreqMixedCapacitor.MaxESR = outputFilterHighFreq.MaxESR;
                    outBulkHighFreqMixedCapacitor.MinESR = outputFilterHighFreq.MinESR;
                    outBulkHighFreqMixedCapacitor.Quantity = outputFilterHighFreq.Quantity;

                    // The two copies are new objects, so the calculator does not hold references
                    // to the design's own capacitors.
                    gainCalc.InitializeMixedCapacitorForLoop(outBulkMixedCapacitor, outBulkHighFreqMixedCapacitor);
                }
            }
            else
            {
                // Each of the three capacitor roles goes through SetCmtCapacitor. An absent socket
                // or component becomes a 1e-17 placeholder with quantity 0.
                Capacitor outBulkCapacitor = this.SetCmtCapacitor(outputFilterSocket, outputFilter);
                Capacitor outBulkHighFreqCapacitor = this.SetCmtCapacitor(outputFilterSocketHighFreq, outputFilterHighFreq);
                Capacitor outBulkExtraCapacitor = this.SetCmtCapacitor(outputFilterExtraSocket, outputFilterExtra);

                // This is the same high-side socket read as upperMos. Its component supplies the
                // part count.
                Socket upperFet = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
                MosFET cmtUpper = new MosFET();
                // The worst-case resistance computed above is stored in RDSon25. Per-part quantity
                // comes from the installed component.
                cmtUpper.RDSon25 = upperMosRDSon;
                cmtUpper.Quantity = upperFet.Component.Quantity;

                //rectifier diode, if any
                Diode cmtRectifier = null;
                // This checks only that the socket exists. A diode is therefore built even when
                // the socket is empty, and it then carries a forward voltage of 0 from above.
                if (this.Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier) != null)
                {
                    cmtRectifier = new Diode();
                    cmtRectifier.Quantity = 1;
                    cmtRectifier.VoltageForward = schottkyForwardVoltage;
                }

                //low side mosfet, if any
                MosFET cmtLower = null;
                // A low-side MOSFET is modeled only when a component is fitted; otherwise cmtLower
                // stays null in the power stage. Its resistance comes from the VinMax result
                // alone.
                if (this.Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETLowSide) != null)
                {
                    Socket lowerFet = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
                    cmtLower = new MosFET();
                    cmtLower.RDSon25 = lowerFet.ActualCalulatedWithVinMax.Resistance;
                    cmtLower.Quantity = lowerFet.Component.Quantity;
                }

                //loop modeling conditions for CMT
                EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects.LoopModelingConditions cmtLoopConditions =
                    new EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects.LoopModelingConditions(
                        currentChannel.VinMin, currentChannel.Vout, currentChannel.IoutMax, 
                        this.Channels.getCalculation(ChannelNum).DutyCycleMax,   
                        (double)myDesignInput.FrequencySwitching, (double)currentChannel.PhaseMarginMin,
                        deadTimeDelay);
                
                //power stage components for CMT
                Resistor cmtLoad = new Resistor(currentChannel.Vout / currentChannel.IoutMax,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);
                // The load resistor built just above is Vout/IoutMax. For example, 3.3 V at 2 A
                // gives 1.65 Ω. With IoutMax at 0 the double division yields infinity rather than
                // throwing.
                EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects.LoopModelingPowerStageComponents powerStageComps =
                    new EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects.LoopModelingPowerStageComponents(
                        cmtLoad, outBulkCapacitor, outBulkHighFreqCapacitor, outBulkExtraCapacitor, cmtUpper,
                        cmtLower, this._Controller, theInductor, cmtRectifier);

                //finish the cmt components stuff
                Resistor cmtResUFBHiR05 = new Resistor(topResistor,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);
                // cmtResUFBHiR05 and cmtResLFBHiR06 carry the divider values from
                // SetVoltageDividerValues. They are the only resistors here taken from the design.
                Resistor cmtResLFBHiR06 = new Resistor(botResistor,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);
                // The remaining compensation, soft-start and lead resistors are created with fixed
                // literal values rather than from the design.
                Resistor cmtResComp2 = new Resistor(0,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);
                Resistor cmtResComp3 = new Resistor(1e19,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);
                Resistor cmtResSoftStart = new Resistor(0,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);
                Resistor cmtResCurSenseLead = new Resistor(0,
                    ToleranceSpecifications.OnePercent,
                    Resistor.SixteenthWatt, 1);

                // The soft-start and compensation capacitors are likewise fixed literals, each
                // with quantity 1.
                Capacitor cmtCapSoftStart = new Capacitor(1e-17, 1);
                Capacitor cmtCapComp1 = new Capacitor(0, 1);
                Capacitor cmtCapComp2 = new Capacitor(0, 1);
                Capacitor cmtCapComp3 = new Capacitor(0, 1);

                // The component bundle carries the amplifier that the factory attached to
                // gainCalc, so loop modeling uses the same error-amplifier model as the flat path.
                EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects.LoopModelingComponents cmtComponents =
                    new EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects.LoopModelingComponents(cmtResUFBHiR05, cmtResLFBHiR06, cmtResComp2,
                    cmtResComp3, cmtResSoftStart, cmtResCurSenseLead,
                    cmtCapSoftStart, cmtCapComp1, cmtCapComp2,
                    cmtCapComp3, gainCalc.AmplifierInstance);

                // The CMT overload also receives _powerStageControllerProperties, the channel
                // collection, the channel number and the design itself.
                inputParameters = gainCalc.SetInputParameters(cmtLoopConditions, powerStageComps, cmtComponents,
                    _powerStageControllerProperties, this.Channels, ChannelNum, this);
            }

            // Runs after either input path, so the response basics are always computed from
            // whichever parameters were just set.
            gainCalc.CalculateResponseBasics();

            return gainCalc;
        }

        /// <summary>
        /// Copies a capacitor for the CMT path. Capacitance is derated at the socket's
        /// Target.VoltageMax, quantity is kept, and only MaxESR and ESL are carried over. A missing
        /// socket or component yields the 1e-17, quantity-0 default. No GUID or quantity check is
        /// made here, so a fitted empty-capacitor part is copied like any other.
        /// </summary>
        private Capacitor SetCmtCapacitor(Socket capacitorSocket, Capacitor capacitor)
        {
            // defaults to a negligible capacitor when none is present
            Capacitor oc = new Capacitor(1e-17, 0);
            if (capacitorSocket != null && capacitor != null)
            {
                // The new object isolates the calculator from the design's component, so later
                // changes to oc do not reach the socket.
                oc = new Capacitor(capacitor.ValueDerated(capacitorSocket.Target.VoltageMax), capacitor.Quantity);
                oc.MaxESR = capacitor.MaxESR;
                oc.ESL = capacitor.ESL;
            }
            return oc;
        }

        /// <summary>
        /// Maps a controller type to a calculator class and an error-amplifier model. The default
        /// is an op-amp model built from the controller's gain-bandwidth and open-loop gain, and
        /// many cases replace it with a transconductance model using literal parameters. Unlisted
        /// types fall back to the base GainPhaseCalculator.
        /// </summary>
        protected GainPhaseCalculator GainPhaseCalculatorFactory(ControllerTypes ContType)
        {
            // Converts the open-loop gain from dB to a linear ratio. For example, 80 dB gives
            // 10^(80/20) = 10000.
            double error_amp_dc_gain_gv = Math.Pow(10,this._Controller.ErrorAmpOpenLoopGain / 20.0);

            // This default amplifier stays in place for every case that does not reassign opAmp1.
            Amplifier opAmp1 = new AmplifierOpAmp(this._Controller.ErrorAmpGainBandwidthFreq, error_amp_dc_gain_gv);
            GainPhaseCalculator gainCalc = null;
            // Several controller types share one calculator class. The case groups below only
            // choose which class and which amplifier parameters apply.
            switch (ContType)
            {
                case ControllerTypes.TPS5430:
                case ControllerTypes.TPS5420:
                case ControllerTypes.TPS5410:
                case ControllerTypes.TPS5450:
                case ControllerTypes.TPS5431:
                    gainCalc = new GainPhaseCalculatorTPS543x();
                    break;
                case ControllerTypes.TPS54310:
                case ControllerTypes.TPS54610:
                case ControllerTypes.TPS54910:
                case ControllerTypes.TPS54010:
                case ControllerTypes.TPS54110:
                case ControllerTypes.TPS54810:
                case ControllerTypes.TPS54317:
                    gainCalc = new GainPhaseCalculatorTPS54x10();
                    break;
                case ControllerTypes.TPS54311:
                case ControllerTypes.TPS54312:
                case ControllerTypes.TPS54313:
                case ControllerTypes.TPS54314:
                case ControllerTypes.TPS54315:
                case ControllerTypes.TPS54316:
                case ControllerTypes.TPS54611:
                case ControllerTypes.TPS54612:
                case ControllerTypes.TPS54613:
                case ControllerTypes.TPS54614:
                case ControllerTypes.TPS54615:
                case ControllerTypes.TPS54616:
                    gainCalc = new GainPhaseCalculatorTPS54311();
                    break;
                case ControllerTypes.TPS40222:
                    gainCalc = new GainPhaseCalculatorTPS40222();
                    // This transconductance model reuses the controller's own gain-bandwidth and
                    // linear gain, plus a fixed third parameter.
                    opAmp1 = new AmplifierTransAmp(this._Controller.ErrorAmpGainBandwidthFreq, error_amp_dc_gain_gv, 11 * Math.Pow(10, -6));
                    break;
                case ControllerTypes.TPS62200:
                case ControllerTypes.TPS62201:
                case ControllerTypes.TPS62202:
                case ControllerTypes.TPS62203:
                case ControllerTypes.TPS62204:
                case ControllerTypes.TPS62205:
                case ControllerTypes.TPS62207:
                case ControllerTypes.TPS62208:
                case ControllerTypes.TPS62110:
                case ControllerTypes.TPS62111:
                case ControllerTypes.TPS62112:
                    gainCalc = new GainPhaseCalculatorTPS6220x();
                    break;
                case ControllerTypes.TPS63000:
                case ControllerTypes.TPS63001:
                case ControllerTypes.TPS63002:
                    gainCalc = new GainPhaseCalculatorTPS6300x();
                    break;
                case ControllerTypes.TPS62240:
                case ControllerTypes.TPS62242:
                case ControllerTypes.TPS62243:
                case ControllerTypes.TPS62260:
                case ControllerTypes.TPS62261:
                case ControllerTypes.TPS62262:
                case ControllerTypes.TPS62263:
                case ControllerTypes.TPS62290:
                case ControllerTypes.TPS62291:
                case ControllerTypes.TPS62293:

                    gainCalc = new GainPhaseCalculatorTPS62240();
                    break;
                case ControllerTypes.TPS54350:
                    gainCalc = new GainPhaseCalculatorTPS54350();
                    break;
                case ControllerTypes.TPS54283:
                case ControllerTypes.TPS54286:
                case ControllerTypes.TPS54383:
                case ControllerTypes.TPS54386:
                    gainCalc = new GainPhaseCalculatorTPS5428x();
                    break;
                case ControllerTypes.TPS54352:
                case ControllerTypes.TPS54353:
                case ControllerTypes.TPS54354:
                case ControllerTypes.TPS54355:
                case ControllerTypes.TPS54356:
                case ControllerTypes.TPS54357:
                    gainCalc = new GainPhaseCalculatorTPS5435x();
                    break;
                case ControllerTypes.TPS40210:
                case ControllerTypes.TPS40211:
                    gainCalc = new GainPhaseCalculatorTPS40210();
                    break;
                case ControllerTypes.TPS54331:
                case ControllerTypes.TPS54331DDA:
                    gainCalc = new GainPhaseCalculatorTPS54331();
                    // From here on, transconductance models are built entirely from literal
                    // parameters, not from _Controller.
                    opAmp1 = new AmplifierTransAmp(2702000, 800.4, 0.000092);
                    break;
                case ControllerTypes.TPS54060:
                case ControllerTypes.TPS54040:
                    gainCalc = new GainPhaseCalculatorTPS54060();
                    opAmp1 = new AmplifierTransAmp(2700000, 10000, 0.0000970);
                    break;
                case ControllerTypes.TPS54160:
                case ControllerTypes.TPS54140:
                    gainCalc = new GainPhaseCalculatorTPS54160();
                    opAmp1 = new AmplifierTransAmp(2700000, 10000, 0.0000970);
                    break;
                case ControllerTypes.TPS61087:
                case ControllerTypes.TPS61085:
                    gainCalc = new GainPhaseCalculatorTPS61087();
                    opAmp1 = new AmplifierTransAmp(5000000, 100, 0.000107);
                    break;
                case ControllerTypes.TPS40077:
                   gainCalc = new GainPhaseCalculatorTPS40077();
                    break;
                case ControllerTypes.TPS54231:
                case ControllerTypes.TPS54233:
                    gainCalc = new GainPhaseCalculatorTPS54231();
                    opAmp1 = new AmplifierTransAmp(2702000, 800.0, 0.000092);
                    break;
                case ControllerTypes.TPS54332:
                    gainCalc = new GainPhaseCalculatorTPS54332();
                    opAmp1 = new AmplifierTransAmp(2702000, 800.0, 0.000092);
                    break;
                case ControllerTypes.TPS54232:
                    gainCalc = new GainPhaseCalculatorTPS54232();
                    opAmp1 = new AmplifierTransAmp(2702000, 800.0, 0.000092);
                    break;
                case ControllerTypes.TPS63030:
                case ControllerTypes.TPS63031:
                    gainCalc = new GainPhaseCalculatorTPS6303x();                    
                    break;
                case ControllerTypes.TPS54620:
                    gainCalc = new GainPhaseCalculatorTPS54620();
                    opAmp1 = new AmplifierTransAmp(10000000, 3100, 0.0013);
                    break;
                case ControllerTypes.TPS54418:
                case ControllerTypes.TPS54218:
                case ControllerTypes.TPS54318:
                    gainCalc = new GainPhaseCalculatorTPS54418();
                    opAmp1 = new AmplifierTransAmp(4476000, 500, 0.000225);
                    break;
                case ControllerTypes.TPS61175:
                    gainCalc = new GainPhaseCalculatorTPS61175();                    
                    break;
                case ControllerTypes.TPS62230:
                case ControllerTypes.TPS62231:
                case ControllerTypes.TPS62232:
                case ControllerTypes.TPS61220:
                case ControllerTypes.TPS61221:
                case ControllerTypes.TPS61222:
                    // These types get an EmptyGainPhaseCalculator but still receive the default
                    // op-amp through SetAmplifier below.
                    gainCalc = new EmptyGainPhaseCalculator();

                    break;
                case ControllerTypes.TPS55386:
                    gainCalc = new GainPhaseCalculatorTPS5538x();
                    break;
                case ControllerTypes.TPS61170:
                    gainCalc = new GainPhaseCalculatorTPS61170();
                    opAmp1 = new AmplifierTransAmp(5000000, 2400, 0.0004 );
                    break;
                case ControllerTypes.TPS61240:
                    gainCalc = new GainPhaseCalculatorTPS61240();
                    opAmp1 = new AmplifierTransAmp(2100000, 10000, 0.000023 );
                    break;
                case ControllerTypes.TPS55383:
                    gainCalc = new GainPhaseCalculatorTPS55383();
                    break;
                case ControllerTypes.TPS55332Q1:
                    gainCalc = new GainPhaseCalculatorTPS55332();
                    break;
                case ControllerTypes.TPS54291:
                    gainCalc = new GainPhaseCalculatorTPS5429x();
                    break;
                case ControllerTypes.TPS54290:
                    gainCalc = new GainPhaseCalculatorTPS54290();
                    break;
                case ControllerTypes.TPS54292:
                    gainCalc = new GainPhaseCalculatorTPS54292();
                    break;
                case ControllerTypes.TPS40140:
                    // The calculator class for this controller depends on the design's operation
                    // mode: MultiPhase gets one class, and every other mode gets the dual-output
                    // class.
                    if (this._DesignMode == DesignOperationMode.MultiPhase)
                    {
                        gainCalc = new GainPhaseCalculatorTPS40140();
                    }
                    else
                    {
                        gainCalc = new GainPhaseCalculatorTPS40140DualOutput();
                    }
                    break;
                case ControllerTypes.TPS54260:
                case ControllerTypes.TPS54240:
                    gainCalc = new GainPhaseCalculatorTPS54260();
                    opAmp1 = new AmplifierTransAmp(2700000, 10000, 0.000317);
                    break;
                case ControllerTypes.TPS54320:
                    // The CMT current-mode calculator is shared with a later case that supplies
                    // different transconductance parameters.
                    gainCalc = new GainPhaseCalculatorCmtCurrentMode();
                    opAmp1 = new AmplifierTransAmp(10000000, 3100, 0.0013);
                    break;
                case ControllerTypes.TPS56121:
                    gainCalc = new GainPhaseCalculatorTPS56x21();
                    opAmp1 = new AmplifierOpAmp(24000000, Math.Pow(10, 4.0));
                    break;
                case ControllerTypes.TPS56221:
                    gainCalc = new GainPhaseCalculatorTPS56x21();
                    opAmp1 = new AmplifierOpAmp(24000000, Math.Pow(10, 4.0));
                    break;
                case ControllerTypes.TPS40170:
                    // The CMT voltage-mode calculator keeps the default op-amp built from the
                    // controller's values.
                    gainCalc = new GainPhaseCalculatorCmtVoltageMode();
                    break;                
                case ControllerTypes.TPS54521:
                    gainCalc = new GainPhaseCalculatorTPS54521();
                    opAmp1 = new AmplifierTransAmp(10000000, 494, 0.0013);
                    break;
                case ControllerTypes.TPS40400:
                    gainCalc = new GainPhaseCalculatorCmtVoltageMode();
                    break;
                case ControllerTypes.TPS54478:
                    gainCalc = new GainPhaseCalculatorCmtCurrentModeWithType3Comp();
                    opAmp1 = new AmplifierTransAmp(1000000, 495.0, 0.000225);
                    break;
                case ControllerTypes.TPS54519:
                    gainCalc = new GainPhaseCalculatorTPS54519();
                    opAmp1 = new AmplifierTransAmp(3580000, 501.18, 0.000225);
                    break;
                case ControllerTypes.TPS5401:
                    gainCalc = new GainPhaseCalculatorCmtCurrentMode();
                    opAmp1 = new AmplifierTransAmp(10000000, 10309.3, 0.0001);
                    break;
                default:
                    // Unlisted controller types get the base calculator with the default op-amp.
                    gainCalc = new GainPhaseCalculator();
                    break;
            }
            // Every branch assigns gainCalc, so SetAmplifier runs for each result before the
            // caller passes gainCalc.AmplifierInstance on.
            gainCalc.SetAmplifier(opAmp1);
            return gainCalc;
        }

        /// <summary>
        /// Convenience overload that forwards to the five-argument version with both extra
        /// arguments null. RetrievePopulatedGainPhaseCalculator calls it to fetch the feedback
        /// divider.
        /// </summary>
        public void SetVoltageDividerValues(int ChannelNum, out double TopDividerValue, out double BotDividerValue)
        {
            SetVoltageDividerValues(ChannelNum, out TopDividerValue, out BotDividerValue, null, null);
        }
    }
}
