/*
 * Event data reporting a change to one what-if analysis series: the series object and a boolean
 * value, both set by the constructor. The series is held by reference, so handlers see that same
 * object.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.Desktop.Global;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class WhatIfAnalysisChangedEventArgs : EventArgs
    {
        private WhatIfAnalysisSeries _series;
        private bool _changedValue;

        public WhatIfAnalysisChangedEventArgs(WhatIfAnalysisSeries whatIfAnalysidChangedSeries, bool changedValue)
        {
            _series = whatIfAnalysidChangedSeries;
            _changedValue = changedValue;
        }

        public WhatIfAnalysisSeries ChangedSeries
        {
            get { return _series; }
        }

        public bool ChangedValue
        {
            get { return _changedValue; }
        }
    }
}
