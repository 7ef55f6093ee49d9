/*
 * Declares a serializable class holding no data, with only an empty constructor.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    [Serializable()]
    public class MeasuredEfficiencyGraphData
    {
        public MeasuredEfficiencyGraphData()
	    {

	    }

    }
}
