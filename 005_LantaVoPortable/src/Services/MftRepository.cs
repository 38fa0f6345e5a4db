using System.Net.Http.Headers;
using LantaVo.Portable.Api;
using LantaVo.Portable.Models.Dto;
using Newtonsoft.Json;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Services
{
    /// <summary>
    /// Service for retrieving static content such as home cards.
    /// </summary>
    public class MftRepository
    {
        private readonly IResourceService _resourceService;

        private readonly IStaticFileClient _staticFileClient;

        private const string HomeCardsFilePath = "/content/{0}/homecards.json";

        /// <summary>
        /// Constructs an instance of <see cref="MftRepository"/>.
        /// </summary>
        /// <param name="resourceService">A <see cref="IResourceService"/> instance.</param>
        /// <param name="staticFileClient">A <see cref="IStaticFileClient"/> instance.</param>
        public MftRepository(IResourceService resourceService,
            IStaticFileClient staticFileClient)
        {
            _resourceService = resourceService;
            _staticFileClient = staticFileClient;
        }

        /// <summary>
        /// Returns home cards with the content related to the current language.
        /// </summary>
        /// <returns><see cref="HomeCard"/> collection.</returns>
        public async Task<IEnumerable<HomeCard>> GetHomeCards()
        {
            // The language code fills the path placeholder, so "en" gives
            // "/content/en/homecards.json"; each language needs its own file on the server.
            string fileUrl = string.Format(HomeCardsFilePath, _resourceService.CurrentLanguageCode);
            try
            {
                HttpResponseMessage response = await _staticFileClient.GetRequestAsync(fileUrl);
                if (response.IsSuccessStatusCode)
                {
                    string renderJson = await response.Content.ReadAsStringAsync();
                    // A body of just "null" deserializes to null here rather than to an empty
                    // list, so callers should not assume a non-null result.
                    return JsonConvert.DeserializeObject<IEnumerable<HomeCard>>(renderJson);
                }
            }
            catch (Exception) { }

            // Reached on a non-success status and after any exception, including network and parse
            // failures, so callers see no cards instead of an error.
            return Enumerable.Empty<HomeCard>();
        }
    }
}
