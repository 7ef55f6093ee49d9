/*
 * Models an op-amp as a single-pole low-pass stage. FreqPole divides the bandwidth by the DC gain
 * to get the pole frequency. CalculateResponse evaluates DC gain / (1 + S/(2π·pole)) at the
 * complex frequency S. Both methods return a sentinel when either input is not positive: -1 for
 * the pole and -1 + j1 for the response.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.Amplifier
{
    public class AmplifierOpAmpResponse : IAmplifierResponse
    {
        /// <summary>
        /// For an op-amp type controller the result is expected fo the zero pole.
        /// </summary>
        /// <param name="_bandwidth"></param>
        /// <param name="_DCGainVperVolt"></param>
        /// <returns></returns>
        public double FreqPole(double _bandwidth, double _DCGainVperVolt) 
        { 
            double tempResult = -1.0;
            if ((_DCGainVperVolt > 0) && (_bandwidth > 0))
                tempResult = (_bandwidth / _DCGainVperVolt);
            return tempResult;
        }

        public Complex CalculateResponse(Complex S, double _bandwidth, double _DCGainVperVolt)
        {
            Complex tempResult;
            if ((_DCGainVperVolt > 0) && (_bandwidth > 0))
            {
                // Example: a bandwidth of 1e6 and a gain of 1000 put the pole at 1000 Hz. At S =
                // j2π·1000 this term is 1 + j, so the gain falls to 1000/√2 ≈ 707.
                tempResult = (1 + S / (2 * Math.PI * this.FreqPole(_bandwidth, _DCGainVperVolt)));
                tempResult = _DCGainVperVolt / tempResult;
            }
            else
            {
                tempResult = new Complex(-1.0, 1.0);
            }
            return tempResult;
        }
    }
}
