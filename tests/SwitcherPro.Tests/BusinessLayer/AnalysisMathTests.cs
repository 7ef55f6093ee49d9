using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using Xunit;

namespace SwitcherPro.Tests.BusinessLayer
{
    /// <summary>
    /// Figures of the analysis table, worked out from a channel's parts and duty cycles.
    /// </summary>
    public class AnalysisMathTests
    {
        [Fact]
        public void BoostOutputRipple_IsTheLoadTheCapacitorsCarryDuringTheOnTime()
        {
            // While the switch is on, the output capacitors alone feed the load for D / fsw:
            // 1 A * 0.75 / (500 kHz * 100 uF) = 15 mV at the largest duty cycle.
            DesignInput input = new DesignInput(1, DesignPriorities.Cost, ElementTypes.CapCeramic, false, false, true, false, 0.01, false, 300, 500000);
            input.SetChannel(0, new DesignInputChannel(15, 3.3, 6, 1, 0, 1.5, 0.05, 0.05, 0, 0));
            ElementChannels channels = new ElementChannels(1);
            Socket bulk = new Socket();
            bulk.Component = new Capacitor(100e-6, 1);
            channels.setSocket(0, ElementRoles.CapacitorOutBulk, bulk);
            channels.getCalculation(0).DutyCycleMin = 0.5;
            channels.getCalculation(0).DutyCycleMax = 0.75;

            Assert.Equal(0.015, new OutputRippleVoltageCalculationBoost().CalculateOutputRippleVoltageVinMax(input, new DesignCalculations(), channels, 0), 9);
        }

        [Fact]
        public void DiodeLoss_TwoParallelDiodes_EachDropsAtHalfTheLoadCurrent()
        {
            // 2 A shared by two diodes (0.3 V at no current, 0.5 V at 2 A) is 1 A each, so each drops
            // 0.4 V: 0.4 W in the boost diode, and for the off-time (1 - 0.5) 0.2 W in the buck's.
            DesignInput input = new DesignInput(1, DesignPriorities.Cost, ElementTypes.CapCeramic, false, false, true, false, 0.01, false, 300, 500000);
            input.SetChannel(0, new DesignInputChannel(5, 8, 12, 2, 0, 3, 0.05, 0.05, 0, 0));
            ElementChannels channels = new ElementChannels(1);
            Socket rectifier = new Socket();
            rectifier.Component = new Diode(0.3, 0.5, 0, 0, 0, 2) { CurrentForward = 2, NumChannels = 1 };
            channels.setSocket(0, ElementRoles.DiodeRectifier, rectifier);

            Assert.Equal(0.4, new DiodeLossCalculationBoost().CalculateLoss(input, new DesignCalculations(), channels, 8, 0.5, 25, 0), 9);
            Assert.Equal(0.2, new DiodeLossCalculationBuck().CalculateLoss(input, new DesignCalculations(), channels, 8, 0.5, 25, 0), 9);
        }

        [Fact]
        public void OutputCapacitorSpec_TransientLimitTighterThanRipple_IsTheSpec()
        {
            // A 1% (0.12 V) droop on a 50% (0.5 A) load step allows 0.24 ohm, below both ripple
            // limits, and needs 1 / (2 pi 10 kHz 0.24 ohm) = 66 uF at the 10 kHz crossover.
            DesignInput input = new DesignInput(1, DesignPriorities.Cost, ElementTypes.CapCeramic, false, false, true, false, 0.01, false, 300, 500000);
            input.SetChannel(0, new DesignInputChannel(12, 5, 8, 1, 0, 3, 0.5, 0.05, 50, 1));
            foreach (IPartSpecificationCapacitor spec in new IPartSpecificationCapacitor[] { new PartSpecificationOutputCapacitorBoost(), new PartSpecificationOutputCapacitorGeneral() })
            {
                ElementChannels channels = new ElementChannels(1);
                Socket inductor = new Socket();
                inductor.Component = new Inductor { Value = 10e-6 };
                inductor.ActualCalulatedWithVinMin.PeakToPeakCurrent = inductor.ActualCalulatedWithVinMax.PeakToPeakCurrent = 0.4;
                channels.setSocket(0, ElementRoles.Inductor, inductor);
                channels.setSocket(0, ElementRoles.CapacitorOutBulk, new Socket());
                channels.getCalculation(0).DutyCycleMax = 0.5;
                channels.getCalculation(0).FreqLCTarget = 1e6;
                channels.getCalculation(0).FreqCrossOverTarget = 10000;

                ElementSpecification target;
                Assert.True(spec.CalculateSpecForOutputCapacitor(out target, new Controller(), 1, input, new DesignCalculations(), channels, 0, ElementRoles.CapacitorOutBulk).Success);
                Assert.Equal(0.24, target.ResistanceMax, 9);
                Assert.InRange(target.ValueMin, 1 / (2 * Math.PI * 10000 * 0.24), 1e-4);
            }
        }
    }
}
