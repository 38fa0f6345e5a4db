/*
 * Wraps a Java object that implements the IdResultListener interface so .NET code can call it as
 * IIdResultListener. The constructor first checks that the handle is an instance of the interface.
 * It then keeps a global reference to the object's actual class for method lookups, and Dispose
 * releases that reference. OnResult calls the Java method through JNI, while n_OnResult receives
 * calls from Java and routes them to OnResult on the .NET object behind the handle.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.ID
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.id']/interface[@name='IdResultListener']"
	[Register ("io/pelmerel/xamarin/support/plugins/id/IdResultListener", DoNotGenerateAcw=true)]
	internal class IIdResultListenerInvoker : global::Java.Lang.Object, IIdResultListener {

		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/id/IdResultListener");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IIdResultListenerInvoker); }
		}

		/// <summary>
		/// Holds a global reference to the wrapped object's actual class rather than the interface,
		/// so method IDs match that class; ThresholdClass returns it.
		/// </summary>
		IntPtr class_ref;

		public static new IIdResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IIdResultListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong type throws
			// InvalidCastException naming both classes instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.xamarin.support.plugins.id.IdResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after release keeps a repeated Dispose from deleting the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IIdResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Only the global copy is kept, so the local reference is freed at once.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_;
#pragma warning disable 0169
		/// <summary>
		/// The native callback delegate is built on first request and cached for reuse.
		/// </summary>
		static Delegate GetOnResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_Handler ()
		{
			if (cb_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_ == null)
				cb_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_);
			return cb_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_;
		}

		static void n_OnResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// This is called from Java. DoNotTransfer leaves ownership of both incoming references
			// with the caller.
			global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_;
		public unsafe void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult p0)
		{
			// The method ID is cached per instance because it is resolved against this object's
			// own class.
			if (id_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_ == IntPtr.Zero)
				id_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lio/pelmerel/xamarin/support/plugins/id/IdScanResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lio_pelmerel_xamarin_support_plugins_id_IdScanResult_, __args);
		}

	}
}
