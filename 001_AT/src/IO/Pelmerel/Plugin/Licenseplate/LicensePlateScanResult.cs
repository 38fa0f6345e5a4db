/*
 * Wraps the Java LicensePlateScanResult, a ScanResult that adds a country string. .NET code can
 * build one from a plugin ID, outline points, confidence, two images, result text and country, and
 * read the country back. The constructor converts each .NET value into a JNI argument, creates the
 * Java object, and then releases the temporary local references it made. The Country getter
 * carries a Java String into .NET, while the n_GetCountry callback carries a .NET string back to
 * Java.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AT.Zalnelix.Pelmerel.Models;
using Android.Hardware.Camera2;
using IO.Pelmerel.Plugin;
using IO.Pelmerel.View;

namespace IO.Pelmerel.Plugin.Licenseplate
{
	/// <summary>
	/// Maps this type to the existing Java class. DoNotGenerateAcw stops a second Java wrapper
	/// class from being produced.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/licenseplate/LicensePlateScanResult", DoNotGenerateAcw=true)]
	public class LicensePlateScanResult : global::IO.Pelmerel.Plugin.ScanResult {
		/// <summary>
		/// Own class handle, hiding the one on ScanResult so lookups target this Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/licenseplate/LicensePlateScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicensePlateScanResult); }
		}

		/// <summary>
		/// Wraps an already existing Java result object, for example one handed back from Java
		/// code. No Java constructor is called.
		/// </summary>
		protected LicensePlateScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once and held statically so the native side's function pointer stays valid.
		/// </summary>
		static Delegate cb_getCountry;
#pragma warning disable 0169
		static Delegate GetGetCountryHandler ()
		{
			if (cb_getCountry == null)
				cb_getCountry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCountry);
			return cb_getCountry;
		}

		/// <summary>
		/// Java-to-.NET path for getCountry on a managed subclass. It reads the managed Country,
		/// which may be overridden, and returns it as a new Java string local reference that the
		/// Java caller then owns.
		/// </summary>
		static IntPtr n_GetCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.Licenseplate.LicensePlateScanResult __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Licenseplate.LicensePlateScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Country);
		}
#pragma warning restore 0169

		static IntPtr id_getCountry;
		public virtual unsafe string Country {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanResult']/method[@name='getCountry' and count(parameter)=0]"
			[Register ("getCountry", "()Ljava/lang/String;", "GetGetCountryHandler")]
			get {
				// Lazy, lock-free cache of the getCountry method ID. The first reader fills it.
				if (id_getCountry == IntPtr.Zero)
					id_getCountry = JNIEnv.GetMethodID (class_ref, "getCountry", "()Ljava/lang/String;");
				// GetString converts the returned Java string into a .NET string and, through
				// TransferLocalRef, frees the local reference. For a managed subclass, the
				// nonvirtual branch calls the Java LicensePlateScanResult implementation directly,
				// so an override that calls base.Country does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCountry), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountry", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of the seven-argument Java constructor. Its long name spells out the JNI
		/// signature so each overload keeps a separate cache.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanResult']/constructor[@name='LicensePlateScanResult' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[5][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe LicensePlateScanResult (string pluginId, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outline, global::Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, string result, string country) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The three strings and the outline list each become a new local reference owned by
			// this constructor. Confidence and the two images are already Java objects, so their
			// existing handles go into the argument array and are not deleted afterwards.
			IntPtr native_pluginId = JNIEnv.NewString (pluginId);
			// Produces a local reference to a Java List of PointF for the Ljava/util/List; slot of
			// the signature.
			IntPtr native_outline = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (outline);
			IntPtr native_result = JNIEnv.NewString (result);
			IntPtr native_country = JNIEnv.NewString (country);
			try {
				// Seven slots whose order must match the constructor signature exactly. For
				// example, swapping result and country would pass each string into the other's
				// parameter with no error.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (native_pluginId);
				__args [1] = new JValue (native_outline);
				// A boxed Java Integer, not an int, because the signature declares
				// Ljava/lang/Integer;.
				__args [2] = new JValue (confidence);
				__args [3] = new JValue (cutoutImage);
				__args [4] = new JValue (fullImage);
				__args [5] = new JValue (native_result);
				__args [6] = new JValue (native_country);
				// For a managed subclass, the Java object is created from the Java class matching
				// GetType(), using the same seven arguments, so Java calls can reach the managed
				// overrides.
				if (GetType () != typeof (LicensePlateScanResult)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V");
				// Exact type: the Java object is allocated with the cached constructor ID, and the
				// handle is bound before the constructor body runs.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// Runs on both success and failure, so the four local references are released
				// either way. A failure such as a Java constructor exception therefore cannot
				// leave entries behind in the JNI local reference table. Deleting a local
				// reference does not free an object that the new Java result still refers to.
				JNIEnv.DeleteLocalRef (native_pluginId);
				JNIEnv.DeleteLocalRef (native_outline);
				JNIEnv.DeleteLocalRef (native_result);
				JNIEnv.DeleteLocalRef (native_country);
			}
		}
	}
}
