/*
 * Binds a Java listener for skipped scan runs and adds a Java-backed implementor whose Handler
 * field holds the managed EventHandler. ScanRunSkippedEventArgs carries no data.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	/// <summary>
	/// Told when a scan plugin skips a run.
	/// </summary>
	[Register ("io/pelmerel/plugin/ScanRunSkippedListener", "", "")]
	public partial interface IScanRunSkippedListener : IDisposable, IJavaObject {
	}

	public class ScanRunSkippedEventArgs : global::System.EventArgs
	{
	}

	[global::Android.Runtime.Register ("mono/io/pelmerel/plugin/ScanRunSkippedListenerImplementor")]
	internal sealed class IScanRunSkippedListenerImplementor : global::Java.Lang.Object, global::IO.Pelmerel.Plugin.IScanRunSkippedListener {

		object sender;

		/// <summary>
		/// Creates the Java peer of type mono/io/pelmerel/plugin/ScanRunSkippedListenerImplementor
		/// in two steps: StartCreateInstance allocates it, and FinishCreateInstance on Handle runs
		/// its no-argument constructor.
		/// </summary>
		public IScanRunSkippedListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/plugin/ScanRunSkippedListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::IO.Pelmerel.Plugin.ScanRunSkippedEventArgs> Handler;

		internal static bool __IsEmpty (global::IO.Pelmerel.Plugin.IScanRunSkippedListenerImplementor value)
		{
			// True when no handler is attached. The value passed in must not be null.
			return value.Handler == null;
		}
	}
}
