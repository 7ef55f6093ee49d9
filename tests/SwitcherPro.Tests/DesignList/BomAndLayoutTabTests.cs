using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials;
using EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl;
using EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl;
using Telerik.WinControls.UI;
using Xunit;

namespace SwitcherPro.Tests.DesignList
{
    /// <summary>The BOM and Layout tabs on a design made as the new-design wizard makes it (TPS54620, 8-17 V to 3.3 V at 3 A).</summary>
    [Collection("Design database")]
    public class BomAndLayoutTabTests : DesignListView
    {
        public BomAndLayoutTabTests()
        {
            Profile.DesignIDSelected = CreateDesign("Board B", new Guid("c0000000-0000-4000-8000-000000054620"), 8, 17, 3.3, 3);
        }

        /// <summary>Puts the inductor of that part number into the design's inductor socket, as the schematic's Select Part dialog does.</summary>
        private void ChangeInductor(string partNumber)
        {
            int position = Position(s => s.SocketTypeID == (int)SocketTypes.Normal && s.ElementType == (int)ElementTypes.Inductor);
            var socket = Socket(position);
            SelectInductorPage page = new SelectInductorPage();
            page.AssignValues(socket.ElementPartNumber, socket.ManufacturerName, "", socket.Quantity, Profile.DesignIDSelected, socket.ElementGUID, position,
                socket.IsElementLocked, socket.IsVisible, socket.SocketTypeID, socket.IsReadOnly, "", socket.PackageName, socket.ElementName);
            Assert.True(page.ChangePart(PartGuid(partNumber), false).Success);
        }

        [Fact]
        public void BomTab_ListsTheDesignsParts_AndTheNewPartAfterAPartChange()
        {
            BillOfMaterialsControl bom = new BillOfMaterialsControl();
            using (Form window = new Form { Width = 800, Height = 560 })
            {
                // Shown on its tab as the program holds it, so its grid fills its columns.
                window.Controls.Add(bom);
                window.Show();
                RadGridView grid = (RadGridView)bom.Controls.Find("RadGrid1", true).Single();

                bom.Update();
                Assert.Contains(grid.Rows, r => Convert.ToString(r.Cells["Part Number"].Value) == "TPS54620");
                Assert.True(grid.Rows.Count > 5);
                ChangeInductor("IND10x10-1.5UH-14A");
                bom.Update();

                Assert.Contains(grid.Rows, r => Convert.ToString(r.Cells["Part Number"].Value) == "IND10x10-1.5UH-14A");
                Assert.NotNull(grid.Columns["Height(mm)"]);
            }
        }

        [Fact]
        public void LayoutTab_ShowsTheControllersLayoutImageAndDescription()
        {
            LayoutControl layout = new LayoutControl();

            layout.Update();

            Assert.True(File.Exists(layout.LayoutFilePath));
            Assert.Equal("Buck converter with integrated FETs", layout.LayoutDescription);
        }
    }
}
