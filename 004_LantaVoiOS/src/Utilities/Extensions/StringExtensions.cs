namespace LantaVo.iOS.Utilities.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Scanned document numbers may hold spaces; the profile stores them without.
        /// </summary>
        public static string RemoveSpaces(this string value) => value?.Replace(" ", string.Empty);

        /// <summary>
        /// Cuts a text longer than maxLength characters and ends it with "...", as the cells' titles do.
        /// </summary>
        public static string WithEllipsis(this string value, int maxLength = 25)
            => value != null && value.Length > maxLength ? value.Substring(0, maxLength - 3) + "..." : value;
    }
}
