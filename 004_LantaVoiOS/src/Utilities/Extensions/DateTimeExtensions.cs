/*
 * Converts between DateTime, NSDate and day/month/year text. Both parsers use the fixed
 * "dd/MM/yyyy" pattern with the current culture. When the text is empty or does not match,
 * StringToNSDate falls back to a caller-supplied date and StringToDateTime returns null.
 * StringToNSDate passes its parsed or default value through DateTimeToNSDate.
 */
using System;
using System.Globalization;
using Foundation;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class DateTimeExtensions
    {
        public static NSDate DateTimeToNSDate(this DateTime date)
        {
            // The calendar is fixed to Gregorian in UTC, so the DateTime's clock fields are read
            // as UTC whatever its Kind; a local 10:00 becomes 10:00 UTC.
            NSCalendar calendar = new NSCalendar(NSCalendarType.Gregorian);
            calendar.TimeZone = NSTimeZone.FromName("UTC");

            // Milliseconds are scaled to nanoseconds, so 250 ms becomes 250000000 ns; any ticks
            // finer than a millisecond are dropped.
            NSDateComponents dateComponents = new NSDateComponents
            {
                Day = date.Day,
                Month = date.Month,
                Year = date.Year,
                Hour = date.Hour,
                Minute = date.Minute,
                Second = date.Second,
                Nanosecond = date.Millisecond * 1000000
            };

            return calendar.DateFromComponents(dateComponents);
        }

        public static DateTime NSDateToDateTime(this NSDate date)
        {
            return (DateTime)date;
        }

        public static NSDate StringToNSDate(this string value, DateTime defaultDate)
        {
            DateTime date;
            if (value.IsNullOrEmpty() || !DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                date = defaultDate;
            }

            return date.DateTimeToNSDate();
        }

        public static DateTime? StringToDateTime(this string value)
        {
            DateTime date;
            // Unlike StringToNSDate, a failed parse here gives null rather than a fallback date.
            if (value.IsNullOrEmpty() || !DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return null;
            }

            return date;
        }

        public static string DateTimeToString(this DateTime? value)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            // The '/' in the pattern is the current culture's date separator, so formatting and
            // parsing share the same culture dependence and round-trip with each other.
            return value.Value.ToString("dd/MM/yyyy");
        }

        public static string DateTimeToString(this DateTime value)
        {
            return value.ToString("dd/MM/yyyy");
        }
    }
}
