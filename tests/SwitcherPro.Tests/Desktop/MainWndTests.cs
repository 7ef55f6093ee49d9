using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop;
using SwitcherPro.Tests.NewDesignAndLibrary;
using Xunit;

namespace SwitcherPro.Tests.Desktop
{
    [Collection("Design database")]
    public class MainWndTests : DesktopWindow
    {
        /// <summary>
        /// Ctrl+P (and File > Save Design Report) saves the design report only. The Design List view is IPrintable
        /// too: there Print shows no save dialog and casts nothing to the report view, which Mono cannot load.
        /// </summary>
        [Fact]
        public void Print_InTheDesignList_DoesNothing()
        {
            MainWnd window = (MainWnd)typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow").GetValue(null);
            DesignListRight view = null;
            Exception error = null;
            Thread print = new Thread(() =>
            {
                try
                {
                    window.Sections[0] = new MainWnd.AppSection(new UserControl(), view = new DesignListRight()) { Selected = true };
                    typeof(MainWnd).GetMethod("Print", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null);
                }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            print.SetApartmentState(ApartmentState.STA);
            print.Start();
            bool returned = print.Join(30000);

            object settings = typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Properties.Settings").GetProperty("Default").GetValue(null);
            if (view != null)
                settings.GetType().GetEvent("PropertyChanged").RemoveEventHandler(settings, Delegate.CreateDelegate(typeof(PropertyChangedEventHandler), view, "Default_PropertyChanged"));
            Assert.True(returned, "Print waits on a dialog");
            Assert.Null(error);
        }
    }
}
