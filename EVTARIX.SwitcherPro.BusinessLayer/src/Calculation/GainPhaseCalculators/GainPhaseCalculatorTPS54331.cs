/*
 * Variant of the 54160 calculator: SetSpecificParameters runs the same steps with its own Ri.
 * SlopeComp is replaced by one built on SeMiser, which scales the duty-dependent current from the
 * virtual islope_3p0 by the switching frequency.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS54331 : GainPhaseCalculatorTPS54160
    {
        //currently IDENTICAL except for Ri and SlopeComp functions Re-worked.
        //======================================================================
        public override void SetSpecificParameters() 
        {
            Slopestart = 0.1;
            // Ri must be set before Sn, Sf, Kr, Kf and SlopeComp, which all read it.
            Ri = 0.0684;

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
        /// Virtual, so SeMiser calls a derived type's own slope current where it has one.
        /// </summary>
        protected virtual double islope_3p0(double Duty)
        {
            double RetValue = 0;
            // The threshold here is Duty ≥ 0.1 on the Duty property, independent of Slopestart.
            if (Duty >= 0.1)
            {
                RetValue = (120e-6 / 10.8);

            }

            else
            {
                RetValue = 0;
            }
            return RetValue;
        }

        protected double SeMiser()
        {
            double RetValue = 0;

            // Example: at 500 kHz with Duty ≥ 0.1, 120e-6/10.8 ≈ 1.111e-5 times 5e5 times 108400 ≈
            // 602,200; below 0.1 duty it is 0.
            RetValue = islope_3p0(this.Duty) * freqSwitching * 108400;

            return RetValue;
        }

        protected override double SlopeComp(double Dstart)
        {
            double RetValue = 0;

            double SeMiserValue = SeMiser();

            // Dstart is not used here. Continuing the example, 602,200 × 0.0684 × 4.2 ≈ 173,000.
            RetValue = SeMiserValue * Ri * 4.2;

            return (RetValue);
        }
    }
}
