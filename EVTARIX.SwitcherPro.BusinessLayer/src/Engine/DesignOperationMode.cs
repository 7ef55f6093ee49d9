/*
 * Lists three design operation modes: Normal, MultiVout and MultiPhase.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public enum DesignOperationMode
    {
        Normal,
        MultiVout,
        MultiPhase
    }
}
