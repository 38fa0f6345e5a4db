/*
 * Drives DeeplinkService.ProceedToDeeplink with fake services and checks two things: the
 * parameters it parses from the link's query, and the navigation calls it records on the fake
 * navigation service. The preferences and repository fakes answer every call with defaults, so
 * navigation is the only thing observed.
 */
using System.Linq;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using Xunit;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// A geofence notification opens the app on a deep link: the home tab, then the landing page of the fence named by
    /// the link's Id.
    /// </summary>
    public class DeeplinkTests
    {
        [Fact]
        public void ProceedToDeeplink_OpensTheLandingPageWithTheLinksParameters()
        {
            // The fake logs each NavigateToTab and Navigate call with its arguments, and the
            // asserts read them back by method name.
            var navigation = Fake<INavigationService>.Create();
            var service = new DeeplinkService(navigation.Object, Fake<IPreferencesService>.Create().Object, new TrackingService(null),
                Fake<ICustomsAndRefundPointsRepository>.Create().Object);

            // Id appears twice; the asserts below expect the first value, 12, to be the one kept.
            service.ProceedToDeeplink("lantavo://home/DiscoverMerchantGeoFenceLanding?Id=12&Id=13&type=store");

            Assert.Equal("12", service.DeepLinkParameters["Id"]);
            Assert.Equal("store", service.DeepLinkParameters["type"]);
            Assert.Equal(NavigationTargets.DiscoverHome, navigation.CallsTo(nameof(INavigationService.NavigateToTab)).Single()[0]);
            Assert.Equal(NavigationTargets.DiscoverMerchantGeoFenceLanding, navigation.CallsTo(nameof(INavigationService.Navigate)).Single()[0]);
        }

        [Fact]
        public void ProceedToDeeplink_WithoutParameters_StaysOnTheHomeTab()
        {
            var navigation = Fake<INavigationService>.Create();
            var service = new DeeplinkService(navigation.Object, Fake<IPreferencesService>.Create().Object, new TrackingService(null),
                Fake<ICustomsAndRefundPointsRepository>.Create().Object);

            service.ProceedToDeeplink("lantavo://home/DiscoverMerchantGeoFenceLanding?");

            // With an empty query no parameters are parsed, and the test expects no Navigate call
            // to follow.
            Assert.Empty(service.DeepLinkParameters);
            Assert.Empty(navigation.CallsTo(nameof(INavigationService.Navigate)));
        }
    }
}
