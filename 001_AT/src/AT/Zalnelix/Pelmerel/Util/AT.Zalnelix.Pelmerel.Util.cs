/*
 * Exposes six Java utility classes to C# through JNI, one wrapper per class. Each wrapper resolves
 * its Java class the first time it is needed and keeps the handle in a static field. Each method
 * looks up its Java method ID on first use and caches it, packs its arguments into a
 * stack-allocated JValue array, and calls into Java. It then returns the primitive result as is,
 * or wraps a returned object reference in a managed peer. SoundUtil is the only class with
 * instance methods, and its virtual methods also carry static callbacks that let Java reach a C#
 * override. Every method that creates Java strings frees those local references in a finally
 * block.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Util
{
	/// <summary>
	/// Binds this C# type to the named Java class; DoNotGenerateAcw=true means no Android callable
	/// wrapper is produced for it, because the Java class is expected to exist already.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/ColorUtil", DoNotGenerateAcw=true)]
	public class ColorUtil : global::Java.Lang.Object {
		/// <summary>
		/// Holds the resolved Java class reference for this wrapper; it is zero until class_ref
		/// first runs. FindClass then fills it through the ref parameter so later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides the base Java.Lang.Object members of the same name, so each
		/// wrapper keeps its own class handle instead of sharing one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/ColorUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base type reads this to know which Java class this binding stands for; paired with
		/// ThresholdType for the exact-type checks used in instance dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() to tell an exact ColorUtil from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ColorUtil); }
		}

		/// <summary>
		/// Used when an existing Java object must be wrapped; transfer states whether this wrapper
		/// takes over the JNI reference it is given.
		/// </summary>
		protected ColorUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up at most once while it stays
		/// zero.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ColorUtil']/constructor[@name='ColorUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ColorUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer handle is already attached, so making another Java object here would replace
			// it; the constructor leaves it as is.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java object is created from the subclass's own registered
			// Java type, found from GetType(), so the peer matches the most derived type rather
			// than plain ColorUtil.
			if (GetType () != typeof (ColorUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation runs in two steps: Start allocates the Java object and SetHandle binds
				// it to this wrapper before Finish runs the Java constructor, so the wrapper
				// already owns the handle during construction.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact ColorUtil type reaches this path, so the cached constructor ID of
			// ColorUtil itself is the right one to use.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_adjustAlpha_IF;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ColorUtil']/method[@name='adjustAlpha' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
		[Register ("adjustAlpha", "(IF)I", "")]
		public static unsafe int AdjustAlpha (int color, float alphaFactor)
		{
			// The lookup happens only while the ID is zero, so every later call skips it.
			if (id_adjustAlpha_IF == IntPtr.Zero)
				id_adjustAlpha_IF = JNIEnv.GetStaticMethodID (class_ref, "adjustAlpha", "(IF)I");
			// The array lives on the stack for this call only, and its order must match the
			// descriptor. For AdjustAlpha(color, 0.5f), slot 0 holds the int color and slot 1
			// holds the float 0.5.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (color);
			__args [1] = new JValue (alphaFactor);
			// The int comes straight back from Java with no wrapping or conversion; what it means
			// is decided by the Java method.
			var __rm = JNIEnv.CallStaticIntMethod (class_ref, id_adjustAlpha_IF, __args);
			return __rm;
		}

	}
}
namespace AT.Zalnelix.Pelmerel.Util
{
	/// <summary>
	/// Holds only string constants plus a constructor. The constants are C# const fields, so they
	/// are compiled into callers as literals and reading them needs no JNI call or loaded Java
	/// class.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/ConstantUtil", DoNotGenerateAcw=true)]
	public class ConstantUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='PELMEREL_OCR_MODULE_IDENTIFIER']"
		[Register ("PELMEREL_OCR_MODULE_IDENTIFIER")]
		public const string PelmerelOcrModuleIdentifier = (string) "PELMEREL_OCR";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='BARCODE_MODULE_IDENTIFIER']"
		[Register ("BARCODE_MODULE_IDENTIFIER")]
		public const string BarcodeModuleIdentifier = (string) "BARCODE";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='DEBITCARD_MODULE_IDENTIFIER']"
		[Register ("DEBITCARD_MODULE_IDENTIFIER")]
		public const string DebitcardModuleIdentifier = (string) "DEBITCARD";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='DOCUMENT_CUSTOM_DOC_FORMAT_IDENTIFIER']"
		[Register ("DOCUMENT_CUSTOM_DOC_FORMAT_IDENTIFIER")]
		public const string DocumentCustomDocFormatIdentifier = (string) "customDocFormat";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='DOCUMENT_MAX_OUTPUT_SIZE_IDENTIFIER']"
		[Register ("DOCUMENT_MAX_OUTPUT_SIZE_IDENTIFIER")]
		public const string DocumentMaxOutputSizeIdentifier = (string) "maxOutputSize";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='DOCUMENT_MODULE_IDENTIFIER']"
		[Register ("DOCUMENT_MODULE_IDENTIFIER")]
		public const string DocumentModuleIdentifier = (string) "DOCUMENT";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='DOCUMENT_POST_PROCESSING_IDENTIFIER']"
		[Register ("DOCUMENT_POST_PROCESSING_IDENTIFIER")]
		public const string DocumentPostProcessingIdentifier = (string) "postProcessing";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='ENERGY_MODULE_IDENTIFIER']"
		[Register ("ENERGY_MODULE_IDENTIFIER")]
		public const string EnergyModuleIdentifier = (string) "ENERGY";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='EU_IDENTIFIER']"
		[Register ("EU_IDENTIFIER")]
		public const string EuIdentifier = (string) "EU";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='GENERIC_MODULE_IDENTIFIER']"
		[Register ("GENERIC_MODULE_IDENTIFIER")]
		public const string GenericModuleIdentifier = (string) "GENERIC";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='ID_CROP_AND_TRANSFORM_IDENTIFIER']"
		[Register ("ID_CROP_AND_TRANSFORM_IDENTIFIER")]
		public const string IdCropAndTransformIdentifier = (string) "idRectification";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='ID_DRIVING_LICENSE_IDENTIFIER']"
		[Register ("ID_DRIVING_LICENSE_IDENTIFIER")]
		public const string IdDrivingLicenseIdentifier = (string) "drivingLicense";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='ID_MODULE_IDENTIFIER']"
		[Register ("ID_MODULE_IDENTIFIER")]
		public const string IdModuleIdentifier = (string) "ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='ID_MRZ_IDENTIFIER']"
		[Register ("ID_MRZ_IDENTIFIER")]
		public const string IdMrzIdentifier = (string) "mrz";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='ID_STRICT_MODE_IDENTIFIER']"
		[Register ("ID_STRICT_MODE_IDENTIFIER")]
		public const string IdStrictModeIdentifier = (string) "strictMode";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='LICENSE_PLATE_MODULE_IDENTIFIER']"
		[Register ("LICENSE_PLATE_MODULE_IDENTIFIER")]
		public const string LicensePlateModuleIdentifier = (string) "LICENSE_PLATE";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='MRZ_MODULE_IDENTIFIER']"
		[Register ("MRZ_MODULE_IDENTIFIER")]
		public const string MrzModuleIdentifier = (string) "MRZ";

		// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/field[@name='PARALLEL_BARCODE_IDENTIFIER']"
		[Register ("PARALLEL_BARCODE_IDENTIFIER")]
		public const string ParallelBarcodeIdentifier = (string) "parallelBarcode";

		/// <summary>
		/// Class handle for ConstantUtil; here it is used only by the constructor and
		/// ThresholdClass, since the constants need no lookup.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/ConstantUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConstantUtil); }
		}

		/// <summary>
		/// Wraps an existing Java ConstantUtil reference; transfer decides who releases it.
		/// </summary>
		protected ConstantUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='ConstantUtil']/constructor[@name='ConstantUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConstantUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets its Java object from its own registered type, not from
			// ConstantUtil.
			if (GetType () != typeof (ConstantUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Constructor ID is looked up once and reused by every later plain ConstantUtil
			// construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
namespace AT.Zalnelix.Pelmerel.Util
{
	/// <summary>
	/// Wraps static Java helpers that take an Android Context and return an int or bool, plus a
	/// no-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/DimensUtil", DoNotGenerateAcw=true)]
	public class DimensUtil : global::Java.Lang.Object {
		/// <summary>
		/// Cached class handle for DimensUtil, shared by all its static calls through class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/DimensUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DimensUtil); }
		}

		/// <summary>
		/// Wraps an existing Java DimensUtil reference without creating one.
		/// </summary>
		protected DimensUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='DimensUtil']/constructor[@name='DimensUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DimensUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached peer means construction has nothing left to do.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are created from their own Java type so the peer matches the most derived
			// class.
			if (GetType () != typeof (DimensUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Caches the constructor ID on first plain construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Method ID for dpToPx; its descriptor takes a Context and a float, unlike the int-taking
		/// getPixFromDp.
		/// </summary>
		static IntPtr id_dpToPx_Landroid_content_Context_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='DimensUtil']/method[@name='dpToPx' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
		[Register ("dpToPx", "(Landroid/content/Context;F)I", "")]
		public static unsafe int DpToPx (global::Android.Content.Context context, float dp)
		{
			// Resolved lazily so the Java method is only looked up once DpToPx is first called.
			if (id_dpToPx_Landroid_content_Context_F == IntPtr.Zero)
				id_dpToPx_Landroid_content_Context_F = JNIEnv.GetStaticMethodID (class_ref, "dpToPx", "(Landroid/content/Context;F)I");
			// For DpToPx(ctx, 8f), slot 0 carries the Java reference behind ctx and slot 1 the
			// float 8, matching (Landroid/content/Context;F)I.
			JValue* __args = stackalloc JValue [2];
			// JValue(context) passes the Java object behind the managed Context wrapper, not a
			// copy of its data.
			__args [0] = new JValue (context);
			__args [1] = new JValue (dp);
			// The computed int is returned unchanged to the caller.
			var __rm = JNIEnv.CallStaticIntMethod (class_ref, id_dpToPx_Landroid_content_Context_F, __args);
			return __rm;
		}

		/// <summary>
		/// Separate cached ID because the Java name differs from getPixFromDp, although both take a
		/// Context and an int.
		/// </summary>
		static IntPtr id_getDpFromPix_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='DimensUtil']/method[@name='getDpFromPix' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getDpFromPix", "(Landroid/content/Context;I)I", "")]
		public static unsafe int GetDpFromPix (global::Android.Content.Context context, int pix)
		{
			if (id_getDpFromPix_Landroid_content_Context_I == IntPtr.Zero)
				id_getDpFromPix_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getDpFromPix", "(Landroid/content/Context;I)I");
			// Two slots: the Context reference first, then the int pixel value, matching the
			// descriptor order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (pix);
			// The int result from Java is returned as is.
			var __rm = JNIEnv.CallStaticIntMethod (class_ref, id_getDpFromPix_Landroid_content_Context_I, __args);
			return __rm;
		}

		/// <summary>
		/// Cached ID for getPixFromDp; it takes an int rather than the float used by DpToPx.
		/// </summary>
		static IntPtr id_getPixFromDp_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='DimensUtil']/method[@name='getPixFromDp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getPixFromDp", "(Landroid/content/Context;I)I", "")]
		public static unsafe int GetPixFromDp (global::Android.Content.Context context, int dp)
		{
			if (id_getPixFromDp_Landroid_content_Context_I == IntPtr.Zero)
				id_getPixFromDp_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getPixFromDp", "(Landroid/content/Context;I)I");
			// Slot order matches (Landroid/content/Context;I)I: Context, then int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (dp);
			var __rm = JNIEnv.CallStaticIntMethod (class_ref, id_getPixFromDp_Landroid_content_Context_I, __args);
			return __rm;
		}

		/// <summary>
		/// Cached ID for the one-argument getScreenOrientation.
		/// </summary>
		static IntPtr id_getScreenOrientation_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='DimensUtil']/method[@name='getScreenOrientation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getScreenOrientation", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetScreenOrientation (global::Android.Content.Context context)
		{
			if (id_getScreenOrientation_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenOrientation_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getScreenOrientation", "(Landroid/content/Context;)I");
			// One slot is enough because the descriptor lists only a Context.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// The int value is whatever the Java method returns; no mapping is done here.
			var __rm = JNIEnv.CallStaticIntMethod (class_ref, id_getScreenOrientation_Landroid_content_Context_, __args);
			return __rm;
		}

		/// <summary>
		/// Cached ID for isOrientationPortrait, whose descriptor returns Z, the JNI boolean.
		/// </summary>
		static IntPtr id_isOrientationPortrait_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='DimensUtil']/method[@name='isOrientationPortrait' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isOrientationPortrait", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsOrientationPortrait (global::Android.Content.Context context)
		{
			if (id_isOrientationPortrait_Landroid_content_Context_ == IntPtr.Zero)
				id_isOrientationPortrait_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isOrientationPortrait", "(Landroid/content/Context;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// CallStaticBooleanMethod matches the Z return type and yields a C# bool directly.
			var __rm = JNIEnv.CallStaticBooleanMethod (class_ref, id_isOrientationPortrait_Landroid_content_Context_, __args);
			return __rm;
		}

	}
}
namespace AT.Zalnelix.Pelmerel.Util
{
	/// <summary>
	/// Wraps static Java helpers that take any Java object and return a boxed Java number, plus a
	/// no-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/NumUtil", DoNotGenerateAcw=true)]
	public class NumUtil : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for NumUtil, resolved on first use and then reused.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/NumUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NumUtil); }
		}

		/// <summary>
		/// Wraps an existing Java NumUtil reference.
		/// </summary>
		protected NumUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='NumUtil']/constructor[@name='NumUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NumUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses create their peer from their own Java type.
			if (GetType () != typeof (NumUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Caches the NumUtil constructor ID for plain construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID for asDouble; the descriptor takes java.lang.Object and returns
		/// java.lang.Double, not a primitive double.
		/// </summary>
		static IntPtr id_asDouble_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='NumUtil']/method[@name='asDouble' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("asDouble", "(Ljava/lang/Object;)Ljava/lang/Double;", "")]
		public static unsafe global::Java.Lang.Double AsDouble (global::Java.Lang.Object param)
		{
			if (id_asDouble_Ljava_lang_Object_ == IntPtr.Zero)
				id_asDouble_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "asDouble", "(Ljava/lang/Object;)Ljava/lang/Double;");
			JValue* __args = stackalloc JValue [1];
			// The parameter is typed as Java Object, so any Java-backed value can be passed; what
			// it accepts is decided by the Java method.
			__args [0] = new JValue (param);
			// The call returns a local object reference; GetObject wraps it as Java.Lang.Double,
			// and TransferLocalRef makes the wrapper own and release that reference.
			var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asDouble_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// Cached ID for asFloat, returning a boxed java.lang.Float.
		/// </summary>
		static IntPtr id_asFloat_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='NumUtil']/method[@name='asFloat' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("asFloat", "(Ljava/lang/Object;)Ljava/lang/Float;", "")]
		public static unsafe global::Java.Lang.Float AsFloat (global::Java.Lang.Object param)
		{
			if (id_asFloat_Ljava_lang_Object_ == IntPtr.Zero)
				id_asFloat_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "asFloat", "(Ljava/lang/Object;)Ljava/lang/Float;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (param);
			// Same ownership rule as AsDouble: the new wrapper takes over the returned local
			// reference.
			var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asFloat_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// Cached ID for asInteger, returning a boxed java.lang.Integer.
		/// </summary>
		static IntPtr id_asInteger_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='NumUtil']/method[@name='asInteger' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("asInteger", "(Ljava/lang/Object;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer AsInteger (global::Java.Lang.Object param)
		{
			if (id_asInteger_Ljava_lang_Object_ == IntPtr.Zero)
				id_asInteger_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "asInteger", "(Ljava/lang/Object;)Ljava/lang/Integer;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (param);
			// The returned local reference is handed to the Java.Lang.Integer wrapper through
			// TransferLocalRef.
			var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInteger_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

	}
}
namespace AT.Zalnelix.Pelmerel.Util
{
	/// <summary>
	/// Instance wrapper built from a Context; its three virtual methods each carry a callback pair
	/// so a C# subclass can override them and still be reached from Java.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/SoundUtil", DoNotGenerateAcw=true)]
	public class SoundUtil : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for SoundUtil; instance dispatch also uses it through ThresholdClass.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/SoundUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SoundUtil); }
		}

		/// <summary>
		/// Wraps an existing Java SoundUtil reference; transfer says whether this wrapper owns it.
		/// </summary>
		protected SoundUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the Context-taking constructor, cached after the first plain
		/// SoundUtil is created.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='SoundUtil']/constructor[@name='SoundUtil' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SoundUtil (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer already exists, so the Context is not passed to a second Java constructor.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array is built before the type check because both creation paths pass
			// the same Context.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			if (GetType () != typeof (SoundUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Finish receives the arguments again because it is the step that actually runs
				// the Java constructor with them.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			// Looked up only for the exact SoundUtil type; subclasses take the path above.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Holds the callback delegate in a static field so it is created once and stays referenced
		/// while Java may call it.
		/// </summary>
		static Delegate cb_loadSoundFromAssets_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of LoadSoundFromAssets, so the runtime
		/// can fetch the delegate that lets Java call a C# override.
		/// </summary>
		static Delegate GetLoadSoundFromAssets_Ljava_lang_String_Handler ()
		{
			if (cb_loadSoundFromAssets_Ljava_lang_String_ == null)
				cb_loadSoundFromAssets_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadSoundFromAssets_Ljava_lang_String_);
			return cb_loadSoundFromAssets_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java: turns the raw this and string handles into managed values, then
		/// calls the virtual method so a C# override runs.
		/// </summary>
		static void n_LoadSoundFromAssets_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetFileName)
		{
			// DoNotTransfer is used because the references belong to the Java caller and must not
			// be released here.
			global::AT.Zalnelix.Pelmerel.Util.SoundUtil __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Util.SoundUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a C# string without taking over its reference.
			string assetFileName = JNIEnv.GetString (native_assetFileName, JniHandleOwnership.DoNotTransfer);
			__this.LoadSoundFromAssets (assetFileName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the Java loadSoundFromAssets instance method.
		/// </summary>
		static IntPtr id_loadSoundFromAssets_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='SoundUtil']/method[@name='loadSoundFromAssets' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("loadSoundFromAssets", "(Ljava/lang/String;)V", "GetLoadSoundFromAssets_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadSoundFromAssets (string assetFileName)
		{
			if (id_loadSoundFromAssets_Ljava_lang_String_ == IntPtr.Zero)
				id_loadSoundFromAssets_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "loadSoundFromAssets", "(Ljava/lang/String;)V");
			// NewString creates a local reference that must be freed; the finally block deletes it
			// even if the Java call throws.
			IntPtr native_assetFileName = JNIEnv.NewString (assetFileName);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_assetFileName);
				// For an exact SoundUtil a normal virtual call is made. For a managed subclass the
				// call is nonvirtual on SoundUtil's Java class, so a C# override calling base
				// reaches the Java code instead of bouncing back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_loadSoundFromAssets_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadSoundFromAssets", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the temporary Java string whichever branch ran.
				JNIEnv.DeleteLocalRef (native_assetFileName);
			}
		}

		/// <summary>
		/// Cached callback delegate for playSound, created once on first request.
		/// </summary>
		static Delegate cb_playSound_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of PlaySound.
		/// </summary>
		static Delegate GetPlaySound_Ljava_lang_String_Handler ()
		{
			if (cb_playSound_Ljava_lang_String_ == null)
				cb_playSound_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PlaySound_Ljava_lang_String_);
			return cb_playSound_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# entry that unwraps this and the string and dispatches to a possible override.
		/// </summary>
		static void n_PlaySound_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetFileName)
		{
			global::AT.Zalnelix.Pelmerel.Util.SoundUtil __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Util.SoundUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string assetFileName = JNIEnv.GetString (native_assetFileName, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass override is the one that runs.
			__this.PlaySound (assetFileName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the Java playSound instance method.
		/// </summary>
		static IntPtr id_playSound_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='SoundUtil']/method[@name='playSound' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("playSound", "(Ljava/lang/String;)V", "GetPlaySound_Ljava_lang_String_Handler")]
		public virtual unsafe void PlaySound (string assetFileName)
		{
			if (id_playSound_Ljava_lang_String_ == IntPtr.Zero)
				id_playSound_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "playSound", "(Ljava/lang/String;)V");
			// The Java string is created before the try so the finally can always delete it.
			IntPtr native_assetFileName = JNIEnv.NewString (assetFileName);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_assetFileName);
				// Same dispatch rule as LoadSoundFromAssets; the nonvirtual branch looks up its
				// method ID on every call rather than caching it.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_playSound_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "playSound", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the local string reference.
				JNIEnv.DeleteLocalRef (native_assetFileName);
			}
		}

		/// <summary>
		/// Cached callback delegate for releaseSoundPool, which takes no arguments.
		/// </summary>
		static Delegate cb_releaseSoundPool;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ReleaseSoundPool.
		/// </summary>
		static Delegate GetReleaseSoundPoolHandler ()
		{
			if (cb_releaseSoundPool == null)
				cb_releaseSoundPool = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseSoundPool);
			return cb_releaseSoundPool;
		}

		/// <summary>
		/// Only this needs converting, as the Java method has no parameters.
		/// </summary>
		static void n_ReleaseSoundPool (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Util.SoundUtil __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Util.SoundUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseSoundPool ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the no-argument Java releaseSoundPool method.
		/// </summary>
		static IntPtr id_releaseSoundPool;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='SoundUtil']/method[@name='releaseSoundPool' and count(parameter)=0]"
		[Register ("releaseSoundPool", "()V", "GetReleaseSoundPoolHandler")]
		public virtual unsafe void ReleaseSoundPool ()
		{
			if (id_releaseSoundPool == IntPtr.Zero)
				id_releaseSoundPool = JNIEnv.GetMethodID (class_ref, "releaseSoundPool", "()V");
			// No arguments and no strings, so no array and no finally block are needed; dispatch
			// follows the same exact-type rule as the other virtual methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseSoundPool);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseSoundPool", "()V"));
		}

	}
}
namespace AT.Zalnelix.Pelmerel.Util
{
	/// <summary>
	/// Wraps one static Java helper that returns a java.io.File built from a Context and two name
	/// strings, plus a no-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/TempFileUtil", DoNotGenerateAcw=true)]
	public class TempFileUtil : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for TempFileUtil, resolved on first use.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/TempFileUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TempFileUtil); }
		}

		/// <summary>
		/// Wraps an existing Java TempFileUtil reference.
		/// </summary>
		protected TempFileUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='TempFileUtil']/constructor[@name='TempFileUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TempFileUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses create their peer from their own Java type.
			if (GetType () != typeof (TempFileUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Caches the TempFileUtil constructor ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID for createTempFileCheckCache; the descriptor takes a Context and two Strings
		/// and returns java.io.File.
		/// </summary>
		static IntPtr id_createTempFileCheckCache_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='TempFileUtil']/method[@name='createTempFileCheckCache' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("createTempFileCheckCache", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File CreateTempFileCheckCache (global::Android.Content.Context context, string fileNamePrefix, string fileNameSuffix)
		{
			if (id_createTempFileCheckCache_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createTempFileCheckCache_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createTempFileCheckCache", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;");
			// Each string becomes its own local reference, and both are deleted in the finally
			// block.
			IntPtr native_fileNamePrefix = JNIEnv.NewString (fileNamePrefix);
			IntPtr native_fileNameSuffix = JNIEnv.NewString (fileNameSuffix);
			try {
				// Slot order is Context, prefix, suffix, matching the descriptor.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_fileNamePrefix);
				__args [2] = new JValue (native_fileNameSuffix);
				// The returned File reference is wrapped with TransferLocalRef, so the File
				// wrapper owns it while the string references are still freed below.
				var __rm = global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createTempFileCheckCache_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Prefix and suffix references are released after the call whether it returns or
				// throws.
				JNIEnv.DeleteLocalRef (native_fileNamePrefix);
				JNIEnv.DeleteLocalRef (native_fileNameSuffix);
			}
		}

	}
}
