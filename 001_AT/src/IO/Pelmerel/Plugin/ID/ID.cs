/*
 * Wraps an abstract Java class as a managed type whose one bound method, ParseDateObject, sends a
 * string to the Java parseDateObject method and returns the resulting java.util.Date. Managed
 * calls go out through cached JNI method IDs. Java calls on a managed override come back in
 * through a callback delegate that is registered for the method. IDInvoker supplies a concrete
 * wrapper for Java instances of the abstract class, and its ThresholdType decides whether calls
 * dispatch virtually.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Plugin.ID {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='ID']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/ID", DoNotGenerateAcw=true)]
	public abstract class ID : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class reference, filled by FindClass on first use of class_ref and reused
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/id/ID", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type of this
		/// binding. Bound methods compare the runtime type with ThresholdType to choose a virtual
		/// or a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ID); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected ID (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='ID']/constructor[@name='ID' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ID () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object and is running the
			// managed constructor, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Because the class is abstract, the runtime type is a managed subclass, so the
				// Java class registered for that subclass is created through its no-argument
				// constructor.
				if (GetType () != typeof (ID)) {
					// Creation is split into start and finish so the handle is attached to this
					// wrapper before the Java constructor runs and can call back into it.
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

		/// <summary>
		/// Callback delegate, built once by the handler named in the Register attribute and used
		/// when Java calls parseDateObject on an object whose managed class overrides
		/// ParseDateObject.
		/// </summary>
		static Delegate cb_parseDateObject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseDateObject_Ljava_lang_String_Handler ()
		{
			if (cb_parseDateObject_Ljava_lang_String_ == null)
				cb_parseDateObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseDateObject_Ljava_lang_String_);
			return cb_parseDateObject_Ljava_lang_String_;
		}

		static IntPtr n_ParseDateObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java caller keeps ownership of both incoming references, hence DoNotTransfer.
			// The Date is returned as a new local reference that Java owns.
			global::IO.Pelmerel.Plugin.ID.ID __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.ID> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ParseDateObject (p0));
		}
#pragma warning restore 0169

		static IntPtr id_parseDateObject_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='ID']/method[@name='parseDateObject' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parseDateObject", "(Ljava/lang/String;)Ljava/util/Date;", "GetParseDateObject_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Java.Util.Date ParseDateObject (string p0)
		{
			if (id_parseDateObject_Ljava_lang_String_ == IntPtr.Zero)
				id_parseDateObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parseDateObject", "(Ljava/lang/String;)Ljava/util/Date;");
			// The string becomes a Java local reference, and the finally block deletes it even if
			// the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Java.Util.Date __ret;
				// Example: an IDInvoker reports ThresholdType IDInvoker, so the call is virtual
				// and reaches the Java object's own implementation. A managed subclass Foo still
				// reports ThresholdType ID, so it calls ID's Java implementation non-virtually,
				// and an override that calls base does not loop back into itself.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_parseDateObject_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseDateObject", "(Ljava/lang/String;)Ljava/util/Date;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	/// <summary>
	/// Concrete wrapper for a Java object of the abstract ID type, built from its handle. Its
	/// ThresholdType equals its runtime type, so ParseDateObject dispatches virtually in Java.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/ID", DoNotGenerateAcw=true)]
	internal class IDInvoker : ID {

		public IDInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDInvoker); }
		}

	}
}
