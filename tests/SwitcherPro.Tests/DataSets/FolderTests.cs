/*
 * Checks the folder table adapter on the fresh design database copy: creating folders under the
 * desktop user's My Designs folder, then renaming, moving and deleting them. CreateFolder returns
 * the new folder's ID through a ref argument, and each test builds its own folders before acting
 * on them.
 */
using System;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.FolderDataSetTableAdapters;
using Xunit;

namespace SwitcherPro.Tests.DataSets
{
    [Collection("Design database")]
    public class FolderTests : DesignDatabase
    {
        private readonly FoldersTableAdapter folders = new FoldersTableAdapter();

        private int? CreateFolder(int parentID, string name)
        {
            int? id = null;
            // The new ID is written to id through the ref argument; if none comes back, id stays
            // null.
            folders.InsertFolderReturnID(name, parentID, (byte)1, false, DesktopUser, ref id);
            return id;
        }

        [Fact]
        public void InsertFolderReturnID_AddsTheFolderUnderItsParent()
        {
            int? id = CreateFolder(MyDesignsFolder, "New Folder");

            FolderDataSet.FoldersDataTable children = folders.GetData(MyDesignsFolder, DesktopUser);
            Assert.Equal(id, children[0].ID);
            Assert.Equal("New Folder", children[0].Name);
            // With a null parent, the query lists the user's top-level folders, and they must come
            // in this order.
            Assert.Equal(new[] { "EVM Designs", "My Designs" }, Array.ConvertAll(folders.GetData(null, DesktopUser).Select(), r => ((FolderDataSet.FoldersRow)r).Name));
        }

        [Fact]
        public void UpdateFolderName_RenamesTheFolder()
        {
            int id = CreateFolder(MyDesignsFolder, "New Folder").Value;

            // The update reports one row changed.
            Assert.Equal(1, folders.UpdateFolderName("Buck designs", id));

            Assert.Equal("Buck designs", folders.GetDataByID(id)[0].Name);
        }

        [Fact]
        public void UpdateFolderParent_MovesTheFolder()
        {
            int first = CreateFolder(MyDesignsFolder, "A").Value;
            int second = CreateFolder(MyDesignsFolder, "B").Value;

            // The asserts expect B under A afterwards, so the second argument is the folder that
            // moves and the first is its new parent.
            folders.UpdateFolderParent(first, second);

            Assert.Equal(1, folders.GetData(MyDesignsFolder, DesktopUser).Count);
            Assert.Equal(second, folders.GetData(first, DesktopUser)[0].ID);
        }

        [Fact]
        public void Delete_RemovesTheFolderWithItsSubFoldersAndTheirDesigns()
        {
            int parent = CreateFolder(MyDesignsFolder, "A").Value;
            int child = CreateFolder(parent, "B").Value;
            var designs = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            int design = designs.CloneEVMDesignReturnNewDesignRecord(TPS54620EVMDesign, DesktopUser, child)[0].ID;

            // Deleting A also removes B beneath it. The design in B is not removed but marked for
            // deletion, so it drops out of B's list while its row remains.
            folders.Delete(parent);

            Assert.Equal(0, folders.GetDataByID(parent).Count + folders.GetDataByID(child).Count);
            Assert.Equal(0, designs.GetData(child).Count);
            Assert.True(designs.GetDataByID(design)[0].MarkedForDeletion);
        }
    }
}
