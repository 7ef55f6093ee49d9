/*
 * Declares the inductor current calculations for a channel. It covers the RMS current at minimum
 * and maximum input voltage and an RMS value built from two plain currents. It also covers rating
 * buffers, plus a saturation rating from maximum output current and peak-to-peak current.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor
{
    public interface IRMSCurrentInductorCalculation
    {
        double CalculateRMSCurrentForInductorVinMin(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum);
        double CalculateRMSCurrentForInductorVinMax(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum);
        double CalculateInductorRMS(double current1, double current2);
        /// <summary>
        /// Calculates the RMS rating buffer of the inductor.
        /// </summary>
        /// <param name="calculatedRMSCurrent"></param>
        /// <param name="IoutMax"></param>
        /// <returns></returns>
        double CalculateInductorRMSRatingBuffer(double calculatedRMSCurrent, double IoutMax);
        /// <summary>
        /// Takes only a calculated peak current, while the RMS buffer above also needs the maximum
        /// output current.
        /// </summary>
        double CalculateInductorSATRatingBuffer(double calculatePeakCurrent);
        double CalculateInductorSATRating(double IoutMax, double peakToPeakInductorCurrent);
    }
}
