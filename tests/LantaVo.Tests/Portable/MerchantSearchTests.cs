/*
 * Runs OnlineMerchantsService against a fake IApiClient and checks both the request it builds and
 * the result it returns. In one test the client answers 200 with an empty shop list; in the other
 * it fails with ApiConnectionFailureException.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using Xunit;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// The merchant search asks the developer API for one page of a city's merchants; the query is what the server reads.
    /// </summary>
    public class MerchantSearchTests
    {
        [Fact]
        public async Task FindMerchants_SendsThePageTheCityAndTheFixedFilters()
        {
            var apiClient = Fake<IApiClient>.Create((method, args) =>
                Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("{\"Shops\": []}") }));
            var service = new OnlineMerchantsService(apiClient.Object, new MerchantsResponseParser(), new TrackingService(null));

            var result = await service.FindMerchantsAsync(2, 20, new City("Saint Malo", "France"));

            Assert.True(result.IsSuccessStatus);
            var args = apiClient.CallsTo(nameof(IApiClient.GetRequestAsync)).Single();
            // The recorded path and query arguments are rebuilt into a full URI through
            // SimpleUriBuilder with a fixed base and key. This pins the exact query string: the
            // parameters in order, spaces as %20, and apikey appended last.
            var uri = new SimpleUriBuilder("https://developer.example/api", "key 1").BuildUri((string)args[0], (string[])args[1]);
            Assert.Equal("https://developer.example/api/merchants/search?pageNumber=2&pageSize=20&country=France&city=Saint%20Malo&sortBy=title&pageType=Yellow&apikey=key%201",
                uri.AbsoluteUri);
        }

        [Fact]
        public async Task FindMerchants_WhenTheApiCannotBeReached_GivesAnUnsuccessfulResultForTheCacheToStepIn()
        {
            // The failure is delivered as a faulted task, the way an async client reports it,
            // rather than thrown synchronously.
            var apiClient = Fake<IApiClient>.Create((method, args) =>
                Task.FromException<HttpResponseMessage>(new ApiConnectionFailureException("offline")));
            var service = new OnlineMerchantsService(apiClient.Object, new MerchantsResponseParser(), new TrackingService(null));

            var result = await service.FindMerchantsAsync(1, 20, new City("Paris", "France"));

            // The failure is caught inside the service and turned into an unsuccessful result with
            // no payload.
            Assert.False(result.IsSuccessStatus);
            Assert.Null(result.Result);
        }
    }
}
