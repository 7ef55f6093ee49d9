using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X;
using Xunit;

namespace SwitcherPro.Tests.BusinessLayer
{
    /// <summary>
    /// Steps of the part-specific Design classes that run without the part in the seeded library.
    /// </summary>
    public class PartDesignTests
    {
        private class TPS53355 : DesignTPS53355
        {
            public void SizeSlowStart(double userMicroseconds)
            {
                _DesignSpecUserInput.SoftStartTime = userMicroseconds;
                CalculateSpecForSlowStartComponentSelection(0);
            }

            public double SoftStartNom()
            {
                return AnalysisCalculateSoftStartNom();
            }
        }

        [Fact]
        public void TPS53355SoftStart_IsReadBackFromTheSlowStartResistor()
        {
            // A 2 ms request falls in the 1.4 to 2.8 ms band, which takes the 100 k resistor;
            // the analysis then gives that band's 1.4 ms.
            TPS53355 design = new TPS53355();
            Socket socket = new Socket(9);
            design.Channels.setSocket(0, ElementRoles.ResistorSlowStart, socket);
            design.SizeSlowStart(2000);
            socket.Component = new Resistor(socket.Target.ValueMax, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);

            Assert.Equal(0.0014, design.SoftStartNom(), 9);
        }
    }
}
