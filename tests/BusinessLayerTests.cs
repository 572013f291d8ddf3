/*
 * Tests business-layer helpers directly, without launching the app: favourites in the settings
 * store, the push tag for each culture, service lookup and error handling. The constructor calls
 * TestHome.Fresh, and xUnit makes a new instance for each test, so that call runs before every
 * test.
 */
using System;
using System.Collections.Generic;
using Plugin.Settings;
using Selmetra.BusinessLayer;
using SybeLor.BusinessLayer;
using SybeLor.Objects.Enums;
using SybeLor.Objects.Models;
using Xunit;

namespace SybeLor.Tests
{
    public class BusinessLayerTests
    {
        public BusinessLayerTests()
        {
            TestHome.Fresh();
        }

        [Fact]
        public void FavoritesAreMarkedUnmarkedAndReadBackFromTheStore()
        {
            var m = new Measurement { Id = 7 };
            Assert.False(Favorites.HasMeasurementsMarkedAsFavorite());

            Favorites.MarkMeasurementAsFavorite(m);
            Favorites.MarkMeasurementAsFavorite(new Measurement { Id = 9 });
            Assert.True(Favorites.IsMeasurementMarkedAsFavorite(m));
            // Favourites are kept as their ids joined by commas, in the order they were marked.
            Assert.Equal("7,9", CrossSettings.Current.GetValueOrDefault("MeasurementsMarkedAsFavorite", null));

            Favorites.UnmarkMeasurementAsFavorite(m);
            Assert.False(Favorites.IsMeasurementMarkedAsFavorite(m));
            // Unmarking 7 leaves 9.
            Assert.True(Favorites.HasMeasurementsMarkedAsFavorite());
        }

        [Fact]
        public void MarkingTwiceKeepsTwoEntriesSoOneUnmarkLeavesItMarked()
        {
            var m = new Measurement { Id = 3 };
            Favorites.MarkMeasurementAsFavorite(m);
            Favorites.MarkMeasurementAsFavorite(m);
            Favorites.UnmarkMeasurementAsFavorite(m);
            Assert.True(Favorites.IsMeasurementMarkedAsFavorite(m));
            Favorites.UnmarkMeasurementAsFavorite(m);
            Assert.False(Favorites.HasMeasurementsMarkedAsFavorite());
        }

        [Theory]
        [InlineData(CultureEnum.en_GB, "en")]
        [InlineData(CultureEnum.de_DE, "de")]
        [InlineData(CultureEnum.fr_FR, "fr")]
        public void PushTagFollowsTheCulture(CultureEnum culture, string tag)
        {
            Assert.Equal(tag, PushHelper.GetTagForCulture(culture));
        }

        /// <summary>
        /// The interface is declared here only, so nothing can have registered it.
        /// </summary>
        interface INeverAdded { }

        [Fact]
        public void ResolvingAContractNeverAddedThrows()
        {
            // Assert.Throws wants the exact type, so the locator throws a plain Exception, and its
            // message names the missing type.
            var e = Assert.Throws<Exception>(() => ServiceLocator.Instance.Resolve<INeverAdded>());
            Assert.Contains("INeverAdded", e.Message);
        }

        [Fact]
        public void HandleErrorIsQuietWithoutARegisteredHandler()
        {
            // The test passes when no exception escapes.
            ErrorHandler.HandleError(new InvalidOperationException("no handler"));
        }
    }
}
