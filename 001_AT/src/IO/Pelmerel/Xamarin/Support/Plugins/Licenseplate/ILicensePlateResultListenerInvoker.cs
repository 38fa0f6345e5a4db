/*
 * Presents a Java object that implements the license-plate result listener interface as a managed
 * ILicensePlateResultListener. Construction checks the Java object's type, then keeps a global
 * reference to its class for method lookups, and OnResult forwards calls to Java through JNI. In
 * the other direction, the static n_OnResult callback takes a call coming from Java and routes it
 * to the managed object behind the handle. Dispose releases the class reference that the
 * constructor took.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.licenseplate']/interface[@name='LicensePlateResultListener']"
	[Register ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListener", DoNotGenerateAcw=true)]
	internal class ILicensePlateResultListenerInvoker : global::Java.Lang.Object, ILicensePlateResultListener {

		/// <summary>
		/// Global reference to the Java interface itself, resolved once when the type is first
		/// used; it serves only the instance-of check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListener");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILicensePlateResultListenerInvoker); }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. It is taken in the
		/// constructor and released in Dispose, and OnResult looks up its method here rather than
		/// on the interface.
		/// </summary>
		IntPtr class_ref;

		public static ILicensePlateResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILicensePlateResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface raises InvalidCastException, naming both classes, instead of producing a
		/// wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.xamarin.support.plugins.licenseplate.LicensePlateResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is zeroed after deletion so that a second Dispose does not delete it
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILicensePlateResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference. It is promoted to a global one so it stays
			// valid after this call returns, and then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate on first request and caches it, so every registration
		/// shares one wrapper.
		/// </summary>
		static Delegate GetOnResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_Handler ()
		{
			if (cb_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_ == null)
				cb_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_);
			return cb_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_;
		}

		/// <summary>
		/// Entry point for calls from Java. Both handles are mapped to managed objects without
		/// taking ownership, since the references belong to the JNI call, and then OnResult runs on
		/// the managed object.
		/// </summary>
		static void n_OnResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_;
		public unsafe void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult p0)
		{
			// The method ID is cached per instance because it comes from this object's own class
			// reference, not from a shared static one.
			if (id_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_ == IntPtr.Zero)
				id_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lio/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateScanResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateScanResult_, __args);
		}
	}
}
