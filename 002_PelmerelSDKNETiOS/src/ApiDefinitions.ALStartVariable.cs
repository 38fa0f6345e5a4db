/*
 * Binds the native ALStartVariable class, an object holding a string key and an object value. Each
 * constructor sets IsDirectBinding by checking whether the runtime type comes from this binding
 * assembly. Direct instances send selectors to Handle. Subclasses from other assemblies send them
 * to SuperHandle instead, so that their overrides are not re-entered by their own native calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using CoreFoundation;
using UIKit;
using ApiDefinition;

namespace Pelmerel.SDK.NET.iOS {
	[Register ("ALStartVariable", true)]
	public class ALStartVariable : NSObject {
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALStartVariable");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALStartVariable () : base (NSObjectFlag.Empty)
		{
			// True only for this exact type; a subclass defined in an app assembly compares false
			// and takes the super path.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALStartVariable (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALStartVariable (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Key {
			[Export ("key")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("key")));
				} else {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("key")));
				}
			}
			[Export ("setKey:")]
			set {
				// Null is refused up front, so the native setter never receives nil and no native
				// string is created.
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				var nativeValue = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setKey:"), nativeValue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setKey:"), nativeValue);
				}
				// Releases the native string created above, after either branch has sent it.
				CFString.ReleaseNative (nativeValue);
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual NSObject Value {
			// Copy semantics tell the native property to keep its own copy of the object it is
			// given.
			[Export ("value", ArgumentSemantic.Copy)]
			get {
				NSObject result;
				if (IsDirectBinding) {
					// Runtime.GetNSObject returns the managed peer for the handle, creating one if
					// none exists yet.
					result = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("value")));
				} else {
					result = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("value")));
				}
				return result;
			}
			[Export ("setValue:", ArgumentSemantic.Copy)]
			set {
				// GetNonNullHandle throws ArgumentNullException naming value when value is null,
				// so nil can never be stored here.
				var nativeValue = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setValue:"), nativeValue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setValue:"), nativeValue);
				}
			}
		}
	}
}
