/*
 * Wraps native scan view plugins and exposes start and stop: StartWithError sends startWithError:
 * with an error slot passed by reference and returns the native success flag, while Stop sends
 * stop and returns nothing. Neither method tracks running state on the managed side, so the order
 * of calls between them is left to the caller.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class for the ALScanViewPluginBase input of ApiDefinition.5.cs (left out), which ALScanView,
	// ALViewPluginComposite and 004 use as a class; only the members called.
	[Register ("ALScanViewPluginBase", true)]
	public class ALScanViewPluginBase : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanViewPluginBase");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALScanViewPluginBase (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALScanViewPluginBase (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("startWithError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool StartWithError (out NSError error)
		{
			// Starts at zero, so if the native call leaves the slot untouched, the error built
			// below is null.
			NativeHandle error_ptr = NativeHandle.Zero;
			bool __ret;
			if (IsDirectBinding) {
				__ret = global::ApiDefinition.Messaging.bool_objc_msgSend_ref_NativeHandle (this.Handle, Selector.GetHandle ("startWithError:"), ref error_ptr);
			} else {
				__ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("startWithError:"), ref error_ptr);
			}
			// Converted after either branch, so the out parameter is assigned on every path as C#
			// requires; a zero slot yields null.
			error = Runtime.GetNSObject<NSError> (error_ptr);
			return __ret;
		}

		[Export ("stop")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Stop ()
		{
			if (IsDirectBinding) {
				// No result or error comes back from stop, so a failure there can't be seen from
				// managed code.
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("stop"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("stop"));
			}
		}
	}
}
