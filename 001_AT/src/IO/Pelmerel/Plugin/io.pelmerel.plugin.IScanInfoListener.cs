/*
 * Lets managed code call a Java ScanInfoListener it holds only by handle, and lets Java call a
 * managed listener. The invoker checks the handle's type before the base wraps it, keeps a global
 * reference to the object's runtime class for method lookups, and releases that reference on
 * dispose. Calls from Java enter through the static n_OnInfo path, which wraps both handles
 * without taking ownership and calls OnInfo on the managed object.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanInfoListener']"
	[Register ("io/pelmerel/plugin/ScanInfoListener", DoNotGenerateAcw=true)]
	internal class IScanInfoListenerInvoker : Java.Lang.Object, IScanInfoListener {

		/// <summary>
		/// Class of the Java interface, resolved once when the type is first used and read only by
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/plugin/ScanInfoListener");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IScanInfoListenerInvoker); }
		}

		IntPtr class_ref;

		public static new IScanInfoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IScanInfoListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, because it is that constructor's argument, so a handle
		/// of the wrong type throws InvalidCastException before any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.plugin.ScanInfoListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IScanInfoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives this call, then
			// freed so the JNI local reference table does not fill.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onInfo_Lio_pelmerel_plugin_ScanInfo_;
#pragma warning disable 0169
		static Delegate GetOnInfo_Lio_pelmerel_plugin_ScanInfo_Handler ()
		{
			if (cb_onInfo_Lio_pelmerel_plugin_ScanInfo_ == null)
				cb_onInfo_Lio_pelmerel_plugin_ScanInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInfo_Lio_pelmerel_plugin_ScanInfo_);
			return cb_onInfo_Lio_pelmerel_plugin_ScanInfo_;
		}

		static void n_OnInfo_Lio_pelmerel_plugin_ScanInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_info)
		{
			global::IO.Pelmerel.Plugin.IScanInfoListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanInfoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.ScanInfo info = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ScanInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.OnInfo (info);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance field, because the method is looked up on class_ref, the object's own runtime
		/// class, which can differ between instances.
		/// </summary>
		IntPtr id_onInfo_Lio_pelmerel_plugin_ScanInfo_;
		public unsafe void OnInfo (global::IO.Pelmerel.Plugin.ScanInfo info)
		{
			if (id_onInfo_Lio_pelmerel_plugin_ScanInfo_ == IntPtr.Zero)
				id_onInfo_Lio_pelmerel_plugin_ScanInfo_ = JNIEnv.GetMethodID (class_ref, "onInfo", "(Lio/pelmerel/plugin/ScanInfo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (info);
			JNIEnv.CallVoidMethod (Handle, id_onInfo_Lio_pelmerel_plugin_ScanInfo_, __args);
		}

	}
}
