/*
 * Estimates a channel's output voltage ripple from the bulk output capacitor's ESR, ESL, quantity
 * and derated value, the larger inductor peak-to-peak current, the minimum duty cycle and the
 * minimum and maximum switching frequencies. CalculateOutputRippleVoltageBoth does all the work,
 * and each wrapper returns one of its outputs. It forms a negative excursion from the time-limited
 * terms and a positive one from the charge-limited terms at both frequencies, forces their signs
 * and order, and reports the smaller and larger positive-minus-negative span. No bulk capacitor
 * gives -1 for both.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple
{
    public class OutputRippleVoltageCalculationBuck : IOutputRippleVoltageCalculation
    {
        /// <summary>
        /// Returns only the smaller ripple figure, or -1 when there is no bulk output capacitor.
        /// </summary>
        public double CalculateOutputRippleVoltageVinMin(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            double MinVal,MaxVal;
            CalculateOutputRippleVoltageBoth(inputs, designCalc, elChannels, ChannelNum, out MinVal, out MaxVal);
            return MinVal;
        }

        /// <summary>
        /// Returns only the larger figure, so calling both wrappers runs the whole calculation
        /// twice.
        /// </summary>
        public double CalculateOutputRippleVoltageVinMax(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            double MinVal, MaxVal;
            CalculateOutputRippleVoltageBoth(inputs, designCalc, elChannels, ChannelNum, out MinVal, out MaxVal);
            return MaxVal;
        }

        public void CalculateOutputRippleVoltageBoth(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, out double MinValue, out double MaxValue)
        {
            double CoBoostMinVinInputTimeLimited,
                CoBoostMinVinInputChargeLimited,
                CoBoostMinVinOutputTimeLimited,
                CoBoostMaxVinOutputTimeLimited,
                CoBoostMinVinOutputChargeLimited,
                CoBoostMaxVinOutputChargeLimited,
                temp;
            DesignChannelCalculation channel = elChannels.getCalculation(ChannelNum);
            Capacitor outputCapBulk = null;
            // The inductor socket is read at DeltaIl without a null check, so the channel must
            // have one.
            Socket socketIndctr = elChannels.getSocket(ChannelNum, ElementRoles.Inductor);
            Socket socketCapOutBulk = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            // Both a missing socket and an empty Component end in -1 for both outputs.
            if (socketCapOutBulk != null)
            {
                outputCapBulk = (Capacitor)socketCapOutBulk.Component;
            }
            if (outputCapBulk == null)
            {
                MinValue = -1;
                MaxValue = -1;
                return;
            }
            // Terms below divide by both DutyCycle and 1 - DutyCycle, so it must lie strictly
            // between 0 and 1 for finite results.
            double DutyCycle = channel.DutyCycleMin;
            double MinFs = designCalc.FrequencySwitchingMin;
            double MaxFs = designCalc.FrequencySwitchingMax;

            double maxOutputCapEsr = outputCapBulk.MaxESR;
            double minOutputCapEsr = outputCapBulk.MinESR;
            double CoQty = outputCapBulk.Quantity;
            // Used below only as VoutDeratedMin * CoQty, the total derated value across the
            // parallel parts.
            double VoutDeratedMin = socketCapOutBulk.ValueDerated;
            // ESL is in H (Capacitor.Load scales the database's nH).
            double outputCapEsl = outputCapBulk.ESL;
            // The worse inductor ripple serves both frequencies, e.g. 1.2 A at VinMax and 0.8 A at
            // VinMin gives 1.2 A.
            double DeltaIl = DesignCalculations.GetLarger(socketIndctr.ActualCalulatedWithVinMax.PeakToPeakCurrent, socketIndctr.ActualCalulatedWithVinMin.PeakToPeakCurrent);
            // Quantity cancels, leaving D/(2·MinFs) − ESR·C: with D 0.4, MinFs 500 kHz, ESR 10 mΩ
            // and C 22 µF this is 4e-7 − 2.2e-7 = 1.8e-7.
            CoBoostMinVinInputTimeLimited = DutyCycle / (2 * MinFs) - maxOutputCapEsr / CoQty * (VoutDeratedMin * CoQty);
            // Rearranged, this tests ESR·C < D/(2·MinFs), which is true exactly when the offset
            // above is positive; the example's 2.2e-7 < 4e-7 takes this branch.
            if ((VoutDeratedMin * CoQty) < (DutyCycle / (2 * MinFs * maxOutputCapEsr / CoQty)))
            {
                CoBoostMinVinOutputTimeLimited = (maxOutputCapEsr / CoQty) *
                                   ((DeltaIl * CoBoostMinVinInputTimeLimited * MinFs) / (DutyCycle) - (DeltaIl / 2))
                        + (DeltaIl * Math.Pow(CoBoostMinVinInputTimeLimited, 2) * MinFs) / (2 * DutyCycle * VoutDeratedMin * CoQty)
                        - (DeltaIl * (CoBoostMinVinInputTimeLimited)) / (2 * VoutDeratedMin * CoQty)
                        - (outputCapEsl / CoQty) * (DeltaIl * MinFs) / (1 - DutyCycle);
                // Same expression with MaxFs in the frequency factors, reusing the offset computed
                // at MinFs.
                CoBoostMaxVinOutputTimeLimited = (maxOutputCapEsr / CoQty) *
                    ((DeltaIl * CoBoostMinVinInputTimeLimited * MaxFs) / (DutyCycle) - (DeltaIl / 2))
                        + (DeltaIl * Math.Pow(CoBoostMinVinInputTimeLimited, 2) * MaxFs) / (2 * DutyCycle * VoutDeratedMin * CoQty)
                        - (DeltaIl * (CoBoostMinVinInputTimeLimited)) / (2 * VoutDeratedMin * CoQty)
                        - (outputCapEsl / CoQty) * (DeltaIl * MaxFs) / (1 - DutyCycle);


            }
            else
            {
                // With a non-positive offset only the ESR step and ESL term remain: 10 mΩ over 2
                // parts with 1.2 A gives −3 mV, and 0.5 nH·1.2 A·500 kHz/0.6 subtracts 0.5 mV
                // more, giving −3.5 mV.
                CoBoostMinVinOutputTimeLimited =
                     -(maxOutputCapEsr / CoQty) * ((DeltaIl) / 2)
                                        - (outputCapEsl / CoQty) * (DeltaIl * MinFs) / (1 - DutyCycle);
                CoBoostMaxVinOutputTimeLimited =
                     -(maxOutputCapEsr / CoQty) * ((DeltaIl) / 2)
                                        - (outputCapEsl / CoQty) * (DeltaIl * MaxFs) / (1 - DutyCycle);
            }
            // A 0/0 result becomes 0 here, while infinities pass through unchanged.
            if (Double.IsNaN(CoBoostMinVinOutputTimeLimited)) { CoBoostMinVinOutputTimeLimited = 0; }
            if (Double.IsNaN(CoBoostMaxVinOutputTimeLimited)) { CoBoostMaxVinOutputTimeLimited = 0; }
            // If the sign is incorrect, the equation could be negative or positive depending on size relations betweens compoennt sizes
            CoBoostMinVinOutputTimeLimited = -System.Math.Abs(CoBoostMinVinOutputTimeLimited);
            CoBoostMaxVinOutputTimeLimited = -System.Math.Abs(CoBoostMaxVinOutputTimeLimited);
            // After both are forced negative, the swap leaves the more negative excursion in the
            // Min variable.
            if (CoBoostMinVinOutputTimeLimited > CoBoostMaxVinOutputTimeLimited)
            {
                temp = CoBoostMinVinOutputTimeLimited;
                CoBoostMinVinOutputTimeLimited = CoBoostMaxVinOutputTimeLimited;
                CoBoostMaxVinOutputTimeLimited = temp;
            }

            // Same form as the time offset with 1 − D, e.g. 6e-7 − 2.2e-7 = 3.8e-7, and the branch
            // below is taken when this is positive.
            CoBoostMinVinInputChargeLimited = (1 - DutyCycle) / (2 * MinFs) - maxOutputCapEsr / CoQty * (VoutDeratedMin * CoQty);

            if ((VoutDeratedMin * CoQty) < ((1 - DutyCycle) / (2 * MinFs * maxOutputCapEsr / CoQty)))
            {
                // Charge-limited excursion at MinFs using the maximum ESR.
                CoBoostMinVinOutputChargeLimited =
                    (maxOutputCapEsr / CoQty) * ((DeltaIl) / 2
                            - (DeltaIl * CoBoostMinVinInputChargeLimited * MinFs) / (1 - DutyCycle))
                     - (DeltaIl * Math.Pow(CoBoostMinVinInputChargeLimited, 2) * MinFs) / (2 * (1 - DutyCycle) * VoutDeratedMin * CoQty)
                     + (DeltaIl * (CoBoostMinVinInputChargeLimited)) / (2 * VoutDeratedMin * CoQty)
                        + (outputCapEsl / CoQty) * (DeltaIl * MinFs) / DutyCycle;

                // At MaxFs this variant uses the minimum ESR instead and again reuses the MinFs
                // offset.
                CoBoostMaxVinOutputChargeLimited =
                    (minOutputCapEsr / CoQty) * ((DeltaIl) / 2
                            - (DeltaIl * CoBoostMinVinInputChargeLimited * MaxFs) / (1 - DutyCycle))
                     - (DeltaIl * Math.Pow(CoBoostMinVinInputChargeLimited, 2) * MaxFs) / (2 * (1 - DutyCycle) * VoutDeratedMin * CoQty)
                     + (DeltaIl * (CoBoostMinVinInputChargeLimited)) / (2 * VoutDeratedMin * CoQty)
                        + (outputCapEsl / CoQty) * (DeltaIl * MaxFs) / DutyCycle;

            }
            else
            {
                // The ESR step plus the ESL term over D, e.g. 3 mV + 0.5 nH·1.2 A·500 kHz/0.4 =
                // 3.75 mV.
                CoBoostMinVinOutputChargeLimited = (maxOutputCapEsr / CoQty) * ((DeltaIl) / 2)
                        + (outputCapEsl / CoQty) * (DeltaIl * MinFs) / DutyCycle;

                CoBoostMaxVinOutputChargeLimited = (minOutputCapEsr / CoQty) * ((DeltaIl) / 2)
                        + (outputCapEsl / CoQty) * (DeltaIl * MaxFs) / DutyCycle;

            }

            // NaN becomes 0, as for the time-limited pair.
            if (Double.IsNaN(CoBoostMinVinOutputChargeLimited)) { CoBoostMinVinOutputChargeLimited = 0; }
            if (Double.IsNaN(CoBoostMaxVinOutputChargeLimited)) { CoBoostMaxVinOutputChargeLimited = 0; }
            // If the sign is incorrect, the equation could be negative or positive depending on size relations betweens compoennt sizes
            CoBoostMinVinOutputChargeLimited = System.Math.Abs(CoBoostMinVinOutputChargeLimited);
            CoBoostMaxVinOutputChargeLimited = System.Math.Abs(CoBoostMaxVinOutputChargeLimited);

            // Should always be ordered this way unless caps are verystrange
            if (CoBoostMinVinOutputChargeLimited < CoBoostMaxVinOutputChargeLimited)
            {
                // After the swap the larger positive excursion sits in the Min variable, mirroring
                // the time-limited order.
                temp = CoBoostMinVinOutputChargeLimited;
                CoBoostMinVinOutputChargeLimited = CoBoostMaxVinOutputChargeLimited;
                CoBoostMaxVinOutputChargeLimited = temp;
            }
            // The signs in the voltage ripple equation change...
            // The following code chooses the closest equation to zero, to obtain the longer voltage drop value..
            double OutputVoltageRippleMax = 0.0;
            double OutputVoltageRippleMin = 0.0;
            // The swaps guarantee ChargeMin ≥ ChargeMax and TimeMin ≤ TimeMax, so the MinVin span
            // is never the smaller one, and a tie takes the else branch with an equal value. For
            // example, charge limits 3.75 and 3.5 mV with time limits −3.5 and −3.2 mV give 7.25
            // mV here.
            if (((CoBoostMinVinOutputChargeLimited - CoBoostMinVinOutputTimeLimited) > (CoBoostMaxVinOutputChargeLimited - CoBoostMaxVinOutputTimeLimited)))
            {
                OutputVoltageRippleMax = (CoBoostMinVinOutputChargeLimited - CoBoostMinVinOutputTimeLimited);
            }
            else
            {
                OutputVoltageRippleMax = (CoBoostMaxVinOutputChargeLimited - CoBoostMaxVinOutputTimeLimited);
            }

            // By the same order this picks the MaxVin pair's span, 6.7 mV in that example.
            if (((CoBoostMinVinOutputChargeLimited - CoBoostMinVinOutputTimeLimited) < (CoBoostMaxVinOutputChargeLimited - CoBoostMaxVinOutputTimeLimited)))
            {
                OutputVoltageRippleMin = (CoBoostMinVinOutputChargeLimited - CoBoostMinVinOutputTimeLimited);
            }
            else
            {
                OutputVoltageRippleMin = (CoBoostMaxVinOutputChargeLimited - CoBoostMaxVinOutputTimeLimited);
            }

            // Both outputs are spans from the negative to the positive excursion.
            MinValue = OutputVoltageRippleMin;
            MaxValue = OutputVoltageRippleMax;
        }
    }
}
