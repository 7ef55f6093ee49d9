/*
 * Models an internally compensated part whose compensation is a fixed transfer function with an
 * integrator, two zeros and three poles at fixed corner frequencies. Amplitude and phase of that
 * network come from gcomp1 evaluated at j·2πf. Wpt scales the inherited term by Vref/Vout, and
 * CalcPolesNZeroesInternalComponents reports the fixed corners to the base class. A part-specific
 * check adds design messages when phase margin is under 60 degrees.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS543x : GainPhaseCalculator
    {

        /**********************protected variables*************************/
        private double _fcz10 = 2165;
        /// <summary>
        /// Corner frequencies in Hz, fixed per instance because the accessors have no setters.
        /// </summary>
        private double _fcz11 = 2170;
        private double _fcz12 = 2590;
        private double _fcp11 = 24_000;
        private double _fcp12 = 54_000;
        private double _fcp13 = 440_000;


        /***********************accessors*************************/
        public double fcz10
        {
            get { return _fcz10; }
        }
        public double fcz11
        {
            get { return _fcz11; }
        }
        public double fcz12
        {
            get { return _fcz12; }
        }
        public double fcp11
        {
            get { return _fcp11; }
        }
        public double fcp12
        {
            get { return _fcp12; }
        }
        public double fcp13
        {
            get { return _fcp13; }
        }


        public GainPhaseCalculatorTPS543x()
        {
        }//End Constructor

        protected override Complex Wpt(Complex s)
        {
            // Scales the inherited result by Vref/Vout, e.g. 0.8 V / 3.3 V gives about 0.242.
            Complex value = base.Wpt(s);

            double voltsRef = this._voltsReference;
            double voltsOut = this._voltsOut;

            double dVal = voltsRef / voltsOut;

            value *= dVal;

            return value;
        }//End Method


        protected override OperationResult CalcAmplitudeCompensation(double freq, out double Gain)
        {
            Complex s = new Complex(0, 1);

            // Evaluates the network at s = j·2π·freq.
            Complex val = gcomp1(2 * Math.PI * freq * s);

            double value = 20 * Math.Log10(Math.Abs(val.mag));
            Gain = value;

            return new OperationResult(true, "CalcAmplitudeCompensation Complete.");
        }//End Method

        protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
        {
            Complex s = new Complex(0, 1);
            Complex val = gcomp1(2 * Math.PI * freq * s);

            Phase = val.Angle(true);

            // Folds the phase by 180 degrees; at low frequency the integrator gives about -90,
            // which becomes +90, while an angle of 120 becomes -60.
            if (Phase > 90)
            {
                Phase = Phase - 180;
            }
            else
            {
                //Phase is not above 90 and needs 180 added
                Phase = Phase + 180;
            }


            return new OperationResult(true, "CalcPhaseCompensation Complete.");
        }//End Method

        #region Used to Calculate Phase

        private Complex gcomp1(Complex s)
        {
            /*Zero at fcz11 and fcz12*/
            /*Pole at 0Hz, fcp11, fcp12 and fcp13*/

            Complex rvalue = new Complex();
            Complex numerator = new Complex();
            Complex denominator = new Complex();

            numerator =
                (1 + s / (2 * Math.PI * fcz11)) *
                (1 + s / (2 * Math.PI * fcz12));

            // The integrator term is normalized at fcz10, so below the first zero the gain is
            // about fcz10/f, e.g. 2.165 (about 6.7 dB) at 1 kHz before the other factors.
            denominator =
                (s / (2 * Math.PI * fcz10)) *
                (1 + s / (2 * Math.PI * fcp11)) *
                (1 + s / (2 * Math.PI * fcp12)) *
                (1 + s / (2 * Math.PI * fcp13));

            rvalue = numerator / denominator;

            return rvalue;
        }//End Method 
        #endregion

        #region Calculate Poles And Zeroes
        //Calculate the values of the poles and zeroes based on the values
        //     calculated from the datasheet
        public override OperationResult CalcPolesNZeroesInternalComponents()
        {

            // Reports only the first two zeros and poles; fcz10 and fcp13 are not passed on, and
            // the integrator crossover is fixed at 2600 Hz.
            this._Fz1 = fcz11;
            this._Fz2 = fcz12;
            this._Fp1 = fcp11;
            this._Fp2 = fcp12;

            this._freqIntegratorPoleCrossOver = 2600; //Hz 

            return new OperationResult(true, "Poles and zeroes calculated successfully.");
        }//End Method
        #endregion

        //Add special warnings/messages (if needed) for specific device
        protected override OperationResult CheckPartSpecificRequirements(
            ref LoopDetails _Details)
        {
            //Check for Phase Margin
            if (_Details.PhaseMargin < 60)
            {
                // Adds a warning and an info message when phase margin is under 60 degrees;
                // exactly 60 adds nothing.
                _Details._DesignMessages.Add(
                       "This design has less than 60 degrees of phase margin. " +
                       "It's advised that you have at least 60 degrees of phase margin " +
                       "for a design with this device."
                       , DesignMessage.DesignMessageTypes.Warning
                       , DesignMessage.DesignMesssageCategory.PhaseMargin
                       , 0
                       );

                _Details._DesignMessages.Add(
                   "To achieve higher phase margin for this type of internally compensated device, " +
                   "it may be possible by raising your inductor or output capacitor value" +
                   ", which will lower the LC corner frequency."
                   , DesignMessage.DesignMessageTypes.Info
                   , DesignMessage.DesignMesssageCategory.PhaseMarginIntComp
                   , 0
                   );
            }



            return new OperationResult(true, "Success.");
        }

    }//End Class "GainPhaseCalculatorTPS543x"
}//End NameSpace
