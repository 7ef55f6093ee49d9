/*
 * Sets up the shared state every desktop test class here builds on: a freshly seeded design
 * database, plus a main window that exists only to carry a desktop profile. The constructor
 * empties the HttpRuntime cache and creates a MainWnd without running its constructor. It then
 * fills the two private fields the dialogs read and publishes the window as Program.MainWindow,
 * and Profile keeps the window's user profile for the helpers. Position and Socket read sockets of
 * whichever design Profile.DesignIDSelected names, so a subclass must select its design before
 * calling them. CreateDesign and PartGuid give the tests designs and library parts to work on.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignSocketInformationDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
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
            // Every cache entry is removed so that nothing cached while an earlier test ran is
            // read back by this one; the keys are cast to string as the cache stores them.
            foreach (System.Collections.DictionaryEntry entry in System.Web.HttpRuntime.Cache)
                System.Web.HttpRuntime.Cache.Remove((string)entry.Key);
            // GetUninitializedObject allocates the window without running any constructor, so
            // MainWnd's own initialisation never runs and every field starts at its default.
            MainWnd window = (MainWnd)FormatterServices.GetUninitializedObject(typeof(MainWnd));
            // Running Form's parameterless constructor on the already allocated instance sets up
            // the Form base part, so the object can be used as a form even though MainWnd's
            // constructor was skipped.
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
            // The private Profile field is filled with a new desktop profile; window.UserProfile,
            // read below, returns what is stored here.
            typeof(MainWnd).GetField("Profile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, new DesktopProfile().GetProfileInstace());
            // Five empty section slots; a test may place a section into one of them, so any index
            // it uses must be below 5.
            typeof(MainWnd).GetField("appSections", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, new MainWnd.AppSection[5]);
            // Program.MainWindow is a static property, so from here on every dialog that reaches
            // the main window finds this window and its profile.
            typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow", BindingFlags.Public | BindingFlags.Static).SetValue(null, window, null);
            Profile = window.UserProfile;
            // Starts with no design selected, which is the state the DesignOptionForm refusal test
            // relies on; subclasses set a real design id.
            Profile.DesignIDSelected = 0;
        }

        /// <summary>The first schematic position of the selected design whose socket matches.</summary>
        protected int Position(Func<DesignSocketInformationDataSet.DesignSocketInformationRow, bool> which)
        {
            // Tries positions 0 to 29 in order and returns the first whose socket exists and
            // matches; First throws InvalidOperationException if none of those 30 matches. Each
            // tried position queries the database twice.
            return Enumerable.Range(0, 30).First(p => Socket(p) != null && which(Socket(p)));
        }

        /// <summary>The socket at that schematic position of the selected design; null if none.</summary>
        protected DesignSocketInformationDataSet.DesignSocketInformationRow Socket(int position)
        {
            // One query per call, filtered by the currently selected design id and the given
            // position.
            DesignSocketInformationDataSet.DesignSocketInformationDataTable rows = new DesignSocketInformationTableAdapter().GetDataByDesignIDAndElementPosition(Profile.DesignIDSelected, position);
            // Only the first row is returned if the query finds several.
            return rows.Rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>The library inductor of that part number.</summary>
        protected static Guid PartGuid(string partNumber)
        {
            // Loads the whole inductor view and takes the first row with that part number; First
            // throws if the library has no such part.
            return (Guid)new InductorViewTableAdapter().GetDataUserFriendlyValues().Rows.Cast<System.Data.DataRow>()
                .First(r => (string)r["ElementPartNumber"] == partNumber)["GUID"];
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
            // The single channel's limits go into slot 0 of the input.
            input.SetChannel(0, channel);
            DesignPreference preference = new DesignPreference();
            // MyDesignsFolder is copied into a local because CreateNewDesign takes the folder by
            // ref, so the shared value is not changed whatever the engine writes back.
            int folder = MyDesignsFolder;
            // Only the new design's id is kept from the engine's result.
            return new DesignEngine().CreateNewDesign(name, controller, ref folder, DesktopUser, ref input, ref preference).DesignId;
        }
    }
}
