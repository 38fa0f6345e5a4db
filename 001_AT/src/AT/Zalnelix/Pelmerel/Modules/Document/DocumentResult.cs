/*
 * Binds a Java document-scan result class to a managed type through JNI, building on the
 * PelmerelScanResult binding. The Java class reference is looked up on first use and cached, and
 * ThresholdClass and ThresholdType report this class so that inherited member lookups resolve
 * against it. The public constructor turns the bounding-box list into a JNI local reference and
 * packs it with the four other arguments. It then creates the Java instance, by signature when the
 * object is a managed subclass or by a cached constructor ID when it is exactly DocumentResult.
 * The list reference is released afterwards.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Document {
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/document/DocumentResult", DoNotGenerateAcw=true)]
	public class DocumentResult : global::AT.Zalnelix.Pelmerel.Models.PelmerelScanResult {
		/// <summary>
		/// This hides the base class's handle, so the lookups below resolve against DocumentResult
		/// rather than PelmerelScanResult.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The cached field is passed by reference, so the class is found on first access
				// and the stored handle is reused after that.
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/document/DocumentResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DocumentResult); }
		}

			/// <summary>
			/// Wraps an existing Java object reference; transfer decides whether this wrapper takes
			/// ownership of that reference.
			/// </summary>
			protected DocumentResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		/// <summary>
		/// Holds the JNI method ID of the five-argument Java constructor. It stays zero until the
		/// exact-type path first resolves it.
		/// </summary>
		static IntPtr id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentResult']/constructor[@name='DocumentResult' and count(parameter)=5 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[4][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[5][@type='at.zalnelix.pelmerel.models.PelmerelImage']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "")]
		public unsafe DocumentResult (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> boundingBox, global::Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already set, the Java peer exists and no second instance is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// This local reference must be released, which the finally block does whether or not
			// creation succeeds.
			IntPtr native_boundingBox = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (boundingBox);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_boundingBox);
				__args [1] = new JValue (confidence);
				__args [2] = new JValue (cutoutImage);
				__args [3] = new JValue (fullImage);
				__args [4] = new JValue (transformedImage);
				// A managed subclass needs its own Java counterpart built, so creation goes
				// through the runtime type and signature instead of the cached DocumentResult
				// constructor ID.
				if (GetType () != typeof (DocumentResult)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;)V", __args);
					return;
				}

				// The method ID is looked up only once and reused by later constructions.
				if (id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args);
			} finally {
				// Only the list's converted handle is deleted here; the other four arguments were
				// passed as the objects given and are not released.
				JNIEnv.DeleteLocalRef (native_boundingBox);
			}
		}
	}
}
