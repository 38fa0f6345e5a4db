using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class for the ALWrapperConfig input (ALWrapperConfig.cs, left out), which PelmerelSDK.cs calls; only
	// the members called. The message goes to the native SDK's stand-in (no native SDK on this host).
	[Register ("ALWrapperConfig", true)]
	public class ALWrapperConfig : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALWrapperConfig");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALWrapperConfig (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALWrapperConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("dotNet:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALWrapperConfig DotNet (string version)
		{
			if (version is null)
				ThrowHelper.ThrowArgumentNullException (nameof (version));
			var nsversion = CoreFoundation.CFString.CreateNative (version);
			ALWrapperConfig ret = Runtime.GetNSObject<ALWrapperConfig> (global::Pelmerel.Native.PelmerelNativeSdk.WrapperConfigForDotNet (nsversion));
			CoreFoundation.CFString.ReleaseNative (nsversion);
			return ret;
		}
	}
}
