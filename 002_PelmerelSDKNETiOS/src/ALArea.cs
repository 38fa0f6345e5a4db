/*
 * Wraps the native ALArea Objective-C class so managed code can create instances and read their
 * string value. Each member becomes one message send: instance members go to this object's handle,
 * or to its super handle when the instance is a managed subclass from another assembly, and the
 * static factory goes to the class object cached in class_ptr. Strings cross the boundary as
 * native CFStrings created for the call and released after it.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreGraphics;
using ApiDefinition;

namespace Pelmerel.SDK.NET.iOS {
	[Register ("ALArea", true)]
	public unsafe class ALArea : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALArea");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALArea () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in this binding assembly. A subclass
			// from elsewhere sends through super, so the native ALArea implementation runs instead
			// of a selector the subclass exports itself.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;

			if (IsDirectBinding) {
				// The base was built with NSObjectFlag.Empty, so no native object exists yet; init
				// is sent here and InitializeHandle records the handle it returns.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected ALArea (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal ALArea (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("withValue:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALArea WithValue (string value)
		{
			if (value is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));

			var nsvalue = CoreFoundation.CFString.CreateNative (value);
			// The temporary native string is released only after the call returns. GetNSObject
			// yields null if the factory returns nil.
			var __ret = ObjCRuntime.Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALArea> (Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("withValue:"), nsvalue));
			CoreFoundation.CFString.ReleaseNative (nsvalue);
			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Value {
			[Export ("value")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("value")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("value")));
				}
			}
		}
	}
}
