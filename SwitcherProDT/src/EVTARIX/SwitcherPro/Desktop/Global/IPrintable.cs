using System.Collections;
using System.Collections.Generic;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    /// <summary>
    /// An interface for quickly checking if control is a GuiPrintableControl. 
    /// </summary>
    public interface IPrintable
    {
        /// <summary>
        /// SortedList is non-generic, so keys and values come back as object and need casts.
        /// </summary>
        SortedList PrintableControlsNames
        {
            get;
        }
    }
}
