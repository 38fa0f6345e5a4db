/*
 * Lets managed code build a Java meter scan result or read its scan mode. The public constructor
 * turns the plugin id, the outline points and the result text into JNI local references. It passes
 * them, together with the confidence, both images and the mode, to the Java constructor, and
 * releases those local references afterwards. ScanMode reads the mode from the Java object, and a
 * registered handler lets Java read a managed override of it.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using IO.Pelmerel.Plugin;
using Java.Lang;
using AT.Zalnelix.Pelmerel.Models;

namespace IO.Pelmerel.Plugin.Meter {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/meter/MeterScanResult", DoNotGenerateAcw=true)]
	public class MeterScanResult : global::IO.Pelmerel.Plugin.ScanResult {
		/// <summary>
		/// This field hides the base ScanResult's cached reference, so this type resolves and
		/// caches its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/meter/MeterScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MeterScanResult); }
		}

		/// <summary>
		/// Wraps an existing Java result object; the runtime supplies the reference and says
		/// whether ownership moves.
		/// </summary>
		protected MeterScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_meter_MeterScanMode_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanResult']/constructor[@name='MeterScanResult' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[5][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='io.pelmerel.plugin.meter.MeterScanMode']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/meter/MeterScanMode;)V", "")]
		public unsafe MeterScanResult (string pluginId, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outline, global::Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, string result, global::IO.Pelmerel.Plugin.Meter.MeterScanMode scanMode)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer was already created, so the rest of the constructor
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_pluginId = JNIEnv.NewString (pluginId);
			// The managed outline list is turned into a Java list local reference. The finally
			// block deletes it along with the two strings.
			IntPtr native_outline = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (outline);
			IntPtr native_result = JNIEnv.NewString (result);
			try {
				// The seven slots follow the signature: plugin id, outline, confidence, cutout
				// image, full image, result text, scan mode. Swapping the two images or the two
				// strings would still compile but would feed the wrong Java parameters.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (native_pluginId);
				__args [1] = new JValue (native_outline);
				// Confidence, both images and the scan mode are already Java peer objects. Their
				// own handles go in directly, and nothing is released for them here.
				__args [2] = new JValue (confidence);
				__args [3] = new JValue (cutoutImage);
				__args [4] = new JValue (fullImage);
				__args [5] = new JValue (native_result);
				__args [6] = new JValue (scanMode);
				// Only an exact MeterScanResult uses the cached constructor ID. A managed subclass
				// creates its Java peer from its own type and returns early.
				if (GetType () != typeof (MeterScanResult)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/meter/MeterScanMode;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/meter/MeterScanMode;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_meter_MeterScanMode_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_meter_MeterScanMode_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/meter/MeterScanMode;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_meter_MeterScanMode_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_meter_MeterScanMode_, __args);
			} finally {
				// This block runs after either construction path, or after an exception. By then
				// FinishCreateInstance has consumed the arguments, so the three local references
				// are no longer needed.
				JNIEnv.DeleteLocalRef (native_pluginId);
				JNIEnv.DeleteLocalRef (native_outline);
				JNIEnv.DeleteLocalRef (native_result);
			}
		}

		/// <summary>
		/// The handler delegate is created only on first request and then reused.
		/// </summary>
		static Delegate cb_getScanMode;
#pragma warning disable 0169
		static Delegate GetGetScanModeHandler ()
		{
			if (cb_getScanMode == null)
				cb_getScanMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanMode);
			return cb_getScanMode;
		}

		/// <summary>
		/// Java reads the scan mode through this method. The managed getter's result goes back to
		/// the Java caller as a new local reference.
		/// </summary>
		static IntPtr n_GetScanMode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanResult __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanMode);
		}
#pragma warning restore 0169

		static IntPtr id_getScanMode;
		/// <summary>
		/// The local reference returned by the Java call is passed to GetObject with
		/// TransferLocalRef, so it is released once it has been wrapped.
		/// </summary>
		public virtual unsafe global::IO.Pelmerel.Plugin.Meter.MeterScanMode ScanMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanResult']/method[@name='getScanMode' and count(parameter)=0]"
			[Register ("getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;", "GetGetScanModeHandler")]
			get {
				if (id_getScanMode == IntPtr.Zero)
					id_getScanMode = JNIEnv.GetMethodID (class_ref, "getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;");
				// Dispatch is virtual for an exact MeterScanResult and nonvirtual on
				// ThresholdClass for a managed subclass, as in the other bound members.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.CallObjectMethod (Handle, id_getScanMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
