/*
 * Sets this part's loop constants on top of the TPS54160 calculator, then derives the remaining
 * terms in a fixed order. SetSpecificParameters reads the error amplifier's transconductance, gain
 * and bandwidth, builds its output resistance and capacitance, and runs the base helpers. It then
 * computes Duty and finishes with slope compensation, which reads Duty.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation ;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54260 : GainPhaseCalculatorTPS54160
    {
        public override void SetSpecificParameters()
        {
            this.Slopestart = 0.1d;
            this.Ri = .095d;
            // The cast requires the error amplifier to be an AmplifierTransAmp; any other type
            // throws here.
            this.Gma = ((AmplifierTransAmp)this._errorAmplifier).Gm;
            this.Aol = this._errorAmplifier.gainDcVoltsPerVolt;
            this.Bw = this._errorAmplifier.freqBandwidth;
            this.Vramp = 1.0;
            this.Roc = this.Aol / this.Gma;
            // Chosen so that Gma/Coc equals 2π·Bw.
            this.Coc = this.Gma / (2 * Math.PI * this.Bw);
            
            this._wo = this.wo_Calculate();
            this._Zesr = this.zesr_Calculate(this._capacitor.Value, this._capacitor.MaxESR);
            this._Q = this.Q_Calculate();
            this._Gv = this.Gv_Calculate();
            this._K = this.K_Calculate();
            this._Ddcm = this.Ddcm_Calculate();
            this._Hd = this.Hd_Calculate();
            this._a1 = this.a1_Calculate();
            this._a2 = this.a2_Calculate();
            this.Duty = (this.voltsOut + (this.currentOut * this._inductor.DCR) + this._voltageDropDiode) /
               (this.voltsIn - (this.currentOut * this._resistanceFETtop) + this._voltageDropDiode);     

            this.Sn = this.Sn_Calculate();
            this.Sf = this.Sf_Calculate();

            this.Kr = this.Kr_Calculate();
            this.Kf = this.Kf_Calculate();
            this.fc = 1.0;
            this.Wz1 = this.Wz1_Calculate();
            this.Qcm = this.Qcm_Calculate();
            // Must stay after the Duty line, since SlopeComp compares Duty with the start
            // threshold.
            this.Se = SlopeComp(this.Slopestart);
			

        }

        #region protected and private methods
        protected override double SlopeComp(double Dstart)
        {
            double ret = -1.0;
            double Ri = this.Ri;
            if (this.Duty > Dstart)
            {
                // Applies only above the threshold, e.g. at 500 kHz: 0.625 × 500000 × 0.095 =
                // 29687.5; at or below it, Se is 0.
                ret = 0.625 * this.freqSwitching * Ri;
            }
            else
            {
                ret = 0.0d;
            }

            return ret;
        }
        


        #endregion

    }
}
