/*
 * Adapts a Java result-listener callback into a .NET event: construction creates the matching Java
 * peer and keeps the sender, and each OnResult call wraps its result in event args and invokes
 * Handler with that sender.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules {
	[Register ("mono/at/zalnelix/pelmerel/modules/PelmerelModuleResultListenerImplementor")]
	internal sealed class IPelmerelModuleResultListenerImplementor : Java.Lang.Object, IPelmerelModuleResultListener {
		object sender;
		public IPelmerelModuleResultListenerImplementor (object sender)
			: base (
			Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerel/modules/PelmerelModuleResultListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<PelmerelModuleResultEventArgs> Handler;

		public void OnResult (Java.Lang.Object scanResult)
		{
			// Reading Handler once keeps the null check and the call on the same delegate.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PelmerelModuleResultEventArgs (scanResult));
		}

		internal static bool __IsEmpty (IPelmerelModuleResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
