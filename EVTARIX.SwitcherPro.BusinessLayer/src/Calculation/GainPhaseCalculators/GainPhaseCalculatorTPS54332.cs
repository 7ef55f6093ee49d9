/*
 * Variant of the 54331 calculator: SetSpecificParameters uses Ri = 0.11, and islope_3p0 returns
 * one tenth of the 54331 slope current. SlopeComp multiplies SeMiser by Ri alone, without the 4.2
 * factor.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54332 : GainPhaseCalculatorTPS54331
    {
        public override void SetSpecificParameters()
        {
            Slopestart = 0.1;
            Ri = 0.11;

            //error amp parameters
            Gma = ((Engine.AmplifierTransAmp)(_errorAmplifier)).Gm;
            Aol = _errorAmplifier.gainDcVoltsPerVolt;
            Bw = _errorAmplifier.freqBandwidth;

            Vramp = 1;

            Roc = Aol / Gma;
            Coc = (Gma) / (2 * System.Math.PI * Bw);

            _wo = wo_Calculate();

            _Zesr = zesr_Calculate(_capacitor.Value, (_capacitor.MaxESR));

            _Q = Q_Calculate();
            _Gv = Gv_Calculate();
            _K = K_Calculate();
            _Ddcm = Ddcm_Calculate();
            _Hd = Hd_Calculate();
            _a1 = a1_Calculate();
            _a2 = a2_Calculate();

            Duty = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode) / (voltsIn - currentOut * _resistanceFETtop + _voltageDropDiode);
            Sn = Sn_Calculate();// Regular From Base Class
            Sf = Sf_Calculate();//Regular from Base Class
            Kr = Kr_Calculate();// Regular From Base Class
            Kf = Kf_Calculate();// Regular From Base Class

            fc = 1;

            Wz1 = Wz1_Calculate();
            Qcm = Qcm_Calculate();
            Se = SlopeComp(Slopestart);//Unique
        }

        /// <summary>
        /// The inherited SeMiser calls this slope current in place of the 54331 one.
        /// </summary>
        protected override double islope_3p0(double Duty)
        {
            if (Duty >= 0.1)
            {
                return (1.111111111111111e-06);
                
            }
            else
            {
                return 0;
            }
        }

        protected override double SlopeComp(double Dstart)
        {
            double RetValue;

            RetValue = SeMiser();

            // Example: at 500 kHz with Duty ≥ 0.1, 1.111e-6 × 5e5 × 108400 ≈ 60,220, and × 0.11 ≈
            // 6,624.
            RetValue = RetValue * Ri;

            return (RetValue);
        }

    }
}
