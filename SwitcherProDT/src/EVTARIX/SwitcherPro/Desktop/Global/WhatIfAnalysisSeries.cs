/*
 * Seven gain and phase series values numbered zero to six in listed order; the trailing comma adds
 * no member.
 */
namespace EVTARIX.SwitcherPro.Desktop.Global {
    public enum WhatIfAnalysisSeries {
        PowerStageGain,
        PowerStagePhase,
        ErrorAmpGain,
        CompensationGain,
        CompensationPhase,
        TotalPhase,
        TotalGain,
    }
}
