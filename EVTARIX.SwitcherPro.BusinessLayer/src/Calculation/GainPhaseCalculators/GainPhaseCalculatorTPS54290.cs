/*
 * Specializes the TPS5429x gain-phase calculator for this part by overriding two setters so that
 * gm and k1 receive fixed constants.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
	public class GainPhaseCalculatorTPS54290 : GainPhaseCalculatorTPS5429x
	{
		public override void Setgm()
		{
			gm = 0.00025;
		}

		public override void SetK1()
		{
			k1 = 0.36;
		}
	}
}
