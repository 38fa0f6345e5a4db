/*
 * Builds a native scan view from either a configuration file path or a JSON dictionary, paired
 * with a delegate object. Both static methods follow one pattern: null inputs are rejected before
 * anything is sent, errorValue starts at zero and is passed by reference to the native call, and
 * the returned pointers are wrapped with Runtime.GetNSObject. A failure therefore comes back as a
 * null ALScanView, with any reason in error. The constructors only set up the factory object
 * itself and take no part in building views.
 */
using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALScanViewFactory : NSObject
	[Register ("ALScanViewFactory", true)]
	public class ALScanViewFactory : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanViewFactory");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALScanViewFactory () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALScanViewFactory (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALScanViewFactory (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// +(ALScanView * _Nullable)withConfigFilePath:(NSString * _Nonnull)configFilePath delegate:(id)delegate error:(NSError * _Null_unspecified * _Null_unspecified)error __attribute__((warn_unused_result("")));
		[Export ("withConfigFilePath:delegate:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALScanView WithConfigFilePath (string configFilePath, NSObject @delegate, out NSError error)
		{
			// The path is checked first, so when both the path and the delegate are null, the
			// exception names configFilePath.
			if (configFilePath is null)
				throw new ArgumentNullException (nameof (configFilePath));

			// GetNonNullHandle throws ArgumentNullException for a null delegate, even though the
			// native declaration types it as plain id.
			var delegate__handle__ = @delegate.GetNonNullHandle (nameof (@delegate));
			NativeHandle errorValue = NativeHandle.Zero;
			// This method owns the native string; it is released after the call and before the
			// error is wrapped.
			var native_configFilePath = CoreFoundation.CFString.CreateNative (configFilePath);

			// No native SDK on this host: its stand-in answers the message.
			ALScanView ret = Runtime.GetNSObject<ALScanView> (global::Pelmerel.Native.PelmerelNativeSdk.ScanViewWithConfigFilePath (native_configFilePath, delegate__handle__, ref errorValue));

			CoreFoundation.CFString.ReleaseNative (native_configFilePath);
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		// +(ALScanView * _Nullable)withJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary delegate:(id)delegate error:(NSError * _Null_unspecified * _Null_unspecified)error __attribute__((warn_unused_result("")));
		[Export ("withJSONDictionary:delegate:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALScanView WithJSONDictionary (NSDictionary JSONDictionary, NSObject @delegate, out NSError error)
		{
			var JSONDictionary__handle__ = JSONDictionary.GetNonNullHandle (nameof (JSONDictionary));
			var delegate__handle__ = @delegate.GetNonNullHandle (nameof (@delegate));
			NativeHandle errorValue = NativeHandle.Zero;

			// Unlike the path-based method, this one messages class_ptr through objc_msgSend.
			ALScanView ret = Runtime.GetNSObject<ALScanView> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_ref_NativeHandle (class_ptr, Selector.GetHandle ("withJSONDictionary:delegate:error:"), JSONDictionary__handle__, delegate__handle__, ref errorValue));

			// A zero errorValue gives a null error; otherwise the pointer the native side wrote is
			// wrapped as an NSError.
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}
	}
}
