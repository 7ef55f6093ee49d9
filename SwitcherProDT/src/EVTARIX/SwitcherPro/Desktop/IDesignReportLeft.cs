/*
 * Implementers must expose one event, RaisePrintViewChangedEvent, which delivers
 * PrintViewChangedEventArgs to its subscribers.
 */
using System;

namespace EVTARIX.SwitcherPro.Desktop
{
    public interface IDesignReportLeft
    {
        event EventHandler<EVTARIX.SwitcherPro.Desktop.Global.PrintViewChangedEventArgs> RaisePrintViewChangedEvent;
    }
}
