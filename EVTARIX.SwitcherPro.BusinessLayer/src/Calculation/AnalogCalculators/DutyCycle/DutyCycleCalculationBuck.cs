using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle
{
    public class DutyCycleCalculationBuck:IDutyCycleCalculation 
    {

        /// <summary>
        /// Lowest duty cycle is taken at VinMax and full load IoutMax; the cast throws if the
        /// inductor socket holds something other than an Inductor.
        /// </summary>
        public double CalculateDutyCycleMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            Inductor _inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            // Equal Vout and VinMax means full conduction, so 1 is returned before any loss terms
            // are applied.
            if (_channelOptions.Vout == _channelOptions.VinMax)
                return 1;
            return CalculateDutyCycle(_channelOptions.Vout, _channelOptions.IoutMax, ResitanceLowSide, _inductor.DCR, _channelOptions.VinMax, ResistanceHighSide);
        }

        /// <summary>
        /// Highest duty cycle is taken at VinMin; -1 is returned when the inductor socket holds no
        /// Inductor instead of throwing.
        /// </summary>
        public double CalculateDutyCycleMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            Element _inductor = elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            if (_inductor is Inductor)
            {
                Inductor inductor = (Inductor)_inductor; 
                // This compares Vout with VinMax even though the calculation below uses VinMin.
                if (_channelOptions.Vout == _channelOptions.VinMax)
                    return 1;
                return CalculateDutyCycle(_channelOptions.Vout,     _channelOptions.IoutMax, 
                                          ResitanceLowSide,         inductor.DCR, 
                                          _channelOptions.VinMin,   ResistanceHighSide);
            }
            // -1 is the same "no valid duty cycle" marker that CalculateDutyCycle returns.
            return -1; // if the tool reaches here then we may not be having an inductor         
        }

        /// <summary>
        /// Worst-case minimum uses the minimum load current at VinMax taken from the channel
        /// calculation, so that calculation must already be filled in.
        /// </summary>
        public double CalculateDutyCycleMinWorst(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            Inductor _inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation _calculation;
            _calculation = elChannels.getCalculation(channelNum);
            return CalculateDutyCycle(_channelOptions.Vout, _calculation.IoMinVinMax, ResitanceLowSide, _inductor.DCR, _channelOptions.VinMax, ResistanceHighSide);
        }

        /// <summary>
        /// Overload for a caller-supplied worst-case input voltage at full load current IoutMax.
        /// </summary>
        public double CalculateDutyCycleMinWorst(DesignInput inputs, ElementChannels elChannels, int channelNum, 
                                                 double ResistanceHighSide, double ResitanceLowSide, double Voltage_WorstCase)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            Inductor _inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            return CalculateDutyCycle(_channelOptions.Vout, _channelOptions.IoutMax, ResitanceLowSide, _inductor.DCR, Voltage_WorstCase, ResistanceHighSide);
        }

        /// <summary>
        /// The buck duty cycle above is the continuous-conduction one.
        /// </summary>
        public double CalculateDutyCycleContinuousCurrentModeMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            return CalculateDutyCycleMin(inputs, elChannels, channelNum, ResistanceHighSide, ResitanceLowSide);
        }

        public double CalculateDutyCycleContinuousCurrentModeMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            return CalculateDutyCycleMax(inputs, elChannels, channelNum, ResistanceHighSide, ResitanceLowSide);
        }

        /// <summary>
        /// Discontinuous conduction at VinMax and IoutMax: D = sqrt(2*L*Fsw*Iout*Vout / (Vin*(Vin - Vout))).
        /// </summary>
        public double CalculateDutyCycleDiscontinuousCurrentModeMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            return CalculateDutyCycleDiscontinuous(inputs, elChannels, channelNum, _channelOptions.VinMax);
        }

        /// <summary>
        /// Discontinuous conduction at VinMin and IoutMax.
        /// </summary>
        public double CalculateDutyCycleDiscontinuousCurrentModeMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            return CalculateDutyCycleDiscontinuous(inputs, elChannels, channelNum, _channelOptions.VinMin);
        }

        // -1 when an input is not positive or Vin is not above Vout; clamped to 1.
        private double CalculateDutyCycleDiscontinuous(DesignInput inputs, ElementChannels elChannels, int channelNum, double Vin)
        {
            DesignInputChannel _channelOptions = inputs.GetChannel(channelNum);
            Inductor _inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            double Vout = _channelOptions.Vout;
            if (Vout <= 0 || Vin <= Vout || _channelOptions.IoutMax <= 0 || _inductor.Value <= 0 || inputs.FrequencySwitching <= 0)
                return -1;
            double D = System.Math.Sqrt(2 * _inductor.Value * inputs.FrequencySwitching * _channelOptions.IoutMax * Vout / (Vin * (Vin - Vout)));
            return D > 1.0 ? 1 : D;
        }

        // if the duty cycle is outside the range 0 to 1  then the function has returned -1 else the value is returned
        protected double CalculateDutyCycle(double Vout, double Iout, double RdsLow, double InductorDCR, 
                                             double Vin, double RdsHigh)         
        {
            // negative and zero tests for Vout
            if (Vout <= 0)
                return -1;
            // negative and zero tests for Iout
            if (Iout <= 0)
                return -1;          
            // negative and zero tests for Vin
            if (Vin <= 0)
                return -1;
            // negative and zero tests for RdsHigh
            if (RdsHigh <= 0)
                return -1;
            // negative and zero tests for RdsLow
            if (RdsLow <= 0)
                return -1;
            // negative and zero tests for InductorDCR
            if (InductorDCR <= 0)
                return -1;
            // The denominator is the input voltage less the net drop from the high-side minus
            // low-side resistance at the load current. If both resistances are equal, it is just
            // Vin.
            double num = Vin - ( Iout * (RdsHigh - RdsLow) );
            // A zero denominator would divide by zero; 1 (full duty) is returned instead.
            if (num == 0)
                return 1;
            // Lossy buck duty cycle D = (Vout + Iout*(RdsLow+DCR)) / (Vin -
            // Iout*(RdsHigh-RdsLow)). For example, Vout=3.3, Iout=2, RdsLow=0.01, DCR=0.02,
            // Vin=12, RdsHigh=0.02 gives (3.3+0.06)/(12-0.02) = 0.2805.
            double DutyCycleAtFullLoad = (Vout + (Iout * (RdsLow + InductorDCR))) / num;
            // Results above 1 are clamped to 1 rather than rejected, so callers get a value in
            // (0,1] or -1.
            if (DutyCycleAtFullLoad > 1.0)
                DutyCycleAtFullLoad =1;
            //if duty cycle becomes less than zero, return -1
            else if(DutyCycleAtFullLoad <= 0)
                return -1;  
            return DutyCycleAtFullLoad;

        }

        // These next two methods (EstimateDutyCycleMin & EstimateDutyCycleMax ) are simple
        // calls to the underlying private method  EstimateDutyCycle( ....)
        // the only functional difference is that here the user has to supply the values

        #region Estimate Dutycycle min

        public double EstimateDutyCycleMin(double Vout, double VinMax, double VoltageDropUpperFET, double VoltageDropLowerFet)
        {

            // Passing VinMax gives the minimum duty cycle, since D falls as Vin rises.
            return EstimateDutyCycle(Vout, VinMax, VoltageDropUpperFET, VoltageDropLowerFet);
        }


        #endregion

        #region Estimate Dutycycle max


        public double EstimateDutyCycleMax(double Vout, double VinMin, double VoltageDropUpperFET, double VoltageDropLowerFet)
        {

            // Passing VinMin gives the maximum duty cycle.
            return EstimateDutyCycle(Vout, VinMin, VoltageDropUpperFET, VoltageDropLowerFet);
        }

        #endregion



        // if the duty cycle is outside the range 0 to 1  then the function has returned -1 else the value is returned
        private double EstimateDutyCycle(double vOut, double vIn, double voltageDropUpperFET, double voltageDropLowerFet)
        {
            // negative and zero tests for DropLowerFet
            if (voltageDropLowerFet <= 0)
                return -1;
            // negative and zero tests for DropUpperFET
            if (voltageDropUpperFET <= 0)
                return -1;
            
            // Only the two FET drops are checked for being positive; vOut and vIn are not, so a
            // negative result is caught only by the final check.
            double num;
            // D = (Vout + Vlow) / (Vin - Vhigh + Vlow). For example, Vout=5, Vin=12, drops of 0.5
            // and 0.3 give 5.3/11.8 = 0.449.
            double den = vIn - (voltageDropUpperFET - voltageDropLowerFet);
            if (den != 0)
                num = (vOut + voltageDropLowerFet) / den;
            else
                return -1;
            // As in CalculateDutyCycle, values above 1 are clamped and values at or below 0 become
            // -1.
            if (num > 1.0)
                num = 1;
            //if duty cycle becomes less than zero, return -1
            else if(num <= 0)
                return -1;            
            return num;
        }

        /// <summary>
        /// Calculates the idea Duty Cycle.
        /// </summary>
        /// <param name="vOut">The v out.</param>
        /// <param name="vIn">The v in.</param>
        /// <returns></returns>
        public double CalculateIdealDutyCycle(double vOut, double vIn)
        {
            // negative and zero tests for Vin
            if (vIn <= 0)
                return -1;
            // negative and zero tests for Vout
            if (vOut <= 0)
                return -1;
            // Lossless ratio; there is no clamp here, so vOut greater than vIn returns a value
            // above 1.
            return vOut / vIn;
        }
    }
}
