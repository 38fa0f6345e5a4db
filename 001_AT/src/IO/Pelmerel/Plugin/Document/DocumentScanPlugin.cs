/*
 * Wraps a Java document-scanning plugin class so managed code can create it, read its scan state
 * and images, and set scan options through JNI. Each Java method is reached from a managed member
 * through a method ID that is looked up once and kept in a static field. The call is virtual when
 * the object's runtime type is exactly this wrapper, and nonvirtual against this class when a
 * managed subclass is involved. Each member also has a static n_ callback and a Get...Handler
 * method, named in its Register attribute, so Java can call managed overrides. Arguments and
 * results move between the two sides as JNI handles whose local references are released after each
 * call.
 */
using AT.Zalnelix.Pelmerel.Models;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace IO.Pelmerel.Plugin.Document
{
	// Required for EBNF-path expressions within documentation
	using global::System;
	using global::System.Collections.Generic;

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/document/DocumentScanPlugin", DoNotGenerateAcw=true)]
	public class DocumentScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {
		/// <summary>
		/// Holds the resolved Java class reference, so the class lookup behind class_ref is done
		/// only on first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name and keeps the result in java_class_handle
		/// through the ref parameter; every method ID lookup in this class starts from this
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/document/DocumentScanPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base wrapper which Java class this type maps to; the nonvirtual call paths
		/// below resolve their method IDs against it.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		/// <summary>
		/// Each member compares GetType() with this type: equal means a plain virtual JNI call, and
		/// any managed subclass takes the nonvirtual path instead.
		/// </summary>
		protected override global::System.Type ThresholdType { get { return typeof (DocumentScanPlugin); } }

		/// <summary>
		/// Wraps a Java object that already exists, for example one Java passes back into managed
		/// code; transfer states whether this wrapper takes over the given reference or leaves it
		/// to the caller.
		/// </summary>
		protected DocumentScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/constructor[@name='DocumentScanPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe DocumentScanPlugin (global::Android.Content.Context context, string id, string licenseKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, as when Java itself started
			// creating a managed subclass, so making a second Java object here must be avoided.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references that must stay alive until the constructor
			// call returns; the finally block deletes them on every path, including the early
			// return of the subclass branch.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// The three arguments follow the order of the JNI signature (Context, String,
				// String); a mismatch would pass the wrong objects to the Java constructor.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				// For a managed subclass the Java object is created from GetType() rather than
				// from this class, so the Java peer matches the subclass and its overrides can be
				// called back.
				if (GetType () != typeof (DocumentScanPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Finishing the construction separately from allocating it lets the handle be
					// set on this wrapper before the Java constructor body runs, so callbacks made
					// during construction find this managed object.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}


				// The constructor ID is looked up only when the static cache is still zero; later
				// constructions of this exact type reuse it.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
				// TransferLocalRef hands the new local reference to the wrapper, which takes
				// ownership of it, so nothing here deletes that reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// Deletes only the two string references made above; the context argument is an
				// existing wrapper whose reference this constructor does not own.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Caches the delegate made by GetGetContourBorderHandler, so one wrapper delegate serves
		/// every Java call of getContourBorder.
		/// </summary>
		static Delegate cb_getContourBorder;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of ContourBorder; it lazily builds the delegate that
		/// lets Java reach a managed override of that getter, wrapped by JNINativeWrapper around
		/// n_GetContourBorder.
		/// </summary>
		static Delegate GetGetContourBorderHandler ()
		{
			if (cb_getContourBorder == null)
				cb_getContourBorder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContourBorder);
			return cb_getContourBorder;
		}

		/// <summary>
		/// Entry point when Java calls getContourBorder on an object with a managed override: it
		/// looks up the managed wrapper for native__this without taking over that reference and
		/// reads the property, so the override runs.
		/// </summary>
		static IntPtr n_GetContourBorder (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference, which the Java side then
			// owns.
			return JNIEnv.ToLocalJniHandle (__this.ContourBorder);
		}
#pragma warning restore 0169

		static IntPtr id_getContourBorder;
		/// <summary>
		/// The value is a boxed Java Integer, so a null result from Java comes back as null rather
		/// than as a number.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer ContourBorder {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getContourBorder' and count(parameter)=0]"
			[Register ("getContourBorder", "()Ljava/lang/Integer;", "GetGetContourBorderHandler")]
			get {
				// Lazy lookup of the method ID: zero means this getter has not been called yet on
				// this class.
				if (id_getContourBorder == IntPtr.Zero)
					id_getContourBorder = JNIEnv.GetMethodID (class_ref, "getContourBorder", "()Ljava/lang/Integer;");
				// Only an exact instance uses the cached ID with a virtual call. A subclass calls
				// the Java method nonvirtually on ThresholdClass, so a managed override that calls
				// base reaches the Java code and does not loop back through Java's virtual
				// dispatch into itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getContourBorder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContourBorder", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getCurrentCroppedImage, filled on first use by the
		/// handler below.
		/// </summary>
		static Delegate cb_getCurrentCroppedImage;
#pragma warning disable 0169
		static Delegate GetGetCurrentCroppedImageHandler ()
		{
			if (cb_getCurrentCroppedImage == null)
				cb_getCurrentCroppedImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentCroppedImage);
			return cb_getCurrentCroppedImage;
		}

		/// <summary>
		/// Resolves the managed wrapper for the calling Java object and returns the image as a new
		/// local reference owned by the Java side.
		/// </summary>
		static IntPtr n_GetCurrentCroppedImage (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentCroppedImage);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentCroppedImage;
		/// <summary>
		/// Reads the current cropped image from the Java object as a wrapped image; a zero handle
		/// from Java gives null.
		/// </summary>
		public virtual unsafe PelmerelImage CurrentCroppedImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getCurrentCroppedImage' and count(parameter)=0]"
			[Register ("getCurrentCroppedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetCurrentCroppedImageHandler")]
			get {
				if (id_getCurrentCroppedImage == IntPtr.Zero)
					id_getCurrentCroppedImage = JNIEnv.GetMethodID (class_ref, "getCurrentCroppedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// Same dispatch rule as the other members: a virtual call for an exact instance, a
				// nonvirtual call on ThresholdClass for subclasses, with the returned local
				// reference handed to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentCroppedImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentCroppedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFullImage;
#pragma warning disable 0169
		static Delegate GetGetFullImageHandler ()
		{
			if (cb_getFullImage == null)
				cb_getFullImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFullImage);
			return cb_getFullImage;
		}

		static IntPtr n_GetFullImage (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FullImage);
		}
#pragma warning restore 0169

		static IntPtr id_getFullImage;
		/// <summary>
		/// Reads the full image held by the Java object; the call is made each time this property
		/// is read and nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe PelmerelImage FullImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getFullImage' and count(parameter)=0]"
			[Register ("getFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetFullImageHandler")]
			get {
				if (id_getFullImage == IntPtr.Zero)
					id_getFullImage = JNIEnv.GetMethodID (class_ref, "getFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getFullImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isBrightnessValid;
#pragma warning disable 0169
		static Delegate GetIsBrightnessValidHandler ()
		{
			if (cb_isBrightnessValid == null)
				cb_isBrightnessValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBrightnessValid);
			return cb_isBrightnessValid;
		}

		/// <summary>
		/// Booleans pass through JNI as plain values, so unlike the object getters no handle is
		/// created or released here.
		/// </summary>
		static bool n_IsBrightnessValid (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBrightnessValid;
		}
#pragma warning restore 0169

		static IntPtr id_isBrightnessValid;
		/// <summary>
		/// Reads a boolean from the Java object with isBrightnessValid; each read is a new JNI
		/// call, so the value reflects the Java state at that moment.
		/// </summary>
		public virtual unsafe bool IsBrightnessValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='isBrightnessValid' and count(parameter)=0]"
			[Register ("isBrightnessValid", "()Z", "GetIsBrightnessValidHandler")]
			get {
				if (id_isBrightnessValid == IntPtr.Zero)
					id_isBrightnessValid = JNIEnv.GetMethodID (class_ref, "isBrightnessValid", "()Z");
				// CallBooleanMethod returns the value directly, so there is no reference to hand
				// over or delete.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isBrightnessValid);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBrightnessValid", "()Z"));
			}
		}

		static Delegate cb_isCancelOnResult;
#pragma warning disable 0169
		static Delegate GetIsCancelOnResultHandler ()
		{
			if (cb_isCancelOnResult == null)
				cb_isCancelOnResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCancelOnResult);
			return cb_isCancelOnResult;
		}

		static bool n_IsCancelOnResult (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCancelOnResult;
		}
#pragma warning restore 0169

		static IntPtr id_isCancelOnResult;
		/// <summary>
		/// Reads the cancel-on-result flag from the Java object through isCancelOnResult, using the
		/// same lazy ID and dispatch rule as the other getters.
		/// </summary>
		public virtual unsafe bool IsCancelOnResult {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='isCancelOnResult' and count(parameter)=0]"
			[Register ("isCancelOnResult", "()Z", "GetIsCancelOnResultHandler")]
			get {
				if (id_isCancelOnResult == IntPtr.Zero)
					id_isCancelOnResult = JNIEnv.GetMethodID (class_ref, "isCancelOnResult", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isCancelOnResult);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCancelOnResult", "()Z"));
			}
		}

		/// <summary>
		/// The getter and the setter of PostProcessingEnabled each have their own cached delegate
		/// and handler, because Java sees them as two separate methods.
		/// </summary>
		static Delegate cb_getPostProcessingEnabled;
#pragma warning disable 0169
		static Delegate GetGetPostProcessingEnabledHandler ()
		{
			if (cb_getPostProcessingEnabled == null)
				cb_getPostProcessingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPostProcessingEnabled);
			return cb_getPostProcessingEnabled;
		}

		static bool n_GetPostProcessingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PostProcessingEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setPostProcessingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetPostProcessingEnabled_ZHandler ()
		{
			if (cb_setPostProcessingEnabled_Z == null)
				cb_setPostProcessingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPostProcessingEnabled_Z);
			return cb_setPostProcessingEnabled_Z;
		}

		/// <summary>
		/// Java passes the new flag as a plain boolean; assigning it to the property runs a managed
		/// override of the setter.
		/// </summary>
		static void n_SetPostProcessingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PostProcessingEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The two IDs are cached separately, one for the getter and one for the setter, and each
		/// is filled the first time its own accessor runs.
		/// </summary>
		static IntPtr id_getPostProcessingEnabled;
		static IntPtr id_setPostProcessingEnabled_Z;
		/// <summary>
		/// Maps the Java getter and setter pair onto one managed property, so reading and writing
		/// each cross into Java every time.
		/// </summary>
		public virtual unsafe bool PostProcessingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getPostProcessingEnabled' and count(parameter)=0]"
			[Register ("getPostProcessingEnabled", "()Z", "GetGetPostProcessingEnabledHandler")]
			get {
				if (id_getPostProcessingEnabled == IntPtr.Zero)
					id_getPostProcessingEnabled = JNIEnv.GetMethodID (class_ref, "getPostProcessingEnabled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getPostProcessingEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPostProcessingEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='setPostProcessingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPostProcessingEnabled", "(Z)V", "GetSetPostProcessingEnabled_ZHandler")]
			set {
				if (id_setPostProcessingEnabled_Z == IntPtr.Zero)
					id_setPostProcessingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setPostProcessingEnabled", "(Z)V");
				// The setter passes its single boolean argument in a one-element stack buffer,
				// which is freed when the accessor returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter follows the same dispatch rule as the getters, so a subclass override
				// that calls base reaches the Java setter directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPostProcessingEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPostProcessingEnabled", "(Z)V"), __args);
			}
		}

		static Delegate cb_getResizeWidth;
#pragma warning disable 0169
		static Delegate GetGetResizeWidthHandler ()
		{
			if (cb_getResizeWidth == null)
				cb_getResizeWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResizeWidth);
			return cb_getResizeWidth;
		}

		static IntPtr n_GetResizeWidth (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResizeWidth);
		}
#pragma warning restore 0169

		static IntPtr id_getResizeWidth;
		/// <summary>
		/// The width is a boxed Java Float, so an unset value from Java comes back as null rather
		/// than as zero.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float ResizeWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getResizeWidth' and count(parameter)=0]"
			[Register ("getResizeWidth", "()Ljava/lang/Float;", "GetGetResizeWidthHandler")]
			get {
				if (id_getResizeWidth == IntPtr.Zero)
					id_getResizeWidth = JNIEnv.GetMethodID (class_ref, "getResizeWidth", "()Ljava/lang/Float;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.CallObjectMethod  (Handle, id_getResizeWidth), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResizeWidth", "()Ljava/lang/Float;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getScanResultListeners;
#pragma warning disable 0169
		static Delegate GetGetScanResultListenersHandler ()
		{
			if (cb_getScanResultListeners == null)
				cb_getScanResultListeners = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanResultListeners);
			return cb_getScanResultListeners;
		}

		/// <summary>
		/// Converts the managed listener list back into a Java list reference for the Java caller.
		/// </summary>
		static IntPtr n_GetScanResultListeners (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle gives Java a local reference to a java.util.List built
			// from the managed list, which the Java side then owns.
			return JavaList<IScanResultListener>.ToLocalJniHandle (__this.ScanResultListeners);
		}
#pragma warning restore 0169

		static IntPtr id_getScanResultListeners;
		/// <summary>
		/// Protected: gives subclasses the Java side's list of result listeners as a managed list
		/// over the returned Java list.
		/// </summary>
		protected virtual unsafe global::System.Collections.Generic.IList<global::IO.Pelmerel.Plugin.IScanResultListener> ScanResultListeners {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getScanResultListeners' and count(parameter)=0]"
			[Register ("getScanResultListeners", "()Ljava/util/List;", "GetGetScanResultListenersHandler")]
			get {
				if (id_getScanResultListeners == IntPtr.Zero)
					id_getScanResultListeners = JNIEnv.GetMethodID (class_ref, "getScanResultListeners", "()Ljava/util/List;");
				// FromJniHandle with TransferLocalRef lets the returned list own the local
				// reference from Java, so no separate delete follows.
				if (GetType () == ThresholdType)
					return JavaList<global::IO.Pelmerel.Plugin.IScanResultListener>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getScanResultListeners), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::IO.Pelmerel.Plugin.IScanResultListener>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanResultListeners", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getScanState;
#pragma warning disable 0169
		static Delegate GetGetScanStateHandler ()
		{
			if (cb_getScanState == null)
				cb_getScanState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanState);
			return cb_getScanState;
		}

		static IntPtr n_GetScanState (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanState);
		}
#pragma warning restore 0169

		static IntPtr id_getScanState;
		/// <summary>
		/// Reads the current scan state object from Java and returns it wrapped in the managed
		/// state type.
		/// </summary>
		public virtual unsafe DocumentScanState ScanState {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getScanState' and count(parameter)=0]"
			[Register ("getScanState", "()Lio/pelmerel/plugin/document/DocumentScanState;", "GetGetScanStateHandler")]
			get {
				if (id_getScanState == IntPtr.Zero)
					id_getScanState = JNIEnv.GetMethodID (class_ref, "getScanState", "()Lio/pelmerel/plugin/document/DocumentScanState;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.CallObjectMethod  (Handle, id_getScanState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<DocumentScanState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanState", "()Lio/pelmerel/plugin/document/DocumentScanState;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTransformedImage;
#pragma warning disable 0169
		static Delegate GetGetTransformedImageHandler ()
		{
			if (cb_getTransformedImage == null)
				cb_getTransformedImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransformedImage);
			return cb_getTransformedImage;
		}

		static IntPtr n_GetTransformedImage (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransformedImage);
		}
#pragma warning restore 0169

		static IntPtr id_getTransformedImage;
		/// <summary>
		/// Reads the transformed image from the Java object; the result is wrapped from a local
		/// reference that the wrapper then owns.
		/// </summary>
		public virtual unsafe PelmerelImage TransformedImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='getTransformedImage' and count(parameter)=0]"
			[Register ("getTransformedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetTransformedImageHandler")]
			get {
				if (id_getTransformedImage == IntPtr.Zero)
					id_getTransformedImage = JNIEnv.GetMethodID (class_ref, "getTransformedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getTransformedImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTransformedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_onFinishedWithOutput_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnFinishedWithOutput_Ljava_lang_Object_Handler ()
		{
			if (cb_onFinishedWithOutput_Ljava_lang_Object_ == null)
				cb_onFinishedWithOutput_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishedWithOutput_Ljava_lang_Object_);
			return cb_onFinishedWithOutput_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java calls this when it invokes onFinishedWithOutput on an object whose managed type
		/// overrides it. Both the plugin and the output argument are wrapped without taking over
		/// their references, because Java still owns them.
		/// </summary>
		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The output arrives as a plain Java object, so any more specific type has to be
			// checked or cast by the override.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishedWithOutput (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onFinishedWithOutput; the managed method overrides the base plugin's
		/// version, so Java and managed callers reach this class's Java implementation.
		/// </summary>
		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='onFinishedWithOutput' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The one argument, the output object, is passed by its existing handle; no new
			// reference is made, so nothing is deleted afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

		static Delegate cb_setDocumentRatios_arrayLjava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetDocumentRatios_arrayLjava_lang_Double_Handler ()
		{
			if (cb_setDocumentRatios_arrayLjava_lang_Double_ == null)
				cb_setDocumentRatios_arrayLjava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDocumentRatios_arrayLjava_lang_Double_);
			return cb_setDocumentRatios_arrayLjava_lang_Double_;
		}

		/// <summary>
		/// Java passes a Double array; it is copied into a managed array, handed to the managed
		/// method, then copied back so that changes the override made to the elements reach the
		/// Java array.
		/// </summary>
		static void n_SetDocumentRatios_arrayLjava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratios)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java elements into a new managed array without taking over the
			// Java reference.
			global::Java.Lang.Double[] ratios = (global::Java.Lang.Double[]) JNIEnv.GetArray (native_ratios, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Double));
			__this.SetDocumentRatios (ratios);
			// The copy back runs only for a non-null array; a null array from Java reaches the
			// override as null and nothing is copied back.
			if (ratios != null)
				JNIEnv.CopyArray (ratios, native_ratios);
		}
#pragma warning restore 0169

		static IntPtr id_setDocumentRatios_arrayLjava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='setDocumentRatios' and count(parameter)=1 and parameter[1][@type='java.lang.Double[]']]"
		[Register ("setDocumentRatios", "([Ljava/lang/Double;)V", "GetSetDocumentRatios_arrayLjava_lang_Double_Handler")]
		public virtual unsafe void SetDocumentRatios (params global::Java.Lang.Double[] ratios)
		{
			// SetDocumentRatios takes params, so a call with two ratios first builds a two-element
			// managed array, which NewArray then copies into a new two-element Java Double array.
			if (id_setDocumentRatios_arrayLjava_lang_Double_ == IntPtr.Zero)
				id_setDocumentRatios_arrayLjava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setDocumentRatios", "([Ljava/lang/Double;)V");
			// For a null argument no Java array is built, and the finally block below then skips
			// both the copy back and the delete.
			IntPtr native_ratios = JNIEnv.NewArray (ratios);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_ratios);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDocumentRatios_arrayLjava_lang_Double_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDocumentRatios", "([Ljava/lang/Double;)V"), __args);
			} finally {
				// After the call the Java array is copied back into the caller's array, so changes
				// Java made to the elements are visible to the caller, and only then is the local
				// reference released.
				if (ratios != null) {
					JNIEnv.CopyArray (native_ratios, ratios);
					JNIEnv.DeleteLocalRef (native_ratios);
				}
			}
		}

		static Delegate cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_Handler ()
		{
			if (cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ == null)
				cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_);
			return cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
		}

		/// <summary>
		/// Both Java Double arguments are wrapped without taking over their references, so either
		/// may be null when Java passes null, and then go to the managed method unchanged.
		/// </summary>
		static void n_SetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_width, IntPtr native_height)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double width = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_width, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double height = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_height, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxDocumentOutputResolution (width, height);
		}
#pragma warning restore 0169

		static IntPtr id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='setMaxDocumentOutputResolution' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.Double']]"
		[Register ("setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V", "GetSetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetMaxDocumentOutputResolution (global::Java.Lang.Double width, global::Java.Lang.Double height)
		{
			if (id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ == IntPtr.Zero)
				id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V");
			// Width goes first and height second, matching the order in the JNI signature;
			// swapping them would swap the limits on the Java side.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (width);
			__args [1] = new JValue (height);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V"), __args);
		}

		static Delegate cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetMaxDocumentRatioDeviation_Ljava_lang_Double_Handler ()
		{
			if (cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_ == null)
				cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxDocumentRatioDeviation_Ljava_lang_Double_);
			return cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
		}

		/// <summary>
		/// The deviation arrives as a boxed Java Double and is wrapped without taking over its
		/// reference before the managed method is called.
		/// </summary>
		static void n_SetMaxDocumentRatioDeviation_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviation)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double deviation = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_deviation, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxDocumentRatioDeviation (deviation);
		}
#pragma warning restore 0169

		static IntPtr id_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='setMaxDocumentRatioDeviation' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[Register ("setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V", "GetSetMaxDocumentRatioDeviation_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetMaxDocumentRatioDeviation (global::Java.Lang.Double deviation)
		{
			// The deviation is passed by its existing handle, so a null Double reaches Java as
			// null and no reference needs releasing.
			if (id_setMaxDocumentRatioDeviation_Ljava_lang_Double_ == IntPtr.Zero)
				id_setMaxDocumentRatioDeviation_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (deviation);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxDocumentRatioDeviation_Ljava_lang_Double_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V"), __args);
		}

		static Delegate cb_setMinBrightness_F;
#pragma warning disable 0169
		static Delegate GetSetMinBrightness_FHandler ()
		{
			if (cb_setMinBrightness_F == null)
				cb_setMinBrightness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMinBrightness_F);
			return cb_setMinBrightness_F;
		}

		/// <summary>
		/// A float crosses JNI as a plain value, so the managed method gets it directly with no
		/// wrapping.
		/// </summary>
		static void n_SetMinBrightness_F (IntPtr jnienv, IntPtr native__this, float minBrightness)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinBrightness (minBrightness);
		}
#pragma warning restore 0169

		static IntPtr id_setMinBrightness_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='setMinBrightness' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setMinBrightness", "(F)V", "GetSetMinBrightness_FHandler")]
		public virtual unsafe void SetMinBrightness (float minBrightness)
		{
			if (id_setMinBrightness_F == IntPtr.Zero)
				id_setMinBrightness_F = JNIEnv.GetMethodID (class_ref, "setMinBrightness", "(F)V");
			// The float goes into a one-element argument buffer; JValue keeps it as a JNI float to
			// match the (F)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (minBrightness);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMinBrightness_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinBrightness", "(F)V"), __args);
		}

		static Delegate cb_setSkipImages_Z;
#pragma warning disable 0169
		static Delegate GetSetSkipImages_ZHandler ()
		{
			if (cb_setSkipImages_Z == null)
				cb_setSkipImages_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSkipImages_Z);
			return cb_setSkipImages_Z;
		}

		/// <summary>
		/// The skip flag arrives as a plain boolean and is passed straight to the managed method,
		/// so an override decides what it does.
		/// </summary>
		static void n_SetSkipImages_Z (IntPtr jnienv, IntPtr native__this, bool skip)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSkipImages (skip);
		}
#pragma warning restore 0169

		static IntPtr id_setSkipImages_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='setSkipImages' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSkipImages", "(Z)V", "GetSetSkipImages_ZHandler")]
		public virtual unsafe void SetSkipImages (bool skip)
		{
			if (id_setSkipImages_Z == IntPtr.Zero)
				id_setSkipImages_Z = JNIEnv.GetMethodID (class_ref, "setSkipImages", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The flag is the only argument, and the call follows the same
			// exact-type-or-nonvirtual dispatch rule as every other member.
			__args [0] = new JValue (skip);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSkipImages_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSkipImages", "(Z)V"), __args);
		}

		static Delegate cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetTransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler ()
		{
			if (cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == null)
				cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_);
			return cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
		}

		/// <summary>
		/// The image is wrapped without taking over its reference, and the corner list is exposed
		/// as a managed list over the Java list, which Java still owns.
		/// </summary>
		static void n_TransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fullImage, IntPtr native_corners)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PelmerelImage fullImage = global::Java.Lang.Object.GetObject<PelmerelImage> (native_fullImage, JniHandleOwnership.DoNotTransfer);
			// The corners are read through the Java list, so the override sees the list Java
			// passed in rather than a managed copy made here.
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners = JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_corners, JniHandleOwnership.DoNotTransfer);
			__this.TransformPicture (fullImage, corners);
		}
#pragma warning restore 0169

		static IntPtr id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='transformPicture' and count(parameter)=2 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;']]"
		[Register ("transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V", "GetTransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler")]
		public virtual unsafe void TransformPicture (PelmerelImage fullImage, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners)
		{
			if (id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == IntPtr.Zero)
				id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V");
			// The managed corner list is converted to a new Java list before the call; the image
			// needs no conversion because it already wraps a Java object.
			IntPtr native_corners = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (corners);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (fullImage);
				__args [1] = new JValue (native_corners);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V"), __args);
			} finally {
				// The finally block releases the local list reference even if the Java call
				// throws, so repeated calls do not accumulate references.
				JNIEnv.DeleteLocalRef (native_corners);
			}
		}

		static Delegate cb_triggerPictureCornerDetection;
#pragma warning disable 0169
		static Delegate GetTriggerPictureCornerDetectionHandler ()
		{
			if (cb_triggerPictureCornerDetection == null)
				cb_triggerPictureCornerDetection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TriggerPictureCornerDetection);
			return cb_triggerPictureCornerDetection;
		}

		/// <summary>
		/// Lets Java reach a managed override of triggerPictureCornerDetection; the call has no
		/// arguments and returns nothing, so only the plugin wrapper is resolved.
		/// </summary>
		static void n_TriggerPictureCornerDetection (IntPtr jnienv, IntPtr native__this)
		{
			DocumentScanPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TriggerPictureCornerDetection ();
		}
#pragma warning restore 0169

		static IntPtr id_triggerPictureCornerDetection;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanPlugin']/method[@name='triggerPictureCornerDetection' and count(parameter)=0]"
		[Register ("triggerPictureCornerDetection", "()V", "GetTriggerPictureCornerDetectionHandler")]
		public virtual unsafe void TriggerPictureCornerDetection ()
		{
			if (id_triggerPictureCornerDetection == IntPtr.Zero)
				id_triggerPictureCornerDetection = JNIEnv.GetMethodID (class_ref, "triggerPictureCornerDetection", "()V");
			// With no arguments the call needs no argument buffer; the exact-type check still
			// decides between a virtual call and a nonvirtual one.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_triggerPictureCornerDetection);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "triggerPictureCornerDetection", "()V"));
		}
	}
}
