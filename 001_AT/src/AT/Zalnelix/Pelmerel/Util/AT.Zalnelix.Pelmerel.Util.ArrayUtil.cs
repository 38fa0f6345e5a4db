/*
 * Exposes the static contains helpers of the Java class at/zalnelix/pelmerel/util/ArrayUtil to
 * managed code. Each Contains overload converts the managed array into a new Java array and calls
 * the Java method with the value. It then copies the Java array's contents back into the managed
 * array and frees the local references. The class handle is found on first use and cached in a
 * static field that all members share. Each method ID is cached in its own static field.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ArrayUtil']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/ArrayUtil", DoNotGenerateAcw=true)]
	public class ArrayUtil : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first access and reuses it afterwards. Every
		/// constructor and method lookup in the class goes through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/ArrayUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ArrayUtil); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped. The base records the handle according to
		/// the ownership flag.
		/// </summary>
		protected ArrayUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ArrayUtil']/constructor[@name='ArrayUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ArrayUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already bound to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass needs an instance of its own Java peer class, so it is
				// created from the subclass type with the no-argument signature.
				if (GetType () != typeof (ArrayUtil)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the cached <init> ID is used on the ArrayUtil class. Setting
				// the handle between StartCreateInstance and FinishCreateInstance binds the peer
				// before the Java constructor runs.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_contains_arrayLjava_lang_Object_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ArrayUtil']/method[@name='contains' and count(parameter)=2 and parameter[1][@type='T[]'] and parameter[2][@type='T']]"
		[global::Android.Runtime.Register ("contains", "([Ljava/lang/Object;Ljava/lang/Object;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe bool Contains (global::Java.Lang.Object[] values, global::Java.Lang.Object value)
		{
			// The Java method is generic in T. At the JNI level T[] and T become Object[] and
			// Object, which is why this overload takes Java.Lang.Object values.
			if (id_contains_arrayLjava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_contains_arrayLjava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "contains", "([Ljava/lang/Object;Ljava/lang/Object;)Z");
			// Creates a new Java array holding the managed elements.
			IntPtr native_values = JNIEnv.NewArray<Java.Lang.Object> (values);
			// The value needs its own local reference, which is freed in the finally block.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_values);
				__args [1] = new JValue (native_value);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_contains_arrayLjava_lang_Object_Ljava_lang_Object_, __args);
				return __ret;
			} finally {
				// The copy-back and delete run only when values is non-null. Copying back means
				// any change the Java side makes to the array shows up in the caller's managed
				// array.
				if (values != null) {
					JNIEnv.CopyArray<Java.Lang.Object>(native_values, values);
					JNIEnv.DeleteLocalRef (native_values);
				}
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_contains_arrayFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ArrayUtil']/method[@name='contains' and count(parameter)=2 and parameter[1][@type='float[]'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("contains", "([FF)Z", "")]
		public static unsafe bool Contains (float[] values, float value)
		{
			if (id_contains_arrayFF == IntPtr.Zero)
				id_contains_arrayFF = JNIEnv.GetStaticMethodID (class_ref, "contains", "([FF)Z");
			// For values {4, 7, 9} this builds a three-element Java float array. The float value
			// goes into the second JValue directly, so no reference has to be freed for it.
			IntPtr native_values = JNIEnv.NewArray (values);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_values);
				__args [1] = new JValue (value);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_contains_arrayFF, __args);
				return __ret;
			} finally {
				if (values != null) {
					JNIEnv.CopyArray (native_values, values);
					JNIEnv.DeleteLocalRef (native_values);
				}
			}
		}

		static IntPtr id_contains_arrayII;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ArrayUtil']/method[@name='contains' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("contains", "([II)Z", "")]
		public static unsafe bool Contains (int[] values, int value)
		{
			if (id_contains_arrayII == IntPtr.Zero)
				id_contains_arrayII = JNIEnv.GetStaticMethodID (class_ref, "contains", "([II)Z");
			// Works like the float overload but with a Java int array. Only the array's local
			// reference is freed afterwards.
			IntPtr native_values = JNIEnv.NewArray (values);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_values);
				__args [1] = new JValue (value);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_contains_arrayII, __args);
				return __ret;
			} finally {
				if (values != null) {
					JNIEnv.CopyArray (native_values, values);
					JNIEnv.DeleteLocalRef (native_values);
				}
			}
		}

	}
}
