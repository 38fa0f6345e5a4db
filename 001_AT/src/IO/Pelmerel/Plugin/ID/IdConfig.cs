/*
 * Wraps an abstract Java configuration class that exposes only a no-argument constructor and no
 * bound methods. A managed subclass creates its Java counterpart through that constructor.
 * IdConfigInvoker wraps Java instances received by handle, such as the one returned from
 * IdScanPlugin.IdConfig.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Plugin.ID {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdConfig']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/IdConfig", DoNotGenerateAcw=true)]
	public abstract class IdConfig : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/id/IdConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IdConfig); }
		}

		protected IdConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdConfig']/constructor[@name='IdConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IdConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached, as when the Java side built this
			// object first.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The runtime type is a subclass of this abstract class, so the Java class
				// registered for that subclass is created, and its constructor then runs on the
				// attached handle.
				if (GetType () != typeof (IdConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}

	/// <summary>
	/// Concrete wrapper for Java instances of the abstract class, built from a handle and an
	/// ownership flag.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/IdConfig", DoNotGenerateAcw=true)]
	internal class IdConfigInvoker : IdConfig {

		public IdConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (IdConfigInvoker); }
		}
	}
}
