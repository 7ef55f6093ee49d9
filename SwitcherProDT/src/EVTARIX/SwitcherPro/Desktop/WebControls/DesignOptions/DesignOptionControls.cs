/*
 * DesignOptionApplyClickHandler is the signature for apply-click handlers and passes a
 * DesignOptionEventArgs from the business layer presenters.
 */
using EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.DesignOptions
{
    public delegate void DesignOptionApplyClickHandler(object sender, DesignOptionEventArgs e);
}
