/*
 * Wraps native ALScanResult objects and exposes three read-only getters: the plugin result and two
 * images. Each getter sends its selector to the native object and wraps the returned handle with
 * Runtime.GetNSObject, so nothing is cached and every read asks the native side again.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class for the ALScanResult input (ALScanResult.cs, left out), which the generated delegates and 004 use; only the members called.
	[Register ("ALScanResult", true)]
	public class ALScanResult : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanResult");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALScanResult (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALScanResult (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALPluginResult PluginResult {
			[Export ("pluginResult")]
			get {
				// The direct path sends to the object itself; a subclass from another assembly
				// goes through SuperHandle instead, so its own export of this selector isn't
				// re-entered.
				if (IsDirectBinding) {
					// GetNSObject reuses an existing managed wrapper for the handle or builds one
					// typed as ALPluginResult; a zero handle gives null, so callers must check.
					return Runtime.GetNSObject<ALPluginResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("pluginResult")));
				} else {
					return Runtime.GetNSObject<ALPluginResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("pluginResult")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIKit.UIImage CroppedImage {
			[Export ("croppedImage")]
			get {
				if (IsDirectBinding) {
					// Same send-and-wrap pattern as PluginResult, typed as UIKit.UIImage; a nil
					// native image comes back as null.
					return Runtime.GetNSObject<UIKit.UIImage> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("croppedImage")));
				} else {
					return Runtime.GetNSObject<UIKit.UIImage> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("croppedImage")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIKit.UIImage FullSizeImage {
			[Export ("fullSizeImage")]
			get {
				if (IsDirectBinding) {
					return Runtime.GetNSObject<UIKit.UIImage> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("fullSizeImage")));
				} else {
					return Runtime.GetNSObject<UIKit.UIImage> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("fullSizeImage")));
				}
			}
		}
	}
}
