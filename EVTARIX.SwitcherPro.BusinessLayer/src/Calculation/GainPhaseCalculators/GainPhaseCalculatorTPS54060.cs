/*
 * Sets the TPS54060 gain-phase model parameters on top of the TPS54160 calculator. It reads the
 * error amplifier's transconductance, DC gain and bandwidth, derives its output resistance and
 * capacitance, then calls the inherited helpers in a fixed order. The inherited duty formula is
 * replaced with one that adds the inductor DCR drop and the diode drop. Slope compensation is
 * replaced with a constant that applies only above a duty threshold.
 */
#region Using Directives

using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

#endregion Using Directives

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54060 : GainPhaseCalculatorTPS54160
    {
        #region Public Methods

        public override void SetSpecificParameters()
        {
            Slopestart                          = .1;

            //Because the CMT has been changed to automatic, Ri can no longer be considered
            //to be 52.631.  The Feedback pin is now 1x Ri.
            Ri                                  = .52631;

            // The cast requires _errorAmplifier to be an AmplifierTransAmp; any other type throws
            // InvalidCastException.
            Gma = ((AmplifierTransAmp)_errorAmplifier).Gm;

            Aol = _errorAmplifier.gainDcVoltsPerVolt;

            Bw = _errorAmplifier.freqBandwidth;

            Vramp = 1;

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

            // note that this case differs from the TPS54160's duty calc.
            Duty = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop + _voltageDropDiode);

            // Duty has just been assigned, before Sn, Sf, Kr, Kf and SlopeComp run, and SlopeComp
            // reads it directly.
            Sn = Sn_Calculate();

            Sf = Sf_Calculate();

            Kr = Kr_Calculate();

            Kf = Kf_Calculate();

            fc = 1;

            Wz1 = Wz1_Calculate();

            Qcm = Qcm_Calculate();

            Se = SlopeComp(Slopestart);
        }

        #region Slope Comp

        /// <summary>
        /// Example: freqSwitching 300000 and Ri .52631 give Se = .805 × 300000 × .52631 ≈ 127104
        /// when Duty exceeds Dstart (.1 here); at Duty .1 or below Se is 0.
        /// </summary>
        protected override double SlopeComp(double Dstart)
		{
			double returnVal			= -1;
			double Se					= 1;

			if (Duty > Dstart)
			{
                Se						= (.805 * freqSwitching * Ri);
			}
			else
			{
				Se						= 0;
			}

			returnVal = Se;
			return returnVal;
		}

		#endregion Slope Comp

		#endregion Public Methods
    }
}
