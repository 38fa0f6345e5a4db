/*
 * Describes a past moment as localized relative text, testing in order for just now, minutes ago,
 * today and yesterday, and otherwise giving a yyyy-MM-dd date. The public overload compares
 * against local DateTime.Now, and the internal one takes the reference time as a parameter.
 */
using System;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Utilities.Formatters
{
    public class PastDateTimeRelativeFormatter : IPastDateTimeRelativeFormatter
    {
        private readonly IResourceService _resourceService;

        public PastDateTimeRelativeFormatter(IResourceService resourceService)
        {
            _resourceService = resourceService;
        }

        public string Format(DateTime dateTime)
        {
            return Format(dateTime, DateTime.Now);
        }

        internal string Format(DateTime dateTime, DateTime compareTo)
        {
            var diffDate = compareTo - dateTime;

            switch (true)
            {
                // Covers differences of up to five minutes, including any future time, whose
                // difference is negative.
                case var _ when diffDate <= TimeSpan.FromMinutes(5):
                    return _resourceService.GetString("RelativeDateTimeFormattingJustNow");
                case var _ when diffDate is var minutes && TimeSpan.FromMinutes(5) < minutes && minutes <= TimeSpan.FromMinutes(60):
                    // Minutes are truncated, e.g. 47.9 minutes shows 47.
                    return _resourceService.GetFormattedString("RelativeDateTimeFormattingMinAgo", (int)diffDate.TotalMinutes);
                // Reached only past 60 minutes, e.g. 09:00 compared with 14:00 on the same day
                // gives today.
                case { } when diffDate > TimeSpan.FromMinutes(60) && dateTime.IsSameDay(compareTo):
                    return _resourceService.GetString("RelativeDateTimeFormattingToday");
                case { } when diffDate > TimeSpan.FromMinutes(60) && dateTime.IsSameDay(compareTo.AddDays(-1)):
                    return _resourceService.GetString("RelativeDateTimeFormattingYesterday");
                default:
                    return dateTime.ToString("yyyy-MM-dd");
            }
        }
    }
}
