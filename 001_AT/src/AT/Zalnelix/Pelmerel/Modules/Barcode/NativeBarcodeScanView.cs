/*
 * Lets C# code create, configure and receive callbacks from a Java barcode scanning view through
 * JNI. The constructors create the Java object and bind it to the managed instance, and
 * InitPelmerel and SetBarcodeFormats pack their arguments into JValue arrays and call the matching
 * Java methods on Handle. The n_ methods route calls made from Java back into managed overrides.
 * The nested BarcodeFormat type wraps a Java enum whose constants are read as static fields and
 * passed to SetBarcodeFormats. The class reference and the method and field IDs are static caches
 * shared by all instances and filled on first use, and the methods need a bound Handle, so
 * construction or wrapping comes first.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Barcode
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeScanView']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/barcode/BarcodeScanView", DoNotGenerateAcw=true)]
	public class NativeBarcodeScanView : PelmerelBaseModuleView
	{
		/// <summary>
		/// Holds the cached Java class reference that FindClass fills the first time class_ref is
		/// read; it is shared by every instance of this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The constructor and method IDs cached below are looked up against this class, so it has
		/// to resolve before any of them can be found.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// When java_class_handle is already set, FindClass returns it; otherwise it looks
				// the class up by its JNI name and stores the result through the ref argument.
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/barcode/BarcodeScanView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this drives the dispatch test in InitPelmerel and
		/// SetBarcodeFormats: when the runtime type equals ThresholdType the call is virtual,
		/// otherwise it is non-virtual against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Example: for a managed class Foo derived from this one, GetType() returns typeof(Foo),
		/// which is not ThresholdType, so base calls from Foo take the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NativeBarcodeScanView); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected NativeBarcodeScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI ID of the two-argument Java constructor; it stays zero until an exact
		/// NativeBarcodeScanView is first built with this constructor.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeScanView']/constructor[@name='BarcodeScanView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeBarcodeScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally zero here; if a
			// Java peer is already bound, the constructor stops so that no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Used only on the subclass path, where the constructor is found by this signature on
			// the subclass's own Java type.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				// The argument block lives on the stack only for this call; each JValue carries
				// the Java reference of the object passed in.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				// A managed subclass has its own Java type, so the object is created from
				// GetType() rather than from class_ref; that way Java sees the subclass and can
				// route its overrides back to managed code.
				if (GetType () != typeof (NativeBarcodeScanView)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// Handle was set just before this, so the managed object already owns the new
					// Java reference when construction is finished.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Exact-type path: the constructor ID is looked up once and reused by later
				// constructions.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				// TransferLocalRef makes this wrapper take over the local reference returned by
				// StartCreateInstance.
				SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                        JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}
		/// <summary>
		/// JNI ID of the three-argument Java constructor, cached in the same way as the
		/// two-argument one.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeScanView']/constructor[@name='BarcodeScanView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe NativeBarcodeScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the two-argument constructor: an already bound peer means no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				__args [2] = new JValue (defStyleAttr);
				// Subclass and exact-type paths follow the same two steps as in the two-argument
				// constructor.
				if (GetType () != typeof (NativeBarcodeScanView)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
				SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
                        JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate handed to Java for initPelmerel, so it is created only once.
		/// </summary>
		static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on InitPelmerel names this method, and the runtime calls it to
		/// get the native function for a managed override. Nothing calls it directly from code,
		/// which is why warning 0169 is switched off around it.
		/// </summary>
		static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_Handler ()
		{
			if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_ == null)
				cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_);
			return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_;
		}

		/// <summary>
		/// Entry point Java uses when it calls initPelmerel on an object that has a managed
		/// override. The arguments are only borrowed references, so DoNotTransfer keeps them owned
		/// by the Java caller.
		/// </summary>
		static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_resultListener)
		{
			// Finds the managed peer of the Java object that received the call.
			global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			// Turns the Java listener reference into its managed wrapper type before handing it to
			// the virtual method.
			global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener resultListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener> (native_resultListener, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual method so a managed override runs; if that override calls
			// the base, the non-virtual path keeps it from coming back here.
			__this.InitPelmerel (licenseKey, resultListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI ID of initPelmerel, looked up against class_ref the first time InitPelmerel is
		/// called.
		/// </summary>
		static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeScanView']/method[@name='initPelmerel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='at.zalnelix.pelmerel.modules.barcode.BarcodeResultListener']]"
		[Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_Handler")]
		public virtual unsafe void InitPelmerel (string licenseKey, global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener resultListener)
		{
			if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_ == IntPtr.Zero)
				id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeResultListener;)V");
			// NewString creates a JNI local reference that this method owns; it is released in the
			// finally block.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_licenseKey);
				// The listener travels to Java as its Java reference, so it has to be a
				// Java-backed object.
				__args [1] = new JValue (resultListener);
				// Only an exact instance of the bound type may use a virtual call. A managed
				// subclass that calls base.InitPelmerel must reach the Java implementation
				// non-virtually, or the call would dispatch back into the subclass override and
				// recurse forever.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle,  id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeResultListener;)V"), __args);
			} finally {
				// Runs even when the Java call throws, so repeated calls do not leave local
				// references behind.
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Holds the delegate for setBarcodeFormats, created once by the handler below.
		/// </summary>
		static Delegate cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Cached like the InitPelmerel handler so the registered native callback stays reachable
		/// for as long as the class is in use.
		/// </summary>
		static Delegate GetSetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_Handler ()
		{
			if (cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ == null)
				cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_);
			return cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;
		}

		/// <summary>
		/// Java enters here when setBarcodeFormats is called on an object that has a managed
		/// override.
		/// </summary>
		static void n_SetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_formats)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed array of BarcodeFormat wrappers,
			// and DoNotTransfer leaves the array reference with the Java caller.
			global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[] formats = (global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[]) JNIEnv.GetArray (native_formats, JniHandleOwnership.DoNotTransfer, typeof (global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat));
			__this.SetBarcodeFormats (formats);
			// Writes the managed elements back into the Java array, so changes an override makes
			// to the array reach the Java caller.
			if (formats != null)
				JNIEnv.CopyArray (formats, native_formats);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI ID of setBarcodeFormats, looked up against class_ref on first use.
		/// </summary>
		static IntPtr id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeScanView']/method[@name='setBarcodeFormats' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.barcode.BarcodeScanView.BarcodeFormat...']]"
		[Register ("setBarcodeFormats", "([Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V", "GetSetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_Handler")]
		public virtual unsafe void SetBarcodeFormats (params global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[] formats)
		{
			if (id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ == IntPtr.Zero)
				id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ = JNIEnv.GetMethodID (class_ref, "setBarcodeFormats", "([Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V");
			// Because of params, a call such as SetBarcodeFormats(BarcodeFormat.QrCode,
			// BarcodeFormat.Ean13) arrives as a two-element array, and NewArray builds a Java
			// array holding each element's Java reference.
			IntPtr native_formats = JNIEnv.NewArray (formats);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_formats);
				// As in InitPelmerel, a subclass must make a non-virtual call to the Java method so
				// that calling the base method from an override does not loop back into that
				// override.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle,  id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBarcodeFormats", "([Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V"), __args);
			} finally {
				// After the call, any elements Java changed are copied back into the caller's
				// array, and then the temporary Java array is released. Both steps run only for a
				// non-null array.
				if (formats != null) {
					JNIEnv.CopyArray (native_formats, formats);
					JNIEnv.DeleteLocalRef (native_formats);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeScanView.BarcodeFormat']"
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat", DoNotGenerateAcw=true)]
		public sealed class BarcodeFormat : global::Java.Lang.Enum {
			/// <summary>
			/// Cached class reference for the nested Java enum, kept apart from the outer view's
			/// java_class_handle.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// The $ in the JNI name marks BarcodeFormat as a class nested inside BarcodeScanView.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the base wrapper to tell an exact BarcodeFormat from a derived type; since
			/// the class is sealed, the two always match.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (NativeBarcodeScanView.BarcodeFormat); }
			}

			/// <summary>
			/// Each constant has its own static field ID; it stays zero until the property is first
			/// read.
			/// </summary>
			static IntPtr AZTEC_jfieldId;
			[Register ("AZTEC")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Aztec {
				get {
					// Example trace: the first read of Aztec looks up the AZTEC field ID, and
					// every read, the first included, then fetches the field's current value from
					// Java.
					if (AZTEC_jfieldId == IntPtr.Zero)
						AZTEC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AZTEC", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					// GetStaticObjectField returns a local reference, and TransferLocalRef hands
					// it to GetObject, which returns the managed wrapper for that enum constant.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, AZTEC_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr CODABAR_jfieldId;
			[Register ("CODABAR")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Codabar {
				get {
					if (CODABAR_jfieldId == IntPtr.Zero)
						CODABAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODABAR", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					// Each constant property follows the Aztec pattern and differs only in the
					// Java field name it reads.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODABAR_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr CODE_128_jfieldId;
			[Register ("CODE_128")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Code128 {
				get {
					if (CODE_128_jfieldId == IntPtr.Zero)
						CODE_128_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_128", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODE_128_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr CODE_39_jfieldId;
			[Register ("CODE_39")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Code39 {
				get {
					if (CODE_39_jfieldId == IntPtr.Zero)
						CODE_39_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_39", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODE_39_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr CODE_93_jfieldId;
			[Register ("CODE_93")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Code93 {
				get {
					if (CODE_93_jfieldId == IntPtr.Zero)
						CODE_93_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_93", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, CODE_93_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr DATA_MATRIX_jfieldId;
			[Register ("DATA_MATRIX")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat DataMatrix {
				get {
					if (DATA_MATRIX_jfieldId == IntPtr.Zero)
						DATA_MATRIX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_MATRIX", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, DATA_MATRIX_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr EAN_13_jfieldId;
			[Register ("EAN_13")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Ean13 {
				get {
					if (EAN_13_jfieldId == IntPtr.Zero)
						EAN_13_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EAN_13", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, EAN_13_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr EAN_8_jfieldId;
			[Register ("EAN_8")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Ean8 {
				get {
					if (EAN_8_jfieldId == IntPtr.Zero)
						EAN_8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EAN_8", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, EAN_8_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr ITF_jfieldId;
			[Register ("ITF")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Itf {
				get {
					if (ITF_jfieldId == IntPtr.Zero)
						ITF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ITF", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, ITF_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PDF_417_jfieldId;
			[Register ("PDF_417")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Pdf417 {
				get {
					if (PDF_417_jfieldId == IntPtr.Zero)
						PDF_417_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PDF_417", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, PDF_417_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr QR_CODE_jfieldId;
			[Register ("QR_CODE")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat QrCode {
				get {
					if (QR_CODE_jfieldId == IntPtr.Zero)
						QR_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QR_CODE", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, QR_CODE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr RSS_14_jfieldId;
			[Register ("RSS_14")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Rss14 {
				get {
					if (RSS_14_jfieldId == IntPtr.Zero)
						RSS_14_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RSS_14", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, RSS_14_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr RSS_EXPANDED_jfieldId;
			[Register ("RSS_EXPANDED")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat RssExpanded {
				get {
					if (RSS_EXPANDED_jfieldId == IntPtr.Zero)
						RSS_EXPANDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RSS_EXPANDED", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, RSS_EXPANDED_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr UNKNOWN_jfieldId;
			[Register ("UNKNOWN")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat Unknown {
				get {
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					// UNKNOWN is read like the other constants; nothing in the code shown here
					// handles it differently.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr UPC_A_jfieldId;
			[Register ("UPC_A")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat UpcA {
				get {
					if (UPC_A_jfieldId == IntPtr.Zero)
						UPC_A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPC_A", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UPC_A_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr UPC_E_jfieldId;
			[Register ("UPC_E")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat UpcE {
				get {
					if (UPC_E_jfieldId == IntPtr.Zero)
						UPC_E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPC_E", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UPC_E_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr UPC_EAN_EXTENSION_jfieldId;
			[Register ("UPC_EAN_EXTENSION")]
			public static global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat UpcEanExtension {
				get {
					if (UPC_EAN_EXTENSION_jfieldId == IntPtr.Zero)
						UPC_EAN_EXTENSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPC_EAN_EXTENSION", "Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
					// UPC_EAN_EXTENSION is the last constant wrapped here; any constant missing
					// from this list can still be reached through ValueOf or Values.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.GetStaticObjectField (class_ref, UPC_EAN_EXTENSION_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal, so outside code cannot make new constants; it obtains existing ones from
			/// the properties, ValueOf or Values.
			/// </summary>
			internal BarcodeFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_toString;
			[Register ("toString", "()Ljava/lang/String;", "")]
			public sealed override unsafe string ToString ()
			{
				// The toString ID is found on the enum's own class and cached for all constants.
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// The returned Java string reference is transferred to GetString, which converts
				// it to a managed string and frees the reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat ValueOf (string name)
			{
				// Java's static valueOf for this enum, looked up once and cached.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
				// The name becomes a Java string local reference, which the finally block releases
				// after the call.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Example: ValueOf("QR_CODE") returns the same constant as QrCode; for a
					// standard Java enum, a name that matches no constant makes Java throw
					// IllegalArgumentException.
					global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[] Values ()
			{
				// The values() method ID is cached the same way as valueOf.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");
				// Java returns a new array of the constants, and GetArray converts it into a
				// managed BarcodeFormat[] that can be passed straight to SetBarcodeFormats.
				return (global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat));
			}

		}
	}
}
