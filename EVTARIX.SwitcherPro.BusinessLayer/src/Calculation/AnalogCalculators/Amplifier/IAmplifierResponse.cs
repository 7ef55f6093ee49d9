/*
 * Declares how an amplifier's complex response is evaluated at point S from a frequency bandwidth
 * and a DC gain in V/V.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.Amplifier
{
    public interface IAmplifierResponse
    {
        Complex CalculateResponse(Complex S, double FreqBandwidth, double DCGainVperV);
    }
}
