using Ixrazo.Utils.SysSIL.Portable;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Bottom
{
    /// <summary>
    /// The rides book shows its figures in the user's units, converted from metric.
    /// </summary>
    public class ResourcesAndUnitsTests
    {
        [Fact]
        public void ImperialFiguresAreConvertedFromMetric()
        {
            Assert.Equal(100, 160.9344.KmToImperialMiles(), 9);
            Assert.Equal(10, 45.4609.LitresToImperialGallons(), 9);
            Assert.Equal(45.4609, 10d.ImperialGallonsToLitres(), 9);
            Assert.Equal(360000, 6f.MinToMs());
            Assert.Equal(50.5, 181800000.MsToStDecimal(), 9);
        }
    }
}
