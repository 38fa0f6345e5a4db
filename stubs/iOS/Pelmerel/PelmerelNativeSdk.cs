// Stands in for the Pelmerel native SDK, the Objective-C framework that the 002 binding sends its messages to. It is
// not on this host: nothing scans, no scan view is made, and no licence is ever accepted. Each message the binding
// sends on the app's paths gets the answer the SDK gives when it cannot go on: false or nil, with an NSError.
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.Native
{
    public static class PelmerelNativeSdk
    {
        public static readonly NSString ErrorDomain = new NSString("Pelmerel.Native.StandIn");

        public const int NotAvailable = -1;

        static NativeHandle Error(string description)
            => Runtime.Retain(new NSError(ErrorDomain, NotAvailable, new NSDictionary(NSError.LocalizedDescriptionKey, new NSString(description))));

        // setupWithLicenseKey:cacheConfig:wrapperConfig:error: the licence is refused, whatever the key.
        public static bool SetupWithLicenseKey(IntPtr licenseKey, IntPtr cacheConfig, IntPtr wrapperConfig, ref NativeHandle error)
        {
            error = Error("The scanning SDK is not available on this host; the licence was not accepted.");
            return false;
        }

        // withConfigFilePath:delegate:error: no scan view can be made without the SDK.
        public static NativeHandle ScanViewWithConfigFilePath(IntPtr configFilePath, IntPtr scanDelegate, ref NativeHandle error)
        {
            error = Error("The scanning SDK is not available on this host; no scan view was made.");
            return NativeHandle.Zero;
        }

        // dotNet: the wrapper description is only passed back to setup, which refuses anyway.
        public static NativeHandle WrapperConfigForDotNet(IntPtr version) => NativeHandle.Zero;
    }
}
