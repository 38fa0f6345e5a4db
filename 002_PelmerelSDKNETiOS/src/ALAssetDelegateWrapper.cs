/*
 * Lets managed code call ALAssetDelegate callbacks on a native object that implements the protocol
 * but has no managed subclass behind it. Each method forwards its arguments as one Objective-C
 * message to the wrapped handle. Strings are converted to temporary native strings for the
 * duration of the call.
 */
using CoreFoundation;
using ObjCRuntime;
using Foundation;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
#pragma warning disable APL0003

	internal sealed class ALAssetDelegateWrapper : BaseWrapper, IALAssetDelegate {
		/// <summary>
		/// The owns flag is passed to BaseWrapper along with the handle of the native object to
		/// wrap.
		/// </summary>
		[Preserve (Conditional = true)]
		public ALAssetDelegateWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		#region Events

		[Export ("assetUpdateAvailable:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void AssetUpdateAvailable (bool updateAvailable)
		{
			// The bool is passed by value to the native callback with no conversion.
			ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateAvailable:"), updateAvailable);
		}

		[Export ("assetDownloadProgressWithAssetName:progress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void AssetDownloadProgressWithAssetName (string assetName, float progress)
		{
			// A null name throws before a native string is allocated, so nothing is left to
			// release.
			if (assetName is null)
				ThrowHelper.ThrowArgumentNullException (nameof (assetName));
			// The native string exists only for this call: it is created here and released right
			// after the message returns.
			var nsassetName = CFString.CreateNative (assetName);
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_float (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetDownloadProgressWithAssetName:progress:"), nsassetName, progress);
			CFString.ReleaseNative (nsassetName);
		}

		[Export ("assetUpdateError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void AssetUpdateError (string error)
		{
			// As with the asset name, a null error message throws before any native string is
			// created.
			if (error is null)
				ThrowHelper.ThrowArgumentNullException (nameof (error));
			var nserror = CFString.CreateNative (error);
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateError:"), nserror);
			CFString.ReleaseNative (nserror);
		}

		[Export ("assetUpdateFinished")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void AssetUpdateFinished ()
		{
			ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateFinished"));
		}
		#endregion
	}
}
