/*
 * The onWhatIfAnalysisUpdate handler signature takes a sender and plain EventArgs and returns
 * void.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.WhatIfAnalysis
{
    public delegate void onWhatIfAnalysisUpdate(object sender, EventArgs e);
}
