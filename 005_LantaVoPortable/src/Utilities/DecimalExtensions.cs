namespace LantaVo.Portable.Utilities
{
    public static class DecimalExtensions
    {
        /// <summary>
        /// Converts a decimal to its string representation. Ignores locale specific thousands, decimal separators.
        /// </summary>
        /// <param name="source">Source.</param>
        public static string ConvertAmountToString(this decimal source)
        {
            // Default format: no grouping, and the decimal's own scale is kept. For example,
            // 1234.5m gives "1234.5" and 1234.50m gives "1234.50".
            return source.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a nullable decimal to its string representation. Ignores locale specific thousands, decimal separators.
        /// </summary>
        /// <param name="source">Source.</param>
        public static string ConvertAmountToString(this decimal? source)
        {
            if (source == null)
                return string.Empty;
            
            // Unlike the non-nullable overload, this one groups and always shows two decimals. For
            // example, 1234.5 gives "1,234.50", and null gives an empty string.
            return source.Value.ToString("#,0.00", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
