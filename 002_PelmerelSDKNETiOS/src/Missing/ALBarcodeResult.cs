/*
 * Exposes the Objective-C ALBarcodeResult to managed code, with its barcodes as the one property.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ALPluginResult.g.cs and 004 and declared by no file; only the members called.
	[Register ("ALBarcodeResult", true)]
	public class ALBarcodeResult : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALBarcodeResult");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALBarcodeResult (NSObjectFlag t) : base (t)
		{
			// IsDirectBinding holds only when the runtime type lives in the binding's own
			// assembly, and it picks the plain or the super message send below.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALBarcodeResult (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALBarcode[] Barcodes {
			[Export ("barcodes")]
			get {
				// A direct binding sends "barcodes" to the object itself. A managed subclass from
				// another assembly goes through SuperHandle, so the call reaches the native
				// getter.
				if (IsDirectBinding) {
					// The returned native array handle is converted to an ALBarcode array.
					return CoreFoundation.CFArray.ArrayFromHandle<ALBarcode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("barcodes")));
				} else {
					return CoreFoundation.CFArray.ArrayFromHandle<ALBarcode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("barcodes")));
				}
			}
		}
	}
}
