/*
 * Bridges Java OCR-result callbacks to a .NET event. Each instance creates its own Java peer. When
 * Java calls OnResult, the scan result is wrapped in PelmerelOcrResultEventArgs and raised on
 * Handler, with the stored sender, the owning plugin, as the event source.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Ocr {

	[global::Android.Runtime.Register ("mono/io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListenerImplementor")]
	internal sealed class IPelmerelOcrResultListenerImplementor : global::Java.Lang.Object, IPelmerelOcrResultListener {

		object sender;

		/// <summary>
		/// Delegate chain invoked for each result; the Result event of PelmerelOcrScanViewPlugin
		/// adds and removes handlers here.
		/// </summary>
		public EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrResultEventArgs> Handler;

		public IPelmerelOcrResultListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Finishes the peer started in the base call, using the same no-argument signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult p0)
		{
			{
				// The local copy keeps a handler removed after the null check from causing a null
				// invocation.
				EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrResultEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrResultEventArgs ( p0));
			}
		}
		/// <summary>
		/// PelmerelOcrScanViewPlugin passes this to EventHelper.RemoveEventHandler to detect when
		/// the last handler is gone.
		/// </summary>
		internal static bool __IsEmpty (IPelmerelOcrResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
