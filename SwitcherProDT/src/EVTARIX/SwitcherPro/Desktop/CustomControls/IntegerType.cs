/*
 * Two sign modes for integers: PositiveNegative is zero, and therefore the default, and
 * PositiveOnly is one.
 */
namespace EVTARIX.SwitcherPro.Desktop.CustomControls
{
    public enum IntegerType
    {
        PositiveNegative,
        PositiveOnly
    }
}
