using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X;
using SwitcherPro.Tests.DataSets;
using Xunit;

namespace SwitcherPro.Tests.BusinessLayer
{
    /// <summary>
    /// The default specifications of part designs that are not in the seeded library, checked against the parts'
    /// own rules.
    /// </summary>
    [Collection("Design database")]
    public class PartDefaultsTests : DesignDatabase
    {
        // Runs the design's minimum-Vin check on its default specification.
        private class TPS84410Defaults : DesignTPS84410
        {
            public OperationResult CheckMinimumVinOfDefaults()
            {
                _DesignSpecToUse = _DesignSpecDefaults;
                return CheckMinimumVin(0);
            }
        }

        [Fact]
        public void TPS84410_DefaultChannel_MeetsTheModulesInputHeadroom()
        {
            OperationResult result = new TPS84410Defaults().CheckMinimumVinOfDefaults();
            Assert.True(result.Success, result.UserMessage);
        }
    }
}
