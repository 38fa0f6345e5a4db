/*
 * Runs whole user tasks through the real service and view-model classes: sign-in, refund tracking,
 * the camera settings dialog, a refused form request and the merchant search. Tests that talk to a
 * server create an Apps, disposed when the test ends, and build real API clients on its Server
 * address with keys from ApiResources. The remaining collaborators come from Fake<T>.Create, and
 * the assertions read their recorded calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.RefundCalculator.Services.Validators;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.RequestTff;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using LantaVo.Tests.Start;
using Xunit;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// A user's jobs through the first commit's services and view models, built as the apps' Bootstrappers build them,
    /// against the server stand-in where they call a server.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Authorising with the right password and then updating must give an authorised member
        /// with the first name the server holds. The wrong password must give a traveller whose
        /// Authorised is false, not an exception.
        /// </summary>
        [Fact]
        public async Task SignInAuthorisesTheMemberAndRefusesAWrongPassword()
        {
            using var apps = new Apps();
            var service = new TravellersService(new MercuryApiClient($"{apps.Server}/api", ApiResources.MercuryApiKey, ApiResources.MercuryApiRegistrationSourceCode),
                null, Fake<ITrackingService>.Create().Object, Fake<ICredentialsService>.Create().Object, Fake<ITravellerRepository>.Create().Object,
                null, Fake<IPreferencesService>.Create().Object, null, Fake<IResourceService>.Create().Object);

            // The update receives the result of authorising, and it is the update's result that is
            // checked.
            var member = await service.UpdateTravellerAsync(await service.AuthoriseTravellerAsync("mei.lin@mail.example", "Lantern2024"));

            Assert.True(member.Authorised);
            Assert.Equal("Mei", member.FirstName);
            Assert.False((await service.AuthoriseTravellerAsync("mei.lin@mail.example", "wrong")).Authorised);
        }

        [Fact]
        public async Task TrackingARefundFetchesItsAmountAndRefusesAWrongPurchaseAmount()
        {
            using var apps = new Apps();
            // preferences holds what SetString stores, and GetString returns it, or null for a key
            // never set.
            var preferences = new Dictionary<string, string>();
            var service = new MarsService(new MarsApiClient($"{apps.Server}/api", ApiResources.MarsApiKey), Fake<ITrackingService>.Create().Object,
                Fake<IPreferencesService>.Create((method, args) => method.Name switch {
                    "SetString" => preferences[(string)args[0]] = (string)args[1],
                    "GetString" => preferences.GetValueOrDefault((string)args[0]),
                    _ => null,
                }).Object,
                Fake<IResourceService>.Create().Object, Fake<ITransactionsRepository>.Create().Object, new RefundCalculatorValidator());
            // The device is registered before any lookup, and values it saves through SetString
            // are returned by later GetString calls.
            await service.RegisterDeviceAsync("device-1", new DeviceInstallation());

            var refund = await service.GetTransaction("276100000012", 249.90m, "en");

            Assert.Equal(31.92m, refund.RefundAmount); // 249.90 holds 19% VAT of 39.90, less the 20% fee
            // 200 does not match the purchase amount the server holds for this document. The
            // lookup must therefore throw ValidationErrorResponseException rather than return a
            // refund.
            await Assert.ThrowsAsync<ValidationErrorResponseException>(() => service.GetTransaction("276100000012", 200m, "en"));
        }

        /// <summary>
        /// Once the dialog is accepted, the command must open the app's own settings and must not
        /// open the device location settings.
        /// </summary>
        [Fact]
        public void SettingsAfterADeniedCameraOpenTheAppsOwnSettingsPage()
        {
            var platform = Fake<IPlatformService>.Create();
            // ShowMessageAsync always answers true, so the command takes the accept branch.
            var dialog = Fake<IDialogService>.Create((method, args) => method.Name == nameof(IDialogService.ShowMessageAsync) ? Task.FromResult(true) : null);
            var viewModel = new RefundTrackerRegisterPresentationViewModel(Fake<INavigationService>.Create().Object, Fake<ITrackingService>.Create().Object,
                Fake<IResourceService>.Create().Object, dialog.Object, Fake<IScannerService>.Create().Object, Fake<IMarsService>.Create().Object, platform.Object,
                Fake<ILocalCache>.Create().Object);

            viewModel.ShowGoToSettingsDialogCommand.Execute();

            Assert.Single(platform.CallsTo(nameof(IPlatformService.OpenAppSettings)));
            Assert.Empty(platform.CallsTo(nameof(IPlatformService.OpenDeviceLocationSettings)));
        }

        /// <summary>
        /// A form request for an invoice reference the server does not know must end with the
        /// exception tracked, the busy flag cleared and one error dialog shown, without navigating
        /// to the confirmation.
        /// </summary>
        [Fact]
        public async Task ARequestForFormsThatTheServerRefusesEndsInAnErrorAndNotInTheConfirmation()
        {
            using var apps = new Apps();
            var tracking = Fake<ITrackingService>.Create();
            var dialog = Fake<IDialogService>.Create();
            var navigation = Fake<INavigationService>.Create();
            var travellers = Fake<LantaVo.Portable.Services.Travellers.ITravellerRepository>.Create((method, args) =>
                method.Name == "Load" ? new LantaVo.Portable.Models.Travellers.Traveller { TravellerProfileId = 1 } : null);
            // MarsService gets only the V1 client and the tracking object. It is the same tracking
            // object whose TrackException calls are read below.
            var viewModel = new RequestTffViewModel(navigation.Object, tracking.Object, Fake<IResourceService>.Create().Object, dialog.Object,
                new LantaVo.Portable.Services.MarsService(null, new MarsV1ApiClient($"{apps.Server}/api", ApiResources.MarsApiKey), tracking.Object, null, null, null, null),
                Fake<IOnlineResourceService>.Create().Object, travellers.Object)
            {
                // Confirmed is set along with one candidate whose reference the server does not
                // know.
                Parameters = new TffRequestUIParam { Candidates = new[] { new InvoiceCandidate { InvoiceReferenceId = new InvoiceReference("IC-UNKNOWN") } } },
                Confirmed = true,
            };

            viewModel.StartWork();
            viewModel.SubmitRequestCommand.Execute();
            // The submit runs without being awaited, so the test polls IsBusy every 100 ms for at
            // most 100 rounds, about ten seconds, before asserting.
            for (var wait = 0; wait < 100 && viewModel.IsBusy; wait++)
                await Task.Delay(100);

            // Only the last tracked exception is checked.
            Assert.IsType<UnexpectedApiResponseException>(tracking.CallsTo(nameof(ITrackingService.TrackException)).Last()[0]);
            Assert.False(viewModel.IsBusy);
            Assert.Single(dialog.CallsTo(nameof(IDialogService.ShowErrorAsync)));
            Assert.Empty(navigation.CallsTo(nameof(INavigationService.Navigate)));
        }

        [Fact]
        public async Task FindingShopsListsTheCitysMerchants()
        {
            using var apps = new Apps();
            var service = new OnlineMerchantsService(new ApiClient($"{apps.Server}/api", ApiResources.ApiKey), new MerchantsResponseParser(), new TrackingService(null));

            // FindMerchantsAsync is called with 1, 20 and the city. The result must succeed and
            // list the expected shop by its Title.
            var result = await service.FindMerchantsAsync(1, 20, new City("Berlin", "Germany"));

            Assert.True(result.IsSuccessStatus);
            Assert.Contains("Nordlicht Kurfürstendamm", result.Result.Select(merchant => merchant.Title));
        }
    }
}
