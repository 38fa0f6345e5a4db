/*
 * Binds the SDK's entry class, whose members are all static apart from its constructors: setup
 * with a license key, export of cached events, and read-only build, version and license expiration
 * strings. The two-argument SetupWithLicenseKey reads the version of the running .NET application
 * and passes it as a wrapper configuration, with no cache configuration, to the full overload.
 * That overload converts the key to a native string, hands the key and both configuration handles
 * to PelmerelNativeSdk.SetupWithLicenseKey, and turns any returned error handle into an NSError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

using CoreAnimation;
using CoreGraphics;
using CoreMedia;
using CoreVideo;
using Metal;
using UIKit;
namespace Pelmerel.SDK.NET.iOS {
	[Register ("PelmerelSDK", true)]
	public class PelmerelSDK : NSObject {
		public static void SetupWithLicenseKey (string licenseKey, out NSError licenseError)
		{
			// Version of the entry assembly, or of this binding assembly when there is none.
			var version = GetPluginVersion();
			// Passes null as the cache configuration, which reaches the native side as a zero
			// handle. The bool from the full overload is dropped here, so callers see a failure
			// only through licenseError.
			SetupWithLicenseKey(licenseKey, null, ALWrapperConfig.DotNet(version.ToString()), out licenseError);
		}

		public static System.Version GetPluginVersion ()
		{

			// GetEntryAssembly can return null when the process did not start from a managed entry
			// point.
			var assembly = System.Reflection.Assembly.GetEntryAssembly();

			if (assembly == null)
			{
				// Fallback is the assembly that holds this code.
				assembly = System.Reflection.Assembly.GetExecutingAssembly();
			}

			return assembly.GetName().Version;
		}
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public PelmerelSDK () : base (NSObjectFlag.Empty)
		{
			// For a managed subclass this is false, and init is sent to the native superclass
			// instead of to the subclass.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected PelmerelSDK (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal PelmerelSDK (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("exportCachedEvents:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ExportCachedEvents (out NSError error)
		{
			// Starts as zero; the native method may write an error handle into it, and if it stays
			// zero GetNSObject yields a null error.
			NativeHandle errorValue = NativeHandle.Zero;
			string ret = CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend_ref_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("exportCachedEvents:"), ref errorValue));
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		[Export ("setupWithLicenseKey:cacheConfig:wrapperConfig:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool SetupWithLicenseKey (string licenseKey, ALCacheConfig cacheConfig, ALWrapperConfig wrapperConfig, out NSError error)
		{
			if (licenseKey == null)
				throw new ArgumentNullException ("licenseKey");
			// A null configuration becomes a zero handle.
			var cacheConfigHandle = cacheConfig.GetHandle ();
			var wrapperConfigHandle = wrapperConfig.GetHandle ();
			NativeHandle errorValue = NativeHandle.Zero;
			// Native copy of the key, owned here and released right after the native call returns.
			IntPtr nslicenseKey = CFString.CreateNative (licenseKey);
			// No native SDK on this host: its stand-in answers the message.
			bool ret = global::Pelmerel.Native.PelmerelNativeSdk.SetupWithLicenseKey (nslicenseKey, cacheConfigHandle, wrapperConfigHandle, ref errorValue);
			CFString.ReleaseNative (nslicenseKey);
			// Converted only after the call so that any handle the native side wrote is picked up;
			// zero gives null.
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string BuildNumber {
			[Export ("buildNumber")]
			get {
				// Class-level getter, sent to the class handle on every read and copied into a
				// managed string.
				return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("buildNumber")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string LicenseExpirationDate {
			[Export ("licenseExpirationDate")]
			get {
				return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("licenseExpirationDate")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string VersionNumber {
			[Export ("versionNumber")]
			get {
				return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("versionNumber")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("PelmerelSDK");
	}
}
