/*
 * Checks core services directly. Each service is built with its collaborators made by
 * Fake<T>.Create. The lambda given there answers calls by method name, and CallsTo returns the
 * arguments of each recorded call to that name. Most tests act once and then assert on those
 * recorded arguments rather than on return values. The barcode test, the query test and the store
 * test check their own outputs instead. Only the geofence-id test reads data from an Apps server,
 * and the query test runs its own HttpListener on a loopback port. Each test builds its own
 * objects, dictionaries and servers, so no state is shared between tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Mars;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Api.MultiMedia;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Profile.Services.Validators;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Security;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using LantaVo.Tests.Start;
using Newtonsoft.Json;
using Xunit;
using ZXing;
using MarsService = LantaVo.Portable.Services.MarsService;
using MarsTraveller = LantaVo.Portable.Models.Travellers.Traveller;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// Rules of the shared core that the apps' jobs rest on: geofence ids and links, the membership card's
    /// barcode, the newer traveller store at sign-in and update, the merchant queries' sign-in, and the
    /// pictures of invoices.
    /// </summary>
    public class CoreRuleTests
    {
        /// <summary>
        /// Pins the id of one fence to a fixed value, so any change in how Id comes out for these
        /// values fails here. The served list must then give every fence a nonzero id and no two
        /// fences the same id.
        /// </summary>
        [Fact]
        public async Task GeofenceIds_AreTheSameInEveryRun_AndDistinctForTheServedFences()
        {
            // A fence notified in one run is looked up by its id in a later one.
            Assert.Equal(-1526261759, new GeoFenceInfo { NotificationLatitude = 52.5043, NotificationLongitude = 13.3245, NotificationRadius = 300 }.Id);

            // Apps is disposed when the test ends, after the fences have been fetched from its
            // Server address.
            using var apps = new Apps();
            using var http = new HttpClient();
            // Fetches the English fence list as JSON and deserializes it with Newtonsoft.Json into
            // GeoFenceInfo objects.
            var fences = JsonConvert.DeserializeObject<List<GeoFenceInfo>>(await http.GetStringAsync($"{apps.Server}/content/en/geoFences1.json"));

            Assert.NotEmpty(fences);
            // Comparing the list size with the count of distinct nonzero ids checks two rules at
            // once, since a zero id or a repeated id makes the distinct count smaller. For
            // example, three fences with ids 5, 5 and 7 give a distinct count of 2, not 3.
            Assert.Equal(fences.Count, fences.Select(fence => fence.Id).Where(id => id != 0).Distinct().Count());
        }

        /// <summary>
        /// The notification created for an entered customs fence must carry a url in its data that
        /// points at the customs and refund landing page. GeofenceInfo here is a different type
        /// from the GeoFenceInfo of the test above.
        /// </summary>
        [Fact]
        public async Task EnteringACustomsFence_NotifiesWithALinkToTheCustomsAndRefundLandingPage()
        {
            var fence = new GeofenceInfo { NotificationLatitude = 50.0379, NotificationLongitude = 8.5622, NotificationRadius = 2000, AppLink = "lantavo://more/customs" };
            // The platform answers only the getter of PlatformDeeplinkStartupSchema, with the
            // scheme the fence's AppLink uses. Every other platform call returns null and is only
            // recorded.
            var platform = Fake<IPlatformService>.Create((method, args) => method.Name == "get_PlatformDeeplinkStartupSchema" ? "lantavo" : null);
            // The repository returns this one fence for GetGeofenceInfosAsync, so the id handed to
            // GeofenceEntered below matches it.
            var repository = Fake<IGeofenceRepository>.Create((method, args) => method.Name == nameof(IGeofenceRepository.GetGeofenceInfosAsync) ? new List<GeofenceInfo> { fence } : null);
            // The arguments passed as null are not touched on the entering path tested here. A
            // change that starts using one of them makes this test throw.
            var service = new GeofenceManagerService(Fake<ITrackingService>.Create().Object, null, repository.Object, Fake<IPreferencesService>.Create().Object,
                Fake<LantaVo.Portable.Api.IStaticFileClient>.Create().Object, null, null, platform.Object, null, Fake<LantaVo.Portable.Resources.IResourceService>.Create().Object, null);

            // GeofenceEntered takes the fence id as a string, so Id is converted with ToString.
            await service.GeofenceEntered(fence.Id.ToString());

            // Argument index 2 of the CreateNotification call is the notification's data
            // dictionary. Single also fails the test if no notification, or more than one, was
            // created.
            var data = (IDictionary<string, string>)platform.CallsTo(nameof(IPlatformService.CreateNotification)).Single()[2];
            // Only the url's path is compared, so the scheme and host of the link are not checked.
            // The expected path is the page constant with a leading slash.
            Assert.Equal("/" + AppPages.MoreCustomsRefundGeoFenceLanding, new System.Uri(data["url"]).AbsolutePath);
        }

        /// <summary>
        /// Checks the raw pixel buffer from BarcodeGenerator: its length, the first byte of every
        /// pixel, and that ZXing decodes it back to the same number.
        /// </summary>
        [Fact]
        public void MembershipCardBarcode_IsFourBytesAPixelOfTheSizeAsked_AndReadsBackAsTheCardNumber()
        {
            const int width = 400, height = 80;

            var pixels = new BarcodeGenerator().Generate("6201040001000017", width, height);

            // Four bytes per pixel, so 400 by 80 pixels must give 128000 bytes.
            Assert.Equal(width * height * 4, pixels.Length);
            // Every pixel is checked, not a sample, so a single pixel whose first byte is not 255
            // fails the test.
            Assert.All(Enumerable.Range(0, width * height), pixel => Assert.Equal(255, pixels[pixel * 4]));
            // The buffer is decoded as ARGB32 with the same width and height. If nothing can be
            // read, Decode returns null and read?.Text gives null, so the next assertion fails
            // instead of throwing.
            var read = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(pixels, width, height, RGBLuminanceSource.BitmapFormat.ARGB32));
            Assert.Equal("6201040001000017", read?.Text);
        }

        /// <summary>
        /// Sign-in must pass an authorised traveller to the newer service's UpdateTravellerAsync,
        /// and Logout must call that service's ClearCache exactly once.
        /// </summary>
        [Fact]
        public async Task SignIn_StoresTheMarsTraveller_AndLogoutClearsIt()
        {
            var member = new Traveller { Authorised = true, LoyaltyCards = new List<LoyaltyCard> { new LoyaltyCard { Number = "6201040001000017" } } };
            // The older service returns the same authorised member for both authorising and
            // updating, so sign-in succeeds on that side.
            var travellers = Fake<ITravellerService>.Create((method, args) => method.Name switch
            {
                nameof(ITravellerService.AuthoriseTravellerAsync) => Task.FromResult(member),
                nameof(ITravellerService.UpdateTravellerAsync) => Task.FromResult(member),
                _ => null
            });
            // This ITravellerService is a different interface from the one above. It answers only
            // AuthoriseTravellerWithStoredCredentialsAsync, with an authorised traveller, and its
            // other calls are recorded for the assertions below.
            var marsTravellers = Fake<LantaVo.Portable.Services.Travellers.ITravellerService>.Create((method, args) =>
                method.Name == nameof(LantaVo.Portable.Services.Travellers.ITravellerService.AuthoriseTravellerWithStoredCredentialsAsync)
                    ? Task.FromResult(new MarsTraveller { Authorised = true, EmailAddress = "mei.lin@mail.example" }) : null);
            // LoginService takes the older traveller service as its first argument and the newer
            // one as its last.
            var loginService = new LoginService(travellers.Object, Fake<ITravellerCache>.Create().Object, Fake<ITrackingService>.Create().Object,
                Fake<LantaVo.Portable.RefundTracker.Services.IMarsService>.Create().Object, Fake<IGeoLocationService>.Create().Object,
                Fake<IPreferencesService>.Create().Object, Fake<ILocalCache>.Create().Object, marsTravellers.Object);

            Assert.True(await loginService.LoginAsync("mei.lin@mail.example", "Lantern2024"));
            // Logout runs right after sign-in, so the recorded calls hold the effects of both
            // steps.
            loginService.Logout();

            // Single requires exactly one UpdateTravellerAsync call on the newer service. Its
            // argument 0 is the traveller handed over to be stored, cast to the newer Traveller
            // type.
            var stored = (MarsTraveller)marsTravellers.CallsTo(nameof(LantaVo.Portable.Services.Travellers.ITravellerService.UpdateTravellerAsync)).Single()[0];
            Assert.True(stored.Authorised);
            Assert.Single(marsTravellers.CallsTo(nameof(LantaVo.Portable.Services.Travellers.ITravellerService.ClearCache)));
        }

        /// <summary>
        /// Updating a traveller must call GetVerificationsAsync exactly once, so fetching the same
        /// verifications a second time fails here.
        /// </summary>
        [Fact]
        public async Task TravellerUpdate_FetchesTheVerificationsOnce()
        {
            // Both calls return empty data: no verification ids and no verifications. The outcome
            // therefore turns on the number of calls, not on their content.
            var mars = Fake<LantaVo.Portable.Services.IMarsService>.Create((method, args) => method.Name switch
            {
                nameof(LantaVo.Portable.Services.IMarsService.GetTravellerAsync) => Task.FromResult(new MarsTraveller { TravellerProfileId = 100001, VerificationIds = new long[0] }),
                nameof(LantaVo.Portable.Services.IMarsService.GetVerificationsAsync) => Task.FromResult(Enumerable.Empty<Verification>()),
                _ => null
            });
            var service = new LantaVo.Portable.Services.Travellers.TravellersService(Fake<ITrackingService>.Create().Object, Fake<ICredentialsService>.Create().Object,
                Fake<LantaVo.Portable.Services.Travellers.ITravellerRepository>.Create().Object, null, Fake<IPreferencesService>.Create().Object, null, mars.Object,
                Fake<ILocalCache>.Create().Object, null, null);

            Assert.True(await service.UpdateTravellerAsync(new MarsTraveller { Authorised = true, EmailAddress = "mei.lin@mail.example" }));
            // Single counts every GetVerificationsAsync call made during the whole update.
            Assert.Single(mars.CallsTo(nameof(LantaVo.Portable.Services.IMarsService.GetVerificationsAsync)));
        }

        /// <summary>
        /// After a scanned passport is verified, both the member update and the verification
        /// request must carry the nationality from the scan, not the one in the stored traveller's
        /// document.
        /// </summary>
        [Fact]
        public async Task VerifyingAScannedPassport_StoresAndSendsTheNationalityItNames()
        {
            // The stored document names the same code for both country and nationality. The scan
            // below names a different nationality, which tells the two sources apart in the
            // assertions.
            var traveller = new MarsTraveller { TravellerProfileId = 100001, Document = new LantaVo.Portable.Models.Travellers.Document { Number = "X1234567", Country = "GBR", Nationality = "GBR", Type = "PASSPORT" } };
            var members = Fake<LantaVo.Portable.Strategies.IMemberStrategy>.Create();
            var mars = Fake<LantaVo.Portable.Services.IMarsService>.Create();
            // The traveller repository returns the traveller above for Load. The member strategy
            // and the Mars service are kept so their recorded calls can be read.
            var viewModel = new LantaVo.Portable.RefundTracker.RefundTrackerVerificationViewModel(Fake<INavigationService>.Create().Object, Fake<ITrackingService>.Create().Object,
                Fake<IResourceService>.Create().Object, Fake<IDialogService>.Create().Object, Fake<IScannerService>.Create().Object, Fake<IPlatformService>.Create().Object,
                Fake<IOnlineResourceService>.Create().Object, mars.Object, Fake<ICameraService>.Create().Object,
                Fake<LantaVo.Portable.Services.Travellers.ITravellerRepository>.Create((method, args) => method.Name == "Load" ? traveller : null).Object,
                Fake<LantaVo.Portable.Services.Travellers.ITravellerService>.Create().Object, Fake<LantaVo.Portable.Services.Login.ILoginService>.Create().Object, members.Object)
            {
                // The scan result is set in the object initializer, before the command runs. Its
                // thirteenth argument is the nationality code both assertions expect.
                DocumentScanResult = new LantaVo.Portable.Models.Scanner.DocumentScanResult("Ana", "Lee", "X1234567", "0", "GBR", "900521", "0", "300115", "0", "Female", "P<GBRLEE<<ANA", "0", "GBD", "P"),
            };

            // ExecuteAsync is awaited, so both calls have been made before the assertions run.
            await viewModel.VerifyDocumentCommand.ExecuteAsync(null);

            // Argument 0 of the single UpdateMember call is the TravellerUpdateDto that was sent.
            Assert.Equal("GBD", ((LantaVo.Portable.Models.Dto.TravellerUpdateDto)members.CallsTo("UpdateMember").Single()[0]).Document.Nationality);
            // Argument index 1 of the single VerifyTraveller call is the request, and its ICAO
            // nationality code must also match the scan.
            Assert.Equal("GBD", ((VerifyTravellerRequest)mars.CallsTo("VerifyTraveller").Single()[1]).NationalityCountryIcaoCode);
        }

        /// <summary>
        /// Runs an HttpListener that grants a token for any POST. Any other request gets 200 only
        /// with that token in a Bearer header, and 401 otherwise. The client passes only if it
        /// fetches the token before it queries.
        /// </summary>
        [Fact]
        public async Task SalesForceQuery_SignsInFirst_SoItIsNotRefused()
        {
            // Binding a TcpListener to port 0 lets the system pick a free loopback port. The
            // listener is stopped again so HttpListener can take the same port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            using var server = new HttpListener { Prefixes = { url } };
            server.Start();
            // The loop adds each line before it sends the response, so every request the client
            // has seen answered is already in this list.
            var requests = new List<string>();
            // The loop is not awaited. It ends when disposing the listener at the end of the test
            // makes GetContextAsync fail.
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var context = await server.GetContextAsync();
                    // Any POST counts as the token request, whatever its path.
                    var grant = context.Request.HttpMethod == "POST";
                    requests.Add($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath}");
                    // A POST always gets 200. Any other request gets 200 only with the header
                    // "Bearer granted", which carries the token handed out in the POST body.
                    context.Response.StatusCode = grant || context.Request.Headers["Authorization"] == "Bearer granted" ? 200 : 401;
                    // Only the grant body holds access_token; every other response has an empty
                    // JSON object as its body.
                    await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(grant ? "{\"access_token\": \"granted\"}" : "{}"));
                    context.Response.Close();
                }
            });
            // The first argument is the token address, so the sign-in must POST to /token. The
            // second argument is the base address for queries.
            var client = new LantaVo.Portable.Api.SalesForceApiClient(url + "token", url, "id", "secret", "user", "password", "");

            var response = await client.QueryDataAsync("SELECT+Id+FROM+Account", CancellationToken.None);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The two requests must come exactly in this order, so a query sent before sign-in, or
            // a second sign-in, fails the comparison.
            Assert.Equal(new[] { "POST /token", "GET /query" }, requests);
        }

        /// <summary>
        /// Both repositories save through one EncryptedContentStore. Each must therefore keep its
        /// traveller under a name of its own, or the second save would overwrite the first.
        /// </summary>
        [Fact]
        public void TheOlderAndTheNewerTravellerStores_EachReadBackTheirOwnTraveller()
        {
            // files holds each saved text under the name passed to Save.
            var files = new Dictionary<string, string>();
            // Save receives the text first and the name second, while Load receives the name.
            // Loading a name that was never saved throws KeyNotFoundException from the dictionary.
            var contentStore = Fake<IContentStore>.Create((method, args) => method.Name switch
            {
                nameof(IContentStore.Save) => files[(string)args[1]] = (string)args[0],
                nameof(IContentStore.Load) => files[(string)args[0]],
                _ => null
            });
            // The encryptor returns its first argument unchanged.
            var store = new EncryptedContentStore(contentStore.Object, Fake<IEncryptor>.Create((method, args) => args[0]).Object);

            // The older repository takes a second constructor argument, passed as null here. The
            // newer repository saves a traveller together with its verifications.
            new LantaVo.Portable.Onboarding.TravellerRepository(store, null).Save(new CachedTraveller { FirstName = "Mei" });
            new LantaVo.Portable.Services.Travellers.TravellerRepository(store).Save(
                new MarsTraveller { TravellerProfileId = 100001, VerificationIds = new long[0] }, Enumerable.Empty<Verification>());

            // Loading goes through new repository objects, so both values come back from the
            // shared dictionary and not from an object kept in memory.
            Assert.Equal("Mei", new LantaVo.Portable.Onboarding.TravellerRepository(store, null).Load().FirstName);
            Assert.Equal(100001, new LantaVo.Portable.Services.Travellers.TravellerRepository(store).Load().TravellerProfileId);
        }

        /// <summary>
        /// Each invoice candidate from the V1 client must come back holding the multimedia files
        /// for its document id. The files are fetched with the access token the V2 client returns.
        /// </summary>
        [Fact]
        public async Task InvoiceCandidates_ComeWithTheFilesOfTheirPictures()
        {
            // V1 returns one candidate whose unknown sales document has id 5001.
            var v1 = Fake<LantaVo.Portable.Api.IMarsV1ApiClient>.Create((method, args) => method.Name == nameof(LantaVo.Portable.Api.IMarsV1ApiClient.GetInvoiceCandidatesAsync)
                ? Task.FromResult(new[] { new InvoiceCandidateResponse { UnknownSalesDocument = new UnknownSalesDocument { DocumentId = new DocumentId(5001) } } })
                : null);
            // Every V2 call returns 200 with an AccessToken body, so whichever V2 method the
            // service uses to get the token receives the same value.
            var v2 = Fake<IMarsV2ApiClient>.Create((method, args) => Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent("{\"AccessToken\": \"read-5001\"}")
            }));
            var files = new[] { new MultimediaFileResponse { MultimediaId = 5001 }, new MultimediaFileResponse { MultimediaId = 5002 } };
            // The files are returned only for that token together with that document id. Any other
            // arguments give null, so a wrong token or id does not yield these files.
            var multimedia = Fake<IMultimediaApiClient>.Create((method, args) => method.Name == nameof(IMultimediaApiClient.GetMultimediaDocument)
                && (string)args[0] == "read-5001" && args[1].Equals(new DocumentId(5001)) ? Task.FromResult(files) : null);
            // MarsService takes the V2 client first, the V1 client second and the multimedia
            // client last.
            var service = new MarsService(v2.Object, v1.Object, new TrackingService(null), Fake<IPreferencesService>.Create().Object,
                Fake<LantaVo.Portable.Resources.IResourceService>.Create().Object, Fake<LantaVo.Portable.Services.ITransactionsRepository>.Create().Object,
                new ProfileValidator(), multimedia.Object);

            // Assert.Single both requires exactly one candidate and returns it.
            var candidate = Assert.Single(await service.GetInvoiceCandidatesAsync(new TravellerId(100001)));

            // Documents must hold the same two files, in the same order.
            Assert.Equal(files, candidate.Documents);
        }
    }
}
