using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Turns the values the screens show into display text: coordinates, distances, currency
    /// symbols, document ids and web addresses. Every caller imports LantaVo.Portable.Utilities,
    /// so the methods live in that namespace.
    /// </summary>
    public static class DisplayFormatExtensions
    {
        /// <summary>
        /// Coordinates arrive as strings with a '.' decimal point, whatever the device culture.
        /// </summary>
        public static double ToDouble(this string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Like ToDouble, but a missing or malformed value gives null.
        /// </summary>
        public static double? ConvertToDoubleFromString(this string value)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? result : null;
        }

        /// <summary>
        /// Distances of customs and refund points are in metres; the text shows kilometres with
        /// one decimal. No distance gives an empty text.
        /// </summary>
        public static string MeterToKm(this double? meters)
        {
            return meters.HasValue ? (meters.Value / 1000).ToString("0.0", CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>
        /// Merchant distances already come in kilometres; the text shows one decimal. No distance
        /// gives an empty text.
        /// </summary>
        public static string FormatKm(this double? kilometers)
        {
            return kilometers.HasValue ? kilometers.Value.ToString("0.0", CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>
        /// The symbol of an ISO 4217 code (EUR gives €), taken from the first culture whose region
        /// uses that currency. A code no culture uses is shown as it is.
        /// </summary>
        public static string ToCurrencySymbol(this string isoCurrencyCode)
        {
            if (string.IsNullOrEmpty(isoCurrencyCode))
                return isoCurrencyCode;

            var region = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                                    .Select(culture => TryGetRegion(culture.Name))
                                    .FirstOrDefault(r => r != null && string.Equals(r.ISOCurrencySymbol, isoCurrencyCode, StringComparison.OrdinalIgnoreCase));

            return region?.CurrencySymbol ?? isoCurrencyCode;
        }

        /// <summary>
        /// Keeps the digits of a document id and groups them in fours, joined by the separator,
        /// e.g. "123456789" with " " gives "1234 5678 9".
        /// </summary>
        public static string ToMaskedDocId(this string docId, string separator = " ")
        {
            var digits = Regex.Replace(docId ?? string.Empty, @"\D", string.Empty);
            var groups = Enumerable.Range(0, (digits.Length + 3) / 4)
                                   .Select(i => digits.Substring(i * 4, Math.Min(4, digits.Length - i * 4)));

            return string.Join(separator, groups);
        }

        /// <summary>
        /// An address without a scheme gets "http://" in front, so the browser can open it.
        /// </summary>
        public static string WithLeadingHttp(this string uri)
        {
            if (uri.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || uri.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return uri;

            return "http://" + uri;
        }

        static RegionInfo TryGetRegion(string cultureName)
        {
            try
            {
                return new RegionInfo(cultureName);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
