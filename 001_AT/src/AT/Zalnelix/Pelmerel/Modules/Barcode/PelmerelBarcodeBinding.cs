/*
 * Exposes the Java BarcodeResult type, a kind of PelmerelScanResult, to managed code. Its public
 * constructor builds the Java object from a point list, a confidence, two images, the decoded text
 * and a barcode format. It uses either BarcodeResult's own Java constructor or the Java type of a
 * managed subclass. The BarcodeFormat property reads getBarcodeFormat from Java, and
 * n_GetBarcodeFormat lets Java read it back from a managed peer. Class, constructor and method
 * lookups are cached in static fields on first use.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using AT.Zalnelix.Pelmerel.Models;
using Java.Lang;
using Java.Util;

namespace AT.Zalnelix.Pelmerel.Modules.Barcode
{
    // Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeResult']"
    [global::Android.Runtime.Register("at/zalnelix/pelmerel/modules/barcode/BarcodeResult", DoNotGenerateAcw=true)]
    public class BarcodeResult : global::AT.Zalnelix.Pelmerel.Models.PelmerelScanResult
    {
        /// <summary>
        /// Filled by the class_ref getter; once it is nonzero, FindClass returns it instead of
        /// searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/barcode/BarcodeResult", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (BarcodeResult); }
        }

        /// <summary>
        /// Wraps an already existing Java object; ownership of the reference follows the transfer
        /// argument.
        /// </summary>
        protected BarcodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached JNI ID of the six-argument Java constructor; it stays zero until the first direct
        /// BarcodeResult construction.
        /// </summary>
        static IntPtr id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;

        [global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V", "")]
		public unsafe BarcodeResult (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> boundingBox, global::Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, string result, global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat barcodeFormat)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java peer is already attached to this object, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The list and the string are converted to new local references owned here and deleted
			// in finally. The other four arguments are passed as the handles of their existing
			// wrappers and are not deleted.
			IntPtr native_boundingBox = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (boundingBox);
			IntPtr native_result = JNIEnv.NewString (result);
			try {
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (native_boundingBox);
				__args [1] = new JValue (confidence);
				__args [2] = new JValue (cutoutImage);
				__args [3] = new JValue (fullImage);
				__args [4] = new JValue (native_result);
				__args [5] = new JValue (barcodeFormat);
				// For a managed subclass, the Java object is created from the subclass's own
				// registered Java type so that its overrides are reachable from Java. In that case
				// the signature alone selects the constructor.
				if (GetType () != typeof (BarcodeResult)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V");
				// StartCreateInstance allocates the object and returns a local reference that
				// SetHandle takes over (TransferLocalRef). FinishCreateInstance then runs the
				// constructor with the same six arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_, __args);
			} finally {
				// Runs even when construction throws, so the two local references created above
				// never outlive this call.
				JNIEnv.DeleteLocalRef (native_boundingBox);
				JNIEnv.DeleteLocalRef (native_result);
			}
		}

        static Delegate cb_getBarcodeFormat;
#pragma warning disable 0169
		static Delegate GetGetBarcodeFormatHandler ()
		{
			// Creates the JNI delegate for n_GetBarcodeFormat once and reuses it; the Register
			// attribute on the getter names this method as its connector.
			if (cb_getBarcodeFormat == null)
				cb_getBarcodeFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBarcodeFormat);
			return cb_getBarcodeFormat;
		}

		/// <summary>
		/// Runs when Java calls getBarcodeFormat on a managed peer. It resolves the peer without
		/// taking ownership, reads the managed property (possibly an override) and returns a fresh
		/// local reference for Java to use.
		/// </summary>
		static IntPtr n_GetBarcodeFormat (IntPtr jnienv, IntPtr native__this)
		{
			BarcodeResult __this = global::Java.Lang.Object.GetObject<BarcodeResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BarcodeFormat);
		}
#pragma warning restore 0169

        /// <summary>
        /// Shared across instances; it is looked up on class_ref the first time any BarcodeResult
        /// reads BarcodeFormat.
        /// </summary>
        static IntPtr id_getBarcodeFormat;
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat BarcodeFormat {
			[global::Android.Runtime.Register ("getBarcodeFormat", "()Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;", "GetGetBarcodeFormatHandler")]
			get {
				if (id_getBarcodeFormat == IntPtr.Zero)
					id_getBarcodeFormat = JNIEnv.GetMethodID (class_ref, "getBarcodeFormat", "()Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;");

				// On an exact BarcodeResult the Java call is virtual. For a subclass it is made
				// nonvirtually on ThresholdClass, so an override that calls base.BarcodeFormat
				// reaches Java's own getter instead of being dispatched back through
				// n_GetBarcodeFormat into the same override. In both cases the returned local
				// reference is transferred to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat>(JNIEnv.CallObjectMethod (Handle, id_getBarcodeFormat), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBarcodeFormat", "()Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
