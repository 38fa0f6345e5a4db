using System;

namespace LantaVo.Droid.Utils
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, the form Android's date pickers take for MinDate and
        /// MaxDate. A local time is converted to UTC first.
        /// </summary>
        public static long DateTimeToUnixTimestampMilliSeconds(this DateTime dateTime)
        {
            return new DateTimeOffset(dateTime).ToUnixTimeMilliseconds();
        }
    }
}
