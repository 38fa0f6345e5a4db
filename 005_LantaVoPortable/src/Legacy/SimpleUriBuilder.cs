/*
 * Builds a Uri by concatenating a base URL and a path, then parsing the result with UriBuilder and
 * setting its query from the given pairs joined by "&".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Legacy
{
    public class SimpleUriBuilder
    {
        private readonly string _domainBaseUrl;

        private readonly string _apiKey;

        public SimpleUriBuilder(string domainBaseUrl)
        {
            _domainBaseUrl = domainBaseUrl;
        }

        /// <summary>
        /// Every URI built also carries the API key, as the "apikey" query parameter.
        /// </summary>
        public SimpleUriBuilder(string domainBaseUrl, string apiKey)
            : this(domainBaseUrl)
        {
            _apiKey = apiKey;
        }

        public Uri BuildUri(string path, params string[] queryStrings)
        {
            UriBuilder apiRequest = new UriBuilder(_domainBaseUrl + path);
            // Entries are kept as given, blanks included: {"a=1", "", "b=2"} joins to "a=1&&b=2".
            // Only the key is escaped; the other entries are not.
            IEnumerable<string> queryStringsWithoutBlank = queryStrings;
            if (_apiKey != null)
                queryStringsWithoutBlank = queryStringsWithoutBlank.Append($"apikey={Uri.EscapeDataString(_apiKey)}");

            string queryString = String.Join("&", queryStringsWithoutBlank);
            // This replaces any query that came in with the path, so "p?q=1" loses "q=1". If there
            // are no entries, the join is empty and the Uri has no "?".
            apiRequest.Query = queryString;

            Uri uri = apiRequest.Uri;
            return uri;
        }
    }
}
