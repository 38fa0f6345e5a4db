/*
 * Maps managed PelmerelViewConfig objects onto Java ones. The public constructor makes a fresh
 * Java config with the no-argument Java constructor, or with the Java type registered for a
 * managed subclass, while the protected one adopts a reference that already exists. Everything
 * after the constructors is process-wide state: static fields named after Java methods, starting
 * out null or zero, each holding a delegate or a method ID once it has been looked up, so later
 * calls skip the JNI lookup.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// The head of the PelmerelViewConfig binding, whose getters and setters stand in the other PelmerelViewConfig
	/// pieces: the Java class it binds, the constructors, and the cached callback delegates (cb_*) and method IDs
	/// (id_*) those members fill on first use.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/PelmerelViewConfig", DoNotGenerateAcw=true)]
	public partial class PelmerelViewConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// Stays zero until class_ref is first read; FindClass then stores the looked-up class here
		/// and returns the stored handle on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelViewConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType and ThresholdClass let binding code tell this exact type apart from a
		/// managed subclass, which decides between a virtual and a nonvirtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelViewConfig); }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer tells the wrapper whether to take over that
		/// reference or leave it with the caller.
		/// </summary>
		protected PelmerelViewConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe PelmerelViewConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set only when this peer was bound to a Java object during
			// construction, so returning keeps a second Java config from being made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java object must be of the subclass's registered Java
			// type; passing GetType() and the ()V signature lets StartCreateInstance find that
			// type's no-argument constructor.
			if (GetType () != typeof (PelmerelViewConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The ()V method ID is resolved once and kept in the static id_ctor; a JNI method ID
			// stays valid while its class is loaded, so every later construction reuses it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// SetHandle takes over the local reference from StartCreateInstance before
			// FinishCreateInstance runs the Java constructor, so the peer is already registered if
			// that constructor calls back into managed code.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

#pragma warning disable 0169, 0649
		/// <summary>
		/// Delegate caches for Java-to-managed callbacks. Each is null until set; a handler method
		/// of the kind shown in the result classes fills such a field on first request and returns
		/// the same delegate from then on.
		/// </summary>
		static Delegate cb_getCutoutAlignment;
		static Delegate cb_getCutoutCornerRadiusInPix_Landroid_content_Context_;
		static Delegate cb_getCutoutCropOffsetY;
		static Delegate cb_getCutoutCropPaddingX;
		static Delegate cb_getCutoutCropPaddingY;
		static Delegate cb_getCutoutDrawable;
		static Delegate cb_getCutoutFeedbackStrokeColor;
		static Delegate cb_getCutoutFeedbackStrokeColorString;
		static Delegate cb_getCutoutMaxHeightPercent;
		static Delegate cb_getCutoutMaxWidthPercent;
		static Delegate cb_getCutoutOffsetX;
		static Delegate cb_getCutoutOffsetY;
		static Delegate cb_getCutoutOuterColor;
		static Delegate cb_getCutoutOuterColorString;
		static Delegate cb_getCutoutRatio;
		static Delegate cb_getCutoutStrokeColor;
		static Delegate cb_getCutoutStrokeColorString;
		static Delegate cb_getCutoutStrokeWidthInDp;
		/// <summary>
		/// getCutoutCornerRadiusInPix and getCutoutStrokeWidthInPix are the only getters here whose
		/// suffix shows a parameter, a Context.
		/// </summary>
		static Delegate cb_getCutoutStrokeWidthInPix_Landroid_content_Context_;
		static Delegate cb_getCutoutStyle;
		static Delegate cb_getCutoutWidth;
		static Delegate cb_getDefaultLensFacing;
		static Delegate cb_getFallbackLensFacings;
		static Delegate cb_getFlashAlignment;
		static Delegate cb_getFlashImageAutoId;
		static Delegate cb_getFlashImageOffId;
		static Delegate cb_getFlashImageOnId;
		static Delegate cb_getFlashMode;
		static Delegate cb_getFlashOffsetXInDp;
		static Delegate cb_getFlashOffsetYInDp;
		static Delegate cb_getFlashPaddingInDp;
		static Delegate cb_getPreferredMaxPreviewFps;
		static Delegate cb_getPreferredMinPreviewFps;
		static Delegate cb_getPreferredPictureHeight;
		static Delegate cb_getPreferredPictureWidth;
		static Delegate cb_getPreferredPreviewHeight;
		static Delegate cb_getPreferredPreviewWidth;
		static Delegate cb_getVisualFeedbackConfig;
		static Delegate cb_isVibrateOnResult;
		/// <summary>
		/// Field names end in the parameter part of the Java method's JNI signature, with slashes
		/// and semicolons turned into underscores: _I is int, _F float, _Z boolean, and L..._ an
		/// object type. That keeps cb_setCutoutStrokeColor_I (int) and
		/// cb_setCutoutStrokeColorString_Ljava_lang_String_ (String) distinct even though both set
		/// a stroke color.
		/// </summary>
		static Delegate cb_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_;
		static Delegate cb_setCutoutCropOffsetY_I;
		static Delegate cb_setCutoutCropPaddingX_I;
		static Delegate cb_setCutoutCropPaddingY_I;
		static Delegate cb_setCutoutDrawable_Landroid_graphics_drawable_Drawable_;
		static Delegate cb_setCutoutFeedbackStrokeColorString_Ljava_lang_String_;
		static Delegate cb_setCutoutFeedbackStrokeColor_I;
		static Delegate cb_setCutoutMaxHeightPercent_I;
		static Delegate cb_setCutoutMaxWidthPercent_I;
		static Delegate cb_setCutoutOffsetX_I;
		static Delegate cb_setCutoutOffsetY_I;
		static Delegate cb_setCutoutOuterColorString_Ljava_lang_String_;
		static Delegate cb_setCutoutOuterColor_I;
		static Delegate cb_setCutoutRatio_F;
		static Delegate cb_setCutoutStrokeColorString_Ljava_lang_String_;
		static Delegate cb_setCutoutStrokeColor_I;
		static Delegate cb_setCutoutStrokeWidthInDp_I;
		static Delegate cb_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_;
		static Delegate cb_setCutoutWidth_I;
		static Delegate cb_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		/// <summary>
		/// The EnumSet suffix marks a setter that takes one java.util.EnumSet, so the fallback lens
		/// facings cross JNI as a single set object.
		/// </summary>
		static Delegate cb_setFallbackLensFacings_Ljava_util_EnumSet_;
		static Delegate cb_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_;
		static Delegate cb_setFlashImageAutoId_I;
		static Delegate cb_setFlashImageOffId_I;
		static Delegate cb_setFlashImageOnId_I;
		static Delegate cb_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_;
		static Delegate cb_setFlashOffsetXInDp_I;
		static Delegate cb_setFlashOffsetYInDp_I;
		static Delegate cb_setFlashPaddingInDp_I;
		static Delegate cb_setPreferredMaxPreviewFps_I;
		static Delegate cb_setPreferredMinPreviewFps_I;
		static Delegate cb_setPreferredPictureHeight_I;
		static Delegate cb_setPreferredPictureWidth_I;
		static Delegate cb_setPreferredPreviewHeight_I;
		static Delegate cb_setPreferredPreviewWidth_I;
		/// <summary>
		/// _Z is the JNI code for boolean; this setter pairs with the is-prefixed getter
		/// isVibrateOnResult rather than a get-prefixed one.
		/// </summary>
		static Delegate cb_setVibrateOnResult_Z;
		static Delegate cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;

		/// <summary>
		/// Method ID caches in the same naming scheme. As with id_ctor above, zero means the ID has
		/// not been looked up yet, and a nonzero value is reused by every instance.
		/// </summary>
		static IntPtr id_getCutoutAlignment;
		static IntPtr id_getCutoutCornerRadiusInPix_Landroid_content_Context_;
		static IntPtr id_getCutoutCropOffsetX;
		static IntPtr id_getCutoutCropOffsetY;
		static IntPtr id_getCutoutCropPaddingX;
		static IntPtr id_getCutoutCropPaddingY;
		static IntPtr id_getCutoutDrawable;
		static IntPtr id_getCutoutFeedbackStrokeColor;
		static IntPtr id_getCutoutFeedbackStrokeColorString;
		static IntPtr id_getCutoutMaxHeightPercent;
		static IntPtr id_getCutoutMaxWidthPercent;
		static IntPtr id_getCutoutOffsetX;
		static IntPtr id_getCutoutOffsetY;
		static IntPtr id_getCutoutOuterColor;
		static IntPtr id_getCutoutOuterColorString;
		static IntPtr id_getCutoutRatio;
		static IntPtr id_getCutoutStrokeColor;
		static IntPtr id_getCutoutStrokeColorString;
		static IntPtr id_getCutoutStrokeWidthInDp;
		static IntPtr id_getCutoutStrokeWidthInPix_Landroid_content_Context_;
		static IntPtr id_getCutoutStyle;
		static IntPtr id_getCutoutWidth;
		static IntPtr id_getDefaultLensFacing;
		static IntPtr id_getFallbackLensFacings;
		static IntPtr id_getFlashAlignment;
		static IntPtr id_getFlashImageAutoId;
		static IntPtr id_getFlashImageOffId;
		static IntPtr id_getFlashImageOnId;
		static IntPtr id_getFlashMode;
		static IntPtr id_getFlashOffsetXInDp;
		static IntPtr id_getFlashOffsetYInDp;
		static IntPtr id_getFlashPaddingInDp;
		static IntPtr id_getPreferredMaxPreviewFps;
		static IntPtr id_getPreferredMinPreviewFps;
		static IntPtr id_getPreferredPictureHeight;
		static IntPtr id_getPreferredPictureWidth;
		static IntPtr id_getPreferredPreviewHeight;
		static IntPtr id_getPreferredPreviewWidth;
		static IntPtr id_getVisualFeedbackConfig;
		static IntPtr id_isVibrateOnResult;
		static IntPtr id_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_;
		static IntPtr id_setCutoutCropOffsetX_I;
		static IntPtr id_setCutoutCropOffsetY_I;
		static IntPtr id_setCutoutCropPaddingX_I;
		static IntPtr id_setCutoutCropPaddingY_I;
		static IntPtr id_setCutoutDrawable_Landroid_graphics_drawable_Drawable_;
		static IntPtr id_setCutoutFeedbackStrokeColorString_Ljava_lang_String_;
		static IntPtr id_setCutoutFeedbackStrokeColor_I;
		static IntPtr id_setCutoutMaxHeightPercent_I;
		static IntPtr id_setCutoutMaxWidthPercent_I;
		static IntPtr id_setCutoutOffsetX_I;
		static IntPtr id_setCutoutOffsetY_I;
		static IntPtr id_setCutoutOuterColorString_Ljava_lang_String_;
		static IntPtr id_setCutoutOuterColor_I;
		static IntPtr id_setCutoutRatio_F;
		static IntPtr id_setCutoutStrokeColorString_Ljava_lang_String_;
		static IntPtr id_setCutoutStrokeColor_I;
		static IntPtr id_setCutoutStrokeWidthInDp_I;
		static IntPtr id_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_;
		static IntPtr id_setCutoutWidth_I;
		static IntPtr id_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		static IntPtr id_setFallbackLensFacings_Ljava_util_EnumSet_;
		static IntPtr id_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_;
		static IntPtr id_setFlashImageAutoId_I;
		static IntPtr id_setFlashImageOffId_I;
		static IntPtr id_setFlashImageOnId_I;
		static IntPtr id_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_;
		static IntPtr id_setFlashOffsetXInDp_I;
		static IntPtr id_setFlashOffsetYInDp_I;
		static IntPtr id_setFlashPaddingInDp_I;
		static IntPtr id_setPreferredMaxPreviewFps_I;
		static IntPtr id_setPreferredMinPreviewFps_I;
		static IntPtr id_setPreferredPictureHeight_I;
		static IntPtr id_setPreferredPictureWidth_I;
		static IntPtr id_setPreferredPreviewHeight_I;
		static IntPtr id_setPreferredPreviewWidth_I;
		static IntPtr id_setVibrateOnResult_Z;
		static IntPtr id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
#pragma warning restore 0169, 0649
	}
}
