/*
 * Builds three presentation view models with every dependency a default-answering Fake, except the
 * one each rule reads. It then checks members the screens bind to. The only data supplied are
 * transactions, app settings with a current city, and a stored traveller.
 */
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Common;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Profile;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using Newtonsoft.Json;
using Xunit;
using Traveller = LantaVo.Portable.Models.Travellers.Traveller;
using TravellerRepository = LantaVo.Portable.Services.Travellers.ITravellerRepository;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// Rules behind the members the iOS screens read: which refunds count as open, which home cards show in a country,
    /// and under which names the profile form reports its missing fields.
    /// </summary>
    public class ScreenMemberTests
    {
        /// <summary>
        /// A fake with no handler: every call returns null, a completed task or a default value.
        /// </summary>
        private static T Service<T>() where T : class => Fake<T>.Create().Object;

        /// <summary>
        /// Goes through the JSON reader, so DocId and TransactionStatusEnum are set from plain
        /// text.
        /// </summary>
        private static TransactionInfo Transaction(string docId, string status)
            => JsonConvert.DeserializeObject<TransactionInfo>($"{{\"DocId\":\"{docId}\",\"TransactionStatusEnum\":\"{status}\"}}");

        [Fact]
        public void FilterOnlyOpenRefunds_KeepsTheTransactionsStillInProgress()
        {
            // Load is the only repository call answered; it returns one transaction in each of
            // three statuses.
            var transactions = Fake<ITransactionsRepository>.Create((method, args) =>
                method.Name == nameof(ITransactionsRepository.Load)
                    ? new List<TransactionInfo> { Transaction("1", "STAMP_NEEDED"), Transaction("2", "COMPLETED"), Transaction("3", "FORM_RECEIVED") }
                    : null);
            var viewModel = new RefundTrackerPresentationViewModel(Service<INavigationService>(), Service<ITrackingService>(), Service<IResourceService>(),
                Service<IDialogService>(), Service<IScannerService>(), Service<IPlatformService>(), Service<IOnlineResourceService>(), Service<ILocalCache>(),
                Service<LantaVo.Portable.RefundTracker.Services.IMarsService>(), Service<LantaVo.Portable.Onboarding.ILoginService>(),
                Service<IMarsService>(), transactions.Object, Service<TravellerRepository>(), Service<ITravellerValidator>(), Service<IGeolocationService>(),
                Service<LantaVo.Portable.DocumentScanner.IDocumentImageSourceChooser>(), Service<LantaVo.Portable.DocumentScanner.IDocumentScanner>(),
                Service<LantaVo.Portable.DocumentScanner.IDocumentImagePicker>(), Service<LantaVo.Portable.Services.Multimedia.IMultimediaService>(), null);

            // STAMP_NEEDED and FORM_RECEIVED stay, COMPLETED is dropped, and the input order is
            // kept.
            Assert.Equal(new[] { "1", "3" }, viewModel.FilterOnlyOpenRefunds().Select(t => t.DocId));
            Assert.True(viewModel.HasItemsToShow());
        }

        [Fact]
        public void ValidHomeCards_ShowsTheCardsNamingTheCurrentCountryForThisPlatform()
        {
            // The platform is set to iOS; the asserts expect the card listed only for android to
            // drop out.
            Microsoft.Maui.Devices.DeviceInfo.SetPlatform(Microsoft.Maui.Devices.DevicePlatform.iOS);
            // Four cards cover the cases: no countries, the current country on both platforms, the
            // current country on Android only, and another country.
            var settings = new AppSettings
            {
                HomeCards = new[]
                {
                    new HomeCard { Header = "Everywhere", Content = "c" },
                    new HomeCard { Header = "Singapore", Content = "c", ActiveCountries = "Malaysia,Singapore", Platforms = new[] { "ios", "android" } },
                    new HomeCard { Header = "Singapore on Android", Content = "c", ActiveCountries = "Singapore", Platforms = new[] { "android" } },
                    new HomeCard { Header = "France", Content = "c", ActiveCountries = "France", Platforms = new[] { "ios" } },
                }
            };
            // DispatchProxy sees a property read as a call to its getter, so the handler matches
            // get_AppSettings by name.
            var localCache = Fake<ILocalCache>.Create((method, args) => method.Name == "get_AppSettings" ? settings : null);
            // City and country are both named Singapore, so this test does not show which of the
            // two the cards are matched against.
            var geolocation = Fake<IGeolocationService>.Create((method, args) =>
                method.Name == "get_GeoCity" ? new City("Singapore", "Singapore") { CountryCodeTwoLetter = "sg" } : null);
            var viewModel = new DiscoverHomePresentationViewModel(Service<INavigationService>(), Service<ITrackingService>(), Service<IResourceService>(),
                Service<ITravellerCache>(), Service<IDeeplinkService>(), Service<IDialogService>(), geolocation.Object, Service<IPlatformService>(),
                localCache.Object, Service<LantaVo.Portable.Api.Magnolia.IMagnoliaApiClient>(),
                Service<LantaVo.Portable.Storage.IOnlineResourceRepository>());

            // Only the Singapore card for both platforms is expected; the card with no
            // ActiveCountries is left out as well.
            Assert.Equal(new[] { "Singapore" }, viewModel.ValidHomeCards.Select(card => card.Header));
        }

        [Fact]
        public void ValidateUpdatedTravellerCommand_NamesTheMissingFieldsAsTheScreenReadsThem()
        {
            // The stored traveller has only a first name. The edits below add document fields but
            // give no last name and no expiry date.
            var stored = new Traveller { IsB2C = true, FirstName = "Ana" };
            var repository = Fake<TravellerRepository>.Create((method, args) => method.Name == nameof(TravellerRepository.Load) ? stored : null);
            // The real TravellerIdentityValidator checks the edited fields, and the repository
            // returns the stored traveller when loaded.
            var viewModel = new ProfileDetailsPresentationViewModel(Service<INavigationService>(), Service<ITrackingService>(), Service<IResourceService>(),
                Service<IDialogService>(), Service<IScannerService>(), Service<IPlatformService>(), Service<IOnlineResourceService>(),
                Service<LantaVo.Portable.Onboarding.ITravellerService>(), Service<ITravellerCache>(), repository.Object, new TravellerIdentityValidator(),
                Service<IUnsavedDataActionChooser>())
            {
                FirstName = "Ana",
                DocumentNumber = "X1234567",
                DocumentType = "PASSPORT",
                NationalityKey = "SGP",
            };

            // Running the command fills ValidationResults with the names of the fields at fault.
            viewModel.ValidateUpdatedTravellerCommand.Execute(null);

            // Errors are named after ProfileViewModelTraveller properties; LastName and
            // DocumentExpiryDate were never given.
            Assert.Contains(nameof(ProfileViewModelTraveller.LastName), viewModel.ValidationResults);
            Assert.Contains(nameof(ProfileViewModelTraveller.DocumentExpiryDate), viewModel.ValidationResults);
            // Setting NationalityKey is enough for DocumentNationality to pass.
            Assert.DoesNotContain(nameof(ProfileViewModelTraveller.DocumentNationality), viewModel.ValidationResults);
            Assert.DoesNotContain(nameof(ProfileViewModelTraveller.FirstName), viewModel.ValidationResults);
        }
    }
}
