/*
 * Wraps a Java scanning plugin class so managed code can create and configure it, and so managed
 * subclasses can override its callbacks. The constructor builds the Java object either through a
 * cached constructor ID or, for a managed subclass, through that subclass's own Java type. Each
 * overridable method comes as a pair: the managed method calls into Java, and a static n_ method
 * with a lazily created delegate lets Java call back into a managed override. Strings and arrays
 * passed to Java become JNI local references that are released in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Plugin.Barcode {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeScanPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/barcode/BarcodeScanPlugin", DoNotGenerateAcw=true)]
	public class BarcodeScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {

		/// <summary>
		/// Hides the base class handle; FindClass fills it on the first read of class_ref and
		/// reuses it afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/barcode/BarcodeScanPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// When GetType() equals ThresholdType, the methods below make ordinary virtual JNI calls;
		/// otherwise they call this class's Java implementation non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BarcodeScanPlugin); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; no Java constructor runs.
		/// </summary>
		protected BarcodeScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeScanPlugin']/constructor[@name='BarcodeScanPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe BarcodeScanPlugin (global::Android.Content.Context context, string id, string licenseKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when Java
			// created it and the managed peer is being attached, so building another would create
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are JNI local references owned here; the finally block releases them,
			// including on the early return inside try.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);

			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				// A managed subclass has its own Java type, so the instance is created from
				// GetType() and Java dispatches overridden methods to that subclass; creating it
				// from class_ref would yield a plain BarcodeScanPlugin with no link to the
				// overrides.
				if (GetType () != typeof (BarcodeScanPlugin)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
				// Creation is split into Start and Finish so the handle is attached to this
				// managed object before the Java constructor body runs, letting callbacks made
				// during construction find their managed peer.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		static Delegate cb_onFinishedWithOutput_Ljava_lang_Object_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and caches it; the Register attribute on
		/// OnFinishedWithOutput names this method, which is how Java reaches a managed override.
		/// </summary>
		static Delegate GetOnFinishedWithOutput_Ljava_lang_Object_Handler ()
		{
			if (cb_onFinishedWithOutput_Ljava_lang_Object_ == null)
				cb_onFinishedWithOutput_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishedWithOutput_Ljava_lang_Object_);
			return cb_onFinishedWithOutput_Ljava_lang_Object_;
		}

		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the Java caller, hence DoNotTransfer: the wrappers
			// must not delete references they do not own.
			global::IO.Pelmerel.Plugin.Barcode.BarcodeScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Barcode.BarcodeScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override runs if one exists; otherwise it reaches
			// OnFinishedWithOutput below, which calls into Java.
			__this.OnFinishedWithOutput (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		// This method is a temporary workaround until java.lang.Object <--> System.Object mappings are fixed
		// Ideally we'd generate: protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		// https://bugzilla.xamarin.com/show_bug.cgi?id=41734
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The non-virtual branch covers a managed subclass calling base.OnFinishedWithOutput,
			// where a virtual Java call would dispatch back to the managed override and recurse
			// without end. The method ID in that branch is looked up on every call, not cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

		static Delegate cb_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_;
#pragma warning disable 0169
		static Delegate GetSetBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_Handler ()
		{
			// Cached after the first request, like the OnFinishedWithOutput handler.
			if (cb_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_ == null)
				cb_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_);
			return cb_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_;
		}

		static void n_SetBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_formats)
		{
			global::IO.Pelmerel.Plugin.Barcode.BarcodeScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Barcode.BarcodeScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is borrowed, so it is converted with DoNotTransfer and stays owned by
			// the Java caller.
			global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat[] formats = (global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat[]) JNIEnv.GetArray (native_formats, JniHandleOwnership.DoNotTransfer, typeof (global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat));
			__this.SetBarcodeFormats (formats);
			// After the possibly overridden managed method runs, changes it made to the elements
			// are copied back into the Java array; with a null formats there is nothing to copy.
			if (formats != null)
				JNIEnv.CopyArray (formats, native_formats);
		}
#pragma warning restore 0169

		static IntPtr id_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_;
		// This method is a temporary workaround until java.lang.Object <--> System.Object mappings are fixed
		// Ideally we'd generate: public virtual unsafe void SetBarcodeFormats (params global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat[] formats)
		// https://bugzilla.xamarin.com/show_bug.cgi?id=41734
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeScanPlugin']/method[@name='setBarcodeFormats' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.barcode.BarcodeFormat[]']]"
		[Register ("setBarcodeFormats", "([Lio/pelmerel/plugin/barcode/BarcodeFormat;)V", "GetSetBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_Handler")]
		public virtual unsafe void SetBarcodeFormats (params global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat[] formats)
		{
			if (id_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_ == IntPtr.Zero)
				id_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_ = JNIEnv.GetMethodID (class_ref, "setBarcodeFormats", "([Lio/pelmerel/plugin/barcode/BarcodeFormat;)V");
			// NewArray builds a Java array of the constants' handles as a local reference. For
			// example, SetBarcodeFormats(BarcodeFormat.QrCode, BarcodeFormat.Ean13) sends a
			// two-element array; params lets callers list formats without building the array
			// themselves.
			IntPtr native_formats = JNIEnv.NewArray (formats);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_formats);
				// Same virtual or non-virtual choice as in OnFinishedWithOutput, for the same
				// recursion reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBarcodeFormats_arrayLio_pelmerel_plugin_barcode_BarcodeFormat_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBarcodeFormats", "([Lio/pelmerel/plugin/barcode/BarcodeFormat;)V"), __args);
			} finally {
				// Elements are copied back into the caller's array before the local reference is
				// freed, so changes Java made to the array reach the managed caller; when formats
				// is null neither step runs.
				if (formats != null) {
					JNIEnv.CopyArray (native_formats, formats);
					JNIEnv.DeleteLocalRef (native_formats);
				}
			}
		}

	}
}
