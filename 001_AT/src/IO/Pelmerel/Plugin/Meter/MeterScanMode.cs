/*
 * Exposes a Java enum to .NET as a sealed wrapper, and every member reaches the Java class through
 * class_ref and JNI. Each constant property and each method looks up its JNI field or method ID
 * once, keeps it in a static IntPtr, and then reads the Java value again on every call. The
 * returned local reference is wrapped as a MeterScanMode by Java.Lang.Object.GetObject.
 * FromEnergyScanMode, ValueOf and Values are static calls against the class, while
 * ToEnergyScanMode and ToLicenseStringIdentifier run on the Java object behind Handle.
 */
using System;
using System.Text;
using Android.Runtime;
using IO.Pelmerel.Plugin;

namespace IO.Pelmerel.Plugin.Meter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/meter/MeterScanMode", DoNotGenerateAcw=true)]
	public sealed class MeterScanMode : global::Java.Lang.Enum {


		/// <summary>
		/// JNI field ID for the ANALOG_METER constant, where IntPtr.Zero means it has not been
		/// looked up yet; one lookup then serves every later read.
		/// </summary>
		static IntPtr ANALOG_METER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='ANALOG_METER']"
		[Register ("ANALOG_METER")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode AnalogMeter {
			get {
				// Only the first read pays for GetStaticFieldID. The name and the type signature
				// must match the Java field exactly, or the lookup fails at runtime rather than at
				// build time.
				if (ANALOG_METER_jfieldId == IntPtr.Zero)
					ANALOG_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANALOG_METER", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				// The static field is read again on each access instead of being stored in .NET.
				// TransferLocalRef hands the local reference to GetObject, which returns a wrapper
				// for that Java object and takes care of releasing the reference, so repeated
				// reads don't pile up local references.
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, ANALOG_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same lazy-ID pattern as AnalogMeter. Each constant owns its ID field, so
		/// adding a constant needs a new static field as well as the exact Java field name.
		/// </summary>
		static IntPtr AUTO_ANALOG_DIGITAL_METER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='AUTO_ANALOG_DIGITAL_METER']"
		[Register ("AUTO_ANALOG_DIGITAL_METER")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode AutoAnalogDigitalMeter {
			get {
				if (AUTO_ANALOG_DIGITAL_METER_jfieldId == IntPtr.Zero)
					AUTO_ANALOG_DIGITAL_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO_ANALOG_DIGITAL_METER", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_ANALOG_DIGITAL_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr BARCODE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='BARCODE']"
		[Register ("BARCODE")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode Barcode {
			get {
				if (BARCODE_jfieldId == IntPtr.Zero)
					BARCODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BARCODE", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, BARCODE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DIAL_METER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='DIAL_METER']"
		[Register ("DIAL_METER")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode DialMeter {
			get {
				if (DIAL_METER_jfieldId == IntPtr.Zero)
					DIAL_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIAL_METER", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, DIAL_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DIGITAL_METER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='DIGITAL_METER']"
		[Register ("DIGITAL_METER")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode DigitalMeter {
			get {
				if (DIGITAL_METER_jfieldId == IntPtr.Zero)
					DIGITAL_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIGITAL_METER", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, DIGITAL_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DOT_MATRIX_METER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='DOT_MATRIX_METER']"
		[Register ("DOT_MATRIX_METER")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode DotMatrixMeter {
			get {
				if (DOT_MATRIX_METER_jfieldId == IntPtr.Zero)
					DOT_MATRIX_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOT_MATRIX_METER", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, DOT_MATRIX_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr HEAT_METER_4_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='HEAT_METER_4']"
		[Register ("HEAT_METER_4")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode HeatMeter4 {
			get {
				if (HEAT_METER_4_jfieldId == IntPtr.Zero)
					HEAT_METER_4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAT_METER_4", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, HEAT_METER_4_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// HeatMeter4, HeatMeter5 and HeatMeter6 differ only in the Java field name passed to
		/// GetStaticFieldID, and each keeps a separate cached ID.
		/// </summary>
		static IntPtr HEAT_METER_5_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='HEAT_METER_5']"
		[Register ("HEAT_METER_5")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode HeatMeter5 {
			get {
				if (HEAT_METER_5_jfieldId == IntPtr.Zero)
					HEAT_METER_5_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAT_METER_5", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, HEAT_METER_5_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr HEAT_METER_6_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='HEAT_METER_6']"
		[Register ("HEAT_METER_6")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode HeatMeter6 {
			get {
				if (HEAT_METER_6_jfieldId == IntPtr.Zero)
					HEAT_METER_6_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAT_METER_6", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, HEAT_METER_6_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr SERIAL_NUMBER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/field[@name='SERIAL_NUMBER']"
		[Register ("SERIAL_NUMBER")]
		public static global::IO.Pelmerel.Plugin.Meter.MeterScanMode SerialNumber {
			get {
				if (SERIAL_NUMBER_jfieldId == IntPtr.Zero)
					SERIAL_NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERIAL_NUMBER", "Lio/pelmerel/plugin/meter/MeterScanMode;");
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.GetStaticObjectField (class_ref, SERIAL_NUMBER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Global reference to the Java class, filled in on the first class_ref read and shared by
		/// every member of this wrapper.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its JNI name only while java_class_handle is
				// still zero and stores the result through the ref parameter, so later reads
				// return the cached handle.
				return JNIEnv.FindClass ("io/pelmerel/plugin/meter/MeterScanMode", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// .NET type this wrapper stands for; because the class is sealed, no subclass can change
		/// them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MeterScanMode); }
		}

		/// <summary>
		/// Runs when an existing Java reference is wrapped, for example by GetObject on a constant
		/// or on a method result. Being internal, it keeps code outside this assembly from building
		/// instances.
		/// </summary>
		internal MeterScanMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_fromEnergyScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/method[@name='fromEnergyScanMode' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.energy.EnergyScanView.ScanMode']]"
		[Register ("fromEnergyScanMode", "(Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;)Lio/pelmerel/plugin/meter/MeterScanMode;", "")]
		public static unsafe global::IO.Pelmerel.Plugin.Meter.MeterScanMode FromEnergyScanMode (global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode scanMode)
		{
			// Static method ID, looked up once like the field IDs. In the signature the nested
			// Java type is written EnergyScanView$ScanMode, which is the JNI form of an inner
			// class name.
			if (id_fromEnergyScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ == IntPtr.Zero)
				id_fromEnergyScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ = JNIEnv.GetStaticMethodID (class_ref, "fromEnergyScanMode", "(Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;)Lio/pelmerel/plugin/meter/MeterScanMode;");
			// A single stack-allocated JValue holds the one argument, built from the scanMode
			// wrapper's Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (scanMode);
			return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode>(JNIEnv.CallStaticObjectMethod  (class_ref, id_fromEnergyScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_toEnergyScanMode;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/method[@name='toEnergyScanMode' and count(parameter)=0]"
		[Register ("toEnergyScanMode", "()Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;", "")]
		public global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode ToEnergyScanMode ()
		{
			// This is an instance method, so the ID comes from GetMethodID, and the call is made
			// on this object's Handle rather than on class_ref.
			if (id_toEnergyScanMode == IntPtr.Zero)
				id_toEnergyScanMode = JNIEnv.GetMethodID (class_ref, "toEnergyScanMode", "()Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
			// The returned local reference is owned by the resulting ScanMode wrapper, the same
			// ownership rule the constant getters use.
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toEnergyScanMode), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_toLicenseStringIdentifier;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/method[@name='toLicenseStringIdentifier' and count(parameter)=0]"
		[Register ("toLicenseStringIdentifier", "()Ljava/lang/String;", "")]
		public string ToLicenseStringIdentifier ()
		{
			if (id_toLicenseStringIdentifier == IntPtr.Zero)
				id_toLicenseStringIdentifier = JNIEnv.GetMethodID (class_ref, "toLicenseStringIdentifier", "()Ljava/lang/String;");
			// GetString converts the returned Java string into a .NET string, and with
			// TransferLocalRef it also releases the local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toLicenseStringIdentifier), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/meter/MeterScanMode;", "")]
		public static unsafe global::IO.Pelmerel.Plugin.Meter.MeterScanMode ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/meter/MeterScanMode;");
			// NewString creates a local reference to a new Java string. The finally block releases
			// it whether or not the call succeeds.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// For a Java enum, valueOf matches the exact constant name, such as "BARCODE". A
				// name that matches no constant makes the Java side throw rather than return null.
				global::IO.Pelmerel.Plugin.Meter.MeterScanMode __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode>(JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/pelmerel/plugin/meter/MeterScanMode;", "")]
		public static unsafe global::IO.Pelmerel.Plugin.Meter.MeterScanMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/meter/MeterScanMode;");
			// GetArray turns the returned Java array into a .NET array of MeterScanMode wrappers,
			// typed by the last argument, and takes over the array's local reference. The cast is
			// needed because GetArray returns a plain Array.
			return (global::IO.Pelmerel.Plugin.Meter.MeterScanMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.Plugin.Meter.MeterScanMode));
		}

	}
}
