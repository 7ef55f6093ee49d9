/*
 * Models a transconductance amplifier as GM times an output impedance made of Ro in parallel with
 * Co, both derived from GM with the requested DC gain and bandwidth.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.Amplifier
{
    public class AmplifierTransAmpResponse : IAmplifierResponse
    {
        public double GM;

        public AmplifierTransAmpResponse(double _GM)
        {
            // A non-positive GM is ignored and GM stays 0, so Ro and Co then return -1.
            if (_GM > 0)
            {
                GM = _GM;
            }
        }

        public Complex CalculateResponse(Complex S, double _freqBandwidth, double _DCGainVperV)
        {
            Complex Z;

            // The nested reciprocals reduce to 1/(S·Co + 1/Ro), the parallel combination of Ro and
            // Co's impedance 1/(S·Co).
            Complex rout = 1 / ((1 / (1 / (S * Co(_freqBandwidth)))) + (1 / Ro(_DCGainVperV)));
            Z = GM * rout;
            return Z;
        }

        public double Ro(double DCGainVperV)
        {
            double ro;
            if (GM > 0 && DCGainVperV > 0)
            {
                // For example, GM 1 mS with gain 1000 gives Ro = 1 MΩ, and a 1 MHz bandwidth gives
                // Co ≈ 159 fF.
                ro = DCGainVperV / GM;
            }
            else
            {
                ro = -1;
            }
            return ro;
        }

        public double Co(double freqBandwidth)
        {
            double co;
            if (GM > 0 && freqBandwidth > 0)
            {
                co = GM / (2 * Math.PI * freqBandwidth);
            }
            else
            {
                co = -1;
            }
            return co;
        }
    }
}
