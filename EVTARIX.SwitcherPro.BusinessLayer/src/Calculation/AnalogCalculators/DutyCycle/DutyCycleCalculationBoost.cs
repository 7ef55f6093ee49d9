/*
 * Computes boost-converter duty cycles for one channel, with conduction losses, at the
 * input-voltage extremes and at chosen operating points. Each entry point reads the channel's
 * inputs, inductor and rectifier sockets and derives a rectifier voltage drop. It then either
 * tests for discontinuous conduction and dispatches, or calls a mode-specific formula directly.
 * The mode test compares load current with a boundary built from the continuous-mode duty cycle,
 * so both modes rest on CalculateContinousCurrentMode. The formula methods return -1 for
 * non-positive numeric inputs. Minimum duty cycles use VinMax and maximum ones VinMin, since 1 −
 * Vin/Vout falls as Vin rises.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle
{
    /// <summary>
    /// Holds no state: every method works only from its arguments and the objects they reach. Min
    /// and Max are virtual so a derived controller class can replace the mode decision.
    /// </summary>
    public class DutyCycleCalculationBoost : IDutyCycleCalculation
    {

        #region IDutyCycleCalculation Members

        /// <summary>
        /// Chooses the mode at VinMax and IoutMax, then delegates. The chosen method recomputes the
        /// rectifier drop itself, so the drop rule here must stay in step with the VinMax
        /// discontinuous and continuous methods.
        /// </summary>
        public virtual double CalculateDutyCycleMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {

            DesignInputChannel input = inputs.GetChannel(channelNum);

            // The cast requires the inductor role to hold an Inductor. A null component passes the
            // cast but makes the later L.Value read throw.
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop = 0;

            // A diode rectifier contributes its forward voltage from the VinMax results. Without a
            // diode, the low-side MOSFET socket must exist, and its drop is resistance times
            // IoutMax; for example 0.02 Ω at 5 A gives 0.1 V.
            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMax.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMax.Resistance * input.IoutMax;

            // A zero or negative drop would make every formula method return -1 through its Vdiode
            // check, so a fixed 0.2 is used instead.
            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;

            // The test uses IoutMax, so the design counts as discontinuous only when even full
            // load stays under the boundary.
            bool Discontinuous =
                IsDiscontinuous(input.IoutMax, input.VinMax, input.Vout, VoltageDrop, L.Value, L.DCR, ResistanceHighSide,
                    ResitanceCurrentSense, inputs.FrequencySwitching);

            if (Discontinuous == true)
                return CalculateDutyCycleDiscontinuousCurrentModeMin(inputs, elChannels, channelNum,
                    ResistanceHighSide, ResitanceCurrentSense);
            else
                return CalculateDutyCycleContinuousCurrentModeMin(inputs, elChannels, channelNum, ResistanceHighSide,
                    ResitanceCurrentSense);
        }

        /// <summary>
        /// Same sequence at the low-input extreme: the drop comes from the socket's VinMin results
        /// and the mode is tested at VinMin with IoutMax, which gives the largest duty cycle.
        /// </summary>
        public virtual double CalculateDutyCycleMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResistanceCurrentSense) 
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);
            Socket InductorSocket = elChannels.getSocket(channelNum, ElementRoles.Inductor);

            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMin.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMin.Resistance * input.IoutMax;

            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;

            bool Discontinuous =
               IsDiscontinuous(input.IoutMax, input.VinMin, input.Vout, VoltageDrop, L.Value, L.DCR,
                ResistanceHighSide, ResistanceCurrentSense, inputs.FrequencySwitching);

            if (Discontinuous == true)
            {
                return CalculateDutyCycleDiscontinuousCurrentModeMax(inputs, elChannels, channelNum,
                    ResistanceHighSide, ResistanceCurrentSense);
            }
            else
            {
                return CalculateDutyCycleContinuousCurrentModeMax(inputs, elChannels, channelNum,
                    ResistanceHighSide, ResistanceCurrentSense);
            }

        }

        /// <summary>
        /// Applies the discontinuous formula at VinMax without testing the mode, so the caller
        /// decides when it applies. The drop is derived exactly as in CalculateDutyCycleMin.
        /// </summary>
        public double CalculateDutyCycleDiscontinuousCurrentModeMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMax.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMax.Resistance * input.IoutMax;

            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;


            //instead of sending the object of DesignInput to the calculationamethod we send the value for testing.
            double temp = CalculateDiscontinuousCurrentMode(input.VinMax, input.Vout, VoltageDrop,
                input.IoutMax, L.Value, L.DCR, ResistanceHighSide, ResitanceCurrentSense,
                inputs.FrequencySwitching);

            return temp;
        }

        /// <summary>
        /// Discontinuous-mode counterpart at VinMin, using the drop from the socket's VinMin
        /// results.
        /// </summary>
        public double CalculateDutyCycleDiscontinuousCurrentModeMax(DesignInput inputs,
            ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {

            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            //instead of sending the object of DesignInput to the calculationa method we send the value.
            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMin.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMin.Resistance * input.IoutMax;

            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;

            double temp = CalculateDiscontinuousCurrentMode(input.VinMin, input.Vout, VoltageDrop,
                input.IoutMax, L.Value, L.DCR, ResistanceHighSide, ResitanceCurrentSense,
                inputs.FrequencySwitching);

            return temp;
        }

        /// <summary>
        /// Continuous-mode duty cycle at VinMax. Only the inductor's DCR is passed, not its
        /// inductance, because the continuous formula depends on resistive losses alone.
        /// </summary>
        public double CalculateDutyCycleContinuousCurrentModeMin(DesignInput inputs,
            ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMax.Voltage;
            else
                VoltageDrop = input.IoutMax * MosFETLowSide.ActualCalulatedWithVinMax.Resistance;

            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;

            //instead of sending the object of DesignInput to the calculationamethod we send the value for testing.
            return CalculateContinousCurrentMode(input.VinMax, input.Vout, VoltageDrop, input.IoutMax, L.DCR, ResistanceHighSide, ResitanceCurrentSense, inputs.FrequencySwitching);
        }


        /// <summary>
        /// As the VinMax version, but with VinMin and the socket's VinMin results, giving the
        /// largest continuous-mode duty cycle.
        /// </summary>
        public double CalculateDutyCycleContinuousCurrentModeMax(DesignInput inputs,
            ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {

            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);

            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop = 0;

            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMin.Voltage;
            else
                VoltageDrop = input.IoutMax * MosFETLowSide.ActualCalulatedWithVinMin.Resistance;

            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;

            //instead of sending the object of DesignInput to the calculationamethod we send the value for testing.
            double Temp = CalculateContinousCurrentMode(input.VinMin, input.Vout, VoltageDrop,
                input.IoutMax, L.DCR, ResistanceHighSide, ResitanceCurrentSense, inputs.FrequencySwitching);

            return Temp;
        }

        /// <summary>
        /// Thin wrapper that evaluates EstimateDutyCycle at VinMax, with no resistive or mode
        /// terms.
        /// </summary>
        public double EstimateDutyCycleMin(
            double Vout, double VinMax,
            double VoltageDropUpperFET,
            double VoltageDropLowerFet)
        {
            double Min = EstimateDutyCycle(Vout, VinMax, VoltageDropUpperFET, VoltageDropLowerFet);
            return Min;
        }

        /// <summary>
        /// The same estimate evaluated at VinMin.
        /// </summary>
        public double EstimateDutyCycleMax(
            double Vout, double VinMin,
            double VoltageDropUpperFET,
            double VoltageDropLowerFet)
        {
            double Max = EstimateDutyCycle(Vout, VinMin, VoltageDropUpperFET, VoltageDropLowerFet);
            return Max;
        }

        //Discontinuous Current Mode
        protected double CalculateDiscontinuousCurrentMode(double Vin, double Vout, double Vdiode,
            double Iout, double InductorValue, double ResInductor, double ResUpperFet, double ResRsense, double FreqSw)
        {
            // Every parameter must be strictly positive. The first one that is not ends the call
            // with -1, before any division or square root.
            if (Vin <= 0)
                return -1;

            if (Vout <= 0)
                return -1;

            if (Vdiode <= 0)
                return -1;

            if (Iout <= 0)
                return -1;

            if (InductorValue <= 0)
                return -1;

            if (ResInductor <= 0)
                return -1;

            if (ResUpperFet <= 0)
                return -1;

            if (ResRsense <= 0)
                return -1;

            if (FreqSw <= 0)
                return -1;


            double D;

            // Operator order makes this 1 / (Vin −
            // ((Vout+Vdiode)·Iout/Vin)·(ResUpperFet+ResRsense+ResInductor)), the input voltage
            // less a resistive drop.
            double FirstPart = 1 / (Vin - (Vout + Vdiode) * Iout / Vin * (ResUpperFet + ResRsense + ResInductor));

            // Dividing by the period 1/FreqSw multiplies by FreqSw, so this is
            // √(2·L·FreqSw·Iout·(Vout+Vdiode−Vin)). Worked: Vin 5, Vout 12, Vdiode 0.5, Iout 0.1,
            // L 10e-6, FreqSw 500e3 and resistances summing to 0.1 give about 2.7386, and
            // FirstPart 1/4.975, so D ≈ 0.55.
            double SecondPart =
                Math.Sqrt(2 * InductorValue * (Vout + Vdiode - Vin) / (1 / FreqSw) * Iout);

            // When Vin exceeds Vout+Vdiode the radicand is negative, Sqrt yields NaN, and the
            // result becomes full duty.
            if (double.IsNaN(SecondPart))
                D = 1;
            else
                D = FirstPart * SecondPart;

            // Results above 1 are clamped to 1. A negative result, which occurs only when the
            // FirstPart denominator is negative, becomes the -1 failure value.
            if (D > 1.0)
                D = 1.0;

            if (D < 0)
                D = -1;

            return D;
        }


        //Continuous Current Mode
        public double CalculateContinousCurrentMode(double Vin, double Vout, double Vdiode,
            double Iout, double ResInductor, double ResUpperFet, double ResRsense, double FreqSw)
        {
            // Returns -1 for any non-positive parameter. FreqSw only has to pass this check and
            // takes no part in the result.
            if (Vin <= 0)
                return -1;

            if (Vout <= 0)
                return -1;

            if (Vdiode <= 0)
                return -1;

            if (Iout <= 0)
                return -1;

            if (ResUpperFet <= 0)
                return -1;

            if (ResRsense <= 0)
                return -1;

            if (ResInductor <= 0)
                return -1;

            if (FreqSw <= 0)
                return -1;

            double D;

            // The rest solves the quadratic (Vout+Vdiode)x² − NumFirstPart·x +
            // (ResUpperFet+ResRsense+ResInductor)·Iout = 0 for x = 1−D, taking the root with the
            // plus sign.
            double NumFirstPart = Vin + (ResUpperFet + ResRsense) * Iout;

            double Two = 2;
            double FOUR = 4;

            double NumSecondPart =
                Math.Sqrt(Math.Pow(Vin + (ResUpperFet + ResRsense) * Iout, 2) -
                    FOUR * (Vout + Vdiode) *
                           (ResUpperFet + ResRsense + ResInductor) * Iout);
            // Worked: Vin 5, Vout 12, Vdiode 0.5, Iout 1 and resistances 0.03, 0.02 and 0.05 give
            // NumFirstPart 5.05, NumSecondPart √20.5025 ≈ 4.528 and DenPart 25. So D ≈ 1 −
            // 9.578/25 ≈ 0.617, a little above the lossless 1 − 5/12.5 = 0.6.
            double DenPart =
                Two * (Vout + Vdiode);

            // When the discriminant is negative, no real root exists; Sqrt returns NaN and D is
            // set to 1.
            if (double.IsNaN(NumSecondPart))
                D = 1;
            else
                D =
                    1 -
                    (NumFirstPart + NumSecondPart) /
                    DenPart;

            // The plus root can push D below zero, so it is floored at 0. D is 1 minus a positive
            // ratio and never exceeds 1, so no upper clamp is needed.
            if (D < 0)
                D = 0;

            return D;
        }

        /// <summary>
        /// Returns true only when Iout is strictly below the boundary. For a positive Iout, a Vin
        /// of zero or less gives a boundary of -1 and so counts as continuous.
        /// </summary>
        protected bool IsDiscontinuous(double Iout, double Vin, double Vout, double Vdiode,
            double InductorValue, double ResInductor, double ResUpperFet, double ResRsense, double FreqSw)
        {
            double IoutBoundary = _CalculateIoutDcmBoundary(Vin, Vout, Vdiode, Iout, InductorValue, ResInductor, ResUpperFet, ResRsense, FreqSw);
            if (Iout < IoutBoundary)
                return true;
            else
                return false;
        }


        /// <summary>
        /// The boundary load current is Vin·T/(2L)·D·(1−D), with T = 1/FreqSw and D from the
        /// continuous formula at the same operating point; the Iout argument only feeds that D.
        /// Worked: Vin 5, FreqSw 500e3 and L 10e-6 give 0.5. With D ≈ 0.6016 at Iout 0.1, the
        /// boundary is ≈ 0.120, so 0.1 counts as discontinuous.
        /// </summary>
        public double _CalculateIoutDcmBoundary(double Vin, double Vout, double Vdiode,
            double Iout, double InductorValue, double ResInductor, double ResUpperFet, double ResRsense, double FreqSw)
        {
            if (Vin <= 0)
                return -1;

            double TotalLoss = Vin * (1 / FreqSw) / (2 * InductorValue);

            double DutyCycle = CalculateContinousCurrentMode(Vin, Vout, Vdiode, Iout, ResInductor, ResUpperFet, ResRsense, FreqSw);

            double temp = TotalLoss * DutyCycle * (1 - DutyCycle);

            return temp;
        }

        /// <summary>
        /// Computes (Vout − Vin + VoltageDropLowerFet) / (Vout + VoltageDropLowerFet −
        /// VoltageDropUpperFET), returning -1 for a zero divisor. Worked: Vout 12, Vin 5, an upper
        /// drop of 0.1 and a lower drop of 0.5 give 7.5/12.4 ≈ 0.605.
        /// </summary>
        public double EstimateDutyCycle(double _Vout, double _Vin, double _VoltageDropUpperFET,
            double _VoltageDropLowerFet)
        {
            double val;

            double Devider = _Vout + _VoltageDropLowerFet - _VoltageDropUpperFET;

            if (Devider != 0)
                val = (_Vout - _Vin + _VoltageDropLowerFet) / Devider;
            else
                return -1;

            // Values above 1 are clamped to 1. Zero or negative values become -1; with a positive
            // divisor these arise once Vin reaches Vout plus the lower drop.
            if (val > 1)
                val = 1;
            else if (val <= 0)
                val = -1;

            return val;
        }

        /// <summary>
        /// Lossless 1 − Vin/Vout with no clamping: 5 V to 12 V gives about 0.583, and Vin above
        /// Vout gives a negative value. Non-positive voltages return -1.
        /// </summary>
        public double CalculateIdealDutyCycle(double vOut, double vIn)
        {
            if (vIn <= 0)
                return -1;

            if (vOut <= 0)
                return -1;
            return (1 - vIn / vOut);
        }

        /// <summary>
        /// Worst-case minimum: VinMax at the minimum load current of the channel calculation.
        /// </summary>
        public double CalculateDutyCycleMinWorst(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense)
        {
            // Reads IoMinVinMax from the channel's calculation object, which must be non-null. The
            // value used is whatever that object holds at call time, so it has to be computed
            // before this call.
            DesignInputChannel input = inputs.GetChannel(channelNum);
            return CalculateDutyCycleAt(inputs, elChannels, channelNum, input.VinMax, elChannels.getCalculation(channelNum).IoMinVinMax, ResistanceHighSide, ResitanceCurrentSense);
        }

        /// <summary>
        /// Minimum at a caller-supplied worst-case input voltage and full load current IoutMax.
        /// </summary>
        public double CalculateDutyCycleMinWorst(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceCurrentSense, double Voltage_WorstCase)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);
            // The rectifier drop still comes from the socket's VinMax results, whatever voltage
            // Voltage_WorstCase supplies.
            return CalculateDutyCycleAt(inputs, elChannels, channelNum, Voltage_WorstCase, input.IoutMax, ResistanceHighSide, ResitanceCurrentSense);
        }

        // Duty cycle at one operating point, by the discontinuous or continuous formula as the load
        // current falls below or above the DCM boundary; rectifier drop as in CalculateDutyCycleMin.
        private double CalculateDutyCycleAt(DesignInput inputs, ElementChannels elChannels, int channelNum, double Vin, double Iout, double ResistanceHighSide, double ResitanceCurrentSense)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);
            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            Socket DiodeRectifier = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Socket MosFETLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);

            double VoltageDrop;
            if (DiodeRectifier != null)
                VoltageDrop = DiodeRectifier.ActualCalulatedWithVinMax.Voltage;
            else
                VoltageDrop = MosFETLowSide.ActualCalulatedWithVinMax.Resistance * Iout;
            if (VoltageDrop <= 0)
                VoltageDrop = 0.2;

            // The mode test and the formula share the same Vin and Iout. With the figures in
            // _CalculateIoutDcmBoundary, Iout 0.1 at Vin 5 lies below the ≈0.120 boundary and
            // takes the discontinuous formula.
            if (IsDiscontinuous(Iout, Vin, input.Vout, VoltageDrop, L.Value, L.DCR, ResistanceHighSide, ResitanceCurrentSense, inputs.FrequencySwitching))
                return CalculateDiscontinuousCurrentMode(Vin, input.Vout, VoltageDrop, Iout, L.Value, L.DCR, ResistanceHighSide, ResitanceCurrentSense, inputs.FrequencySwitching);
            return CalculateContinousCurrentMode(Vin, input.Vout, VoltageDrop, Iout, L.DCR, ResistanceHighSide, ResitanceCurrentSense, inputs.FrequencySwitching);
        }
        #endregion IDutyCycleInterface Members

        }
}
