/*
 * Makes the constants and static methods of a Java enum nested in FlashViewConfig usable from
 * managed code through JNI. Every member resolves the Java class through class_ref, which keeps
 * the class handle in java_class_handle. Each member then looks up a field or method ID once and
 * keeps it in a static, so later calls skip the lookup. The constant properties read the Java
 * static field on each access. The factory methods marshal their argument, call the Java static
 * method and wrap the returned object. The values and the mapping logic live in the Java class;
 * this type only carries references across.
 */
using System;
using Android.Runtime;


namespace IO.Pelmerel.View
{
	public partial class FlashViewConfig
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashAlignment']"
		[global::Android.Runtime.Register ("io/pelmerel/view/FlashViewConfig$FlashAlignment", DoNotGenerateAcw=true)]
		public sealed class FlashAlignment : global::Java.Lang.Enum {
	
			/// <summary>
			/// Holds the JNI field ID for BOTTOM, and zero means it has not been looked up yet. A
			/// field ID stays valid while the class is loaded, so one lookup serves every later
			/// read. Two threads racing here both store the same ID.
			/// </summary>
			static IntPtr BOTTOM_jfieldId;
	
			[Register ("BOTTOM")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment Bottom {
				get {
					// The descriptor passed with the name must match the Java field's declared
					// type exactly, or the lookup fails. Every constant here uses the enum's own
					// type descriptor.
					if (BOTTOM_jfieldId == IntPtr.Zero)
						BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
					// The static field read returns a new local reference. TransferLocalRef hands
					// it to the wrapper so it is released there instead of piling up in the
					// current JNI frame. The property does not store the result, so every access
					// crosses JNI again.
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			/// <summary>
			/// The remaining constants follow the same pattern as Bottom; only the Java field name
			/// and the static that caches its ID differ.
			/// </summary>
			private static IntPtr BOTTOM_LEFT_jfieldId;
	
			[Register ("BOTTOM_LEFT")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment BottomLeft {
				get {
					if (BOTTOM_LEFT_jfieldId == IntPtr.Zero)
						BOTTOM_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_LEFT", "Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_LEFT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			static IntPtr BOTTOM_RIGHT_jfieldId;
	
			[Register ("BOTTOM_RIGHT")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment BottomRight {
				get {
					if (BOTTOM_RIGHT_jfieldId == IntPtr.Zero)
						BOTTOM_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_RIGHT", "Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_RIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			private static IntPtr TOP_jfieldId;
	
			[Register ("TOP")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment Top {
				get {
					if (TOP_jfieldId == IntPtr.Zero)
						TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			static IntPtr TOP_LEFT_jfieldId;
	
			[Register ("TOP_LEFT")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment TopLeft {
				get {
					if (TOP_LEFT_jfieldId == IntPtr.Zero)
						TOP_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_LEFT", "Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_LEFT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
	
			private static IntPtr TOP_RIGHT_jfieldId;
	
			[Register ("TOP_RIGHT")]
			public static global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment TopRight {
				get {
					if (TOP_RIGHT_jfieldId == IntPtr.Zero)
						TOP_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_RIGHT", "Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_RIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Global reference to the Java class, filled on the first class_ref read and reused
			/// afterwards. Every member of this nested type shares it, but it is separate from
			/// FlashViewConfig's own handle.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// The slash-separated name with a dollar sign is the JNI form of a nested Java class.
			/// Both the outer and the inner name must match the Java side, or every lookup in this
			/// type fails.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/view/FlashViewConfig$FlashAlignment", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base wrapper which Java class and which
			/// managed type this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FlashAlignment); }
			}

			/// <summary>
			/// Used when an existing Java reference is wrapped, for example by the GetObject calls
			/// in this type. transfer says whether the wrapper takes over that reference.
			/// </summary>
			internal FlashAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_fromInt_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashAlignment']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment FromInt (int pos)
			{
				// The method ID is cached the same way as the field IDs. The descriptor, with (I)
				// followed by the return type, selects the static overload that takes one int.
				if (id_fromInt_I == IntPtr.Zero)
					id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
				const string __id = "fromInt.(I)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;";
				try {
					JValue* __args = stackalloc JValue [1];
					// pos travels to Java as a JNI int. How it maps to a constant, and what
					// happens for a number with no match, is decided entirely by the Java fromInt.
					__args [0] = new JValue (pos);
					var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (__rm, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static IntPtr id_fromString_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashAlignment']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromString", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment FromString (string flashPos)
			{
				if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
					id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
				const string __id = "fromString.(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;";
				// The managed string is copied into a new Java string local reference. The finally
				// block deletes it whether the call returns or throws.
				IntPtr native_flashPos = JNIEnv.NewString (flashPos);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_flashPos);
					var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (__rm, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_flashPos);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
				const string __id = "valueOf.(Ljava/lang/String;)Lio/pelmerel/view/FlashViewConfig$FlashAlignment;";
				// Java's enum valueOf compares against constant names exactly and
				// case-sensitively. "TOP_LEFT" returns the TopLeft constant, while "TopLeft" makes
				// Java throw IllegalArgumentException, which is raised from the call below.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (__rm, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig.FlashAlignment']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/pelmerel/view/FlashViewConfig$FlashAlignment;", "")]
			public static unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");
				const string __id = "values.()[Lio/pelmerel/view/FlashViewConfig$FlashAlignment;";
				try {
					// Java's values() returns a fresh array in declaration order on every call.
					// GetArray turns it into a managed array of wrappers and releases the array's
					// local reference, so changing the result does not affect the enum.
					return (global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment));
				} finally {
				}
			}

		}
	}
}
