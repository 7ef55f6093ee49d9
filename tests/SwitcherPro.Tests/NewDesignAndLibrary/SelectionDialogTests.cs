/*
 * Tests the dialogs the schematic and the input bar open, run on a real design made as the wizard
 * makes it. The constructor makes a new TPS54620 design through CreateDesign and selects it in the
 * profile. Position and Socket can only read that design's sockets because it is selected. Each
 * test finds a socket by type, opens its dialog with the socket's current values, saves, and reads
 * the socket back to see the change. The DesignOptionForm test also needs the main window's
 * DesignList section, which it places into the empty slots DesktopWindow installed.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
using EVTARIX.SwitcherPro.Desktop;
using EVTARIX.SwitcherPro.Desktop.WebControls.DesignOptions;
using EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl;
using Xunit;

namespace SwitcherPro.Tests.NewDesignAndLibrary
{
    /// <summary>
    /// The dialogs a click on the schematic opens, and the design inputs dialog of the input bar, on a design made
    /// as the wizard makes it (TPS54620, 8-17 V to 3.3 V at 3 A).
    /// </summary>
    [Collection("Design database")]
    public class SelectionDialogTests : DesktopWindow
    {
        /// <summary>
        /// A new design is made for each test instance, so changes made by one test never reach
        /// another.
        /// </summary>
        private readonly int design;

        public SelectionDialogTests()
        {
            design = CreateDesign("Board S", new Guid("c0000000-0000-4000-8000-000000054620"), 8, 17, 3.3, 3);
            // Must be set before Position or Socket are called, since both query the selected
            // design.
            Profile.DesignIDSelected = design;
        }

        [Fact]
        public void SelectInductorPage_ChangePart_PutsThePickedInductorIntoTheSocket()
        {
            // Finds the first socket of normal type that holds an inductor.
            int position = Position(s => s.SocketTypeID == (int)SocketTypes.Normal && s.ElementType == (int)ElementTypes.Inductor);
            var socket = Socket(position);
            SelectInductorPage page = new SelectInductorPage();
            // The page is given the socket's current values, with empty strings for two arguments
            // the test does not use.
            page.AssignValues(socket.ElementPartNumber, socket.ManufacturerName, "", socket.Quantity, design, socket.ElementGUID, position,
                socket.IsElementLocked, socket.IsVisible, socket.SocketTypeID, socket.IsReadOnly, "", socket.PackageName, socket.ElementName);
            // Finds the GUID of IND10x10-1.5UH-14A only if it differs from the socket's current
            // part; First throws if the socket already holds that inductor.
            Guid other = new InductorViewTableAdapter().GetDataUserFriendlyValues().Rows.Cast<System.Data.DataRow>()
                .Select(r => (Guid)r["GUID"]).First(g => g != socket.ElementGUID && g == PartGuid("IND10x10-1.5UH-14A"));

            OperationResult result = page.ChangePart(other, false);

            // The socket is read again from the database to see what ChangePart stored.
            var changed = Socket(position);
            Assert.True(result.Success, result.UserMessage);
            Assert.Equal("IND10x10-1.5UH-14A", changed.ElementPartNumber);
            // A part the user picked is stored as locked.
            Assert.True(changed.IsElementLocked);
        }

        [Fact]
        public void ChangeElementLabelForm_SaveLabel_RenamesTheSocketPart()
        {
            // Picks the first socket whose type only allows its label to change.
            int position = Position(s => s.SocketTypeID == (int)SocketTypes.OnlyLabelCanBeChanged);
            var socket = Socket(position);
            ChangeElementLabelForm form = new ChangeElementLabelForm(design, socket.ElementPartNumber, socket.ManufacturerName, "", "", socket.PackageName,
                socket.ElementGUID, socket.Quantity, socket.ElementName, position, socket.IsElementLocked, socket.IsVisible, socket.SocketTypeID, socket.IsReadOnly);
            form.ElementLabel = "CX9";

            form.SaveLabel();

            // The new label is read back from the database as the socket's ElementName.
            Assert.Equal("CX9", Socket(position).ElementName);
        }

        [Fact]
        public void DesignOptionForm_RejectsAVoutOutsideTheController_AndRedesignsWithAValidOne()
        {
            // The appSections array DesktopWindow put into the window is read back from
            // Program.MainWindow.
            MainWnd.AppSection[] sections = (MainWnd.AppSection[])typeof(MainWnd).GetField("appSections", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Program").GetProperty("MainWindow").GetValue(null, null));
            // The DesignList slot gets a real DesignListLeft, so applying a redesign finds the
            // design list; the index must be below the array's 5 slots.
            sections[(int)MainWnd.SectionID.DesignList] = new MainWnd.AppSection(new DesignListLeft(), null);
            DesignOptionForm form = new DesignOptionForm();
            form.Show();
            SimpleInputControl inputs = form.Controls.OfType<SimpleInputControl>().Single();
            // 99 V is outside what the controller accepts, so the first Apply must mark the input
            // invalid.
            inputs.TextBoxOutputRangeVout = "99";
            typeof(DesignOptionForm).GetMethod("btnApply_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // The flag is read now, because the second Apply below replaces the modification
            // details.
            bool tooHigh = form.DesignModificationDetails.IsUserInputValid;
            inputs.TextBoxOutputRangeVout = "5";

            // The second Apply uses 5 V, which is accepted and leads to a redesign.
            typeof(DesignOptionForm).GetMethod("btnApply_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

            Assert.False(tooHigh);
            // The redesign selects a new design id rather than changing the old design in place.
            Assert.NotEqual(design, Profile.DesignIDSelected);
            // The new design's channel 0 output is read back from the engine as 5.
            Assert.Equal(5, new DesignEngine().GetDesignSpecFromDesign(Profile.DesignIDSelected).GetChannel(0).Vout);
        }

        [Fact]
        public void DesignOptionForm_WithNoDesignSelected_IsRefusedWithAMessage()
        {
            DesignOptionForm form = new DesignOptionForm();
            // The form is created first and the selection reset afterwards, so the presenter sees
            // no design when UpdateDesign runs.
            Profile.DesignIDSelected = 0;

            // The presenter is built directly on the form and profile; with design id 0
            // UpdateDesign returns false and sets the form's error text.
            Assert.False(new DesignOptionFormPresenter(form, Profile).UpdateDesign());
            Assert.Equal("Design Specification could not be found", form.UserErrorText);
        }
    }
}
