using System;
using System.IO;
using System.Linq;
using EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials;
using EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl;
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

        [Fact]
        public void BomTab_ListsTheDesignsParts()
        {
            BillOfMaterialsControl bom = new BillOfMaterialsControl();

            bom.Update();

            RadGridView grid = (RadGridView)bom.Controls.Find("RadGrid1", true).Single();
            Assert.Contains(grid.Rows, r => Convert.ToString(r.Cells["Part Number"].Value) == "TPS54620");
            Assert.True(grid.Rows.Count > 5);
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
