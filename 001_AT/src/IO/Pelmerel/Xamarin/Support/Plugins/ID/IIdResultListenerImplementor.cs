/*
 * Acts as the Java-side listener whose onResult callbacks are raised as .NET events. The
 * constructor creates its Java peer, OnResult wraps the result in IdResultEventArgs and invokes
 * Handler with the stored sender, and __IsEmpty reports when no handlers remain.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.ID
{
	[global::Android.Runtime.Register ("mono/io/pelmerel/xamarin/support/plugins/id/IdResultListenerImplementor")]
	sealed class IIdResultListenerImplementor : Java.Lang.Object, IIdResultListener {
		object sender;

		// You can set this Handler in order to received the Result event
		public EventHandler<IdResultEventArgs> Handler;

		public IIdResultListenerImplementor (object sender) : base(JNIEnv.StartCreateInstance ("mono/io/pelmerel/xamarin/support/plugins/id/IdResultListenerImplementor", "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
			this.sender = sender;
		}

		public void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult p0)
		{
			EventHandler<IdResultEventArgs> handler;
			// Reading Handler once means a handler removed between the check and the call cannot
			// cause a null invocation.
			handler = Handler;
			if (handler != null)
				handler (sender, new IdResultEventArgs (p0));
		}

		internal static bool __IsEmpty (IIdResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
