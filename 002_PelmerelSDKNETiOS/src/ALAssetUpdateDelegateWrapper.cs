/*
 * Lets managed code call ALAssetUpdateDelegate callbacks on a native object that implements that
 * protocol, forwarding update-found, completion and per-file download progress for an
 * ALAssetUpdateTask. Each method checks its arguments, converts them to native handles or
 * temporary native strings, and sends one message to the wrapped handle.
 */
using System.Runtime.InteropServices;
using CoreFoundation;
using ObjCRuntime;
using Foundation;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
#pragma warning disable APL0003

	internal sealed class ALAssetUpdateDelegateWrapper : BaseWrapper, IALAssetUpdateDelegate {
		[Preserve (Conditional = true)]
		public ALAssetUpdateDelegateWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		#region Events

		[Export ("assetUpdateTask:updatesFound:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdatesFound (ALAssetUpdateTask task, bool updatesFound)
		{
			// The task is required: a null task throws ArgumentNullException before the message is
			// sent.
			var nstask = task.GetNonNullHandle (nameof (task));
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateTask:updatesFound:"), nstask, updatesFound);
		}

		[Export ("assetUpdateTask:completedWithError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void CompletedWithError (ALAssetUpdateTask task, NSError error)
		{
			var nstask = task.GetNonNullHandle (nameof (task));
			// Unlike the task, the error may be null. GetHandle sends it as nil, which lets the
			// native side tell success from failure.
			var nserror = error.GetHandle ();
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateTask:completedWithError:"), nstask, nserror);
		}

		[Export ("assetUpdateTask:downloadedFile:progress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DownloadedFile (ALAssetUpdateTask task, string fileName, NFloat progress)
		{
			var nstask = task.GetNonNullHandle (nameof (task));
			// The task is checked first, so a call where both task and fileName are null reports
			// task.
			if (fileName is null)
				ThrowHelper.ThrowArgumentNullException (nameof (fileName));
			var nsfileName = CFString.CreateNative (fileName);
			// NFloat matches the native floating-point width of the platform, so progress is
			// passed without narrowing. The temporary file-name string is released after the send.
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_nfloat (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateTask:downloadedFile:progress:"), nstask, nsfileName, progress);
			CFString.ReleaseNative (nsfileName);
		}
		#endregion
	}
}
