/*
 * Turns named values into "name=value" query parts for the API clients. Every part goes through
 * one private Build, so all values are escaped the same way.
 */
using System;

namespace LantaVo.Portable.Legacy
{
    /// <summary>
    /// Builds the "name=value" query parts the API clients join with '&amp;'; values are escaped.
    /// </summary>
    public static class QueryStringBuilder
    {
        public static string BuildUsernameQueryString(string username) => Build("username", username);

        public static string BuildPasswordQueryString(string password) => Build("password", password);

        public static string BuildEmailAddressQueryString(string emailAddress) => Build("emailAddress", emailAddress);

        public static string BuildRegSourceCodeQueryString(string registrationSourceCode) => Build("regSourceCode", registrationSourceCode);

        public static string BuildMembershipNumberQueryString(string membershipNumber) => Build("membershipNumber", membershipNumber);

        public static string BuildPassportQueryString(string passportNumber) => Build("passportNumber", passportNumber);

        public static string BuildCountryOfIssueQueryString(string countryOfIssue) => Build("countryOfIssue", countryOfIssue);

        /// <summary>
        /// Taken as text, so the caller fixes the number's format, such as its decimal separator.
        /// </summary>
        public static string BuildPurchaseAmountQueryString(string purchaseAmount) => Build("purchaseAmount", purchaseAmount);

        public static string BuildLanguageQueryString(string language) => Build("language", language);

        /// <summary>
        /// Booleans go as lowercase "true" or "false", not as bool.ToString's "True" or "False".
        /// </summary>
        public static string BuildIsGuestQueryString(bool isGuest) => Build("isGuest", isGuest ? "true" : "false");

        public static string BuildPageNumberQuery(string pageNumber) => Build("pageNumber", pageNumber);

        public static string BuildPageSizeQueryString(string pageSize) => Build("pageSize", pageSize);

        public static string BuildCountryQuery(string country) => Build("country", country);

        public static string BuildCityQuery(string city) => Build("city", city);

        /// <summary>
        /// Takes no argument; both name and value are fixed.
        /// </summary>
        public static string BuildSortByTitleQuery() => Build("sortBy", "title");

        public static string BuildPageTypeQueryString(string pageType) => Build("pageType", pageType);

        /// <summary>
        /// A null value gives an empty value, not a missing part; for example, a null pageSize
        /// gives "pageSize=". EscapeDataString turns '&amp;' into %26 and a space into %20, so no
        /// value can split the query.
        /// </summary>
        private static string Build(string name, string value) => $"{name}={Uri.EscapeDataString(value ?? string.Empty)}";
    }
}
