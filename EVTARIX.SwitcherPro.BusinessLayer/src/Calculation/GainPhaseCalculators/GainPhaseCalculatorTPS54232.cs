/*
 * Specializes the TPS54331 calculator for the TPS54232 with its own device constants and slope
 * compensation. SetSpecificParameters fills the model parameters in a fixed order: error amplifier
 * values, then filter terms, then Duty, and last Se, which reads Duty through SeMiser.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54232 : GainPhaseCalculatorTPS54331
    {
        public override void SetSpecificParameters()
        {
            Slopestart = 0.1;

            Ri = 0.11;
            // The cast throws InvalidCastException unless the error amplifier is an
            // AmplifierTransAmp.
            Gma = ((AmplifierTransAmp)_errorAmplifier).Gm;
            Aol = _errorAmplifier.gainDcVoltsPerVolt;
            Bw = _errorAmplifier.freqBandwidth;
            Vramp = 1;
            // Roc and Coc give the amplifier output a pole at Bw/Aol, so gain Aol rolls off to
            // unity near Bw; for example, Aol = 1000 and Bw = 2 MHz put it at 2 kHz.
            Roc = Aol / Gma;
            Coc = Gma / (2 * Math.PI * Bw);
            _wo = wo_Calculate();
            _Zesr = zesr_Calculate(_capacitor.Value, _capacitor.MaxESR); 
            _Q = Q_Calculate();
            _Gv = Gv_Calculate();
	        _K = K_Calculate();
	        _Ddcm = Ddcm_Calculate();
	        _Hd = Hd_Calculate();
	        _a1 = a1_Calculate(); 
	        _a2 = a2_Calculate();
            // Loss-adjusted duty: Vout 3.3, Iout 2, DCR 0.02, diode 0.5, Vin 12 and Rdson 0.1 give
            // 3.84 / 12.3 ≈ 0.31.
            Duty = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop + _voltageDropDiode); 
            Sn = Sn_Calculate(); 
            Sf = Sf_Calculate(); 
            Kr = Kr_Calculate(); 
            Kf = Kf_Calculate(); 
            fc = 1; 
            Wz1 = Wz1_Calculate(); 
            Qcm = Qcm_Calculate(); 
            Se = SlopeComp(Slopestart);
        }

        private double SeMiser()
        {
            return islope_3p0(Duty) *  freqSwitching * 189000;
        }

        private double islope_3p0(double Duty)
        {
            // Below 10% duty the slope term is zero, which makes Se zero.
            if (Duty >= 0.1)
                return 0.000002 / 1.8;
            else
                return 0.0;
        }

        /// <summary>
        /// At 500 kHz with duty at least 0.1, SeMiser gives (2e-6/1.8)·500e3·189000 = 105000, and
        /// Ri = 0.11 scales it to 11550.
        /// </summary>
        protected override double SlopeComp(double Dstart)
        {
            double Se_a0;
            Se_a0 = SeMiser();
            return Se_a0 * Ri;
        }


        #region Constructor
        public GainPhaseCalculatorTPS54232()
        {
            
        }
        #endregion
    }
}
