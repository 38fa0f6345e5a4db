/*
 * Fetches store listings, top-destination countries and their poster images from a CMS REST
 * delivery API through one shared HttpClient. Each call follows the same steps: it builds a
 * relative path, escapes it with Uri.EscapeUriString, logs the request, executes it, logs the
 * response, calls EnsureSuccess, then deserializes the body or returns its stream. The relative
 * paths only resolve against the client's BaseAddress. GetTopDestinations calls GetMagnoliaImage
 * once per result, so one listing costs n+1 requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Magnolia.Model;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.Common;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Api.Magnolia
{
  public class MagnoliaApiClient : IMagnoliaApiClient
  {
    private const string StoreListPath = ".rest/delivery/listStores/v1?";

    private const string StoreLocatorPath = ".rest/delivery/storeLocator/v1?";

    private const string TopDestinationsPath = ".rest/delivery/countries/v1?isTopDestination=true&orderBy=title";

    private const string ImagePath = ".imaging/focalarea/{0}/{1}/dam";

    private readonly ILog _logger;

    private readonly HttpClient _client;

    /// <summary>
    /// The client must carry the CMS's base address.
    /// </summary>
    public MagnoliaApiClient(HttpClient client, ILog logger)
    {
      _client = client;
      _logger = logger;
    }

    public async Task<IEnumerable<MerchantResponse>> QueryMerchantsAsync(string queryString)
    {
      // GetQueryPath calls Contains on queryString, so a null queryString fails there before any
      // request is built.
      var path = Uri.EscapeUriString(GetQueryPath(queryString));
      var request = new HttpRequestMessage(HttpMethod.Get, path);

      await _logger.LogRequest(request);
      var response = await _client.ExecuteRequestAsync(request);
      await _logger.LogResponse(response);

      response.EnsureSuccess();
      var data = await response.DeserializeContent<MagnoliaResponse>();

      return data.Results;
    }

    public async Task<IEnumerable<TopDestination>> GetTopDestinations(string language = null)
    {
      // A null or empty language makes lang null, and concatenating null adds nothing, so no lang
      // parameter is sent; "de" would append "&lang=de".
      var lang = string.IsNullOrEmpty(language) ? null : "&lang=" + language;
      var path = Uri.EscapeUriString(TopDestinationsPath + lang);
      var request = new HttpRequestMessage(HttpMethod.Get, path);

      await _logger.LogRequest(request);
      var response = await _client.ExecuteRequestAsync(request);
      await _logger.LogResponse(response);

      response.EnsureSuccess();
      var data = await response.DeserializeContent<TopDestinationsResponse>();

      var topDestinations = new List<TopDestination>();

      // Each image request is awaited before the next one starts, so the results are fetched one
      // after another in response order.
      foreach (var tDest in data.Results)
      {
        var magImage = await GetMagnoliaImage(tDest.PosterImage);

        // Only the Vats0 entry's Vat is passed on. The image stream is handed to the
        // TopDestination as it is.
        topDestinations.Add(new TopDestination(
          tDest.CountryKey,
          tDest.Title,
          tDest.Vats.Vats0.Vat,
          tDest.MinimalPurchaseAmount,
          magImage
        ));
      }

      return topDestinations;
    }

    /// <summary>
    /// Get an Image asset from magnolia with parameters
    /// </summary>
    private async Task<System.IO.Stream> GetMagnoliaImage(string jcr, FocalArea focalArea = FocalArea.Square, string resolution = "400x400")
    {
      // The enum is formatted by its name. For example, Square, "400x400" and jcr "abc" give
      // ".imaging/focalarea/Square/400x400/dam/abc/a".
      var path = Uri.EscapeUriString(string.Format(ImagePath, focalArea, resolution) + "/" + jcr + "/a");
      var request = new HttpRequestMessage(HttpMethod.Get, path);

      await _logger.LogRequest(request);
      var response = await _client.ExecuteRequestAsync(request);
      await _logger.LogResponse(response);

      response.EnsureSuccess();

      // Returns the raw body stream without reading or decoding it.
      return await response.Content.ReadAsStreamAsync();
    }

    private string GetQueryPath(string queryString)
    {
      // Matches "salesforceId" anywhere and in any case. "SalesforceId=7" goes to storeLocator and
      // "country=DE" goes to listStores. The query is appended directly after the path's "?".
      return queryString.Contains("salesforceId", StringComparison.InvariantCultureIgnoreCase)
        ? StoreLocatorPath + queryString
        : StoreListPath + queryString;
    }
  }
}
