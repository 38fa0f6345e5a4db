/*
 * Splits the query part of a URI into an ordered list of key/value pairs. Duplicate keys are kept,
 * and no URL decoding is done. A null URI, or one without '?', gives an empty collection.
 * Everything after the first '?' counts as the query, including any fragment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LantaVo.Portable.Common.Deeplink
{
    public class QueryParameterCollection : Collection<KeyValuePair<string, string>>
    {
        public QueryParameterCollection(Uri uri)
            : this(uri?.OriginalString)
        {
        }

        public QueryParameterCollection(string uri)
            : base(CreatePairsFromUri(uri))
        {
        }

        private static IList<KeyValuePair<string, string>> CreatePairsFromUri(string uri)
        {
            var indexOfQuestionMark = uri?.IndexOf('?');
            if (indexOfQuestionMark.GetValueOrDefault(-1) != -1)
            {
                return uri
                    .Substring(indexOfQuestionMark.Value + 1)
                    .Split(new[] { '&' })
                    .Select(param =>
                    {
                        // Every '=' splits, but only the first two pieces are kept: "a=1&b&c=x=y"
                        // yields (a,"1"), (b,"") and (c,"x").
                        String[] pair = param.Split(new[] { '=' });
                        return new KeyValuePair<string, string>(pair[0], pair.Length > 1 ? pair[1] : string.Empty);
                    }).ToList();
            }
            else {
                return new List<KeyValuePair<string, string>>();
            }
        }
    }
}
