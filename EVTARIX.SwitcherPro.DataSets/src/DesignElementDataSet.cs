/*
 * Re-exposes the core design element data set under the outer namespace without adding members.
 */
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.DataSets
{
	/// <summary>
	/// The base is qualified with Core because the subclass reuses its name.
	/// </summary>
	public class DesignElementDataSet : Core.DesignElementDataSet
	{
		public DesignElementDataSet()
			: base()
		{
		}
	}
}
