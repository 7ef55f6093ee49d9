using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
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
    }
}
