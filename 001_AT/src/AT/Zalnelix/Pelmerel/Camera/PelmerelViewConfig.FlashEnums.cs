/*
 * Exposes the Java enums FlashAlignment and FlashMode, which are nested in the Java class
 * PelmerelViewConfig, to C# through JNI. Each enum constant is a static property that reads the
 * matching Java static field, and each static method forwards to the Java method of the same name:
 * fromInt, fromString, valueOf or values. Every member first resolves the Java class through
 * class_ref, then looks up its field or method ID on first use and caches it in a static IntPtr,
 * where zero means not yet looked up. Arguments go through a stack-allocated JValue buffer, and
 * each returned Java reference is wrapped in a managed object that takes ownership of it. No call
 * order is needed, because each member resolves everything it uses by itself.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	public partial class PelmerelViewConfig : global::Java.Lang.Object {
		public sealed partial class FlashAlignment : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/field[@name='BOTTOM']"
			[Register ("BOTTOM")]
			public static PelmerelViewConfig.FlashAlignment Bottom {
				// Each read goes back to the Java static field BOTTOM and builds a wrapper from
				// the reference it returns, so nothing but the field ID is kept between reads.
				get {
					// The field is found by name plus type signature only while the cached ID is
					// still zero. A JNI field ID stays valid while the class is loaded, so later
					// reads skip the lookup.
					if (BOTTOM_jfieldId == IntPtr.Zero)
						BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				// GetStaticObjectField hands back a JNI local reference, and TransferLocalRef
				// passes it to the new wrapper, which then releases it. Without that transfer,
				// each read would leave one local reference behind.
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/field[@name='BOTTOM_LEFT']"
			[Register ("BOTTOM_LEFT")]
			public static PelmerelViewConfig.FlashAlignment BottomLeft {
				// BottomLeft has its own cache slot, so reading Bottom first does not spare this
				// property its own lookup.
				get {
					if (BOTTOM_LEFT_jfieldId == IntPtr.Zero)
						BOTTOM_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_LEFT", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_LEFT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/field[@name='BOTTOM_RIGHT']"
			[Register ("BOTTOM_RIGHT")]
			public static PelmerelViewConfig.FlashAlignment BottomRight {
				get {
					if (BOTTOM_RIGHT_jfieldId == IntPtr.Zero)
						BOTTOM_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_RIGHT", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_RIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/field[@name='TOP']"
			[Register ("TOP")]
			public static PelmerelViewConfig.FlashAlignment Top {
				get {
					// The descriptor string must match the Java field's declared type exactly. A
					// wrong descriptor is only caught at runtime, when the field lookup fails.
					if (TOP_jfieldId == IntPtr.Zero)
						TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/field[@name='TOP_LEFT']"
			[Register ("TOP_LEFT")]
			public static PelmerelViewConfig.FlashAlignment TopLeft {
				get {
					if (TOP_LEFT_jfieldId == IntPtr.Zero)
						TOP_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_LEFT", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_LEFT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/field[@name='TOP_RIGHT']"
			[Register ("TOP_RIGHT")]
			public static PelmerelViewConfig.FlashAlignment TopRight {
				get {
					if (TOP_RIGHT_jfieldId == IntPtr.Zero)
						TOP_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_RIGHT", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				// TopRight follows the same lazy lookup and ownership transfer as the other five
				// alignment constants.
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_RIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// FindClass stores the class handle in java_class_handle on the first call and returns
			/// the stored handle after that. Every field and method lookup in this enum goes
			/// through here first.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			/// which managed type this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FlashAlignment); }
			}

			/// <summary>
			/// This is the constructor GetObject uses to wrap a Java handle. The transfer argument
			/// says whether the wrapper takes over the reference or copies it.
			/// </summary>
			internal FlashAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;", "")]
			public static unsafe PelmerelViewConfig.FlashAlignment FromInt (int pos)
			{
				// The method ID is looked up once, by name and the descriptor "(I)" plus the
				// return type, and then kept for every later call.
				if (id_fromInt_I == IntPtr.Zero)
					id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				// The one-slot JValue buffer lives on the stack and disappears when the method
				// returns. That is why the method is marked unsafe, and it means nothing is
				// allocated on the heap for the argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (pos);
				// The Java fromInt decides which constant pos maps to. This wrapper does no range
				// check of its own before making the call.
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;", "")]
			public static unsafe PelmerelViewConfig.FlashAlignment FromString (string flashPos)
			{
				if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
					id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				// The managed string is copied into a new Java string, and the local reference to
				// it must stay alive until the static call returns.
				IntPtr native_flashPos = JNIEnv.NewString (flashPos);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_flashPos);
					return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// The finally block frees the Java string even when the Java call throws. This
					// keeps repeated calls from filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_flashPos);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;", "")]
			public static unsafe PelmerelViewConfig.FlashAlignment ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Java's Enum.valueOf matches the exact constant name, such as "TOP_LEFT", and
					// throws for any name that matches no constant. That Java exception surfaces
					// through this call.
					return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashAlignment']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;", "")]
			public static unsafe PelmerelViewConfig.FlashAlignment[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");
				// Java's values() returns a fresh array in declaration order. GetArray copies it
				// into a managed FlashAlignment array and releases the Java array reference, so
				// changing the result affects nothing on the Java side.
				return (PelmerelViewConfig.FlashAlignment[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (PelmerelViewConfig.FlashAlignment));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']"
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode", DoNotGenerateAcw=true)]
		public sealed class FlashMode : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/field[@name='AUTO']"
			[Register ("AUTO")]
			public static PelmerelViewConfig.FlashMode Auto {
				// FlashMode repeats the same pattern, with its own cached IDs that are separate
				// from the ones in FlashAlignment.
				get {
					if (AUTO_jfieldId == IntPtr.Zero)
						AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				// As in FlashAlignment, ownership of the local reference to the AUTO field's value
				// passes to the wrapper.
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/field[@name='MANUAL']"
			[Register ("MANUAL")]
			public static PelmerelViewConfig.FlashMode Manual {
				get {
					if (MANUAL_jfieldId == IntPtr.Zero)
						MANUAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MANUAL", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashMode> (JNIEnv.GetStaticObjectField (class_ref, MANUAL_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/field[@name='NONE']"
			[Register ("NONE")]
			public static PelmerelViewConfig.FlashMode None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashMode> (JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This stays zero until Auto is first read, and afterwards holds the JNI field ID for
			/// AUTO.
			/// </summary>
			static IntPtr AUTO_jfieldId;

			static IntPtr MANUAL_jfieldId;

			static IntPtr NONE_jfieldId;

			/// <summary>
			/// This holds the class handle that FindClass fills in on first use. It is internal, so
			/// other code in the assembly can read the same handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The class name uses JNI slash form, with a $ for the nested enum, unlike the
					// dotted names in the metadata comments.
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FlashMode); }
			}

			/// <summary>
			/// GetObject calls this to wrap each FlashMode reference that comes back from Java.
			/// </summary>
			internal FlashMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This caches the method ID for fromInt. It is zero until FromInt runs the first time.
			/// </summary>
			static IntPtr id_fromInt_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;", "")]
			public static unsafe PelmerelViewConfig.FlashMode FromInt (int mode)
			{
				if (id_fromInt_I == IntPtr.Zero)
					id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (mode);
				// As with FlashAlignment.FromInt, the Java side decides how the mode number maps
				// to a constant.
				return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// This cache is used by FromString only. ValueOf keeps its own ID because it calls a
			/// different Java method.
			/// </summary>
			static IntPtr id_fromString_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;", "")]
			public static unsafe PelmerelViewConfig.FlashMode FromString (string mode)
			{
				if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
					id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				// The argument is turned into a Java string before the try block, so the finally
				// block only frees a reference that was actually created.
				IntPtr native_mode = JNIEnv.NewString (mode);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_mode);
					return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// The argument's local reference is freed here. The result reference has
					// already been handed to the wrapper through TransferLocalRef.
					JNIEnv.DeleteLocalRef (native_mode);
				}
			}

			/// <summary>
			/// This caches the ID of the Java valueOf, which does an exact match on the constant
			/// name.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;", "")]
			public static unsafe PelmerelViewConfig.FlashMode ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Passing "MANUAL" returns the Manual constant. A name in a different case,
					// such as "manual", is not a constant name, so Java's valueOf throws.
					return global::Java.Lang.Object.GetObject<PelmerelViewConfig.FlashMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// This caches the ID of the Java values() method. It is zero until Values is first
			/// called.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/enum[@name='FlashMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;", "")]
			public static unsafe PelmerelViewConfig.FlashMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");
				// The result holds one element for each FlashMode constant that Java declares, in
				// declaration order, and it is a new managed array on every call.
				return (PelmerelViewConfig.FlashMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (PelmerelViewConfig.FlashMode));
			}

		}
	}
}
