/*
 * Computes the boost inductor's peak-to-peak ripple current for one channel as on-time slope ×
 * duty cycle / switching frequency. The slope comes from
 * RMSCurrentHelper.CalculateSlopeCurrentOnTimeBoost. The duty cycles are read from the channel's
 * DesignChannelCalculation, so DutyCycleMin and DutyCycleMax must be computed before these methods
 * run. The VinMin result pairs VinMin with DutyCycleMax, and the VinMax result pairs VinMax with
 * DutyCycleMin. The estimate uses fixed inductor figures when no inductor is selected.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.InductorPeakToPeak
{
    public class InductorPeakToPeakCalculationBoost : IInductorPeakToPeakCalculation
    {

        #region IInductorPeakToPeakCalculation Members

        public double CalculateIlppVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide, double RsenseValue)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);

            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation cal = elChannels.getCalculation(channelNum);

            double Ilpp;

            if (L != null && cal != null)
            {
                double slopeCurrentOnTimeBoostVinMax;

                slopeCurrentOnTimeBoostVinMax = RMSCurrentHelper.CalculateSlopeCurrentOnTimeBoost(input.VinMin, input.Vout, input.IoutMax, cal.DutyCycleMax, L.DCR, ResistanceHighSide, RsenseValue, L.Value);

                double FreqSw = inputs.FrequencySwitching;

                // The on-time is DutyCycleMax/FreqSw. For example, a slope of 5e5 A/s, duty 0.6
                // and 500 kHz give 5e5 × 0.6 × 2e-6 = 0.6 A.
                Ilpp = slopeCurrentOnTimeBoostVinMax * cal.DutyCycleMax * (1 / FreqSw);
            }
            else
            {
                Ilpp = 0;  //when Inductor is not selected then it reports 0.
            }

            // Only a strictly negative product is raised to 0.001; the 0 reported for a missing
            // inductor stays 0.
            if (Ilpp < 0)
                Ilpp = 0.001;

            return Ilpp;
        }

        public double CalculateIlppVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide, double RsenseValue)
        {
            DesignInputChannel input = inputs.GetChannel(channelNum);

            Inductor L = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation cal = elChannels.getCalculation(channelNum);

            double Ilpp;

            if (L != null && cal != null)
            {
                double slopeCurrentOnTimeBoostVinMin;

                // Same computation at the high-input extreme, which uses DutyCycleMin.
                slopeCurrentOnTimeBoostVinMin = RMSCurrentHelper.CalculateSlopeCurrentOnTimeBoost(input.VinMax, input.Vout, input.IoutMax, cal.DutyCycleMin, L.DCR, ResistanceHighSide, RsenseValue, L.Value);

                double FreqSw = inputs.FrequencySwitching;

                Ilpp = slopeCurrentOnTimeBoostVinMin * cal.DutyCycleMin * (1 / FreqSw);
            }
            else
            {
                Ilpp = 0;  //when Inductor is not selected then it reports 0.
            }

            if (Ilpp < 0)
                Ilpp = 0.001;

            return Ilpp;
        }

        /// <summary>
        /// Unlike the Calculate methods, this passes 0 for the switch and sense resistances and
        /// applies no clamping. It reads cal without a check, so the channel calculation must
        /// exist.
        /// </summary>
        public double EstimateIlpp(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int ChannelNum)
        {

            DesignInputChannel input = inputs.GetChannel(ChannelNum);

            Inductor L = (Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            DesignChannelCalculation cal = elChannels.getCalculation(ChannelNum);

            double EstInductor;
            double EstInductorDCR;
            // Without a selected inductor, fixed inductance and DCR figures are used so that an
            // estimate is still produced.
            if (L == null)
            {
                EstInductor = 1e-06;
                EstInductorDCR = 0.060000000000000005;
            }
            else
            {
                EstInductor = L.Value;
                EstInductorDCR = L.DCR;
            }


            double slopeCurrentOnTimeBoostVinMin = RMSCurrentHelper.CalculateSlopeCurrentOnTimeBoost(input.VinMax, input.Vout, input.IoutMax, cal.DutyCycleMin, EstInductorDCR, 0, 0, EstInductor);

            double multiplicationDutyInductor = slopeCurrentOnTimeBoostVinMin * cal.DutyCycleMin / inputs.FrequencySwitching;

            return multiplicationDutyInductor;
        }

        /// <summary>
        /// Same slope × duty / frequency formula with no guards: a FreqSw of 0 gives an infinite or
        /// NaN result.
        /// </summary>
        public static double CalculateInductorPeakToPeakCurrent(double DutyCycle, double FreqSw, double SlopeCurrentOnTime)
        {
            double Ilpp = SlopeCurrentOnTime * DutyCycle * (1 / FreqSw);

            return Ilpp;
        }

        #endregion IInductorPeakToPeakCalculation Members
    }
}
