/*
 * Sizes the bulk output capacitor of channel 0 for a fixed-compensation design and writes the
 * result into that socket's target specification. It starts from a capacitance that resonates with
 * the inductor near 2170 Hz. It then steps up through standard values, first until a derived
 * frequency is at or below 30 kHz, then until the selected ESR point reaches a 60 degree phase
 * margin or 20 passes are used. For each candidate capacitance, a sweep of ESR values is run
 * through GainPhaseCalculatorTPS543x to get crossover frequency and phase margin. The final
 * capacitance and ESR are split across the requested capacitor count, clamped to the controller
 * limits and returned with a user message.
 */
#region Imports

using System;
using System.Collections;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.ResistorVoltageDivider;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

#endregion
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    /// @ingroup CalcuationModel
    /// @defgroup CapacitorSpec
    /// Classes and routines for calculating the specifiction of the capacitors
    ///

    /// @ingroup CalcuationModel CapacitorSpec
    /// @class PartSpecificationOutputCapacitorFixedCompTPS542x
    /// @brief Base class for calculating the specifiction for the output capacitors for all fixed component designs
    ///
    public class PartSpecificationOutputCapacitorFixedCompTPS542x :
        IPartSpecificationCapacitor
    {
        /// <summary>
        /// Returns a failed OperationResult with elementSpec left null when no capacitance meets
        /// the frequency limit; otherwise returns success, the filled target and a selection
        /// message. The socket's Target is changed in place. targetNumOutCaps must be positive,
        /// because a zero count makes the per-capacitor divisions below produce infinite or NaN
        /// limits.
        /// </summary>
        public OperationResult CalculateSpecForOutputCapacitor(
            out ElementSpecification elementSpec,
            Controller _Controller,
            int targetNumOutCaps,
            DesignInput inputs,
            DesignCalculations designCalc,
            ElementChannels elChannels,
            int ChannelNum, ElementRoles theRole)
        {
            elementSpec = null;
            double ESRmin, esr, CapValue, PhaseMarginTarget, fcMax, fhalf;
            Inductor l1;
            LoopDetails esrResults = null;
            EsrPoint esrPointResults;
            // Degrees; the outer loop keeps enlarging the capacitor while the chosen ESR point's
            // phase margin is below this.
            PhaseMarginTarget = 60;

            Socket capacitor = elChannels.getSocket(0, ElementRoles.CapacitorOutBulk);
            // Sets the part type, so both the target and the final message describe a polymer
            // aluminum capacitor.
            capacitor.Target.TargetType = ElementTypes.CapPolymerAluminum;

            DesignInput dsgnInput = inputs;
            DesignInputChannel inChn = dsgnInput.GetChannel(0);
            l1 = (Inductor)elChannels.getSocketComponent(0, ElementRoles.Inductor);

            // First value of the ESR sweep, and the floor for the sweep's upper bound below.
            ESRmin = 0.001;
            const double MaxCrossover = 30000;

            fcMax = 2170;
            // LC resonance solved for C; for example, L = 1 µH at 2170 Hz gives 1 / (1e-6 *
            // 13634^2) ≈ 5.38 mF.
            CapValue = (1 / (l1.Value * Math.Pow((2 * Math.PI * fcMax), 2)));
            CapValue = DesignCalculations.FindStandardValueCapacitor(CapValue,
                StandardValueOptions.FindClosest);
            int CtrlNum = 0;

            // Outer loop: each pass fixes a capacitance, sweeps ESR and checks the phase margin of
            // the selected point.
            do
            {
                int ii = 0;
                do
                {
                    // Recomputed every pass because CapValue may have grown, and a larger
                    // capacitance lowers this resonance and therefore fhalf.
                    fcMax = 1 / (2 * Math.PI * Math.Sqrt((l1.Value * CapValue)));
                    // For example, fcMax = 2170 Hz and Vout = 1.2 V give 4,708,900 / 102 ≈ 46,166,
                    // which is above 30000, so the capacitor is stepped up.
                    fhalf = (fcMax * fcMax / (85 * inputs.GetChannel(0).Vout));
                    ii = ii + 1;
                    if (fhalf > MaxCrossover)
                    {
                        CapValue = DesignCalculations.FindStandardValueCapacitor(
                            CapValue, StandardValueOptions.FindLarger);
                    }
                } while (!(fhalf <= MaxCrossover || ii >= 20));

                // After twenty attempts the method gives up here, before anything is written to
                // the socket target.
                if (ii >= 20)
                {
                    return new OperationResult(false,
                        "\nFailed to Specify an Output Capacitor Value\n" +
                        "No capacitor value found that would keep the crossover freq less than 30Khz");
                }

                // Upper end of the ESR sweep. Any value above ESRmin, or the 0.01 substitute,
                // guarantees the 0.001 point is added, so the list is never empty. For example,
                // 0.02 yields points 0.001, 0.006, 0.011 and 0.016.
                double fzerc = 1 / (2 * Math.PI * CapValue * fhalf);
                if (fzerc <= ESRmin) fzerc = 0.01;
                ArrayList esrList = new ArrayList(20);
                double esri = ESRmin;
                int index = 0;
                while (esri < fzerc)
                {
                    EsrPoint esrPoint = new EsrPoint();
                    esrPoint.ESRValue = esri;
                    // -1 marks results not yet computed; the loop below fills both fields for each
                    // point.
                    esrPoint.PhaseOutput = -1;
                    esrPoint.CrossOverFreq = -1;
                    esrList.Add(esrPoint);
                    esri = esri + (0.005);
                    index++;
                }

                GainPhaseCalculatorTPS543x calc = new GainPhaseCalculatorTPS543x();
                double opAmpGain = 0;
                double opAmpGbwFreq = 0;
                double cCoupling = 0.20;

                LoopResponseCurve[] ComboCurves = new LoopResponseCurve[1];
                ComboCurves[0] = new LoopResponseCurve(LoopResponseChartTypes.Total, LoopResponseConditions.MinPhase);
                ComboCurves[0].AddGraphData(new GainPhaseGraphData(-1, -1, -1));

                double dFsampling = (_Controller.OscillatorVoltageRampMax + _Controller.OscillatorVoltageRampMin) / 2.0;

                opAmpGain = 25.0;
                // Converts the controller's open-loop gain from decibels to a linear ratio; for
                // example, 80 dB gives 10^4.
                opAmpGbwFreq = Math.Pow(10.0, _Controller.ErrorAmpOpenLoopGain / 20.0);

                DesignChannelCalculation calculation = elChannels.getCalculation(0);
                double dIOutMin = DesignCalculations.GetSmaller(
                    calculation.IoMinVinMin, calculation.IoMinVinMax);

                double rTop = 10000;
                // Derived from Vout, Vref and a fixed 10 kΩ top resistor; both resistors are
                // passed to the calculator.
                double rBottom = PartSpecificationResistorVoltageDivider.
                    CalculateValueForBottomResistorBasedOnTop(inChn.Vout, _Controller.Vref, rTop);


                // Only the ESR changes between points. The calculator is reused, so
                // SetInputParameters must run before every GetAmplitudeAndPhaseGraph call. The
                // capacitance is passed as a single capacitor, that is, the total value.
                for (int i = 0; i < esrList.Count; i++)
                {
                    calc.SetInputParameters(inChn.VinMin, //dVin:=>
                        inChn.Vout, //dVoTarget:=>
                        _Controller.Vref, //dVfb:=>
                        inChn.IoutMax, //dIo:=>
                        0.11, //dMaxVoReq:=>
                        dsgnInput.FrequencySwitching, //dFsw:=>
                        l1.Value, //dInd:=>
                        l1.DCR, //dDCR:=>
                        CapValue, //dOut_Cap:=>
                        1, //dNumOutCaps:=>
                        ((EsrPoint)esrList[i]).ESRValue, //dESR:=>
                        opAmpGain,
                        new AmplifierOpAmp(_Controller.ErrorAmpGainBandwidthFreq, opAmpGbwFreq), //Comp:=>
                        cCoupling, //dVoCouple:=>
                        (double)inChn.PhaseMarginMin, //PhaseMarginLowerLimit:=>
                        0.2, //PhaseMarginUpperlimit:=>
                        _Controller, //_Controller:=>
                        inputs.NumberOfPhases,
                        rTop,
                        rBottom
                        );

                    calc.GetAmplitudeAndPhaseGraph(
                        out ComboCurves,  //Curves:=>
                        out esrResults); //esrPoint:=>

                    // Records the crossover frequency and phase margin from esrResults on this
                    // sweep point.
                    EsrPoint item = (EsrPoint)esrList[i];
                    item.CrossOverFreq = esrResults.CrossOverFreq;
                    item.PhaseOutput = esrResults.PhaseMargin;
                }

                // Ordering comes from EsrPoint's own comparison. The last entry after sorting
                // becomes the selected point and supplies esr.
                esrList.Sort();

                esrPointResults = (EsrPoint)esrList[esrList.Count - 1];
                esr = esrPointResults.ESRValue;

                CtrlNum = CtrlNum + 1;

                // The capacitor is enlarged only when another pass will follow, so CapValue still
                // matches esr when the loop ends.
                if (esrPointResults.PhaseOutput < PhaseMarginTarget && CtrlNum < 20)
                {
                    CapValue = DesignCalculations.FindStandardValueCapacitor(
                        CapValue, StandardValueOptions.FindLarger);
                }
            } while (esrPointResults.PhaseOutput < PhaseMarginTarget && CtrlNum < 20);

            // Per-capacitor maximum taken from the controller's total limit. A non-positive result
            // means no usable limit, so CapValue * 3 is used instead.
            double CapMax =
                _Controller.CapacitanceOutputMax / targetNumOutCaps;
            if (CapMax <= 0)
            {
                CapMax = CapValue * 3;
            }

            capacitor.Target.ValueMax = CapMax;
            // The required total is split evenly. With N parts in parallel, each may have N times
            // the chosen ESR; for example, esr 0.006 with 3 capacitors allows 0.018 each.
            capacitor.Target.ValueMin = CapValue / targetNumOutCaps;
            capacitor.Target.ResistanceMax = esr * targetNumOutCaps;
            capacitor.Target.QtyMax = targetNumOutCaps;

            // When the controller sets a maximum, the total minimum is lowered to fit within it.
            if (_Controller.CapacitanceOutputMax > 0 &&
                _Controller.CapacitanceOutputMax <
                (capacitor.Target.ValueMin * capacitor.Target.QtyMax))
            {
                capacitor.Target.ValueMin = _Controller.CapacitanceOutputMax /
                                            capacitor.Target.QtyMax;
            }

            // Applied after the maximum clamp, so the controller minimum wins when the two
            // conflict.
            if (_Controller.CapacitanceOutputMin >
                (capacitor.Target.ValueMin * capacitor.Target.QtyMax))
            {
                capacitor.Target.ValueMin = _Controller.CapacitanceOutputMin /
                                            capacitor.Target.QtyMax;
            }

            // Each capacitor gets an equal share of the larger of the two RMS currents calculated
            // at the input voltage extremes.
            capacitor.Target.CurrentRmsMax = DesignCalculations.GetLarger(
                capacitor.ActualCalulatedWithVinMax.RMSCurrent,
                capacitor.ActualCalulatedWithVinMin.RMSCurrent) / targetNumOutCaps;

            elementSpec = capacitor.Target;

            // The message uses the total CapValue, the selected esr, and the voltage and RMS
            // current limits of the ChannelNum socket.
            var message = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(
                CapValue,
                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax,
                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax,
                targetNumOutCaps,
                esr,
                capacitor.Target.TargetType);

            return new OperationResult(true, message);
        }
    }
}
