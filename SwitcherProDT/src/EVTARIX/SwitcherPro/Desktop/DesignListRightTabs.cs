/*
 * Nine right-side tab values numbered from zero in listed order, with NONE last at eight.
 */
namespace EVTARIX.SwitcherPro.Desktop
{
    public enum DesignListRightTabs
    {
        Schematic,
        Notes,
        Analysis,
        Stress,
        Efficiency,
        LoopResponse,
        Layout,
        BOM,
        NONE
    }
}
