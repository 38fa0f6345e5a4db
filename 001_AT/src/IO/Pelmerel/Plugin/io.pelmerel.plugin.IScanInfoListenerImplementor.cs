/*
 * Turns Java onInfo callbacks into a managed event: the implementor is a Java object created from
 * managed code, and its OnInfo raises Handler with the stored sender and a ScanInfoEventArgs
 * carrying the info.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	public class ScanInfoEventArgs : global::System.EventArgs
	{
		public ScanInfoEventArgs (global::IO.Pelmerel.Plugin.ScanInfo info)
		{
			this.info = info;
		}

		global::IO.Pelmerel.Plugin.ScanInfo info;
		public global::IO.Pelmerel.Plugin.ScanInfo Info {
			get { return info; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanInfoListener']"
	[global::Android.Runtime.Register ("mono/io/pelmerel/plugin/ScanInfoListenerImplementor")]
	internal sealed class IScanInfoListenerImplementor : global::Java.Lang.Object, global::IO.Pelmerel.Plugin.IScanInfoListener {

		object sender;

		/// <summary>
		/// Creates the Java peer through its no-argument constructor, takes over the local
		/// reference, then records the sender passed to handlers.
		/// </summary>
		public IScanInfoListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/plugin/ScanInfoListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::IO.Pelmerel.Plugin.ScanInfoEventArgs> Handler;
		public void OnInfo (global::IO.Pelmerel.Plugin.ScanInfo info)
		{
			// Reading Handler once into a local keeps a concurrent removal from causing a null
			// call between the check and the invoke; with no handler the call is ignored.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::IO.Pelmerel.Plugin.ScanInfoEventArgs (info));
		}

		/// <summary>
		/// True when no handler is attached; a null value throws.
		/// </summary>
		internal static bool __IsEmpty (global::IO.Pelmerel.Plugin.IScanInfoListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
