/*
 * Exposes a Java scanning view class to C#, forwarding each call across JNI to the Java object
 * behind Handle and letting C# subclasses override the Java methods. Calls from C# look up and
 * cache a JNI method ID, pack the arguments into a stack-allocated JValue array, and then dispatch
 * either virtually or, for subclasses, non-virtually on the Java class. Calls from Java arrive
 * through static n_ callbacks, which the runtime locates by the handler names in the Register
 * attributes; they find the managed peer and invoke the virtual C# method. Java strings created
 * for arguments are local references released in finally blocks. The nested ScanMode class wraps
 * the Java enum that the view takes and returns as its scan mode, reading its constants from
 * static fields.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Lang;
using Exception = System.Exception;

namespace AT.Zalnelix.Pelmerel.Modules.Energy {
		/// <summary>
		/// Binds this class to the Java class named here. DoNotGenerateAcw tells the build to emit
		/// no Java wrapper for this type, so instances map onto that existing Java class or a Java
		/// subclass of it.
		/// </summary>
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/energy/EnergyScanView", DoNotGenerateAcw=true)]
	public class NativeEnergyScanView : global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView {
		/// <summary>
		/// Holds the Java class reference once it has been looked up; it starts as IntPtr.Zero. The
		/// 'new' keeps it apart from the base view's handle, so each binding caches its own Java
		/// class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on its first call and returns the cached value
		/// afterwards, so every method ID below is resolved against the same class object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/energy/EnergyScanView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where C# dispatch stops. The methods below compare
		/// GetType() with ThresholdType to choose between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeEnergyScanView); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer states whether
		/// the wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected NativeEnergyScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Constructor ID, fetched once and used only when the object being built is exactly this
		/// type.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeEnergyScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java side created the object first and is now activating
			// its C# peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// The arguments live on the stack only for the duration of the JNI calls below, so no
			// heap allocation or pinning is needed.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// For a C# subclass the Java instance is created from GetType(), so that the matching
			// Java subclass is built and its overrides can reach C#. The cached ID only fits the
			// exact Java class.
			if (GetType () != typeof (NativeEnergyScanView)) {
				// StartCreateInstance allocates the object and FinishCreateInstance runs its
				// constructor. The handle is set between the two calls, so callbacks raised by the
				// Java constructor already find this peer. TransferLocalRef hands the local
				// reference over to the wrapper.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Example: the first time a view of exactly this type is built, the ID is zero and
			// gets fetched; every later construction reuses it.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Same steps as the two-argument constructor, with defStyleAttr passed as a third argument
		/// that matches the trailing I (int) in the signature.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe NativeEnergyScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			__args [2] = new JValue (defStyleAttr);
			// Subclass path, as in the two-argument constructor, using the three-argument
			// signature.
			if (GetType () != typeof (NativeEnergyScanView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// Cached callback delegate. It stays null until the runtime asks for it through
		/// GetGetScanModeHandler, the handler named in the Register attribute on GetScanMode.
		/// </summary>
		static Delegate cb_getScanMode;
#pragma warning disable 169
		/// <summary>
		/// The runtime calls this by name when it registers native methods for a Java subclass, so
		/// C# code does not call it directly. JNINativeWrapper wraps n_GetScanMode so that managed
		/// exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetScanModeHandler ()
		{
			if (cb_getScanMode == null)
				cb_getScanMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanMode);
			return cb_getScanMode;
		}

		/// <summary>
		/// Runs when Java calls getScanMode on an object whose C# class overrides it. It finds the
		/// existing peer without taking ownership of native__this, calls the virtual C# method, and
		/// returns a new local reference that Java can use.
		/// </summary>
		static IntPtr n_GetScanMode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetScanMode ());
		}
#pragma warning restore 169

		/// <summary>
		/// Cached ID for the virtual call; the non-virtual branch looks up its ID on every call
		/// instead.
		/// </summary>
		static IntPtr id_getScanMode;
		[global::Android.Runtime.Register ("getScanMode", "()Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;", "GetGetScanModeHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode GetScanMode ()
		{
			if (id_getScanMode == IntPtr.Zero)
				id_getScanMode = JNIEnv.GetMethodID (class_ref, "getScanMode", "()Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");

			// For exactly this type the call is virtual, so an override in a Java subclass still
			// runs. A C# subclass reaches this method through base.GetScanMode(), and a virtual
			// call would loop back into its override through n_GetScanMode, so the Java class's
			// own method is called non-virtually instead. The wrapper takes ownership of the
			// returned local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.CallObjectMethod  (Handle, id_getScanMode), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanMode", "()Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same callback pattern as getScanMode. The delegate is an Action with four pointers
		/// because the Java method takes two object arguments and returns nothing.
		/// </summary>
		static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_;
#pragma warning disable 169
		static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_Handler ()
		{
			if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_ == null)
				cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_);
			return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_;
		}

		/// <summary>
		/// Converts the incoming Java string and listener into managed values without taking
		/// ownership of their references, which still belong to Java, then calls the possibly
		/// overridden InitPelmerel.
		/// </summary>
		static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_listener)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyResultListener listener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.InitPelmerel (licenseKey, listener);
		}
#pragma warning restore 169

		static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_;
		[global::Android.Runtime.Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/energy/EnergyResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_Handler")]
		public virtual unsafe void InitPelmerel (string licenseKey, global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyResultListener listener)
		{
			if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_ == IntPtr.Zero)
				id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/energy/EnergyResultListener;)V");
			// The key is copied into a new Java string held as a local reference. The garbage
			// collector does not free such references, so the finally block deletes it explicitly.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_licenseKey);
				// The listener is passed by its Java handle, so Java receives the object that the
				// caller holds.
				__args [1] = new JValue (listener);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_energy_EnergyResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/energy/EnergyResultListener;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Callback for setReportingEnabled; the Java boolean arrives already marshalled to a C#
		/// bool.
		/// </summary>
		static Delegate cb_setReportingEnabled_Z;
#pragma warning disable 169
		static Delegate GetSetReportingEnabled_ZHandler ()
		{
			if (cb_setReportingEnabled_Z == null)
				cb_setReportingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReportingEnabled_Z);
			return cb_setReportingEnabled_Z;
		}

		static void n_SetReportingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isReportingEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetReportingEnabled (isReportingEnabled);
		}
#pragma warning restore 169

		static IntPtr id_setReportingEnabled_Z;
		[global::Android.Runtime.Register ("setReportingEnabled", "(Z)V", "GetSetReportingEnabled_ZHandler")]
		public virtual unsafe void SetReportingEnabled (bool isReportingEnabled)
		{
			if (id_setReportingEnabled_Z == IntPtr.Zero)
				id_setReportingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setReportingEnabled", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// A single slot is enough here; JValue stores the bool as a JNI boolean.
			__args [0] = new JValue (isReportingEnabled);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReportingEnabled_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReportingEnabled", "(Z)V"), __args);
		}

		/// <summary>
		/// Callback for setScanMode; the Java enum argument arrives as a raw reference.
		/// </summary>
		static Delegate cb_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_;
#pragma warning disable 169
		static Delegate GetSetScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_Handler ()
		{
			if (cb_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ == null)
				cb_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_);
			return cb_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_;
		}

		static void n_SetScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanMode)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject turns the enum reference into a ScanMode wrapper without taking ownership
			// of it, so Java's reference stays valid after the call.
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode scanMode = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (native_scanMode, JniHandleOwnership.DoNotTransfer);
			__this.SetScanMode (scanMode);
		}
#pragma warning restore 169

		static IntPtr id_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_;
		[global::Android.Runtime.Register ("setScanMode", "(Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;)V", "GetSetScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_Handler")]
		public virtual unsafe void SetScanMode (global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode scanMode)
		{
			if (id_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ == IntPtr.Zero)
				id_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_ = JNIEnv.GetMethodID (class_ref, "setScanMode", "(Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;)V");
			JValue* __args = stackalloc JValue [1];
			// The ScanMode wrapper is passed by its handle, which refers to the Java enum constant
			// it came from.
			__args [0] = new JValue (scanMode);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScanMode_Lat_zalnelix_pelmerel_modules_energy_EnergyScanView_ScanMode_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanMode", "(Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;)V"), __args);
		}

		/// <summary>
		/// Callback for setSerialNumberCharWhitelist; the string is converted before the virtual C#
		/// method runs.
		/// </summary>
		static Delegate cb_setSerialNumberCharWhitelist_Ljava_lang_String_;
#pragma warning disable 169
		static Delegate GetSetSerialNumberCharWhitelist_Ljava_lang_String_Handler ()
		{
			if (cb_setSerialNumberCharWhitelist_Ljava_lang_String_ == null)
				cb_setSerialNumberCharWhitelist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialNumberCharWhitelist_Ljava_lang_String_);
			return cb_setSerialNumberCharWhitelist_Ljava_lang_String_;
		}

		static void n_SetSerialNumberCharWhitelist_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_whiteList)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string whiteList = JNIEnv.GetString (native_whiteList, JniHandleOwnership.DoNotTransfer);
			__this.SetSerialNumberCharWhitelist (whiteList);
		}
#pragma warning restore 169

		/// <summary>
		/// Cached ID for the whitelist setter. The whitelist string is passed to Java as given,
		/// with no checks on this side.
		/// </summary>
		static IntPtr id_setSerialNumberCharWhitelist_Ljava_lang_String_;
		[global::Android.Runtime.Register ("setSerialNumberCharWhitelist", "(Ljava/lang/String;)V", "GetSetSerialNumberCharWhitelist_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSerialNumberCharWhitelist (string whiteList)
		{
			if (id_setSerialNumberCharWhitelist_Ljava_lang_String_ == IntPtr.Zero)
				id_setSerialNumberCharWhitelist_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSerialNumberCharWhitelist", "(Ljava/lang/String;)V");
			// As in InitPelmerel, the temporary Java string must be deleted whatever the outcome of
			// the call.
			IntPtr native_whiteList = JNIEnv.NewString (whiteList);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_whiteList);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSerialNumberCharWhitelist_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSerialNumberCharWhitelist", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_whiteList);
			}
		}

		/// <summary>
		/// Callback for setSerialNumberValidationRegex, built like the whitelist callback.
		/// </summary>
		static Delegate cb_setSerialNumberValidationRegex_Ljava_lang_String_;
#pragma warning disable 169
		static Delegate GetSetSerialNumberValidationRegex_Ljava_lang_String_Handler ()
		{
			if (cb_setSerialNumberValidationRegex_Ljava_lang_String_ == null)
				cb_setSerialNumberValidationRegex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialNumberValidationRegex_Ljava_lang_String_);
			return cb_setSerialNumberValidationRegex_Ljava_lang_String_;
		}

		static void n_SetSerialNumberValidationRegex_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_regexString)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string regexString = JNIEnv.GetString (native_regexString, JniHandleOwnership.DoNotTransfer);
			__this.SetSerialNumberValidationRegex (regexString);
		}
#pragma warning restore 169

		static IntPtr id_setSerialNumberValidationRegex_Ljava_lang_String_;
		[global::Android.Runtime.Register ("setSerialNumberValidationRegex", "(Ljava/lang/String;)V", "GetSetSerialNumberValidationRegex_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSerialNumberValidationRegex (string regexString)
		{
			// The regex string is neither checked nor compiled here; Java receives the text
			// unchanged.
			if (id_setSerialNumberValidationRegex_Ljava_lang_String_ == IntPtr.Zero)
				id_setSerialNumberValidationRegex_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSerialNumberValidationRegex", "(Ljava/lang/String;)V");
			IntPtr native_regexString = JNIEnv.NewString (regexString);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_regexString);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSerialNumberValidationRegex_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSerialNumberValidationRegex", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Released in every case, like the other temporary strings in this class.
				JNIEnv.DeleteLocalRef (native_regexString);
			}
		}

		/// <summary>
		/// Wraps the Java enum nested in the view's class. It is sealed and has no public
		/// constructor, so callers get instances from the static properties, ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode", DoNotGenerateAcw=true)]
		public sealed class ScanMode : global::Java.Lang.Enum {
			/// <summary>
			/// Each constant property caches only its static field ID. The field is read again on
			/// every access, and the local reference that comes back is owned by the returned
			/// wrapper.
			/// </summary>
			static IntPtr ANALOG_METER_jfieldId;
			[global::Android.Runtime.Register ("ANALOG_METER")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode AnalogMeter {
				get {
					if (ANALOG_METER_jfieldId == IntPtr.Zero)
						ANALOG_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANALOG_METER", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, ANALOG_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr AUTO_ANALOG_DIGITAL_METER_jfieldId;
			[global::Android.Runtime.Register ("AUTO_ANALOG_DIGITAL_METER")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode AutoAnalogDigitalMeter {
				get {
					if (AUTO_ANALOG_DIGITAL_METER_jfieldId == IntPtr.Zero)
						AUTO_ANALOG_DIGITAL_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO_ANALOG_DIGITAL_METER", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_ANALOG_DIGITAL_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr BARCODE_jfieldId;
			[global::Android.Runtime.Register ("BARCODE")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode Barcode {
				get {
					if (BARCODE_jfieldId == IntPtr.Zero)
						BARCODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BARCODE", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, BARCODE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr DIAL_METER_jfieldId;
			[global::Android.Runtime.Register ("DIAL_METER")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode DialMeter {
				get {
					if (DIAL_METER_jfieldId == IntPtr.Zero)
						DIAL_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIAL_METER", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, DIAL_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr DIGITAL_METER_jfieldId;
			[global::Android.Runtime.Register ("DIGITAL_METER")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode DigitalMeter {
				get {
					if (DIGITAL_METER_jfieldId == IntPtr.Zero)
						DIGITAL_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIGITAL_METER", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, DIGITAL_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr DOT_MATRIX_METER_jfieldId;
			[global::Android.Runtime.Register ("DOT_MATRIX_METER")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode DotMatrixMeter {
				get {
					if (DOT_MATRIX_METER_jfieldId == IntPtr.Zero)
						DOT_MATRIX_METER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOT_MATRIX_METER", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, DOT_MATRIX_METER_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// HEAT_METER_4 to HEAT_METER_6 are separate Java constants; the digits are part of
			/// their Java names and map one-to-one to HeatMeter4, HeatMeter5 and HeatMeter6.
			/// </summary>
			static IntPtr HEAT_METER_4_jfieldId;
			[global::Android.Runtime.Register ("HEAT_METER_4")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode HeatMeter4 {
				get {
					if (HEAT_METER_4_jfieldId == IntPtr.Zero)
						HEAT_METER_4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAT_METER_4", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, HEAT_METER_4_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr HEAT_METER_5_jfieldId;
			[global::Android.Runtime.Register ("HEAT_METER_5")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode HeatMeter5 {
				get {
					if (HEAT_METER_5_jfieldId == IntPtr.Zero)
						HEAT_METER_5_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAT_METER_5", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, HEAT_METER_5_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr HEAT_METER_6_jfieldId;
			[global::Android.Runtime.Register ("HEAT_METER_6")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode HeatMeter6 {
				get {
					if (HEAT_METER_6_jfieldId == IntPtr.Zero)
						HEAT_METER_6_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAT_METER_6", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, HEAT_METER_6_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr SERIAL_NUMBER_jfieldId;
			[global::Android.Runtime.Register ("SERIAL_NUMBER")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode SerialNumber {
				get {
					if (SERIAL_NUMBER_jfieldId == IntPtr.Zero)
						SERIAL_NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERIAL_NUMBER", "Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, SERIAL_NUMBER_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
		
			/// <summary>
			/// Hides the outer view's class_ref, so every lookup inside ScanMode, including the
			/// property getters above, resolves against the enum's Java class rather than the
			/// view's.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Mirrors the view's threshold members for the enum class; since ScanMode is sealed,
			/// no C# subclass can move the dispatch threshold.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (NativeEnergyScanView.ScanMode); }
			}

			/// <summary>
			/// Internal: instances are created by the runtime from existing Java references, such
			/// as those that GetObject receives.
			/// </summary>
			internal ScanMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// ValueOf maps a constant name to its wrapper through the enum's static valueOf. Names
			/// are the Java constant names, so "BARCODE" finds Barcode, but "Barcode" matches
			/// nothing, and Java's valueOf rejects a name with no matching constant by throwing.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
				// The name string is released in finally whether valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached ID for the enum's static values method.
			/// </summary>
			static IntPtr id_values;
			[global::Android.Runtime.Register ("values", "()[Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode;");
				// GetArray converts the Java array into a new managed array of wrappers, in the
				// order that values() returns, which is the order in which the Java constants are
				// declared.
				return (global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView.ScanMode));
			}
		}
	}
}
