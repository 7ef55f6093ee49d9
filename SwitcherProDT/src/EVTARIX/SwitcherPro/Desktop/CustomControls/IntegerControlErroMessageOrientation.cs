/*
 * Two placement values for integer controls: Below is zero, and therefore the default, and Right
 * is one.
 */
namespace EVTARIX.SwitcherPro.Desktop.CustomControls
{
    public enum IntegerControlErroMessageOrientation
    {
        Below=0,
        Right
    };
}
