// Stands in for Xamarin.iOS Foundation.NSString and CoreFoundation.CFString: a managed string behind a handle.
using System;
using ObjCRuntime;

namespace Foundation
{
    public class NSString : NSObject
    {
        public static readonly NSString Empty = new NSString(string.Empty);

        readonly string _value;

        public NSString(string str)
        {
            _value = str ?? throw new ArgumentNullException(nameof(str));
        }

        public nuint Length => (nuint)_value.Length;

        // Measured as the stand-in's text layout does: each character half the font size wide, one line 1.2 times high.
        public CoreGraphics.CGSize GetSizeUsingAttributes(UIKit.UIStringAttributes attributes)
        {
            var size = attributes?.Font?.PointSize ?? 17;
            return new CoreGraphics.CGSize(_value.Length * size / 2, size * 1.2f);
        }

        public override string Description => _value;

        public override string ToString() => _value;

        public override bool Equals(object obj) => obj is NSString other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();

        public static implicit operator string(NSString str) => str?._value;

        public static explicit operator NSString(string str) => str == null ? null : new NSString(str);

        public static bool operator ==(NSString a, NSString b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(NSString a, NSString b) => !(a == b);
    }
}

namespace CoreFoundation
{
    public static class CFString
    {
        // A native string is an NSString made for the call; its handle leads back to it until it is released.
        public static IntPtr CreateNative(string value)
        {
            if (value == null)
                return IntPtr.Zero;
            return Runtime.Retain(new Foundation.NSString(value));
        }

        public static void ReleaseNative(IntPtr handle)
        {
            Runtime.GetNSObject(handle)?.Dispose();
        }

        public static string FromHandle(IntPtr handle) => Runtime.GetNSObject(handle)?.ToString();

        /// <summary>
        /// The releaseHandle argument is ignored and the handle is never released, unlike
        /// Xamarin.iOS, which releases it when the flag is true.
        /// </summary>
        public static string FromHandle(IntPtr handle, bool releaseHandle) => FromHandle(handle);
    }

    public static class CFArray
    {
        public static T[] ArrayFromHandle<T>(IntPtr handle) where T : class, INativeObject
            => Runtime.GetNSObject(handle) is Foundation.NSArray array ? array.ToArray<T>() : null;

        public static T[] ArrayFromHandle<T>(IntPtr handle, Func<IntPtr, T> creator)
            => Runtime.GetNSObject(handle) is Foundation.NSArray array ? Array.ConvertAll(array.Items, o => creator(o.Handle)) : null;

        public static string[] StringArrayFromHandle(IntPtr handle)
            => Runtime.GetNSObject(handle) is Foundation.NSArray array ? Array.ConvertAll(array.Items, o => o?.ToString()) : null;
    }
}
