/*
 * Binds a second Java enum nested in FlashViewConfig, laid out the same way as FlashAlignment. It
 * keeps a cached class handle and one cached JNI ID per constant or static method, and its
 * wrappers carry each value across JNI. FlashViewConfig.Mode reads and writes instances of this
 * type, so what the constants and factories here return is what that property exchanges with Java.
 */
using System;
using Android.Runtime;


namespace IO.Pelmerel.View
{
	public partial class FlashViewConfig
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashMode']"
		[global::Android.Runtime.Register ("io/pelmerel/view/FlashViewConfig$FlashMode", DoNotGenerateAcw=true)]
		public sealed class FlashMode : global::Java.Lang.Enum {
	
			/// <summary>
			/// Stays zero until Auto is first read, and the cached field ID is reused after that.
			/// Manual and None below keep their own IDs the same way.
			/// </summary>
			static IntPtr AUTO_jfieldId;
	
			[Register ("AUTO")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashMode Auto {
				get {
					if (AUTO_jfieldId == IntPtr.Zero)
						AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lio/pelmerel/view/FlashViewConfig$FlashMode;");
					// Each read fetches the Java static field again and wraps it. TransferLocalRef
					// releases the local reference through the wrapper, so repeated reads do not
					// build up references.
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			static IntPtr MANUAL_jfieldId;
	
			[Register ("MANUAL")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashMode Manual {
				get {
					if (MANUAL_jfieldId == IntPtr.Zero)
						MANUAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MANUAL", "Lio/pelmerel/view/FlashViewConfig$FlashMode;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (JNIEnv.GetStaticObjectField (class_ref, MANUAL_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			static IntPtr NONE_jfieldId;

			[Register ("NONE")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashMode None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lio/pelmerel/view/FlashViewConfig$FlashMode;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This handle is separate from those of FlashAlignment and FlashViewConfig, because
			/// each Java class needs its own reference.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// The dollar sign marks FlashMode as nested in FlashViewConfig in JNI naming. If the
			/// Java class is renamed, every lookup in this type breaks.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/view/FlashViewConfig$FlashMode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FlashMode); }
			}

			/// <summary>
			/// Called when an existing Java FlashMode is wrapped, as in the GetObject calls in this
			/// type and in FlashViewConfig.Mode.
			/// </summary>
			internal FlashMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			static IntPtr id_fromInt_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashMode']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lio/pelmerel/view/FlashViewConfig$FlashMode;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashMode FromInt (int mode)
			{
				// The method ID for the static fromInt is looked up once. Its descriptor pins the
				// overload to a single int parameter.
				if (id_fromInt_I == IntPtr.Zero)
					id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lio/pelmerel/view/FlashViewConfig$FlashMode;");
				const string __id = "fromInt.(I)Lio/pelmerel/view/FlashViewConfig$FlashMode;";
				try {
					JValue* __args = stackalloc JValue [1];
					// mode goes to Java as a JNI int. Which constant it selects, and what happens
					// for a number with no match, is left to the Java fromInt.
					__args [0] = new JValue (mode);
					var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (__rm, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static IntPtr id_fromString_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashMode']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromString", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashMode;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashMode FromString (string mode)
			{
				if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
					id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashMode;");
				const string __id = "fromString.(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashMode;";
				// A Java string is created from mode just for this call. It is deleted in the
				// finally block, so the local reference is freed even when fromString throws.
				IntPtr native_mode = JNIEnv.NewString (mode);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_mode);
					var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (__rm, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_mode);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashMode;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashMode ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashMode;");
				const string __id = "valueOf.(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashMode;";
				// Java's enum valueOf needs the exact constant name. "AUTO" gives Auto, while
				// "auto" makes Java throw IllegalArgumentException, which comes out of the call
				// below.
				var native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (__rm, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/pelmerel/view/FlashViewConfig$FlashMode;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/view/FlashViewConfig$FlashMode;");
				const string __id = "values.()[Lio/pelmerel/view/FlashViewConfig$FlashMode;";
				try {
					// values() returns a new Java array in declaration order. GetArray wraps each
					// element into a managed array and releases the array reference.
					return (global::IO.Pelmerel.View.FlashViewConfig.FlashMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.View.FlashViewConfig.FlashMode));
				} finally {
				}
			}
		}
	}
}
