namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor
{
    using System;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;

    /// <summary>
    /// The class for the RMS Current Inductor Calculation for Buck.
    /// </summary>
    public class RMSCurrentInductorCalculationBuck : IRMSCurrentInductorCalculation
    {
        /// <summary>
        /// Calculates the RMS current for inductor (Vin minimum)
        /// </summary>
        /// <param name="inputs">Starting specifications container.</param>
        /// <param name="designCalc">The calculations started, but not fully complete yet.</param>
        /// <param name="elChannels">the list of part channels in the design.</param>
        /// <param name="ChannelNum">channel position in the part channel list.</param>
        /// <returns>calculated Inductor RMS current.</returns>
        public double CalculateRMSCurrentForInductorVinMin(DesignInput inputs, DesignCalculations designCalc,
                                ElementChannels elChannels, int ChannelNum)
        {
            Socket inductorSocket = elChannels.getSocket(ChannelNum, ElementRoles.Inductor);
            // This uses the ripple computed at the minimum input voltage for the selected
            // inductor.
            return CalculateInductorRMS(inputs.GetChannel(ChannelNum).IoutMax, inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent);
        }

        /// <summary>
        /// Calculates the RMS current for inductor (Vin maximum)
        /// </summary>
        /// <param name="inputs">Starting specifications container.</param>
        /// <param name="designCalc">The calculations started, but not fully complete yet.</param>
        /// <param name="elChannels">the list of part channels in the design.</param>
        /// <param name="ChannelNum">channel position in the part channel list.</param>
        /// <returns>calculated Inductor RMS current.</returns>
        public double CalculateRMSCurrentForInductorVinMax(DesignInput inputs, DesignCalculations designCalc,
                                ElementChannels elChannels, int ChannelNum)
        {
            Socket inductorSocket = elChannels.getSocket(ChannelNum, ElementRoles.Inductor);
            return CalculateInductorRMS(inputs.GetChannel(ChannelNum).IoutMax, inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent);
        }

        public double CalculateInductorRMS(double IoutMax, double InductorPeak_PeakCurrent)
        {
            // RMS = sqrt(I^2 + dI^2/12). For example, 1 A with 0.6 A ripple gives sqrt(1 + 0.03),
            // which is about 1.015 A.
            return System.Math.Sqrt((System.Math.Pow(IoutMax, 2) + (System.Math.Pow(InductorPeak_PeakCurrent, 2) / 12.0)));
        }

        /// <summary>
        /// Calculate the inductor RMS buffered rating.
        /// </summary>
        /// <param name="calculatedRMSCurrent">RMS Current unbuffered.</param>
        /// <param name="IoutMax">Maximum expected IOUT value.</param>
        /// <returns>Buffered value.</returns>
        public double CalculateInductorRMSRatingBuffer(double calculatedRMSCurrent, double IoutMax)
        {
            // A 10% margin is added, capped at 3 times IoutMax. For example, 1.015 A becomes 1.117
            // A, and the cap would be 3 A for IoutMax of 1 A.
            double bufferedRMS = calculatedRMSCurrent * 1.1;
            if (bufferedRMS > IoutMax * 3.0)
                bufferedRMS = IoutMax * 3.0;
            return bufferedRMS;
        }

        public double CalculateInductorSATRating(double IoutMax, double peakToPeakInductorCurrent)
        {
            // The peak current is IoutMax plus half the ripple. For example, 1 A with 0.6 A ripple
            // gives 1.3 A.
            double result = IoutMax + 0.5 * peakToPeakInductorCurrent;
            return result;
        }

        /// <summary>
        /// Calculate the inductor Sat rating 
        /// </summary>
        /// <param name="calculatePeakCurrent">peak current unbuffered.</param>
        /// <returns>buffered rating.</returns>
        public double CalculateInductorSATRatingBuffer(double calculatePeakCurrent)
        {
            // The same 10% margin is used, without a cap. For example, 1.3 A becomes 1.43 A.
            double result = calculatePeakCurrent * 1.1;
            return result;
        }
    }
}
