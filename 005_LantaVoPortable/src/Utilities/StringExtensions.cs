using System;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Utilities
{
    public static class StringExtensions
    {
        private static readonly string[] TabTargets =
        {
            NavigationTargets.DiscoverHome,
            NavigationTargets.RefundTrackerHome,
            NavigationTargets.ProfileHome,
            NavigationTargets.MoreHome
        };

        /// <summary>
        /// Reads a date written in the given form (machine-readable zone dates by default, e.g. "850317"); null when it
        /// cannot be read.
        /// </summary>
        public static DateTime? ToDate(this string value, string format = "yyMMdd")
        {
            return DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : null;
        }

        public static DateTime? ParseExactGracefully(this string value, string format) => value.ToDate(format);

        public static bool HasValue(this string value) => !string.IsNullOrWhiteSpace(value);

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNoValidMailAdress(this string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress) || emailAddress.Trim() != emailAddress)
                return true;

            return !MailAddress.TryCreate(emailAddress, out var address)
                   || address.Address != emailAddress
                   || !address.Host.Contains('.');
        }

        /// <summary>
        /// A password needs at least eight characters, among them a letter and a digit.
        /// </summary>
        public static bool IsNotValidPassword(this string password)
        {
            return password == null
                   || password.Length < 8
                   || !password.Any(char.IsLetter)
                   || !password.Any(char.IsDigit);
        }

        /// <summary>
        /// Keeps the first and last character of the mailbox name, e.g. "john.doe@mail.com" gives "j******e@mail.com".
        /// </summary>
        public static string MaskEmail(this string emailAddress)
        {
            var at = emailAddress.IndexOf('@');
            if (at <= 0)
                return emailAddress;

            var name = emailAddress.Substring(0, at);
            var masked = name.Length <= 2
                ? new string('*', name.Length)
                : name[0] + new string('*', name.Length - 2) + name[^1];
            return masked + emailAddress.Substring(at);
        }

        /// <summary>
        /// Hides all but the last four characters of a number shown on screen, e.g. a passport number
        /// "AB1234567" gives "*****4567".
        /// </summary>
        public static string Mask(this string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= 4)
                return value;

            return new string('*', value.Length - 4) + value[^4..];
        }

        public static string RemoveAccents(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            var builder = new StringBuilder();
            foreach (var character in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(character) != UnicodeCategory.NonSpacingMark)
                    builder.Append(character);
            }
            return builder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// The screens shown as tabs of the home screen.
        /// </summary>
        public static bool IsTab(this string navigationTarget) => TabTargets.Contains(navigationTarget);

        public static bool IsNavigationTarget(this string navigationTarget)
        {
            return typeof(NavigationTargets)
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Any(field => field.FieldType == typeof(string) && (string)field.GetValue(null) == navigationTarget);
        }

        public static RefundTransactionStatus GetTransactionStatusEnumValue(this string value)
            => TripResponseParser.GetTransactionStatusEnumValue(value);
    }
}
