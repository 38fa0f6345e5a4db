/*
 * Lets managed code call init(Context, JSONObject) on a Java object implementing the view-config
 * interface, and lets Java call a managed implementation of it. Outgoing calls resolve the method
 * ID on the instance's class on first use and invoke it over JNI with both arguments. Incoming
 * calls reach the static n_ callback through a delegate built on demand, which wraps the context
 * and JSON handles without taking ownership and forwards them to the managed Init. Construction
 * checks the handle's type and holds a global class reference until Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace IO.Pelmerel.View {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.view']/interface[@name='IPelmerelViewConfig']"
	[Register ("io/pelmerel/view/IPelmerelViewConfig", DoNotGenerateAcw=true)]
	internal class IPelmerelViewConfigInvoker : global::Java.Lang.Object, IPelmerelViewConfig {

		/// <summary>
		/// Looked up once when the type is initialized and used only by Validate for type checks.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/view/IPelmerelViewConfig");

		/// <summary>
		/// Global reference to the instance's concrete class, needed for method lookups until
		/// Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPelmerelViewConfigInvoker); }
		}

		public static new IPelmerelViewConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPelmerelViewConfig> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor, so a mismatched handle throws
		/// InvalidCastException with its real class name and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.view.IPelmerelViewConfig"));
			return handle;
		}

		/// <summary>
		/// class_ref is set to zero after deletion so repeated disposal does not free the global
		/// reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPelmerelViewConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference that is only valid in the current JNI
			// frame; it is made global, then the local is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_init_Landroid_content_Context_Lorg_json_JSONObject_;
		/// <summary>
		/// Creates the marshalling delegate on the first request and reuses it on later ones.
		/// </summary>
		static Delegate GetInit_Landroid_content_Context_Lorg_json_JSONObject_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lorg_json_JSONObject_ == null)
				cb_init_Landroid_content_Context_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Landroid_content_Context_Lorg_json_JSONObject_);
			return cb_init_Landroid_content_Context_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// All three handles stay owned by Java (DoNotTransfer); the managed Init receives wrapped
		/// Context and JSONObject instances.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_json)
		{
			global::IO.Pelmerel.View.IPelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.IPelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context  context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.Init (context, json);
		}

		/// <summary>
		/// Zero until the first Init call resolves it by name and JNI signature against class_ref
		/// and caches it.
		/// </summary>
		IntPtr id_init_Landroid_content_Context_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/interface[@name='IPelmerelViewConfig']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		public unsafe void Init (global::Android.Content.Context context, global::Org.Json.JSONObject json)
		{
			if (id_init_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lorg/json/JSONObject;)V");
			// Two stack slots, in parameter order: context first, then json.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (json);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_init_Landroid_content_Context_Lorg_json_JSONObject_, __args);
		}
	}
}
