using System;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
//Gain Phase Calculator for the TPS54231
    public class GainPhaseCalculatorTPS54231 : GainPhaseCalculatorTPS54331
    {
        /// <summary>
        /// Order matters: the small signal parts come from the amplifier first, then the response
        /// terms, and Duty must be set before Sn, Sf and the slope compensation use it.
        /// </summary>
        public override void SetSpecificParameters()
        {
            Slopestart = .100;
            Ri = .11;       // Current Sense Resitor
            Gma = ((AmplifierTransAmp)_errorAmplifier).Gm;    //Ampere/V
            Aol = _errorAmplifier.gainDcVoltsPerVolt;     //ratio
            Bw = _errorAmplifier.freqBandwidth;     //Hz
            Vramp = 1;

            // amplifier small signal equivalent circuit components
            Roc = Aol / Gma;
            // Capacitance that places the amplifier pole at its bandwidth: Gm/(2π·Bw).
            Coc = Gma / (2 * Math.PI * Bw);


            // calculate response parameters
            _wo = wo_Calculate();
            _Zesr = zesr_Calculate(_capacitor.Value, _capacitor.MaxESR);
            _Q = Q_Calculate();
            _Gv = Gv_Calculate();
            _K = K_Calculate();
            _Ddcm = Ddcm_Calculate();
            _Hd = Hd_Calculate();
            _a1 = a1_Calculate();
            _a2 = a2_Calculate();
            
            //Duty is recalculated in GP by using Vout and FETFwdVoltage
            Duty = (voltsOut + (currentOut * _inductor.DCR) + _voltageDropDiode) / (voltsIn - (currentOut * _resistanceFETtop) + _voltageDropDiode);

            Sn = Sn_Calculate();
            Sf = Sf_Calculate();
            Kr = Kr_Calculate();
            Kf = Kf_Calculate();
            // Fixed at 1 for emulated current mode; Wz1 and Qcm are computed after this.
            fc = 1;   //Since this line of parts uses emulated current mode feature,
                      //fc should be equal to 1.


            Wz1 = Wz1_Calculate();
            Qcm = Qcm_Calculate();

            Se = SlopeComp(Slopestart);
            
        }
        /// <summary>
        /// MISER Calculator for the TPS54231
        /// Used for Slope Compensation data.
        /// </summary>
        private double SeMiser()
        {
            // The slope current scales with switching frequency and 189000; for example 1.111e-6 ×
            // 500 kHz × 189000 ≈ 105000.
            return ((islope_3p0(Duty) * freqSwitching * 189000));
        }

        private double islope_3p0(double Duty)
        {
            // Below a duty of 0.1 the slope current is zero, so no compensation ramp is added.
            if (Duty >= 0.1)
            {
                return (1.111111111111111e-6);
            }

            else
            {
                return 0.0;
            }
        }
        protected override double SlopeComp(double Dstart)
        {
            double a = SeMiser();

            // Turns the slope current into a voltage slope through the current sense resistance
            // Ri.
            return (a * Ri);
        }

    }
    
}
