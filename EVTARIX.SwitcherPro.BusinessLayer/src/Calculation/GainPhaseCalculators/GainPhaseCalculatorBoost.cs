/*
 * Serves as the shared boost-topology base that the TPS40210 calculator derives from; its only
 * member overrides the power-stage crossover frequency step inherited from GainPhaseCalculator.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// For Analog Boost converter.
    /// </summary>
    public class GainPhaseCalculatorBoost : GainPhaseCalculator
    {
        protected override double CalcFreqPowerStageCrossover()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
