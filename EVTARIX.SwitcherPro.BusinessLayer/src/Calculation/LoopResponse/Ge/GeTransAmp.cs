/*
 * Models a transconductance amplifier's frequency response in the s-domain as Complex values.
 * Every constructor stores the transconductance, open-loop gain and bandwidth, derives an output
 * resistance Ro and capacitance Co from them, then sets the base class's resistor and capacitor
 * values. CalculateResponse uses Gma with the Ro and Co network. CalculateResponseClosedLoop
 * combines an R1/R2 divider with a shunt output impedance that also includes Co.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge
{
    public class GeTransAmp: GeBase
    {
        #region Fields
        /// <summary>
        /// Transconductance; Ro and Co are both divided from it, so it must be nonzero for them to
        /// be finite.
        /// </summary>
        private double _gma;
        /// <summary>
        /// Computed only in the constructors, so a later Gma assignment leaves Ro and Co at their
        /// constructed values.
        /// </summary>
        private double _Ro;
        private double _Co;
        #endregion

        #region Properties
        public double Gma
        {
            get
            {
                return _gma;
            }
            set
            {
                // Goes through the ValueBehavior and ViolationBehavior held by the base class, so
                // the result may differ from the value passed in.
                _gma = ValidationUtilities.ValidateDouble(value, this.ValueBehavior, this.ViolationBehavior);
            }
        }

        public double Ro
        {
            get { return _Ro; }
        }

        public double Co
        {
            get { return _Co; }

        }


        #endregion Properties
        #region Functions
        /// <summary>
        /// Gma times the parallel Ro/Co impedance: the gain is Gma·Ro = AolVperV at DC and rolls
        /// off above the Ro·Co pole.
        /// </summary>
        override public Complex CalculateResponse(Complex s)
        {
            return (_gma * X0(s));
        }

        override public Complex CalculateResponseClosedLoop(Complex s)
        {
            // The inverted product of transconductance, the R1/R2 feedback divider ratio X1 and
            // the output node impedance Zo.
            Complex HighAolVperV_Response = -1 * this._gma * X1(s) * this.Zo(s);

            return HighAolVperV_Response;
        }

        #region helper functions
        private Complex X0(Complex s)
        {
            // The nested reciprocals reduce to 1/(s·Co + 1/Ro), which is Ro in parallel with Co.
            Complex x0 = 1 / ( 1 / (1 / (s * _Co)) + 1 / (_Ro));
            return x0;
        }
        private Complex Zr5c8( Complex s)
        {
            Complex zr5c8 = R5 + 1 / (s*C8);
            return zr5c8;
        }
        private Complex Z1(Complex s )
        {
            // R1 in parallel with the series R5–C8 branch, forming the upper leg of the divider in
            // X1.
            Complex z1 = R1 * Zr5c8(s) / (R1 + Zr5c8(s));
            return z1;
        }
        private Complex Zr4cr4(Complex s )
        {
            Complex zr4cr4 = R4 + 1 / (s * CR4);
            return zr4cr4;
        }
        private Complex Z2(Complex s )
        {
            // R2 in parallel with the series R4–CR4 branch, forming the lower leg of the divider.
            Complex z2 = R2 * Zr4cr4( s) / (R2 + Zr4cr4( s));
            return z2;
        }
        private Complex X1( Complex s )
        {
            Complex z2 = Z2(s);
            Complex z1 = Z1(s);
            // Voltage-divider ratio: near 1 when Z2 dominates, near 0 when Z1 dominates.
            Complex x1 = z2 / (z1 + z2);
            return x1;
        }
        private Complex Zo( Complex s )
        {
            Complex c7Coper = 1 / (s * (C7 + Co));
            Complex r3c6 = R3 + 1 / (s * C6);
            // Four shunt admittances summed: C7 and the amplifier's own Co as one capacitor, the
            // R3–C6 series branch, Ro and Rextra.
            Complex zo = 1 / (1/c7Coper + 1/r3c6 + 1/Ro  + 1/Rextra);
            return zo;
        }
        #endregion helper functions
        #endregion Functions
        #region Constructor

        public GeTransAmp
            (
              double gma,
              double openLoopGainVoltPerVolt,
              double openLoopBandwidthHz,
              double r1, double r2, double r3, double r4, double r5, double rextra,
              double cr4, double c6, double c7, double c8
            )
        {
            this.Gma = gma;
            this.AolVperV = openLoopGainVoltPerVolt;
            this.Bandwidth = openLoopBandwidthHz;  //0hz -> infinite bandwidth.  10MHz = 10,000,000 for example.

            // Output resistance that makes Gma·Ro equal the open-loop gain, for example 1000 /
            // 1e-3 S = 1e6 ohms.
            this._Ro = this.AolVperV / this._gma;
            // Chosen so that Gma/(2π·Co) equals Bandwidth. For example, 1e-3 S at 10 MHz gives
            // about 1.59e-11 F, putting the Ro·Co pole at 10 MHz / 1000 = 10 kHz.
            this._Co = this._gma / (2 * System.Math.PI * this.Bandwidth);

            this.R1 = r1;
            this.R2 = r2;
            this.R3 = r3;
            this.R4 = r4;
            this.R5 = r5;
            this.Rextra = rextra;

            this.CR4 = cr4;
            this.C6 = c6;
            this.C7 = c7;
            this.C8 = c8;
        }

        /// <summary>
        /// Automatically calculates _Co, _Ro.
        /// </summary>
        /// <param name="amp">Create from this transamp amplifier</param>
        /// 
        public GeTransAmp
            (

               EVTARIX.SwitcherPro.BusinessLayer.Engine.AmplifierTransAmp amp,
              double r1, double r2, double r3, double r4, double r5, double rextra,
              double cr4, double c6, double c7, double c8
            )
            : this(
                     amp.Gm,
                     amp.gainDcVoltsPerVolt, //Vo/Vin
                     amp.freqBandwidth, //bandwidth = 0.0  ==> infinite bandwidth.
                     r1, //R1
                      r2, //R2
                      r3, //R3
                      r4, //R4
                      r5, //R5
                      rextra, // Rextra
                      cr4, //CR4
                      c6, //C6
                      c7,
                      c8
                  )
        {
        }

        public GeTransAmp
            (
                EVTARIX.SwitcherPro.BusinessLayer.Engine.AmplifierTransAmp amp,
              double r1, double r2, double r3, double r4, double r5, double rextra,
              double cr4, double c6, double c7, double c8,
              ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior
            )
        {
            // Set before Gma so that its validation uses these behaviors rather than whatever the
            // base class held.
            this.ValueBehavior = valueBehavior;
            this.ViolationBehavior = violationBehavior;

            this.Gma = amp.Gm;
            this.AolVperV = amp.gainDcVoltsPerVolt; //Vo/Vin
            this.Bandwidth = amp.freqBandwidth; //bandwidth = 0.0  ==> infinite bandwidth.

            this._Ro = this.AolVperV / this._gma;
            this._Co = this._gma / (2 * System.Math.PI * this.Bandwidth);

            this.R1 = r1;
            this.R2 = r2;
            this.R3 = r3;
            this.R4 = r4;
            this.R5 = r5;
            this.Rextra = rextra;

            this.CR4 = cr4;
            this.C6 = c6;
            this.C7 = c7;
            this.C8 = c8;
        }

        public GeTransAmp
            (
              double gma,
              double openLoopGainVoltPerVolt,
              double openLoopBandwidthHz,
              double r1, double r2, double r3, double r4, double r5, double rextra,
              double cr4, double c6, double c7, double c8,
              ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior
            )
        {
            // Same order as the amplifier-based overload: behaviors first, then the Gma that they
            // validate.
            this.ValueBehavior = valueBehavior;
            this.ViolationBehavior = violationBehavior;

            this.Gma = gma;
            this.AolVperV = openLoopGainVoltPerVolt;
            this.Bandwidth = openLoopBandwidthHz;  //0hz -> infinite bandwidth.  10MHz = 10,000,000 for example.

            // Uses _gma as stored after validation, not the raw gma argument.
            this._Ro = this.AolVperV / this._gma;
            this._Co = this._gma / (2 * System.Math.PI * this.Bandwidth);

            this.R1 = r1;
            this.R2 = r2;
            this.R3 = r3;
            this.R4 = r4;
            this.R5 = r5;
            this.Rextra = rextra;

            this.CR4 = cr4;
            this.C6 = c6;
            this.C7 = c7;
            this.C8 = c8;
        }
        #endregion Constructor

    }//GeTransAmp

}
