/*
 * Lets managed code call a Java object that implements the cutout-config-changed listener
 * interface, and lets Java call into a managed implementation of it. Outgoing calls go through
 * OnCutoutConfigChanged, which finds the Java method on the instance's own class and invokes it
 * over JNI. Incoming calls arrive at the static n_ callback, whose delegate is built once on
 * demand, and are forwarded to the managed object behind the handle. The constructor checks the
 * handle's type and keeps a global class reference until Dispose releases it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.View {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.view']/interface[@name='CutoutConfigChangedListener']"
	[Register ("io/pelmerel/view/CutoutConfigChangedListener", DoNotGenerateAcw=true)]
	internal class ICutoutConfigChangedListenerInvoker : global::Java.Lang.Object, ICutoutConfigChangedListener {

		/// <summary>
		/// Looked up once when the type is initialized; Validate checks each incoming handle
		/// against this interface class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/view/CutoutConfigChangedListener");

		/// <summary>
		/// Global reference to the wrapped object's concrete class; method IDs are resolved against
		/// it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICutoutConfigChangedListenerInvoker); }
		}

		public static new ICutoutConfigChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICutoutConfigChangedListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException naming its actual class instead of yielding a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.view.CutoutConfigChangedListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it keeps a second Dispose from freeing the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICutoutConfigChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame, so it
			// is promoted to a global one and the local is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_;
		/// <summary>
		/// Builds the marshalling delegate only on the first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_Handler ()
		{
			if (cb_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ == null)
				cb_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_);
			return cb_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_;
		}

		/// <summary>
		/// Both handles are wrapped with DoNotTransfer, so Java keeps ownership of them; the call
		/// then goes to the managed listener behind native__this.
		/// </summary>
		static void n_OnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutConfig)
		{
			global::IO.Pelmerel.View.ICutoutConfigChangedListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ICutoutConfigChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.View.CutoutConfig cutoutConfig = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (native_cutoutConfig, JniHandleOwnership.DoNotTransfer);
			__this.OnCutoutConfigChanged (cutoutConfig);
		}

		/// <summary>
		/// Zero until the first call, which looks the method up by name and signature on class_ref
		/// and caches the ID for this instance.
		/// </summary>
		IntPtr id_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/interface[@name='CutoutConfigChangedListener']/method[@name='onCutoutConfigChanged' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.CutoutConfig']]"
		public unsafe void OnCutoutConfigChanged (global::IO.Pelmerel.View.CutoutConfig cutoutConfig)
		{
			if (id_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ == IntPtr.Zero)
				id_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ = JNIEnv.GetMethodID (class_ref, "onCutoutConfigChanged", "(Lio/pelmerel/view/CutoutConfig;)V");
			// One stack slot holds the single argument and is released when the method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cutoutConfig);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_, __args);
		}
	}
}
