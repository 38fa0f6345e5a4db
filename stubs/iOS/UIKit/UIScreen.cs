// Stands in for Xamarin.iOS UIKit.UIScreen and UIDevice: one phone-sized screen and a device that reports its
// system version.
using System;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public partial class UIScreen : NSObject
    {
        static UIScreen _main;

        public static UIScreen MainScreen => _main ??= new UIScreen();

        /// <summary>
        /// Always 390 by 844 points at scale 3 here, whatever the device; UIKit reports the actual
        /// screen.
        /// </summary>
        public virtual CGRect Bounds => new CGRect(0, 0, 390, 844);

        public virtual nfloat Scale => 3;
    }

    public partial class UIDevice : NSObject
    {
        static UIDevice _current;

        public static UIDevice CurrentDevice => _current ??= new UIDevice();

        public virtual string SystemName => "iOS";

        public virtual string SystemVersion => "17.0";

        public virtual string Model => "iPhone";

        public virtual string Name => "iPhone";

        public virtual UIUserInterfaceIdiom UserInterfaceIdiom => UIUserInterfaceIdiom.Phone;

        public virtual NSUuid IdentifierForVendor { get; } = new NSUuid();

        public bool CheckSystemVersion(int major, int minor) => new Version(SystemVersion) >= new Version(major, minor);
    }
}

namespace Foundation
{
    public partial class NSUuid : NSObject
    {
        readonly Guid _value;

        public NSUuid()
        {
            _value = Guid.NewGuid();
        }

        public NSUuid(string str)
        {
            _value = Guid.Parse(str);
        }

        public string AsString() => _value.ToString().ToUpperInvariant();
    }
}
