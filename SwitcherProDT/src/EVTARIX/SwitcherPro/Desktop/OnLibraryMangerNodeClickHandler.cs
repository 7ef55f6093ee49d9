/*
 * Handler signature for library manager node clicks, taking a sender and plain EventArgs and
 * returning nothing.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop
{
    public delegate void OnLibraryMangerNodeClickHandler(object sender, EventArgs args);
}
