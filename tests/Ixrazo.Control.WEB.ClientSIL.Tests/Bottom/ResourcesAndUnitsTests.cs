using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL.Portable;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Bottom
{
    /// <summary>
    /// The rides book shows its column titles from 011's Catalog resources, in the user's units.
    /// </summary>
    public class ResourcesAndUnitsTests
    {
        [Fact]
        public void RidesBookColumnTitlesComeFromTheCatalogInTheUsersUnits()
        {
            var headers = new RidesBookColumnHeaders { Units = SupportedUnits.Imperial };
            Assert.Equal("Mile length", headers.RidesBook_Rides_Column8Header);
            headers.Units = SupportedUnits.SI;
            Assert.Equal("Km length", headers.RidesBook_Rides_Column8Header);
            Assert.False(string.IsNullOrEmpty(headers.RidesBook_Rides_Column0Header));
        }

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
