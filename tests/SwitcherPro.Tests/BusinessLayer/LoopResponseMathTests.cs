using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using Xunit;

namespace SwitcherPro.Tests.BusinessLayer
{
    /// <summary>
    /// The rules the loop response rests on: complex arithmetic and the power-stage gain/phase of
    /// a voltage-mode buck.
    /// </summary>
    public class LoopResponseMathTests
    {
        [Fact]
        public void Complex_Arithmetic_FunctionsAndAngles()
        {
            Complex a = new Complex(3, 4), b = new Complex(1, -2);
            Complex p = a * b, q = a / b, r = 2 * a - 1.5 + (-b);
            Assert.Equal(11, p.real, 12); Assert.Equal(-2, p.imag, 12);
            Assert.Equal(-1, q.real, 12); Assert.Equal(2, q.imag, 12);
            Assert.Equal(3.5, r.real, 12); Assert.Equal(10, r.imag, 12);
            Assert.Equal(5, a.mag, 12);
            Assert.Equal(5, Complex.Abs(a), 12);

            Complex s = 2 * Math.PI * 1000 * new Complex(0, 1);
            Complex s2 = Complex.Pow(s, 2);
            Assert.Equal(-Math.Pow(2 * Math.PI * 1000, 2), s2.real, 3);
            Assert.Equal(0, s2.imag, 3);
            Complex e = Complex.Pow(Math.E, new Complex(0, Math.PI));
            Assert.Equal(-1, e.real, 12); Assert.Equal(0, e.imag, 12);
            Complex l = Complex.Log(Complex.Exp(new Complex(0.5, 1)));
            Assert.Equal(0.5, l.real, 12); Assert.Equal(1, l.imag, 12);
            Assert.Equal(0.25, (1 / Complex.Pow(new Complex(2, 0), 2)).real, 12);

            // Angle: 0..2pi (degrees when asked); phase: -180..180 degrees; quadrant 1..4.
            Complex third = new Complex(-1, -1);
            Assert.Equal(225, third.Angle(true), 9);
            Assert.Equal(-135, third.phase, 9);
            Assert.Equal(3, third.quadrant);
            Assert.Equal(Math.PI / 2, new Complex(0, 2).Angle(), 12);
            Assert.Equal(2, new Complex(-2, 0.5).quadrant);
            Assert.Equal(4, new Complex(2, -0.5).quadrant);
        }

        [Fact]
        public void VoltageModeBuckPowerStage_MatchesHandComputedPoints()
        {
            // Vin 12 V, 3.3 V at 1.1 A (3 ohm load), FETs 20 mohm, 10 uH with 30 mohm, 100 uF with
            // 5 mohm, modulator gain 10. By hand, H = 10 * Zp / (Zp + 0.05 + sL) with
            // Zp = (0.005 + 1/sC) || 3: at 452 Hz 19.923 dB and -1.345 deg; past the LC corner
            // (5 kHz), at 7897 Hz, 16.398 dB and -161.739 deg.
            GainPhaseCalculator calculator = new GainPhaseCalculator();
            OperationResult set = calculator.SetInputParameters(12, 3.3, 0.8, 1.1, 0.02, 500000, 10e-6, 0.03, 100e-6, 1, 0.005, 10,
                new AmplifierOpAmp(10e6, 1e4), 0.1, 60, 0.5, new Controller(), 1, 10000, 3200);
            Assert.True(set.Success, set.UserMessage);
            calculator.CalculateResponseBasics();

            LoopResponseCurve[] graphs;
            LoopDetails details;
            calculator.GetAmplitudeAndPhaseGraph(out graphs, out details);
            GainPhaseGraphData[] powerStage = graphs.Single(g => g.Type == LoopResponseChartTypes.PowerStage).GetGraphData();

            GainPhaseGraphData low = powerStage.First(d => d.Freq == 452);
            Assert.Equal(19.923, low.Gain, 3);
            Assert.Equal(-1.345, low.Phase, 3);
            GainPhaseGraphData high = powerStage.First(d => d.Freq == 7897);
            Assert.Equal(16.398, high.Gain, 3);
            Assert.Equal(-161.739, high.Phase, 3);
        }

        [Fact]
        public void Type2OpAmpCompensation_PutsTheZeroAndPoleAtTheirTargets()
        {
            // R3 and C6 set the zero, 1/(2 pi R3 C6); C7 in series with C6 sets the pole,
            // 1/(2 pi R3 C6 C7 / (C6 + C7)).
            GainPhaseCalculator calculator = new GainPhaseCalculator();
            Assert.True(calculator.SetInputParameters(12, 3.3, 0.8, 1.1, 0.02, 500000, 10e-6, 0.03, 100e-6, 1, 0.005, 10,
                new AmplifierOpAmp(10e6, 1e4), 0.1, 60, 0.5, new Controller(), 1, 10000, 3200).Success);
            calculator.CalculateResponseBasics();
            OperationResult designed = calculator.CalcType2CompensationValuesForNewDesign();
            Assert.True(designed.Success, designed.UserMessage);

            double r3 = calculator.R3, c6 = calculator.C6, c7 = calculator.C7;
            Assert.Equal(calculator.Fz1, 1 / (2 * Math.PI * r3 * c6), 3);
            Assert.Equal(calculator.Fp1, 1 / (2 * Math.PI * r3 * c6 * c7 / (c6 + c7)), 3);
        }

        [Fact]
        public void Tps54332SlopeCompensation_UsesItsOwnSlopeCurrent()
        {
            // Se = islope * fsw * 108400 * Ri, with the 54332's 1.111 uA slope current and Ri 0.11.
            GainPhaseCalculatorTPS54332 calculator = new GainPhaseCalculatorTPS54332();
            Assert.True(calculator.SetInputParameters(12, 3.3, 0.8, 1.1, 0.02, 500000, 10e-6, 0.03, 100e-6, 1, 0.005, 10,
                new AmplifierTransAmp(1e6, 1e3, 1e-4), 0.1, 60, 0.5, new Controller(), 1, 10000, 3200).Success);
            Assert.Equal(1.111111111111111e-06 * 500000 * 108400 * 0.11, calculator.Se, 6);
        }
    }
}
