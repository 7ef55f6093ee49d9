/*
 * Four design wizard tab values: SIMPLE_INPUTS is explicitly zero, and the following three take
 * one, two and three.
 */
namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    public enum DesignTabSelection 
    {
        SIMPLE_INPUTS=0,
        ADVANCED_INPUTS,
        PART_NUMBER,
        EVM_DESIGN
    }
}
