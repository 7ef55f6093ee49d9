/*
 * Declares how a design-options form view and its presenter fit together: the view holds the
 * edited design model, the old and new design IDs and the error text, and the presenter offers one
 * update that returns a bool.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions
{
    /// <summary>
    /// Three outcomes, ordered from no change, through a change of name only, to a full change.
    /// </summary>
    public enum DesignChangeStatus
    {
        NothingChanged,
        OnlyNameChanged,
        EverythingChanged
    }

    public interface IDesignOptionFormView
    {
        bool IsWinForms { get; }

        DesignOptionModel DesignModificationDetails { get; set; }

        string UserErrorText { get; set; }

        string OldDesignId { get; set; }

        int NewlyCreatedDesignID { get; set; }
    }

    public interface IDesignOptionFormPresenter
    {
        bool UpdateDesign();
    }
}
