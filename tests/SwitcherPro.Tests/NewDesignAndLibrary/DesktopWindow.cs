using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop;
using SwitcherPro.Tests.DataSets;

namespace SwitcherPro.Tests.NewDesignAndLibrary
{
    /// <summary>
    /// A fresh copy of the seed design database and, as Program.MainWindow, a main window that only holds the
    /// desktop profile the dialogs read.
    /// </summary>
    public abstract class DesktopWindow : DesignDatabase
    {
        protected readonly IProfile Profile;

        protected DesktopWindow()
        {
            foreach (System.Collections.DictionaryEntry entry in System.Web.HttpRuntime.Cache)
                System.Web.HttpRuntime.Cache.Remove((string)entry.Key);
            MainWnd window = (MainWnd)FormatterServices.GetUninitializedObject(typeof(MainWnd));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
            typeof(MainWnd).GetField("Profile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, new DesktopProfile().GetProfileInstace());
            typeof(MainWnd).GetField("appSections", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, new MainWnd.AppSection[5]);
            typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow", BindingFlags.Public | BindingFlags.Static).SetValue(null, window, null);
            Profile = window.UserProfile;
            Profile.DesignIDSelected = 0;
        }

        /// <summary>A design made as the new-design wizard's simple inputs make it, in My Designs.</summary>
        protected static int CreateDesign(string name, Guid controller, double vinMin, double vinMax, double vout, double ioutMax)
        {
            DesignInputNullable input = new DesignInputNullable(1);
            input.ControllerApplicationType = ControllerApplicationTypes.Simple;
            input.NumberOfPhases = 1;
            input.SurfaceMountOnly = true;
            DesignInputChannelNullable channel = new DesignInputChannelNullable();
            channel.VinMin = vinMin;
            channel.VinMax = vinMax;
            channel.Vout = vout;
            channel.IoutMax = ioutMax;
            input.SetChannel(0, channel);
            DesignPreference preference = new DesignPreference();
            int folder = MyDesignsFolder;
            return new DesignEngine().CreateNewDesign(name, controller, ref folder, DesktopUser, ref input, ref preference).DesignId;
        }
    }
}
