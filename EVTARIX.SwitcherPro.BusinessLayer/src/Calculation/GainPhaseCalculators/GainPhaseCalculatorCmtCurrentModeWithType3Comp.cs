namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    /// <summary>
    /// Display Label and gain, phase calculator
    /// Ignore Spelling: Calc
    /// </summary>
    public class GainPhaseCalculatorCmtCurrentModeWithType3Comp : GainPhaseCalculatorCmtCurrentMode
    {
        #region Declarations
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public GainPhaseCalculatorCmtCurrentModeWithType3Comp()
        {

        } // End GainPhaseCalculatorCmtCurrentModeWithType3Comp 
        #endregion

        #region Methods

        /// <summary>
        /// Calculate the Loop Gain Margin
        /// </summary>
        /// <param name="phaseXoverPoint">The X-over frequency for phase.</param>
        /// <returns>The calculated Loop Gain Margin.</returns>
        public override double CalculateGainMargin(out double phaseXoverPoint)
        {
            // The search runs from 1 kHz up to the switching frequency.
            double crossOverFreq = freqSwitching;
            return CalculateGainMargin(1000.0, crossOverFreq, out phaseXoverPoint);
        }
        #endregion

        #region Internal/Private Methods

        /// <summary>
        /// Calculate the phase for the compensation block.
        /// </summary>
        /// <param name="freq">The frequency to calculate the phase over.</param>
        /// <param name="phase">The return value of the compensation blocks phase.</param>
        /// <returns>An OperationResult object.</returns>
        protected override OperationResult CalcPhaseCompensation(double freq, out double phase)
        {
            // This is -j, so the response is evaluated at -j*2*pi*f.
            Complex s = new Complex(0.0, -1.0);
            Complex ge;
            ge = CmtGeBlock.CalculateResponseClosedLoop(2 * System.Math.PI * freq * s);
            phase = ge.phase;

            // The phase is folded into 0..360. For example, -30 becomes 30, and 30 becomes 330.
            if (phase < 0.0)
            {
                phase = -phase;
            }
            else
            {
                phase = 360.0 - phase;
            }
            return new OperationResult(true, "Phase CMT calculated");
        } // End CalcPhaseCompensation 

        /// <summary>
        /// Calculate the Gain Margin for the loop at the phase crossover.
        /// </summary>
        /// <param name="startLowFrequency">The start frequency for calculation.</param>
        /// <param name="startHighFrequency">The stop frequency for calculation.</param>
        /// <param name="phaseXoverPoint">The phase crossover frequency.</param>
        /// <returns>The gain margin.</returns>
        protected override double CalculateGainMargin(double startLowFrequency, double startHighFrequency, out double phaseXoverPoint)
        {
            // A value of -1 for the margin and the crossover means no phase crossover was found.
            double gainMargin = -1.0;
            double phaseXover = -1.0;

            double lowFreq = startLowFrequency;
            double highFreq = startHighFrequency;

            bool PhaseSwitchFound = false;
            // Each pass narrows the bracket to one step of the previous range, which is 1/500 of
            // it. The loop stops when the bracket is under 10 Hz or when no sign change is found.
            while (true)
            {
                double hiFreq;
                double lowFreqXover;
                PhaseSwitchFound = FindPhaseCrossover(lowFreq, highFreq, out lowFreqXover, out hiFreq);

                if (PhaseSwitchFound == false) // A phase switch wasn't found so exit the function with false.
                    break;

                // Starting from a range of about 1 MHz, the bracket drops to 2 kHz and then to 4
                // Hz, so it converges in two or three passes.
                if (hiFreq - lowFreqXover < 10.0)
                {
                    phaseXover = (hiFreq + lowFreqXover) / 2;
                    break;
                }

                lowFreq = lowFreqXover;
                highFreq = hiFreq;
            }

            // If a narrower pass fails, the phaseXover it reports is still -1, so the margin stays
            // -1.
            if (PhaseSwitchFound == true)
            {
                double amplitudeCompensation;
                CalcAmplitudeCompensation(phaseXover, out amplitudeCompensation);
                double amplitudePowerStage;
                CalcAmplitudePowerStage(phaseXover, out amplitudePowerStage);

                // The amplitudes are added, so they must be in dB.
                gainMargin = amplitudeCompensation + amplitudePowerStage;
            }

            phaseXoverPoint = phaseXover;
            return gainMargin;
        } // End CalculateGainMargin


        /// <summary>
        /// Calculate the Phase Margin for the loop at the gain crossover.
        /// </summary>
        /// <param name="startLowFrequency">The start frequency for calculation.</param>
        /// <param name="startHighFrequency">The stop frequency for calculation.</param>
        /// <param name="gainXoverPoint">The gain crossover frequency.</param>
        /// <returns>The phase margin.</returns>
        protected override double CalculatePhaseMargin(double startLowFrequency, double startHighFrequency, out double gainXoverPoint)
        {
            // A value of -1 means no gain crossover was found.
            double phaseMargin = -1.0;
            double gainXover = -1.0;

            double lowFreq = startLowFrequency;
            double highFreq = startHighFrequency;

            bool GainSwitchFound = false;

            while (true)
            {
                double lowFreqXover;
                double hiFreq;
                GainSwitchFound = FindGainCrossover(lowFreq, highFreq, out lowFreqXover, out hiFreq);

                if (GainSwitchFound == false) // A gain switch wasn't found so exit the function with false.
                    break;

                // This uses the same 10 Hz stopping width as the gain margin search.
                if (hiFreq - lowFreqXover < 10.0)
                {
                    gainXover = (hiFreq + lowFreqXover) / 2;
                    break;
                }

                lowFreq = lowFreqXover;
                highFreq = hiFreq;
            }

            if (GainSwitchFound == true)
            {
                double phaseCompensation;
                CalcPhaseCompensation(gainXover, out phaseCompensation);
                double phasePowerStage;
                CalcPhasePowerStage(gainXover, out phasePowerStage);

                // The phases are added at the gain crossover, using the folded compensation phase
                // from CalcPhaseCompensation.
                phaseMargin = phaseCompensation + phasePowerStage;
            }

            gainXoverPoint = gainXover;
            return phaseMargin;
        } // End CalculatePhaseMargin


        /// <summary>
        /// Calculate the frequency crossover target.
        /// </summary>
        protected override void calcFreqCrossover()
        {
            // _kAgressive is a fraction of the switching frequency.
            _freqCrossOverTarget = _kAgressive * freqSwitching;
        } // End calcFreqCrossover

        /// <summary>
        /// Find the phase crossover.
        /// </summary>
        /// <param name="startFrequency">starting frequency to search from</param>
        /// <param name="stopFrequency">stop the search here.</param>
        /// <param name="crossoverFrequencyLow">The first of the three found frequencies below and above the phase cross point.</param>
        /// <param name="crossoverFrequencyHigh">The second of the three found frequencies below and above the phase cross point.</param>
        /// <returns>Whether a phase crossover was found.</returns>
        protected virtual bool FindPhaseCrossover(double startFrequency, double stopFrequency, out double crossoverFrequencyLow, out double crossoverFrequencyHigh)
        {
            crossoverFrequencyLow = startFrequency;
            crossoverFrequencyHigh = stopFrequency;

            bool PhaseSwitchFound = false;

            // If the stop frequency is below the start, no search is done and the outputs stay at
            // the inputs.
            if (stopFrequency >= startFrequency)
            {
                double frequency = startFrequency;
                // The range is split into 500 steps. The last sample is taken at about
                // stopFrequency, so the final step is included.
                double step = (stopFrequency - startFrequency) / 500;
                double phaseCompensation;
                CalcPhaseCompensation(frequency, out phaseCompensation);
                double phasePowerStage;
                CalcPhasePowerStage(frequency, out phasePowerStage);
                double phasePrevious = phasePowerStage + phaseCompensation;

                frequency = frequency + step;
                while (frequency < stopFrequency + step / 2)
                {
                    CalcPhaseCompensation(frequency, out phaseCompensation);
                    CalcPhasePowerStage(frequency, out phasePowerStage);
                    double phase = phasePowerStage + phaseCompensation;

                    // A crossing is any sign change, in either direction. Landing exactly on zero
                    // from a nonzero value also counts.
                    if (((phase >= 0.0) && (phasePrevious < 0.0)) || ((phase <= 0.0) && (phasePrevious > 0.0)))
                    {
                        crossoverFrequencyHigh = frequency;
                        PhaseSwitchFound = true;
                        break;
                    }
                    phasePrevious = phase;
                    // The low bound tracks the last sample before the crossing, so [low, high]
                    // spans a single step.
                    crossoverFrequencyLow = frequency;
                    frequency = frequency + step;
                }
            }
            return PhaseSwitchFound;
        } // End FindPhaseCrossover


        /// <summary>
        /// Find the gain crossover.
        /// </summary>
        /// <param name="startFrequency">starting frequency to search from</param>
        /// <param name="stopFrequency">stop the search here.</param>
        /// <param name="crossoverFrequencyLow">The first of the three found frequencies below and above the phase cross point.</param>
        /// <param name="crossoverFrequencyHigh">The second of the three found frequencies below and above the phase cross point.</param>
        /// <returns>Whether a gain crossover was found.</returns>
        protected virtual bool FindGainCrossover(double startFrequency, double stopFrequency, out double crossoverFrequencyLow, out double crossoverFrequencyHigh)
        {
            crossoverFrequencyLow = startFrequency;
            crossoverFrequencyHigh = stopFrequency;

            bool GainSwitchFound = false;

            // This search has the same structure and step count as FindPhaseCrossover, but it
            // looks for a sign change in the summed amplitude.
            if (stopFrequency >= startFrequency)
            {
                double frequency = startFrequency;
                double step = (stopFrequency - startFrequency) / 500;
                double amplitudeCompensation;
                CalcAmplitudeCompensation(frequency, out amplitudeCompensation);
                double amplitudePowerStage;
                CalcAmplitudePowerStage(frequency, out amplitudePowerStage);
                double amplitudePrevious = amplitudePowerStage + amplitudeCompensation;

                frequency = frequency + step;
                while (frequency < stopFrequency + step / 2)
                {
                    CalcAmplitudeCompensation(frequency, out amplitudeCompensation);
                    CalcAmplitudePowerStage(frequency, out amplitudePowerStage);
                    double amplitude = amplitudePowerStage + amplitudeCompensation;

                    if (((amplitude >= 0.0) && (amplitudePrevious < 0.0)) ||
                        ((amplitude <= 0.0) && (amplitudePrevious > 0.0)))
                    {
                        crossoverFrequencyHigh = frequency;
                        GainSwitchFound = true;
                        break;
                    }
                    amplitudePrevious = amplitude;
                    crossoverFrequencyLow = frequency;
                    frequency = frequency + step;
                }

            }
            return GainSwitchFound;
        } // End FindGainCrossover

        /// <summary>
        /// Calculate the Compensation Spec based on all the input.
        /// </summary>
        /// <returns>OperationResult on success.</returns>
        public override OperationResult CalcType3CompensationValuesForNewDesign()
        {
            // This uses _freqSwitching, while calcFreqCrossover uses freqSwitching.
            double crossOverFreq = _kAgressive * _freqSwitching;
            double phaseMargin;

            // Do Type 3 Compensation
            do
            {
                // The compensation is redesigned on every pass for the candidate crossover, so the
                // phase values match that design.
                DesignType3Compensation(crossOverFreq);
                double phaseCompensation;
                CalcPhaseCompensation(crossOverFreq, out phaseCompensation);
                double phasePowerStage;
                CalcPhasePowerStage(crossOverFreq, out phasePowerStage);
                phaseMargin = phaseCompensation + phasePowerStage;

                // If the required PM is not achieved then try again using a lower frequency
                crossOverFreq = 0.9 * crossOverFreq;
            }
            while (phaseMargin <= _phaseMarginTarget);

            // This undoes the last 0.9 step, so the target is the frequency that actually met the
            // margin.
            _freqCrossOverTarget = crossOverFreq / 0.9;
            _freqCrossOverCalculated = _freqCrossOverTarget;

            IsUsingType3Comp = true;

            return new OperationResult(true, "Compensation Spec Calculated");
        } // End CalcType3CompensationValuesForNewDesign
        #endregion
    }
}
