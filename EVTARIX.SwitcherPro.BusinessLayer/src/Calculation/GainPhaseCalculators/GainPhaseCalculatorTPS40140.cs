/*
 * Models the control-to-output response of a multiphase converter's power stage for gain plots.
 * Wpt multiplies Gvc by DiffAmplifier, a single pole at 8 MHz. Gvc combines three parts: a pole
 * whose time constant comes from Taos, the output impedance built on Rout, and one delay term per
 * phase. All of them read the operating point held in the base class. CalcAmplitudePowerStage
 * evaluates Wpt at s = j·2πf and reports the result in decibels. Because Gvc is virtual, a
 * subclass can replace it and still get the differential pole.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS40140 : GainPhaseCalculator
    {
        const double A0 = 1;
        const double DiffBw = 8 * 1000000;
        /// <summary>
        /// Ac and vf2i are public so callers can change them; both feed Gvc and Taos.
        /// </summary>
        public double Ac = 13;
        public double vf2i = 0.5;

        int nPh = 1;

        public GainPhaseCalculatorTPS40140()
		{

		}

        public double Rout()
        {
            // Load resistance from the operating point, e.g. 1.2 V / 10 A = 0.12 Ω.
            return _voltsOut / _currentOut;
        }

        protected override Complex Wpt(Complex s)
        {
            return Gvc(s) * DiffAmplifier(s);
        }


        Complex DiffAmplifier(Complex s)
        {
            double wp2 = 2 * 8 * 1000000*Math.PI;
            Complex pol = new Complex();
            pol = 1 / (1 + s / (wp2));
            


            return pol;
        }

        

        public virtual Complex Gvc(Complex s)
        {
            // The phase count is re-read from the base class on every call, so the sum below
            // always matches the current design.
            nPh = _numberOfPhases;
            double R_DCR = 1 / (_inductor.DCR * this.Ac);
            Complex Gd = 1 / (s * Taos() + 1);
            // Output impedance with the capacitance divided and the ESR multiplied by the phase
            // count, scaled by Rout.
            Complex num2 = (s * (_capacitor.Value / nPh)* (_capacitor.MaxESR * nPh) + 1) * Rout();
            Complex den2 = (s * (_capacitor.Value / nPh)* (_capacitor.MaxESR * nPh + nPh * Rout())  + 1);
            Complex exp1 = new Complex();
            Complex sum = new Complex();
            for (int i = 1; i <= nPh; ++i)
            {
                // Phase i is delayed by (2i − 1)·T/(2·nPh): two phases give delays of T/4 and
                // 3T/4, and one phase gives the single term e^(−sT/2).
                exp1 = -T() * (2 * i - 1) / (2 * nPh) * s;
                exp1 = Complex.Exp(exp1);
                // Each pass adds this phase's delay term to sum.
                sum = sum + exp1;

            }

            return R_DCR * Gd * (num2 / den2) * sum;
        }
        private Complex Taos()
        {
            Complex a1 = new Complex();

            a1.real = vf2i / T() - (_voltsOut / _inductor.Value) * _inductor.DCR * Ac;
            a1.imag = 0;

            Complex a2 = new Complex();

            a2.real = vf2i / T() - ((_voltsIn - _voltsOut) / _inductor.Value) * _inductor.DCR * Ac - 2 * (_voltsOut / _inductor.Value) * _inductor.DCR * Ac;
            a2.imag = 0;

            // τ = T / ln(a1/a2), where a1 and a2 are real values built from vf2i/T minus slope
            // terms scaled by DCR·Ac.
            Complex e = Complex.Log(a1 / a2);


            return T() / e;

        }
        double T()
        {
            return 1 / freqSwitching;
        }

        protected override OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
        {
            Complex num = new Complex(0, 1);

            Complex s = 2 * Math.PI*num*freq;
            double _Gain;
            try
            {

                Complex result = this.Wpt(s);
                // A magnitude of 10 reports 20 dB and 0.1 reports −20 dB; any exception in Wpt
                // gives Gain 0 and a failed result instead.
                _Gain = 20 * Math.Log10(Math.Abs(result.mag));

            }
            catch (Exception)
            {
                Gain = 0;
                return new OperationResult(false, "Failed attempting to calculate gain of Power Stage");
            }
            Gain = _Gain;

            return new OperationResult(true, "");
        }


        protected virtual double CalcLowLimitForCrossOver()
        {
            return 1000;
        }

        public override double CalculateGainMargin(out double phaseXoverPoint)
        {
            double xOverPoint = this.freqSwitching;
            // Passes 1000 and the switching frequency to the three-argument overload.
            return CalculateGainMargin(1000, xOverPoint, out phaseXoverPoint);


        }
    }
}
