namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Names of the views of the desktop, as the views compare them with MainWnd.CurrentView.
    /// </summary>
    public static class ApplicationState
    {
        public static class DesktopGUIView
        {
            public const MainWnd.SectionID DesignView = MainWnd.SectionID.DesignList;
        }
    }
}
