// Stands in for Xamarin.iOS Foundation.NSDate: a point in time, converted to and from DateTime.
using System;

namespace Foundation
{
    public partial class NSDate : NSObject
    {
        static readonly DateTime ReferenceDate = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public NSDate()
        {
            SecondsSinceReferenceDate = (DateTime.UtcNow - ReferenceDate).TotalSeconds;
        }

        NSDate(double seconds)
        {
            SecondsSinceReferenceDate = seconds;
        }

        public double SecondsSinceReferenceDate { get; }

        public static NSDate Now => new NSDate();

        public static NSDate FromTimeIntervalSinceReferenceDate(double secs) => new NSDate(secs);

        public static explicit operator DateTime(NSDate d) => ReferenceDate.AddSeconds(d.SecondsSinceReferenceDate);

        /// <summary>
        /// A value of Unspecified kind is read as local time here, while Xamarin.iOS throws
        /// ArgumentException for it.
        /// </summary>
        public static explicit operator NSDate(DateTime dt) => new NSDate((dt.ToUniversalTime() - ReferenceDate).TotalSeconds);

        public override string Description => ((DateTime)this).ToString("yyyy-MM-dd HH:mm:ss +0000");
    }
}
