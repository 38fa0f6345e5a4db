/*
 * Binds the native ALAssetContext class: a settable set of string fields (version, key, asset,
 * project, stage, training) plus a read-only JSON rendering, and two class-level calls that take a
 * context and a timeout and report failure through an NSError. Each accessor and method becomes
 * one Objective-C message: instance members go to this object, or to its super handle when the
 * instance is a managed subclass from another assembly, while the two static calls go to the class
 * object cached in class_ptr. Setters copy the string into a native CFString for the duration of
 * the call and release it afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreGraphics;
using ApiDefinition;

namespace Pelmerel.SDK.NET.iOS {
	[Register ("ALAssetContext", true)]
	public unsafe class ALAssetContext : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALAssetContext");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Allocates through the base without native initialization, then sends init itself so that
		/// InitializeHandle records the handle init returned.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALAssetContext () : base (NSObjectFlag.Empty)
		{
			// Must be set before the branch below. It is false for subclasses declared in other
			// assemblies, which then use objc_msgSendSuper so the native base implementation runs
			// instead of the subclass's own exported selector.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;

			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// For subclasses that perform their own native initialization; no message is sent here.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected ALAssetContext (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native object; GetNSObject uses this path when a native ALAssetContext
		/// is surfaced to managed code.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal ALAssetContext (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("getAuthTokenWithContext:timeout:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string GetAuthTokenWithContext (Pelmerel.SDK.NET.iOS.ALAssetContext context, double timeout, out Foundation.NSError error)
		{
			// Throws ArgumentNullException for a null context before any native call is made.
			var nscontext = context.GetNonNullHandle (nameof (context));
			// Starts as nil so that, if the native side leaves it untouched, error comes back
			// null.
			NativeHandle native_error = IntPtr.Zero;
			// The timeout is passed through unchanged with no range check here; FromHandle turns
			// the returned native string into a managed one, and a nil return becomes null.
			var __ret = CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend_NativeHandle_Double_ref_NativeHandle (class_ptr, Selector.GetHandle ("getAuthTokenWithContext:timeout:error:"), nscontext, timeout, ref native_error));
			// Assigned on every return, success or failure; error is non-null only when the native
			// side wrote one.
			error = ObjCRuntime.Runtime.GetNSObject<Foundation.NSError> (native_error);
			// The ! only quiets nullability analysis; a nil native result still reaches the caller
			// as null.
			return __ret!;
		}

		[Export ("getProjectConfigWithContext:timeout:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static Foundation.NSDictionary GetProjectConfigWithContext (Pelmerel.SDK.NET.iOS.ALAssetContext context, double timeout, out Foundation.NSError error)
		{
			// Same steps as GetAuthTokenWithContext: null check, nil-initialized error slot, one
			// class-level send.
			var nscontext = context.GetNonNullHandle (nameof (context));
			NativeHandle native_error = IntPtr.Zero;
			// GetNSObject reuses a live managed wrapper for the returned handle when one exists,
			// or builds a new one; nil becomes null.
			var __ret = ObjCRuntime.Runtime.GetNSObject<Foundation.NSDictionary> (Messaging.NativeHandle_objc_msgSend_NativeHandle_Double_ref_NativeHandle (class_ptr, Selector.GetHandle ("getProjectConfigWithContext:timeout:error:"), nscontext, timeout, ref native_error));
			error = ObjCRuntime.Runtime.GetNSObject<Foundation.NSError> (native_error);
			return __ret!;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? PelmerelVersion {
			[Export ("pelmerelVersion")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("pelmerelVersion")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("pelmerelVersion")));
				}
			}
			[Export ("setPelmerelVersion:")]
			set {
				// Rejected before any native string is created, so nothing needs releasing on that
				// path.
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPelmerelVersion:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPelmerelVersion:"), nsvalue);
				}
				// Releases only the temporary reference created above; any reference the native
				// setter took is unaffected.
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? ApiKey {
			[Export ("apiKey")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("apiKey")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("apiKey")));
				}
			}
			[Export ("setApiKey:")]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setApiKey:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setApiKey:"), nsvalue);
				}
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? AsJSONString {
			[Export ("asJSONString")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("asJSONString")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("asJSONString")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? AssetID {
			[Export ("assetID")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("assetID")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("assetID")));
				}
			}
			[Export ("setAssetID:")]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAssetID:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAssetID:"), nsvalue);
				}
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? AssetVersion {
			[Export ("assetVersion")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("assetVersion")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("assetVersion")));
				}
			}
			[Export ("setAssetVersion:")]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAssetVersion:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAssetVersion:"), nsvalue);
				}
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? ProjectID {
			[Export ("projectID")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("projectID")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("projectID")));
				}
			}
			[Export ("setProjectID:")]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setProjectID:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setProjectID:"), nsvalue);
				}
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Stage {
			[Export ("stage")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("stage")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("stage")));
				}
			}
			[Export ("setStage:")]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setStage:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setStage:"), nsvalue);
				}
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Training {
			[Export ("training")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("training")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("training")));
				}
			}
			[Export ("setTraining:")]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setTraining:"), nsvalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setTraining:"), nsvalue);
				}
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}
	}
}
