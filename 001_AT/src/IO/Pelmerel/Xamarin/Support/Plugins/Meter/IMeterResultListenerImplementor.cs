/*
 * Bridges Java meter-result callbacks to a .NET event. Each instance creates its own Java peer.
 * When Java calls OnResult, the scan result is wrapped in MeterResultEventArgs and raised on the
 * handlers attached to Handler, with the stored sender as the event source.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Meter {

	[global::Android.Runtime.Register ("mono/io/pelmerel/xamarin/support/plugins/meter/MeterResultListenerImplementor")]
	internal sealed class IMeterResultListenerImplementor : global::Java.Lang.Object, IMeterResultListener {

		/// <summary>
		/// Object passed as sender to every handler; set once in the constructor.
		/// </summary>
		object sender;

		public EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterResultEventArgs> Handler;

		public IMeterResultListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/xamarin/support/plugins/meter/MeterResultListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java peer begun by StartCreateInstance in the base call; the
			// no-argument signature must match the one given there.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult p0)
		{
			{
				// Copying the delegate first means a handler removed between the null check and
				// the call cannot cause a null invocation.
				EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterResultEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterResultEventArgs ( p0));
			}
		}
		/// <summary>
		/// Reports true once every handler has been removed from Handler.
		/// </summary>
		internal static bool __IsEmpty (IMeterResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
