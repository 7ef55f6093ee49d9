namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    /// <summary>
    /// Display Label and gain, phase calculator
    /// Ignore Spelling: Calc
    /// </summary>
    public class GainPhaseCalculatorTPS54311 : GainPhaseCalculator
    {
        #region Declarations
        /// <summary>
        /// This is the pole frequency in Hz used in Wcomp; the constructor sets it to 2 MHz.
        /// </summary>
        protected double _ErrorAmpPole;
        #endregion

        #region Constructor

        /// <summary>
        /// Consturctor for the class.
        /// </summary>
        public GainPhaseCalculatorTPS54311()
        {
            _ErrorAmpPole = 2.0e6;
        }

        #endregion


        #region Internal/Private Methods

        /// <summary>
        /// Calculate the h(s) for the Comp block and include the HOLD block.
        /// </summary>
        /// <param name="s">Complex s frequency.</param>
        /// <returns>The gain of the Comp network.</returns>
        protected override Complex Wcomp(Complex s)
        {
            // This is a single-pole roll-off, 1 + s/(2*pi*fp). With fp at 2 MHz, the magnitude is
            // about 1.41 at 2 MHz, which gives about 3 dB of attenuation.
            Complex holdSampleAndHoldEffectBlock = (1.0 + s / (2.0 * System.Math.PI * _ErrorAmpPole));
            // The error amp response is divided by the pole term, which adds up to -90 degrees of
            // phase above fp.
            return WerrorAmp(s) * (1.0 / (holdSampleAndHoldEffectBlock));
        }

        /// <summary>
        /// Calculate the gain and phase components of Compensation block.
        /// </summary>
        /// <returns>Whether the math worked or nor.</returns>
        public override OperationResult CalcPolesNZeroesInternalComponents()
        {
            // All poles, zeroes and the integrator crossover are set to zero, because the
            // compensation is internal and has no external components.
            _Fz1 = 0.0;
            _Fz2 = 0.0;
            _Fp1 = 0.0;
            _Fp2 = 0.0;
            _freqIntegratorPoleCrossOver = 0.0;

            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }

        /// <summary>
        ///  Overridable check for Part Specific design requirements
        /// </summary>
        /// <param name="_Details">Loop Details params.</param>
        /// <returns>Whther it was successful or not.</returns>
        protected override OperationResult CheckPartSpecificRequirements(ref LoopDetails _Details)
        {
            // The 60-degree threshold is specific to this device. Below it, one warning and one
            // hint are added, and the result is still success.
            if (_Details.PhaseMargin < 60.0)
            {
                _Details._DesignMessages.Add("This design has less than 60 degrees of Phase Margin. " +
                    "It's advised that you have at least 60 degrees of Phase Margin for a design with this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.PhaseMargin);
                _Details._DesignMessages.Add("To achieve higher Phase Margin for this type of internally compensated device, "
                    + "it may be possible by raising your inductor or output capacitor value, which will lower the LC corner frequency.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.PhaseMarginIntComp);
            }
            return new OperationResult(true, "Success.");
        }

        #endregion
    }
}
