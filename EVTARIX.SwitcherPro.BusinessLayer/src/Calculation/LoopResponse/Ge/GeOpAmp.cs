/*
 * Models an inverting error amplifier built around an op amp with finite DC gain and a single
 * pole. CalculateResponse gives only the op amp's open-loop gain. CalculateResponseClosedLoop
 * combines that gain with an input impedance Zi (R1 in parallel with R5 and C8) and a feedback
 * impedance Zf (C7 in parallel with R3 and C6), plus R2. The constructors only store the supplied
 * values, and every response is computed fresh from them on each call.
 */
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using static EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.ValidationUtilities;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge
{
    public class GeOpAmp : GeBase
    {
        #region Class Overridden/Implemented Abstract Methods & Properties

        /// GeBase abstract functions published by X_EA_ClosedLoop and X_EA_OpenLoop
        public override Complex CalculateResponse(Complex s)
        {
            // Returns the bare op amp gain, with no effect from the surrounding resistors and
            // capacitors.
            return this.X_EA_OpenLoop(s);
        }

        public override Complex CalculateResponseClosedLoop(Complex s)
        {
            return this.X_EA_ClosedLoop(s);
        }

        #endregion

        #region Circuit impedance:
        //
        //Purpose: X_EA Error Amplifier functions
        //Arrangement: polarity inverting amp configuration
        //
        // Inputs (in Laplace frequency domain):  s - Laplace frequency variable

        /// Impedance X1(s) = 1/(sC7)
        private Complex X1(Complex s)
        {
            Complex r = 1 / (s * this.C7); 
            return r;
        }

        /// Impedance X2(s) = R3 + 1/(sC6)
        private Complex X2(Complex s)
        {
            Complex r = this.R3 + 1 / (s * this.C6); 
            return r;
        }

        /// Impedance X3(s) = R5+1/(sC8)
        private Complex X3(Complex s)
        {
            Complex r = this.R5 + 1 / (s * this.C8);
            return r;
        }

        /// Impedance Zf(s) = X1(s)*X2(s)/(X1(s)+X2(s))
        private Complex Zf(Complex s)
        {
            // Parallel combination of C7 with the series R3 and C6 branch; X1 and X2 are each
            // evaluated twice per call.
            Complex r = this.X1(s) * this.X2(s) / (this.X1(s) + this.X2(s));
            return r;
        }

        /// Impedance Zi(s) = X3(s)*R1/(X3(s)+R1)
        private Complex Zi(Complex s)
        {
            // Parallel combination of R1 with the series R5 and C8 branch.
            Complex r = this.X3(s) * this.R1 / (this.X3(s) + this.R1);
            return r;
        }


        #endregion Circuit impedance

        #region Transfer functions
        /// OPAMP gain:
        private Complex X_EA_OpenLoop(Complex s)
        {
            // Single pole at Bandwidth / AolVperV Hz, so Bandwidth acts as a gain-bandwidth
            // product: with AolVperV = 1e5 and Bandwidth = 10e6 the pole sits at 100 Hz, the gain
            // is 1e5 at s = 0, and well above the pole |gain| is about 2π·Bandwidth/|s|, reaching
            // 1 near s = j·2π·10e6.
            Complex r = this.AolVperV / (1.0 + s / (Constants.TwoPi * this.Bandwidth / this.AolVperV));
            return r;
        }

        /// X_EA closed loop transfer function
        private Complex X_EA_ClosedLoop(Complex s)
        {
            // The leading minus gives the inverting polarity; as the open-loop gain A grows, the
            // denominator is dominated by (Zi/Zf)·A and the result tends to the ideal -Zf/Zi,
            // while the Zi/R2 term only matters when A is finite.
            Complex r = -this.X_EA_OpenLoop(s) / (1.0 + this.Zi(s) / this.R2 + this.Zi(s) / this.Zf(s) * (1.0 + this.X_EA_OpenLoop(s)));
            return r;
        }

        #endregion

        /// Construct a new object
        public GeOpAmp(double openLoopGainVoltPerVolt, double openLoopBandwidthHz, double r1, double r2, double r3, double r5, double c6, double c7, double c8)
        {
            // This overload does not assign ValueBehavior or ViolationBehavior, and no argument is
            // checked, so zero values surface later as divisions by zero inside the impedance
            // formulas.
            this.AolVperV = openLoopGainVoltPerVolt;
            this.Bandwidth = openLoopBandwidthHz;
            this.R1 = r1;
            this.R2 = r2;
            this.R3 = r3;
            this.R5 = r5;
            this.C6 = c6;
            this.C7 = c7;
            this.C8 = c8;
        }

        /// <summary>
        /// Construct a new object
        /// </summary>
        /// <param name="amp">the amplifier object to import values from</param>
        public GeOpAmp(AmplifierOpAmp amp, double r1, double r2, double r3, double r5, double c6, double c7, double c8) : this (amp.gainDcVoltsPerVolt, amp.freqBandwidth, r1, r2, r3, r5, c6, c7, c8)
        {
        }


        /// Construct a new object
        public GeOpAmp(double openLoopGainVoltPerVolt, double openLoopBandwidthHz, double r1, double r2, double r3, double r5, double c6, double c7, double c8,ValueBehavior valueBehavior, ViolationBehavior violationBehavior)
        {
            // Same as the plain-value overload but also stores the two behavior settings.
            this.ValueBehavior = valueBehavior;
            this.ViolationBehavior = violationBehavior;
            this.AolVperV = openLoopGainVoltPerVolt;
            this.Bandwidth = openLoopBandwidthHz;
            this.R1 = r1;
            this.R2 = r2;
            this.R3 = r3;
            this.R5 = r5;
            this.C6 = c6;
            this.C7 = c7;
            this.C8 = c8;
        }

        /// <summary>
        /// Construct a new object
        /// </summary>
        /// <param name="amp">the amplifier object to import values from</param>
        public GeOpAmp(AmplifierOpAmp amp, double r1, double r2, double r3, double r5, double c6, double c7, double c8, ValueBehavior valueBehavior, ViolationBehavior violationBehavior)
        {
            // Gain and bandwidth are read straight from amp, so a null amp throws a
            // NullReferenceException here.
            this.ValueBehavior = valueBehavior;
            this.ViolationBehavior = violationBehavior;
            this.AolVperV = amp.gainDcVoltsPerVolt;
            this.Bandwidth = amp.freqBandwidth;
            this.R1 = r1;
            this.R2 = r2;
            this.R3 = r3;
            this.R5 = r5;
            this.C6 = c6;
            this.C7 = c7;
            this.C8 = c8;
        }
    }
}
