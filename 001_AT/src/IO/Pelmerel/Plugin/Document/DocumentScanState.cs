/*
 * Exposes a Java enum of document-scan states to .NET through JNI. ValueOf and Values call the
 * enum's static methods, and each static property reads one enum constant from the Java class. All
 * of them share one lazily resolved class handle, and each member caches its own method or field
 * ID in a static field. Every Java reference they return is wrapped with TransferLocalRef, so the
 * wrapper takes ownership and callers have nothing to free.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Plugin.Document {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']"
	[Register ("io/pelmerel/plugin/document/DocumentScanState", DoNotGenerateAcw=true)]
	public sealed class DocumentScanState : global::Java.Lang.Enum {


		/// <summary>
		/// Cached JNI class handle: FindClass fills it through the ref argument on first use and
		/// reuses it on later calls.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/document/DocumentScanState", ref java_class_handle);
			}
		}

		/// <summary>
		/// These overrides return this enum's own Java class and .NET type, so the base wrapper
		/// binds to DocumentScanState rather than to java.lang.Enum.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DocumentScanState); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that handle.
		/// </summary>
		internal DocumentScanState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/document/DocumentScanState;", "")]
		public static unsafe DocumentScanState ValueOf (string name)
		{
			// The method ID is looked up only on the first call and then reused; zero means it has
			// not been resolved yet.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/document/DocumentScanState;");
			// The Java copy of name is a local reference, and the finally block deletes it whether
			// the call returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// separate delete is needed for the result.
				var __rm = global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/pelmerel/plugin/document/DocumentScanState;", "")]
		public static DocumentScanState[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/document/DocumentScanState;");
			// GetArray turns the returned Java array into a .NET array of DocumentScanState
			// wrappers and takes ownership of the array reference.
			return (DocumentScanState[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (DocumentScanState));
		}

		static IntPtr CORNER_DETECTION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']/field[@name='CORNER_DETECTION']"
		[Register ("CORNER_DETECTION")]
		public static DocumentScanState CornerDetection {
			get {
				// Each constant property caches only its field ID; it reads the field value from
				// Java and builds a new wrapper on every access.
				if (CORNER_DETECTION_jfieldId == IntPtr.Zero)
					CORNER_DETECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CORNER_DETECTION", "Lio/pelmerel/plugin/document/DocumentScanState;");
				return global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.GetStaticObjectField (class_ref, CORNER_DETECTION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr IMAGE_TRANSFORM_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']/field[@name='IMAGE_TRANSFORM']"
		[Register ("IMAGE_TRANSFORM")]
		public static DocumentScanState ImageTransform {
			get {
				if (IMAGE_TRANSFORM_jfieldId == IntPtr.Zero)
					IMAGE_TRANSFORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE_TRANSFORM", "Lio/pelmerel/plugin/document/DocumentScanState;");
				return global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.GetStaticObjectField (class_ref, IMAGE_TRANSFORM_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PICTURE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']/field[@name='PICTURE']"
		[Register ("PICTURE")]
		public static DocumentScanState Picture {
			get {
				if (PICTURE_jfieldId == IntPtr.Zero)
					PICTURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PICTURE", "Lio/pelmerel/plugin/document/DocumentScanState;");
				return global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.GetStaticObjectField (class_ref, PICTURE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PREVIEW_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanState']/field[@name='PREVIEW']"
		[Register ("PREVIEW")]
		public static DocumentScanState Preview {
			get {
				// The field signature must match the enum's own type descriptor, otherwise
				// GetStaticFieldID cannot find the field.
				if (PREVIEW_jfieldId == IntPtr.Zero)
					PREVIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREVIEW", "Lio/pelmerel/plugin/document/DocumentScanState;");
				return global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.GetStaticObjectField (class_ref, PREVIEW_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
