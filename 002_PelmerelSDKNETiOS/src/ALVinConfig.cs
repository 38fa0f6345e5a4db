/*
 * Wraps a native configuration object that holds two strings, a character whitelist and a
 * validation regex, each read and written through its own native getter and setter. The
 * constructors set IsDirectBinding, which decides whether each call goes to the object itself or
 * to its superclass implementation.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	[Register ("ALVinConfig", true)]
	public unsafe class ALVinConfig : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALVinConfig");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALVinConfig () : base (NSObjectFlag.Empty)
		{
			// Sends go straight to the object only when the runtime type comes from the binding's
			// own assembly. Subclasses from other assemblies use objc_msgSendSuper instead.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALVinConfig (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALVinConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe string CharWhitelist {
			// Each read converts the current native string into a new managed string.
			[Export ("charWhitelist")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("charWhitelist")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("charWhitelist")));
				}
			}
			// The value is copied into a temporary native string, passed to the setter and
			// released afterwards. The value lasts beyond this call only if the native side keeps
			// its own reference.
			[Export ("setCharWhitelist:")]
			set {
				var __handle1 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCharWhitelist:"), __handle1);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCharWhitelist:"), __handle1);
				}
				CoreFoundation.CFString.ReleaseNative (__handle1);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe string ValidationRegex {
			// Works like CharWhitelist: a fresh managed string is built from the native value on
			// every read.
			[Export ("validationRegex")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("validationRegex")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("validationRegex")));
				}
			}
			// Uses the same temporary native string and release-after-call pattern as the
			// CharWhitelist setter.
			[Export ("setValidationRegex:")]
			set {
				var __handle1 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setValidationRegex:"), __handle1);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setValidationRegex:"), __handle1);
				}
				CoreFoundation.CFString.ReleaseNative (__handle1);
			}
		}
	}
}
