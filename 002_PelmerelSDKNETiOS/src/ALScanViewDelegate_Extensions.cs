/*
 * Lets code that holds any IALScanViewDelegate, whether a managed subclass or a wrapped native
 * object, send the four delegate callbacks to its native object. Each method rejects null
 * arguments with ArgumentNullException, converts them to native handles, and sends the selector
 * straight to This.Handle with objc_msgSend. A managed implementation is therefore reached through
 * the Objective-C runtime rather than by a direct virtual call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	public static class ALScanViewDelegate_Extensions
	{
		// -(void)scanViewMotionExceededThreshold:(ALScanView * _Nonnull)scanView;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ScanViewMotionExceededThreshold (this IALScanViewDelegate This, ALScanView scanView)
		{
			if (scanView is null)
				throw new ArgumentNullException(nameof(scanView));

			var scanView__handle__ = scanView.GetNonNullHandle (nameof (scanView));

			// There is no IsDirectBinding branch, so the message goes to the object's own class
			// and an override in a managed subclass is the code that runs.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (This.Handle, global::ObjCRuntime.Selector.GetHandle ("scanViewMotionExceededThreshold:"), scanView__handle__);
		}

		// -(void)scanView:(ALScanView * _Nonnull)scanView didReceiveNativeBarcodeResult:(ALScanResult * _Nonnull)scanResult;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ScanView (this IALScanViewDelegate This, ALScanView scanView, ALScanResult scanResult)
		{
			if (scanView is null)
				throw new ArgumentNullException(nameof(scanView));

			if (scanResult is null)
				throw new ArgumentNullException(nameof(scanResult));

			var scanView__handle__ = scanView.GetNonNullHandle (nameof (scanView));

			var scanResult__handle__ = scanResult.GetNonNullHandle (nameof (scanResult));

			// The argument order follows the selector, with the scan view first and the result
			// second.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, global::ObjCRuntime.Selector.GetHandle ("scanView:didReceiveNativeBarcodeResult:"), scanView__handle__, scanResult__handle__);
		}

		// -(void)scanView:(ALScanView * _Nonnull)scanView updatedCutoutWithPluginID:(NSString * _Nonnull)pluginID frame:(CGRect)frame;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ScanView (this IALScanViewDelegate This, ALScanView scanView, string pluginID, CoreGraphics.CGRect frame)
		{
			if (scanView is null)
				throw new ArgumentNullException(nameof(scanView));

			if (pluginID is null)
				throw new ArgumentNullException (nameof (pluginID));

			var scanView__handle__ = scanView.GetNonNullHandle (nameof (scanView));

			// Creates a native string for this call only; it is released right after the message
			// returns, so the delegate sees it only for the duration of the call unless it retains
			// it.
			var native_pluginID = CoreFoundation.CFString.CreateNative (pluginID);
			
			// The CGRect goes by value as the last argument, matching the frame: part of the
			// selector.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_CGRect (This.Handle, global::ObjCRuntime.Selector.GetHandle ("scanView:updatedCutoutWithPluginID:frame:"), scanView__handle__, native_pluginID, frame);

			CoreFoundation.CFString.ReleaseNative (native_pluginID);
		}

		// -(void)scanView:(ALScanView * _Nonnull)scanView encounteredError:(NSError * _Nonnull)error;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ScanView (this IALScanViewDelegate This, ALScanView scanView, NSError error)
		{
			if (scanView is null)
				throw new ArgumentNullException(nameof(scanView));

			if (error is null)
				throw new ArgumentNullException(nameof(error));

			var scanView__handle__ = scanView.GetNonNullHandle (nameof (scanView));

			var error__handle__ = error.GetNonNullHandle (nameof (error));

			// The NSError handle is passed as is, and the delegate receives the same native error
			// object.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, global::ObjCRuntime.Selector.GetHandle ("scanView:encounteredError:"), scanView__handle__, error__handle__);
		}
	} /* class ALScanViewDelegate_Extensions */
}
