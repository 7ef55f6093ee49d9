using System;

namespace EVTARIX.SwitcherPro.BusinessLayer
{
    /// <summary>
    /// Numeric constants shared by the calculations.
    /// </summary>
    public static class Constants
    {
        public const double TwoPi = 2.0 * Math.PI;
    }
}
