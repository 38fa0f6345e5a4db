/*
 * Managed base for implementing the scan-view delegate protocol: a subclass overrides only the
 * callbacks it handles and is then passed wherever a delegate is expected. Each method here throws
 * You_Should_Not_Call_base_In_This_Method, so an override must not call base.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	[Protocol]
	[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALScanViewDelegate", false)]
	[Model]
	public class ALScanViewDelegate : NSObject, IALScanViewDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALScanViewDelegate () : base (NSObjectFlag.Empty)
		{
			// Always false because the Objective-C class behind this type is implemented in
			// managed code, so init goes through SuperHandle to the native superclass rather than
			// back into this type.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALScanViewDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALScanViewDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("scanView:didReceiveNativeBarcodeResult:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ScanView (ALScanView scanView, ALScanResult scanResult)
		{
			// The four callbacks are told apart by argument types, each bound to its own selector;
			// with [Model], only overridden methods are exposed to Objective-C.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("scanView:updatedCutoutWithPluginID:frame:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ScanView (ALScanView scanView, string pluginID, CoreGraphics.CGRect frame)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("scanView:encounteredError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ScanView (ALScanView scanView, NSError error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("scanViewMotionExceededThreshold:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ScanViewMotionExceededThreshold (ALScanView scanView)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
