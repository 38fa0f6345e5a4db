using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Common.Deeplink
{
    public static class DeepLinkParser
    {
        /// <summary>
        /// The query parameters of a deep link by name, e.g. "lantavo://home/landing?Id=12" gives Id = "12". Where a
        /// name stands twice the first value counts; parts without a name are left out.
        /// </summary>
        public static Dictionary<string, string> Create(Uri uri)
        {
            var parameters = new Dictionary<string, string>();
            foreach (var pair in new QueryParameterCollection(uri))
            {
                if (!string.IsNullOrEmpty(pair.Key) && !parameters.ContainsKey(pair.Key))
                    parameters.Add(pair.Key, pair.Value);
            }
            return parameters;
        }
    }
}
