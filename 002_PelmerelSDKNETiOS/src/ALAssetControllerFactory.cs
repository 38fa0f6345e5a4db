/*
 * Wraps the native ALAssetControllerFactory class, whose one operation builds an ALAssetController
 * from a context and a delegate. The constructors follow the same pattern as ALAssetController:
 * IsDirectBinding picks a direct send or a send to the superclass, so managed subclasses do not
 * re-enter their own overrides.
 */
using ObjCRuntime;
using Foundation;
using System.ComponentModel;
using System.Runtime.Versioning;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// Binds to the existing native class of this name rather than registering a new one.
	/// </summary>
	[Register ("ALAssetControllerFactory", true)]
	public class ALAssetControllerFactory : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALAssetControllerFactory");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALAssetControllerFactory () : base (NSObjectFlag.Empty)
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
		protected ALAssetControllerFactory (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALAssetControllerFactory (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("makeControllerWithAssetContext:assetDelegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALAssetController MakeControllerWithAssetContext (ALAssetContext assetContext, ALAssetDelegate assetDelegate)
		{
			// Both arguments are required: either one being null throws ArgumentNullException,
			// naming that argument, before any message is sent.
			var native_assetContext = assetContext.GetNonNullHandle (nameof (assetContext));
			var native_assetDelegate = assetDelegate.GetNonNullHandle (nameof (assetDelegate));
			if (IsDirectBinding) {
				// The factory returns only a native handle. GetNSObject maps it to the managed
				// ALAssetController already bound to that handle, or creates one through that
				// class's handle constructor.
				return Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetController> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("makeControllerWithAssetContext:assetDelegate:"), native_assetContext, native_assetDelegate))!;
			} else {
				return Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetController> (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("makeControllerWithAssetContext:assetDelegate:"), native_assetContext, native_assetDelegate))!;
			}
		}
	}
}
