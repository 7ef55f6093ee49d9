/*
 * Two placement values for decimal controls: Below is zero, and therefore the default, and Right
 * is one.
 */
namespace EVTARIX.SwitcherPro.Desktop.CustomControls
{
    public enum DecimalControlErroMessageOrientation
    {
        Below = 0,
        Right
    }
}
