/*
 * Derives from GainPhaseCalculator without adding any members or overrides; its only code is an
 * empty public parameterless constructor.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
	public class EmptyGainPhaseCalculator : GainPhaseCalculator
	{
		public EmptyGainPhaseCalculator()
		{
		}
	}
}
