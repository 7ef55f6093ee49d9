/*
 * Runs main-window menu actions on a background STA thread, because Windows Forms dialogs need
 * one. The thread is joined with a 30-second limit, so a blocking dialog fails the test instead of
 * hanging the run. The window is the Program's static MainWindow, reached with its private members
 * through reflection. Its first section is replaced by a test section before each action.
 * Exceptions on the thread are caught and stored, so the test thread can assert that none
 * occurred.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop;
using SwitcherPro.Tests.NewDesignAndLibrary;
using Telerik.WinControls.UI;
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
            // Both tests use this same window instance through the static property.
            MainWnd window = (MainWnd)typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow").GetValue(null);
            DesignListRight view = null;
            Exception error = null;
            Thread print = new Thread(() =>
            {
                try
                {
                    // A Design List right view as the selected section makes Print act on it. The
                    // view is kept so that its settings handler can be removed afterwards.
                    window.Sections[0] = new MainWnd.AppSection(new UserControl(), view = new DesignListRight()) { Selected = true };
                    typeof(MainWnd).GetMethod("Print", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null);
                }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            print.SetApartmentState(ApartmentState.STA);
            print.Start();
            // Join returns false if Print is still running after 30000 ms, and the assertion below
            // reports that case.
            bool returned = print.Join(30000);

            object settings = typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Properties.Settings").GetProperty("Default").GetValue(null);
            // Detached even when the thread timed out, so that the view does not react to later
            // settings changes.
            if (view != null)
                settings.GetType().GetEvent("PropertyChanged").RemoveEventHandler(settings, Delegate.CreateDelegate(typeof(PropertyChangedEventHandler), view, "Default_PropertyChanged"));
            Assert.True(returned, "Print waits on a dialog");
            Assert.Null(error);
        }

        /// <summary>
        /// Under Mono the Design Report bar (WPF) and Help > Contents (hh.exe) say they need Windows, and the panel bar
        /// stays on the Design List the user was in.
        /// </summary>
        [Fact]
        public void DesignReportAndHelp_UnderMono_SayTheyNeedWindows()
        {
            MainWnd window = (MainWnd)typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow").GetValue(null);
            Func<string, object> field = name => typeof(MainWnd).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            List<string> messages = new List<string>();
            Exception error = null;
            Thread click = new Thread(() =>
            {
                try
                {
                    // InitializeComponent builds the panel bar and its groups, which the private
                    // fields below read.
                    typeof(MainWnd).GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null);
                    window.Sections[0] = new MainWnd.AppSection(new UserControl(), new UserControl()) { Selected = true };
                    ((RadPanelBarGroupElement)field("panelBarGroupDesignList")).ContentPanel.Controls.Add(window.Sections[0].Left);
                    // Fires every 100 ms and closes any modal form, recording its title, so each
                    // message box returns and the thread can finish.
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
                    closer.Tick += delegate
                    {
                        // ToList copies the open forms first, because closing a form changes
                        // Application.OpenForms during the loop.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            messages.Add(box.Text);
                            box.Close();
                        }
                    };
                    // What the panel bar does on a click of its Design Report caption.
                    RadPanelBarGroupElement report = (RadPanelBarGroupElement)field("panelBarGroupPrintView");
                    report.Selected = true;
                    // The group is marked selected first, then the handler is called with the
                    // panel bar as sender, as the bar's own event would call it.
                    typeof(MainWnd).GetMethod("panelBar_PanelBarGroupSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { field("panelBar"), new PanelBarGroupEventArgs(report) });
                    typeof(MainWnd).GetMethod("radMenuItemHelp_Topics_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
                }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            click.SetApartmentState(ApartmentState.STA);
            click.Start();

            Assert.True(click.Join(30000), "a message box stays open");
            Assert.Null(error);
            Assert.Equal(new[] { "SwitcherPro Design Report", "SwitcherPro Help" }, messages);
            // The Design List group is still selected even though the report group was marked
            // selected before the handler ran.
            Assert.True(((RadPanelBarGroupElement)field("panelBarGroupDesignList")).Selected);
        }
    }
}
