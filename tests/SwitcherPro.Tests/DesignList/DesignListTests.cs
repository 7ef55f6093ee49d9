/*
 * Drives the Design List tree with no visible window against the seed design database. The tree's
 * private event handlers are invoked by reflection with event args built by hand. Results are
 * checked in both the tree nodes and the stored rows, read through table adapters, and in the
 * desktop profile's selected design. DesignListView, the base class, records each view made with
 * View and, in Dispose, clears the application cache and detaches each view's settings handler.
 * The collection attribute puts the tests in the collection defined with parallel runs disabled.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.FolderDataSetTableAdapters;
using EVTARIX.SwitcherPro.Desktop;
using EVTARIX.SwitcherPro.Desktop.WebControls.InputBar;
using SwitcherPro.Tests.NewDesignAndLibrary;
using Telerik.WinControls.UI;
using Xunit;

namespace SwitcherPro.Tests.DesignList
{
    /// <summary>
    /// The Design List view on a fresh copy of the seed design database, headless: the main window is only the
    /// holder of the desktop profile, and the tree's handlers are called as its events call them.
    /// </summary>
    public abstract class DesignListView : DesktopWindow, IDisposable
    {
        /// <summary>
        /// Holds every view passed through View, so that Dispose can unhook each one from the
        /// settings.
        /// </summary>
        private readonly System.Collections.Generic.List<Control> views = new System.Collections.Generic.List<Control>();

        /// <summary>A view listens to the settings until the test ends, so later tests' selections do not reach it.</summary>
        protected T View<T>(T view) where T : Control
        {
            views.Add(view);
            return view;
        }

        /// <summary>
        /// xUnit calls Dispose after each test, because the test class implements IDisposable.
        /// </summary>
        public void Dispose()
        {
            // The views cache design data per design ID in the application cache; another database copy may reuse the IDs.
            foreach (System.Collections.DictionaryEntry entry in System.Web.HttpRuntime.Cache)
                System.Web.HttpRuntime.Cache.Remove((string)entry.Key);
            // Settings is reached by reflection through the assembly that holds MainWnd. A new
            // delegate with the same target and method compares equal to the one attached, so
            // RemoveEventHandler removes that view's subscription.
            object settings = typeof(MainWnd).Assembly.GetType("EVTARIX.SwitcherPro.Desktop.Properties.Settings").GetProperty("Default").GetValue(null);
            foreach (Control view in views)
                settings.GetType().GetEvent("PropertyChanged").RemoveEventHandler(settings, Delegate.CreateDelegate(typeof(System.ComponentModel.PropertyChangedEventHandler), view, "Default_PropertyChanged"));
        }
    }

    [Collection("Design database")]
    public class DesignListTests : DesignListView
    {
        private readonly DesignListLeft left;
        private readonly RadTreeView tree;

        public DesignListTests()
        {
            // left is made through View, so its settings handler is detached when the test ends.
            left = View(new DesignListLeft());
            // Single requires exactly one RadTreeView among left's direct child controls.
            tree = left.Controls.OfType<RadTreeView>().Single();
        }

        private void Handle(string handler, object sender, EventArgs e)
        {
            // Invokes a private instance handler by name. An exception thrown inside the handler
            // reaches the test wrapped in a TargetInvocationException.
            typeof(DesignListLeft).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(left, new[] { sender, e });
        }

        private RadTreeNode Node(string text)
        {
            // Searches only the roots and their direct children, so nodes one level further down,
            // such as designs inside a new folder, are not found. First throws when no node
            // matches.
            return tree.Nodes.SelectMany(n => new[] { n }.Concat(n.Nodes)).First(n => n.Text == text);
        }

        private RadTreeNode ExpandedEvm()
        {
            // The EVM designs are loaded into the first root when its expand handler runs.
            Handle("tvDesignManager_NodeExpand", tree, new RadTreeViewEventArgs(tree.Nodes[0]));
            return tree.Nodes[0];
        }

        private static DataRow Design(int id)
        {
            return new DesignsTableAdapter().GetDataByID(id)[0];
        }

        [Fact]
        public void Tree_ShowsTheRootFoldersAndLoadsTheEvmDesignsOnExpand()
        {
            Assert.Equal(new[] { "EVM Designs", "My Designs" }, tree.Nodes.Select(n => n.Text));

            // The three EVM designs are expected in this order, which puts TPS54620 EVM at index
            // 1.
            Assert.Equal(new[] { "TPS40040 EVM", "TPS54620 EVM", "TPS61175 EVM" }, ExpandedEvm().Nodes.Select(n => n.Text));
        }

        [Fact]
        public void SelectingADesign_OpensIt()
        {
            RadTreeNode design = ExpandedEvm().Nodes[1];

            // A left-button mouse-up on the second EVM node selects design TPS54620EVMDesign (2),
            // and the profile marks it as an EVM design.
            Handle("tvDesignManager_NodeMouseUp", tree, new RadTreeViewMouseEventArgs(design, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            Assert.Equal(TPS54620EVMDesign, Profile.DesignIDSelected);
            Assert.True(Profile.DesignIDSelectedIsEVM);
        }

        [Fact]
        public void DownArrow_OpensTheDesignTheTreeMovesTo()
        {
            // CreateControl gives left and the tree their window handles before the keyboard
            // handling runs.
            left.CreateControl();
            RadTreeNode evm = ExpandedEvm();
            tree.SelectedNode = evm.Nodes[0];

            // As in Telerik's tree, the key event comes before the selection moves.
            Handle("tvDesignManager_KeyDown", tree, new KeyEventArgs(Keys.Down));
            tree.SelectedNode = evm.Nodes[1];
            // DoEvents runs pending window messages, so work left queued by the key handler runs
            // after the selection has moved to the second node.
            Application.DoEvents();

            Assert.Equal(TPS54620EVMDesign, Profile.DesignIDSelected);
        }

        [Fact]
        public void NewFolder_IsStoredUnderMyDesigns_BesideWhatWasThere()
        {
            CreateDesign("Board A", new Guid("c0000000-0000-4000-8000-000000054620"), 8, 17, 3.3, 3);
            left.CreateControl(); // the tree has its window, as in the program

            // The first item of the My Designs context menu adds a folder beside the existing
            // design.
            left.MyDesignsContextMenu.Items[0].PerformClick();

            Assert.Equal(new[] { "Board A", "New Folder" }, tree.Nodes[1].Nodes.Select(n => n.Text));
            // Exactly one folder row is stored under My Designs for the desktop user.
            Assert.Equal(1, new FoldersTableAdapter().GetData(MyDesignsFolder, DesktopUser).Count);
        }

        [Fact]
        public void DraggingAnEvmDesignIntoMyDesigns_CopiesItAndLeavesTheEvmDesignsAsTheyWere()
        {
            RadTreeNode evm = ExpandedEvm().Nodes[1];

            // Dropping the EVM node on the My Designs root copies the design. The EVM list stays
            // as it was, and the copy becomes the selected design with FolderID MyDesignsFolder.
            Handle("tvDesignManager_DragEnded", tree, new RadTreeViewDragEventArgs(evm, tree.Nodes[1]));

            Assert.Equal(new[] { "TPS40040 EVM", "TPS54620 EVM", "TPS61175 EVM" }, tree.Nodes[0].Nodes.Select(n => n.Text));
            RadTreeNode copy = tree.Nodes[1].Nodes.Single();
            Assert.Equal("TPS54620 EVM", copy.Text);
            Assert.Equal(((DesignListLeft.NodeProperties)copy.Tag).ID, Profile.DesignIDSelected);
            Assert.Equal(MyDesignsFolder, Design(Profile.DesignIDSelected)["FolderID"]);
            Assert.False(Profile.DesignIDSelectedIsEVM);
        }

        [Fact]
        public void RenameCopyMoveAndDelete_ChangeTheStoredDesigns()
        {
            Handle("tvDesignManager_DragEnded", tree, new RadTreeViewDragEventArgs(ExpandedEvm().Nodes[1], tree.Nodes[1]));
            RadTreeNode design = tree.Nodes[1].Nodes.Single();
            int id = ((DesignListLeft.NodeProperties)design.Tag).ID;

            design.Text = "Board A";
            // The edited handler stores the node's new text as the design's Name.
            Handle("tvDesignManager_Edited", design, EventArgs.Empty);
            Assert.Equal("Board A", Design(id)["Name"]);

            left.MyDesignsContextMenu.Items[0].PerformClick();
            RadTreeNode folder = Node("New Folder");
            // Dropping the design on the new folder moves both the node and the stored FolderID.
            Handle("tvDesignManager_DragEnded", tree, new RadTreeViewDragEventArgs(design, folder));
            Assert.Same(folder, design.Parent);
            Assert.Equal(((DesignListLeft.NodeProperties)folder.Tag).ID, Design(id)["FolderID"]);

            RadDropDownMenu menu = design.ContextMenu;
            // The menu's Tag is set to the design node before the click, so Make a Copy works on
            // that node. The copy is named with an _Clone suffix.
            menu.Tag = design;
            menu.Items.First(i => i.Text == "Make a Copy").PerformClick();
            RadTreeNode copy = Node("New Folder").Nodes.Single(n => n.Text == "Board A_Clone");
            Assert.Equal("Board A_Clone", Design(((DesignListLeft.NodeProperties)copy.Tag).ID)["Name"]);

            // Deleting sets MarkedForDeletion on the design row rather than removing it, and
            // clears the selected design to 0.
            left.radMenuItem_DeleteNodeByDesignID(id);
            Assert.DoesNotContain(folder.Nodes, n => n.Text == "Board A");
            Assert.Equal(true, Design(id)["MarkedForDeletion"]);
            Assert.Equal(0, Profile.DesignIDSelected);
        }

        [Fact]
        public void InputBar_ShowsTheSelectedDesignsInputs()
        {
            Profile.DesignIDSelected = TPS54620EVMDesign;
            InputBar bar = new InputBar();

            bar.Update();

            // Labels are found by name and taken in a fixed order: name, part number, minimum Vin,
            // Vout.
            string[] shown = bar.Controls.Find("designNameLbl", true).Concat(bar.Controls.Find("PartNumberLabel", true))
                .Concat(bar.Controls.Find("VinMinLabel", true)).Concat(bar.Controls.Find("VoutLabel", true)).Select(c => c.Text).ToArray();
            Assert.Equal(new[] { "TPS54620 EVM", "TPS54620", "8", "3.3" }, shown);
        }
    }
}
