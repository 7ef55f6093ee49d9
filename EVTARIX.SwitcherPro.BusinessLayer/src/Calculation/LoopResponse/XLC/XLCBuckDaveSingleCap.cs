/*
 * Models the small-signal response of a buck output LC filter with one capacitor bank. The
 * constructor stores the load resistance, inductor and capacitor, and CalculateResponse evaluates
 * the transfer function at a complex frequency s. CalculateResponse first calls Wovfunction for
 * the natural frequency, then passes that value to Qfunction for the quality factor, so
 * Wovfunction has to succeed first. Both helpers signal failure with -1, which CalculateResponse
 * turns into the complex value -1. Each method takes capacitor ESR as the mean of MinESR and
 * MaxESR.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.XLC
{
    /// <summary>
    /// The class represents the Buck output filter (single capacitor) Loop Response Calculation
    /// </summary>
    public class XLCBuckDaveSingleCap : LoopResponseBase
    {
        #region Properties

        /// <summary>
        /// Set once by the constructor and exposed read-only through the properties below; no
        /// method here changes them afterward.
        /// </summary>
        private Inductor _inductor = null;
        private Capacitor _c1 = null;
        private double _rload;

        /// <summary>
        /// 
        /// </summary>
        public double Rload
        {
            get { return _rload; }
        }
        
        /// <summary>
        /// 
        /// </summary>
        public Capacitor CapacitorC1
        {
            get { return _c1; }
        }		

        /// <summary>
        /// 
        /// </summary>
        public Inductor InductorL
        {
            get { return _inductor; }            
        }
        #endregion Properties        

        /// <summary>
        /// Wov, which is order of the denominator of G(s)
        /// </summary>
        /// <param name="inductorL"></param>
        /// <param name="capacitorC1"></param>
        /// <param name="resistorLoad"></param>
        /// <returns></returns>
        protected virtual double Wovfunction(Inductor inductorL, Capacitor capacitorC1, double resistorLoad)
        {
            // Sentinel for an impossible calculation; CalculateResponse tests the result for
            // exactly -1.
            const double CANNOT_CALC =  -1;

            if (resistorLoad == 0)
            {
                return CANNOT_CALC;
            }

            if (capacitorC1.Quantity <= 0)
            {
                return CANNOT_CALC;
            }
            double wov;
            double result;
            // Total capacitance is Value times Quantity, so N parallel capacitors scale the LC
            // product by N.
            result = inductorL.Value * capacitorC1.Value * capacitorC1.Quantity;  

            if (result <= 0)
            {
                return CANNOT_CALC;
            }

            // LConst = 1/sqrt(L·C·N); for example L = 10 µH, C = 10 µF and N = 1 give LC = 1e-10
            // and LConst = 1e5 rad/s.
            double LConst = 1 / Math.Pow( result, 0.5);

            double cap1Esr = (capacitorC1.MinESR + capacitorC1.MaxESR) / 2;
            result = (1 + cap1Esr / capacitorC1.Quantity / resistorLoad);
            // Paralleling N capacitors divides ESR by N; with DCR = 0.01, ESR = 0.01 and R = 1 the
            // ratio is 1.01/1.01 = 1, so wov stays 1e5.
            double Temp = (1 + inductorL.DCR / resistorLoad) / result;
            
            double t = Math.Pow(Temp, 0.5);

            wov = LConst * t;                                                
            return wov;
        }

        /// <summary>
        /// Q, which is dc gain of the denominator of G(s).
        /// </summary>
        /// <param name="inductorL"></param>
        /// <param name="capacitorC1"></param>
        /// <param name="wovValue"></param>
        /// <param name="resistorLoad"></param>
        /// <returns></returns>
        protected virtual double Qfunction(Inductor inductorL, Capacitor capacitorC1,double wovValue,double resistorLoad)
        {
            double q = -1;

            // Zero DCR is rejected because 1/DCR is taken below, and zero wov because q is divided
            // by it.
            if ((resistorLoad == 0) || (inductorL.DCR == 0) || (wovValue == 0) || (capacitorC1.Quantity <= 0))
            {
                return q;
            }
            
            double result;
            result= (inductorL.DCR + resistorLoad);
            
            if (result <= 0)
            {
                return q;
            }

            double leftCofFrac = inductorL.Value / result;
            // Sum of conductances, whose reciprocal is DCR in parallel with Rload.
            result = (1 / inductorL.DCR + 1 / resistorLoad);

            double cap1Esr = (capacitorC1.MaxESR + capacitorC1.MinESR) / 2;
            double leftProduct= capacitorC1.Value * capacitorC1.Quantity * (cap1Esr / capacitorC1.Quantity + 1 / result);        
            
            // q = 1/(wov·(L/(DCR+R) + C·N·(ESR/N + DCR‖R))); with the numbers above, 9.9e-6 +
            // 1.99e-7 ≈ 1.01e-5, so q ≈ 0.99.
            q = 1 / wovValue * (1 / (leftCofFrac + leftProduct));
            
            return q;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public override Complex CalculateResponse(Complex s)
        {
            // Complex -1 is returned for each failed precondition, mirroring the helpers' -1
            // sentinel.
            Complex oneOverQFactor = new Complex(-1, 0.0);
            Complex answer;
            double wov = Wovfunction(this._inductor, this.CapacitorC1, this._rload);

            if (wov == -1)
            {
                return oneOverQFactor;
            }

            double q = Qfunction(this._inductor, this.CapacitorC1, wov, this._rload);

            if (q == -1)
            {
                return oneOverQFactor;
            }

            // Guards the division by q·wov below.
            if (q == 0)
            {
                return oneOverQFactor;
            }
            double capEsr = (this.CapacitorC1.MaxESR + this.CapacitorC1.MinESR) / 2;
            // ESR zero in rad/s, from one capacitor's Value and the averaged ESR.
            double cenFreqZ =1 / (this.CapacitorC1.Value * capEsr);

            Complex s1 = (1.0 + s / cenFreqZ);//numberator s +1/(capacitor esr *capacitor)
            Complex C1 = s / (q * wov);
            Complex C2 = s / wov * (s / wov);
            // Second-order response (1 + s/wz) / (1 + s/(Q·wov) + (s/wov)^2).
            answer = s1 / (1 + C1 + C2);

            return answer;

        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resistorLoad"></param>
        /// <param name="inductor"></param>
        /// <param name="capacitor1"></param>
        public XLCBuckDaveSingleCap(double resistorLoad, Inductor inductor, Capacitor capacitor1)
        {
            this._rload = resistorLoad;           
            this._inductor = inductor;
            this._c1 = capacitor1;
        }

        #endregion Constructors
    }
}
