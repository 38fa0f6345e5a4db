/*
 * Exposes the constants and static helpers of a Java enum to managed code through JNI, so each
 * managed BarcodeFormat is only a wrapper around a Java enum instance. Every property and method
 * here follows one pattern. It resolves the Java class through class_ref, looks up a JNI field or
 * method ID on first use, caches it in a static IntPtr, makes the JNI call, and wraps the returned
 * local reference with GetObject or GetString. The class handle and the IDs are shared by all
 * callers, and this code never clears them once set. Conversion to and from
 * NativeBarcodeScanView.BarcodeFormat is carried out entirely by Java methods.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Plugin.Barcode {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/barcode/BarcodeFormat", DoNotGenerateAcw=true)]
	public sealed class BarcodeFormat : global::Java.Lang.Enum {

		/// <summary>
		/// Zero until class_ref is first read; FindClass stores the class handle through the ref
		/// parameter and returns the stored handle on later calls, so the class is looked up by
		/// name only once.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides the base enum's class_ref, so every lookup in this class targets
		/// the Java BarcodeFormat class and not java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/barcode/BarcodeFormat", ref java_class_handle);
			}
		}

		/// <summary>
		/// Field ID for the AZTEC constant, zero until Aztec is first read; each *_jfieldId field
		/// below plays the same role for its own constant, so reading one constant never resolves
		/// the IDs of the others.
		/// </summary>
		static IntPtr AZTEC_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='AZTEC']"
		[Register ("AZTEC")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Aztec {
			get {
				// The ID is fetched once and then reused. The descriptor string must match the
				// Java field's declared type exactly, or the lookup fails instead of returning an
				// ID.
				if (AZTEC_jfieldId == IntPtr.Zero)
					AZTEC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AZTEC", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				// The field value is read from Java again on every access. TransferLocalRef hands
				// the returned local reference over to GetObject, so the caller has nothing to
				// release.
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, AZTEC_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy-ID pattern as Aztec: the first read of Codabar resolves and stores the ID, and
		/// later reads skip straight to fetching the value.
		/// </summary>
		static IntPtr CODABAR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='CODABAR']"
		[Register ("CODABAR")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Codabar {
			get {
				if (CODABAR_jfieldId == IntPtr.Zero)
					CODABAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODABAR", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODABAR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr CODE_128_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='CODE_128']"
		[Register ("CODE_128")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Code128 {
			get {
				// A zero ID means not yet resolved; after the first lookup succeeds the check is
				// false for the rest of the process.
				if (CODE_128_jfieldId == IntPtr.Zero)
					CODE_128_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_128", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODE_128_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr CODE_39_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='CODE_39']"
		[Register ("CODE_39")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Code39 {
			get {
				if (CODE_39_jfieldId == IntPtr.Zero)
					CODE_39_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_39", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODE_39_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr CODE_93_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='CODE_93']"
		[Register ("CODE_93")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Code93 {
			get {
				if (CODE_93_jfieldId == IntPtr.Zero)
					CODE_93_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_93", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODE_93_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DATA_MATRIX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='DATA_MATRIX']"
		[Register ("DATA_MATRIX")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat DataMatrix {
			get {
				// Field names passed to Java are the upper-case constant names, not the managed
				// property names: DataMatrix reads the Java field DATA_MATRIX.
				if (DATA_MATRIX_jfieldId == IntPtr.Zero)
					DATA_MATRIX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_MATRIX", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, DATA_MATRIX_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr EAN_13_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='EAN_13']"
		[Register ("EAN_13")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Ean13 {
			get {
				if (EAN_13_jfieldId == IntPtr.Zero)
					EAN_13_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EAN_13", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, EAN_13_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr EAN_8_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='EAN_8']"
		[Register ("EAN_8")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Ean8 {
			get {
				if (EAN_8_jfieldId == IntPtr.Zero)
					EAN_8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EAN_8", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, EAN_8_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ITF_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='ITF']"
		[Register ("ITF")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Itf {
			get {
				if (ITF_jfieldId == IntPtr.Zero)
					ITF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ITF", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, ITF_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PDF_417_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='PDF_417']"
		[Register ("PDF_417")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Pdf417 {
			get {
				if (PDF_417_jfieldId == IntPtr.Zero)
					PDF_417_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PDF_417", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, PDF_417_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// QrCode uses the same caching and ownership rules as the other constants.
		/// </summary>
		static IntPtr QR_CODE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='QR_CODE']"
		[Register ("QR_CODE")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat QrCode {
			get {
				if (QR_CODE_jfieldId == IntPtr.Zero)
					QR_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QR_CODE", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, QR_CODE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr RSS_14_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='RSS_14']"
		[Register ("RSS_14")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Rss14 {
			get {
				if (RSS_14_jfieldId == IntPtr.Zero)
					RSS_14_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RSS_14", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, RSS_14_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr RSS_EXPANDED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='RSS_EXPANDED']"
		[Register ("RSS_EXPANDED")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat RssExpanded {
			get {
				if (RSS_EXPANDED_jfieldId == IntPtr.Zero)
					RSS_EXPANDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RSS_EXPANDED", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, RSS_EXPANDED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNKNOWN_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat Unknown {
			get {
				// UNKNOWN is read like any other constant; none of the code shown maps an
				// unrecognised input to it.
				if (UNKNOWN_jfieldId == IntPtr.Zero)
					UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UPC_A_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='UPC_A']"
		[Register ("UPC_A")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat UpcA {
			get {
				if (UPC_A_jfieldId == IntPtr.Zero)
					UPC_A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPC_A", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UPC_A_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UPC_E_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='UPC_E']"
		[Register ("UPC_E")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat UpcE {
			get {
				if (UPC_E_jfieldId == IntPtr.Zero)
					UPC_E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPC_E", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UPC_E_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UPC_EAN_EXTENSION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/field[@name='UPC_EAN_EXTENSION']"
		[Register ("UPC_EAN_EXTENSION")]
		public static IO.Pelmerel.Plugin.Barcode.BarcodeFormat UpcEanExtension {
			get {
				if (UPC_EAN_EXTENSION_jfieldId == IntPtr.Zero)
					UPC_EAN_EXTENSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPC_EAN_EXTENSION", "Lio/pelmerel/plugin/barcode/BarcodeFormat;");
				// The returned wrapper takes over the local reference, as in every constant getter
				// above.
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UPC_EAN_EXTENSION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. It is
		/// internal, so callers outside the assembly obtain values only from the constant
		/// properties, ValueOf, Values or FromBarcodeScanViewBarcodeFormat.
		/// </summary>
		internal BarcodeFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the static Java conversion method, resolved on its first call.
		/// </summary>
		static IntPtr id_fromBarcodeScanViewBarcodeFormat_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/method[@name='fromBarcodeScanViewBarcodeFormat' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.barcode.BarcodeScanView.BarcodeFormat']]"
		[Register ("fromBarcodeScanViewBarcodeFormat", "(Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)Lio/pelmerel/plugin/barcode/BarcodeFormat;", "")]
		public static unsafe IO.Pelmerel.Plugin.Barcode.BarcodeFormat FromBarcodeScanViewBarcodeFormat (AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat barcodeFormat)
		{
			// The signature uses $ because the parameter type is a nested Java class,
			// BarcodeScanView$BarcodeFormat; JNI descriptors name nested classes that way.
			if (id_fromBarcodeScanViewBarcodeFormat_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ == IntPtr.Zero)
				id_fromBarcodeScanViewBarcodeFormat_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ = JNIEnv.GetStaticMethodID (class_ref, "fromBarcodeScanViewBarcodeFormat", "(Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)Lio/pelmerel/plugin/barcode/BarcodeFormat;");
			// The single-argument buffer lives on the stack for the duration of the call, so no
			// managed array is allocated; the JValue carries the Java handle of barcodeFormat.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (barcodeFormat);
			// Java decides which constant corresponds to the scan-view value; the result is
			// wrapped as a managed BarcodeFormat that takes over the returned local reference.
			return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromBarcodeScanViewBarcodeFormat_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Instance-method ID, looked up with GetMethodID instead of GetStaticMethodID because the
		/// method is called on a constant's own Handle.
		/// </summary>
		static IntPtr id_toBarcodeScanViewBarcodeFormat;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/method[@name='toBarcodeScanViewBarcodeFormat' and count(parameter)=0]"
		[Register ("toBarcodeScanViewBarcodeFormat", "()Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;", "")]
		public unsafe AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat ToBarcodeScanViewBarcodeFormat ()
		{
			if (id_toBarcodeScanViewBarcodeFormat == IntPtr.Zero)
				id_toBarcodeScanViewBarcodeFormat = JNIEnv.GetMethodID (class_ref, "toBarcodeScanViewBarcodeFormat", "()Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
			// Asks Java to convert this constant to the nested scan-view enum value and wraps the
			// object returned, taking over its local reference.
			return GetObject<AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.CallObjectMethod  (Handle, id_toBarcodeScanViewBarcodeFormat), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached ID of the Java toString method, shared by all constants.
		/// </summary>
		static IntPtr id_toString;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "")]
		public override unsafe string ToString ()
		{
			// Looked up on this class, so a toString declared by the Java enum is the one reached
			// through JNI's virtual dispatch.
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// The text comes from Java's toString of the constant, not from managed formatting.
			// GetString turns the returned jstring into a .NET string and releases the local
			// reference because of TransferLocalRef.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/barcode/BarcodeFormat;", "")]
		public static unsafe IO.Pelmerel.Plugin.Barcode.BarcodeFormat ValueOf (string name)
		{
			// Resolved once and reused by every later ValueOf call.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/barcode/BarcodeFormat;");
			// Creates a Java copy of name as a JNI local reference that this method owns and must
			// delete.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// Java enum valueOf matches the constant name exactly and is case-sensitive.
				// ValueOf("QR_CODE") returns the QR_CODE constant, the same one QrCode reads.
				// "qr_code" or any unknown name makes Java throw IllegalArgumentException, which
				// reaches the managed caller as an exception.
				return GetObject<IO.Pelmerel.Plugin.Barcode.BarcodeFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both the normal path and when Java throws, so the Java string never
				// outlives the call.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached ID of the static values method.
		/// </summary>
		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeFormat']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/pelmerel/plugin/barcode/BarcodeFormat;", "")]
		public static unsafe IO.Pelmerel.Plugin.Barcode.BarcodeFormat[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/barcode/BarcodeFormat;");
			// Java's values() returns the constants in declaration order in a new array. GetArray
			// copies each element into a managed array of wrappers and releases the array's local
			// reference.
			return (IO.Pelmerel.Plugin.Barcode.BarcodeFormat[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (IO.Pelmerel.Plugin.Barcode.BarcodeFormat));
		}

		/// <summary>
		/// ThresholdType and ThresholdClass tell the base peer code which managed type and which
		/// Java class this wrapper stands for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BarcodeFormat); }
		}

		protected override IntPtr ThresholdClass {
			// Returns the same cached handle as class_ref, so no extra class lookup happens here.
			get { return class_ref; }
		}
}
}
