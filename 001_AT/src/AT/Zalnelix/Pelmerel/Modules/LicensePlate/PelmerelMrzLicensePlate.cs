/*
 * Exposes the Java LicensePlateResult class to managed code as a thin JNI wrapper, and all real
 * state lives in the Java object behind Handle. Construction either adopts an existing Java handle
 * or builds a new Java instance from six marshalled arguments. The Country property reads its
 * value by calling the Java getter. The class reference and method IDs are looked up on first use
 * and cached in static fields shared by every instance, while each instance owns only its Handle.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;

using Java.Util;

using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerel.Modules.LicensePlate
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.licenseplate']/class[@name='LicensePlateResult']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/licenseplate/LicensePlateResult", DoNotGenerateAcw=true)]
	public class LicensePlateResult : global::AT.Zalnelix.Pelmerel.Models.PelmerelScanResult {
		/// <summary>
		/// Cached jclass for LicensePlateResult. It hides the PelmerelScanResult cache so this type
		/// resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass with the ref argument does the lookup only while java_class_handle is zero and
		/// afterwards returns the cached value, so later reads cost no class search.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/licenseplate/LicensePlateResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// stands for, and the accessors below compare GetType() against ThresholdType to choose
		/// between virtual and non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicensePlateResult); }
		}

		/// <summary>
		/// Used when a Java object already exists: the wrapper adopts javaReference, and transfer
		/// decides whether this wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected LicensePlateResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.licenseplate']/class[@name='LicensePlateResult']/constructor[@name='LicensePlateResult' and count(parameter)=6 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[4][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe LicensePlateResult (IList<global::Android.Graphics.PointF> p0, global::Java.Lang.Integer p1, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage p2, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage p3, string p4, string p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the managed peer is being attached to a Java object
			// that already exists, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The list and both strings become JNI local references owned by this method, which is
			// why the finally block deletes exactly these three. p1, p2 and p3 are already Java
			// objects and go in by their handles.
			IntPtr native_p0_local = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p0);
			IntPtr native_p4_local = JNIEnv.NewString (p4);
			IntPtr native_p5_local = JNIEnv.NewString (p5);
			try {
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (native_p0_local);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (native_p4_local);
				__args [5] = new JValue (native_p5_local);
				// For a managed subclass the Java object is created from the subclass type by
				// signature, so its Java class matches the subclass rather than LicensePlateResult
				// and Java calls can reach managed overrides.
				if (GetType () != typeof (LicensePlateResult)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor method ID is resolved once and reused by every later
				// construction of this exact type.
				if (id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0_local);
				JNIEnv.DeleteLocalRef (native_p4_local);
				JNIEnv.DeleteLocalRef (native_p5_local);
			}
		}

		static Delegate cb_getCountry;
#pragma warning disable 0169
		static Delegate GetGetCountryHandler ()
		{
			if (cb_getCountry == null)
				cb_getCountry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCountry);
			return cb_getCountry;
		}

		/// <summary>
		/// Entry point when Java calls getCountry on an object whose managed class overrides
		/// Country. It finds the managed peer without taking ownership of the handle and returns
		/// the result as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Country);
		}
#pragma warning restore 0169

		static IntPtr id_getCountry;
		public virtual unsafe string Country {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.licenseplate']/class[@name='LicensePlateResult']/method[@name='getCountry' and count(parameter)=0]"
			[Register ("getCountry", "()Ljava/lang/String;", "GetGetCountryHandler")]
			get {
				if (id_getCountry == IntPtr.Zero)
					id_getCountry = JNIEnv.GetMethodID (class_ref, "getCountry", "()Ljava/lang/String;");
				// Example: on a plain LicensePlateResult GetType() equals ThresholdType and the
				// ordinary virtual call runs. On a managed subclass that overrides Country, a
				// virtual call would come back into that override, so the Java getCountry of this
				// class is called non-virtually instead. TransferLocalRef lets GetString release
				// the returned string reference after copying it.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCountry), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountry", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
