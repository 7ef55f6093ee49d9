/*
 * Computes inductor current figures for one channel. Each RMS method reads the channel specs, a
 * duty-cycle bound and the chosen inductor. It then takes the square root of the squared average
 * current Iout/(1−D) plus the triangular ripple term ΔI²/12. The Min variant pairs VinMin with
 * DutyCycleMax, and the Max variant pairs VinMax with DutyCycleMin. The remaining methods size the
 * ratings: a 1.5× buffer on RMS and peak current, and a saturation rating of IoutMax plus half the
 * peak-to-peak ripple.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor
{
    public class RMSCurrentInductorCalculation40210 : IRMSCurrentInductorCalculation
    {
        public double CalculateRMSCurrentForInductorVinMin(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            DesignInputChannel channelSpecs = inputs.GetChannel(ChannelNum);
            DesignChannelCalculation channelCalcs = elChannels.getCalculation(ChannelNum);
            Socket rect = elChannels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            if (rect != null)
            {
                double rmsCurrent = rect.ActualCalulatedWithVinMax.RMSCurrent;
            }
            // The channel's Inductor socket must hold an Inductor, because its Value is the L in
            // the ripple term ΔI = Vin·D/(fsw·L).
            Inductor indToUse = (Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            // Example: IoutMax 2 A and D 0.5 give 4 A average. With VinMin 5 V, 500 kHz and 10 µH,
            // the ripple is 2.5/5 = 0.5 A, so the result is √(16 + 0.25/12) ≈ 4.003 A.
            double tempValueMin = Math.Sqrt(Math.Pow(channelSpecs.IoutMax / (1 - channelCalcs.DutyCycleMax), 2) +
                            (Math.Pow(channelSpecs.VinMin * channelCalcs.DutyCycleMax / ((inputs.FrequencySwitching) * indToUse.Value), 2) / 12));

            return tempValueMin;
        }

        public double CalculateRMSCurrentForInductorVinMax(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            DesignInputChannel channelSpecs = inputs.GetChannel(ChannelNum);
            DesignChannelCalculation channelCalcs = elChannels.getCalculation(ChannelNum);
            Socket rect = elChannels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            if (rect != null)
            {
                double rmsCurrent = rect.ActualCalulatedWithVinMax.RMSCurrent;
            }            
            Inductor indToUse = (Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            double tempValueMax = Math.Sqrt(Math.Pow(channelSpecs.IoutMax / (1 - channelCalcs.DutyCycleMin), 2) +
                            (Math.Pow(channelSpecs.VinMax * channelCalcs.DutyCycleMin / ((inputs.FrequencySwitching) * indToUse.Value), 2) / 12));

            return tempValueMax;
        }

        public double CalculateInductorRMS(double SwitchRMSCurrent, double RectifierRMSCurrent)
        {
            // This topology is not implemented.
            return 0;            
        }

        public double CalculateInductorRMSRatingBuffer(double calculatedRMSCurrent, double IoutMax)
        {
            double rmsRating =  calculatedRMSCurrent * 1.5;
            return rmsRating;
        }

        // Bottom of IL ripple must be less than SAT.
        public double CalculateInductorSATRating(double IoutMax, double peakToPeakInductorCurrent)
        {
            // Example: IoutMax 3 A with 1 A peak-to-peak ripple gives a 3.5 A saturation rating.
            double satRating = IoutMax + 0.5 * peakToPeakInductorCurrent;
            return satRating;
        }

        public double CalculateInductorSATRatingBuffer(double calculatePeakCurrent)
        {
            double satRating = (calculatePeakCurrent * 1.5);

            return satRating;
        }
    }
}
