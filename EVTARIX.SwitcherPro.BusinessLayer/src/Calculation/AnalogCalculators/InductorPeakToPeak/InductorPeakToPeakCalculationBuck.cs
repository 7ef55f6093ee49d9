using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.InductorPeakToPeak
{
    /// <summary>
    /// Calculates the inductor peak-to-peak ripple current for a BUCK converter
    /// </summary>
    public class InductorPeakToPeakCalculationBuck : IInductorPeakToPeakCalculation
    {

        /// <summary>
        /// Both of these use the minimum switching frequency, which gives the larger ripple.
        /// ResistanceHighSide is accepted but not used; only the low-side resistance is in the
        /// drop.
        /// </summary>
        public double CalculateIlppVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide, double RsenseValue)
        {
            DesignInputChannel inputPerCh = inputs.GetChannel(channelNum);
            Inductor inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation CurrentCalculations = elChannels.getCalculation(channelNum);
            // Ilpp = DutyCycleMax * ((VIN_MIN - VOUT - (ILOAD_MAX * (rDSon + RDCR + RSENSE))) / (L * fSW)) 
            double ILPP;

            // A missing inductor or channel calculation gives zero, which is then raised to the
            // floor below.
            if (inductor != null && CurrentCalculations != null)
            {
                ILPP = CurrentCalculations.DutyCycleMax * ((inputPerCh.VinMin - inputPerCh.Vout - (inputPerCh.IoutMax * (ResitanceLowSide + inductor.DCR + RsenseValue))) / (inductor.Value * designCalcs.FrequencySwitchingMin));
            }
            else
            {
                ILPP = 0;
            }
            // Floors a zero or negative result at 1 mA so later divisions by the ripple stay
            // finite and positive.
            if (ILPP <= 0.0)
            {
                ILPP = 0.001;
            }
            return ILPP;
        }

        /// <summary>
        /// Returns the Ilpp value at maximum input voltage for a buck converter
        /// uses formula Ilpp = DutyCycleMin * ((VIN_MAX - VOUT - (ILOAD_MAX * (rDSon + RDCR + RSENSE))) / (L * fSW)) 
        /// </summary>
        /// <returns></returns>
        public double CalculateIlppVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double ResitanceLowSide, double RsenseValue)
        {
            DesignInputChannel inputPerCh = inputs.GetChannel(channelNum);
            Inductor inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation CurrentCalculations = elChannels.getCalculation(channelNum);
            // Ilpp = DutyCycleMin * ((VIN_MAX - VOUT - (ILOAD_MAX * (rDSon + RDCR + RSENSE))) / (L * fSW)) 
            double ILPP;

            if (inductor != null && CurrentCalculations != null)
            {
                // For example, D 0.25, Vin 12 V, Vout 3.3 V, a drop of 0.1 V, L 10 uH and fsw 500
                // kHz give 0.25 * 8.6 / 5 = 0.43 A.
                ILPP = CurrentCalculations.DutyCycleMin * ((inputPerCh.VinMax - inputPerCh.Vout - (inputPerCh.IoutMax * (ResitanceLowSide + inductor.DCR + RsenseValue))) / (inductor.Value * designCalcs.FrequencySwitchingMin));
            }
            else
            {
                ILPP = 0;
            }
            if (ILPP <= 0.0)
            {
                ILPP = 0.001;
            }
            return ILPP;
        }

        /// <summary>
        /// Estimates the Ilpp value based on the Iout of the design.
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="designCalcs"></param>
        /// <param name="elChannels"></param>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        public double EstimateIlpp(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int ChannelNum)
        {
            double IoutMax = inputs.GetChannel(ChannelNum).IoutMax;

            // The estimated ripple fraction grows with load current, from 10% up to 30% of
            // IoutMax; for example, 3 A gives 0.54 A.
            if (IoutMax > 0 & IoutMax <= 0.5)
            {
                return 0.1 * IoutMax;
            }
            else if (IoutMax > 0.5 & IoutMax <= 1.0)
            {
                return 0.14 * IoutMax;
            }
            else if (IoutMax > 1.0 & IoutMax <= 5.0)
            {
                return 0.18 * IoutMax;
            }
            else if (IoutMax > 5.0 & IoutMax <= 10.0)
            {
                return 0.22 * IoutMax;
            }
            else if (IoutMax > 10.0 & IoutMax <= 15.0)
            {
                return 0.26 * IoutMax;
            }
            else if (IoutMax > 15.0)
            {
                return 0.3 * IoutMax;
            }
            // Zero or negative IoutMax, and NaN, fall through to -1, which callers must treat as
            // no estimate.
            return -1.0;
        }
    }
}
