/*
 * Exercises the design table adapters on the fresh design database copy. It covers copying the
 * seeded TPS54620 EVM design into the desktop user's My Designs folder, renaming, cloning and
 * marking designs for deletion, and finding a controller's schematic. Most tests first make their
 * own copy through CopyEVMDesignToMyDesigns and then act on that copy's ID, so the seeded EVM
 * design is left as it is.
 */
using System;
using System.IO;
using System.Xml;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using Xunit;

namespace SwitcherPro.Tests.DataSets
{
    [Collection("Design database")]
    public class DesignTests : DesignDatabase
    {
        private readonly DesignsTableAdapter designs = new DesignsTableAdapter();

        private int CopyEVMDesignToMyDesigns()
        {
            // The clone call returns a table with the new design's row; its ID is what the tests
            // act on.
            return designs.CloneEVMDesignReturnNewDesignRecord(TPS54620EVMDesign, DesktopUser, MyDesignsFolder)[0].ID;
        }

        [Fact]
        public void CloneEVMDesignReturnNewDesignRecord_CopiesTheDesignWithItsInputsAndControllerIntoTheFolder()
        {
            DesignDataSet.DesignsDataTable copy = designs.CloneEVMDesignReturnNewDesignRecord(TPS54620EVMDesign, DesktopUser, MyDesignsFolder);

            Assert.Equal("TPS54620 EVM", copy[0].Name);
            // The copy is the first design listed in My Designs, which is empty on the fresh
            // database.
            Assert.Equal(copy[0].ID, designs.GetData(MyDesignsFolder)[0].ID);
            Assert.Equal(3.3, new EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter().GetData(copy[0].ID)[0].Vout);
            Guid? controller = null;
            designs.SelectDesignControllerIDbyDesignID(copy[0].ID, ref controller);
            Assert.Equal(new Guid("c0000000-0000-4000-8000-000000054620"), controller);
            // The EVM original and the copy report different folder types, 3 and 0.
            Assert.Equal((byte)3, designs.SelectDesignFolderType(TPS54620EVMDesign));
            Assert.Equal((byte)0, designs.SelectDesignFolderType(copy[0].ID));
            ControllerTypes type;
            Design design;
            // The copy must also load as a full Design object, not just as rows.
            Assert.True(new DesignEngine().LoadDesignObjectFromDatabase(copy[0].ID, out type, out design).Success);
        }

        [Fact]
        public void UpdateDesignName_RenamesTheDesign()
        {
            int id = CopyEVMDesignToMyDesigns();

            designs.UpdateDesignName("My buck", id);

            Assert.Equal("My buck", designs.GetDataByID(id)[0].Name);
        }

        [Fact]
        public void CloneDesignReturnNewDesignRecord_AddsACopyBesideTheOriginal()
        {
            int id = CopyEVMDesignToMyDesigns();

            DesignDataSet.DesignsDataTable clone = designs.CloneDesignReturnNewDesignRecord(id);

            // The clone takes the original's name plus "_Clone" and stays in the same folder,
            // which then lists two designs.
            Assert.Equal("TPS54620 EVM_Clone", clone[0].Name);
            Assert.Equal(2, designs.GetData(MyDesignsFolder).Count);
            // The clone's socket at element position 0 keeps the name U1, so its elements were
            // copied too.
            Assert.Equal("U1", new EVTARIX.SwitcherPro.DataSets.DesignSocketInformationDataSetTableAdapters.DesignSocketInformationTableAdapter().GetDataByDesignIDAndElementPosition(clone[0].ID, 0)[0].ElementName);
        }

        [Fact]
        public void UpdateDesignMarkForDeletion_TakesTheDesignOutOfItsFolder()
        {
            int id = CopyEVMDesignToMyDesigns();

            designs.UpdateDesignMarkForDeletion(id);

            // Marking hides the design from its folder, but the row stays; it can still be read by
            // ID, with the flag set.
            Assert.Equal(0, designs.GetData(MyDesignsFolder).Count);
            Assert.True(designs.GetDataByID(id)[0].MarkedForDeletion);
        }
    
        [Fact]
        public void GetDataByBasePartReference_FindsTheControllersSchematicAndItsHotspots()
        {
            SchematicsTableAdapter schematics = new SchematicsTableAdapter();
            int? id = 0;

            // The schematic ID comes back through the ref argument and is then used to read the
            // schematic row.
            schematics.GetDataByBasePartReference("TPS61175", ref id);

            XmlDocument xaml = new XmlDocument();
            // The diagram file name is resolved against the test binaries' folder. The XAML must
            // hold 13 Rectangle elements, and the Source of its first Image must name a file under
            // WebControls/SchematicControls/Xaml.
            xaml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, schematics.GetData(id)[0].DiagramFileName));
            Assert.Equal(13, xaml.GetElementsByTagName("Rectangle").Count);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebControls/SchematicControls/Xaml", xaml.GetElementsByTagName("Image")[0].Attributes["Source"].Value)));
        }
    }
}
