/*
 * Exposes the Java view class at/zalnelix/pelmerel/modules/document/DocumentScanView and its two
 * nested Java enums to C#, forwarding their members through JNI. Calls from C# look up a JNI
 * method or field ID once and cache it in a static IntPtr. They then pack the arguments into a
 * stack-allocated JValue array and invoke the Java member on Handle. Calls from Java enter through
 * static n_ methods, reached via the Get...Handler connectors named in the Register attributes;
 * these find the managed peer and call its virtual member. The class handles and IDs are
 * process-wide statics shared by every instance.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Java.Lang;

namespace AT.Zalnelix.Pelmerel.Modules.Document
{
	/// <summary>
	/// Binds this C# type to the existing Java class of that name. DoNotGenerateAcw=true means no
	/// Java wrapper class is produced for this type itself, because the Java class already exists.
	/// </summary>
	[Register ("at/zalnelix/pelmerel/modules/document/DocumentScanView", DoNotGenerateAcw=true)]
	public class NativeDocumentScanView : AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView
	{
		/// <summary>
		/// A C# const, so callers copy this string into their own code when they are built. It is
		/// not read from the Java field COLOR_GREEN at run time, and changing one side does not
		/// change the other.
		/// </summary>
		[Register ("COLOR_GREEN")]
		public const string ColorGreen = "#00E510";

		/// <summary>
		/// Cached global reference to the Java class; it stays IntPtr.Zero until class_ref is first
		/// read.
		/// </summary>
		static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base type's class_ref, so the method ID lookups in this class resolve against
		/// DocumentScanView and not against the Java base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached
				// handle afterwards, so the class lookup crosses JNI once per process.
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/document/DocumentScanView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the level of the hierarchy this binding covers.
		/// Each instance member compares GetType() with ThresholdType to choose between a virtual
		/// and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports this exact type. Any C# subclass makes GetType() differ from it, which switches
		/// members to the non-virtual path.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (NativeDocumentScanView); }
		}

		/// <summary>
		/// Used when the Java object already exists and only a managed peer is needed. The transfer
		/// argument tells the base type whether this wrapper takes over the reference passed in.
		/// </summary>
		protected NativeDocumentScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java (Context, AttributeSet) constructor. It is resolved only the first
		/// time this exact type, not a subclass, is constructed from C#.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeDocumentScanView (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object was created first and this peer is being
			// attached to it. In that case a second Java object must not be created, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The two arguments go on the stack for the length of the constructor call. JValue
			// carries context and attrs as their Java object handles.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// For a C# subclass, the Java object must be an instance of the subclass's own Java
			// type. The constructor is therefore found by signature on GetType() instead of
			// through class_ref. Using class_ref here would create a plain DocumentScanView, and
			// its overridden members would never call back into C#.
			if (GetType () != typeof (NativeDocumentScanView)) {
				// Creation happens in two steps. StartCreateInstance allocates the object, and
				// SetHandle registers this peer before FinishCreateInstance runs the Java
				// constructor. This order lets any call the Java constructor makes back into C#
				// already find this instance.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is resolved once and reused by every later
			// instance.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// TransferLocalRef gives the local reference returned by StartCreateInstance to this
			// peer. The code below uses only Handle from here on.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object already bound to Handle, with the same
			// context and attrs values packed above.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Cached ID of the three-argument Java constructor. It is kept apart from the two-argument
		/// ID because its JNI signature differs by the trailing int.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe NativeDocumentScanView (Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the two-argument constructor: a peer attached to an existing Java
			// object creates nothing new.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// defStyleAttr goes into the third slot as a primitive Java int, not as an object
			// handle.
			__args [2] = new JValue (defStyleAttr);
			// Subclass path, matched by signature on the runtime type, for the same reason as in
			// the two-argument constructor.
			if (GetType () != typeof (NativeDocumentScanView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			// Exact-type path with its own lazily cached constructor ID.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			// Allocate, register the peer, then run the Java constructor below, in that order.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// Delegate that Java invokes when it calls getCurrentFullImage on an instance of a C#
		/// subclass. It is built lazily and kept in a static field, so it stays reachable for as
		/// long as Java may call it.
		/// </summary>
		static Delegate cb_getCurrentFullImage;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of CurrentFullImage, used when a subclass
		/// overrides the property. It wraps n_GetCurrentFullImage with
		/// JNINativeWrapper.CreateDelegate only on the first request and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate GetGetCurrentFullImageHandler ()
		{
			if (cb_getCurrentFullImage == null)
				cb_getCurrentFullImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentFullImage);
			return cb_getCurrentFullImage;
		}

		/// <summary>
		/// Entry point from Java into C#: jnienv and native__this arrive as raw pointers. The peer
		/// is looked up without taking ownership of native__this, and the managed property, which
		/// may be overridden, supplies the result.
		/// </summary>
		static IntPtr n_GetCurrentFullImage (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns to Java a new local reference to whatever image the managed property
			// produced.
			return JNIEnv.ToLocalJniHandle (__this.CurrentFullImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java getter, resolved on the first read of CurrentFullImage.
		/// </summary>
		static IntPtr id_getCurrentFullImage;
		/// <summary>
		/// Reads the current full image from the Java view on every access; nothing is kept on the
		/// C# side. GetObject takes over the returned local reference through TransferLocalRef.
		/// </summary>
		public virtual unsafe AT.Zalnelix.Pelmerel.Models.PelmerelImage CurrentFullImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='getCurrentFullImage' and count(parameter)=0]"
			[Register ("getCurrentFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetCurrentFullImageHandler")]
			get {
				if (id_getCurrentFullImage == IntPtr.Zero)
					id_getCurrentFullImage = JNIEnv.GetMethodID (class_ref, "getCurrentFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// For this exact type, an ordinary virtual Java call is used. For a subclass, the
				// Java override of getCurrentFullImage routes back into C#, so the Java base
				// implementation must be called non-virtually on ThresholdClass; a virtual call
				// would loop back into the override. The non-virtual branch looks up its method ID
				// on every call instead of using the cached one.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentFullImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getPostProcessingEnabled on a C# subclass, built and kept as
		/// with the image getter.
		/// </summary>
		static Delegate cb_getPostProcessingEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute; it creates the delegate once and
		/// then returns the cached one.
		/// </summary>
		static Delegate GetGetPostProcessingEnabledHandler ()
		{
			if (cb_getPostProcessingEnabled == null)
				cb_getPostProcessingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPostProcessingEnabled);
			return cb_getPostProcessingEnabled;
		}

		/// <summary>
		/// Java calls getPostProcessingEnabled here, and the managed property, possibly a C#
		/// override, supplies the answer.
		/// </summary>
		static bool n_GetPostProcessingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PostProcessingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setPostProcessingEnabled on a C# subclass.
		/// </summary>
		static Delegate cb_setPostProcessingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetPostProcessingEnabled_ZHandler ()
		{
			if (cb_setPostProcessingEnabled_Z == null)
				cb_setPostProcessingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPostProcessingEnabled_Z);
			return cb_setPostProcessingEnabled_Z;
		}

		/// <summary>
		/// Passes Java's boolean argument to the managed setter, so a C# override sees the value
		/// Java assigned.
		/// </summary>
		static void n_SetPostProcessingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PostProcessingEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each have a cached ID because they are separate Java methods,
		/// getPostProcessingEnabled and setPostProcessingEnabled.
		/// </summary>
		static IntPtr id_getPostProcessingEnabled;
		static IntPtr id_setPostProcessingEnabled_Z;
		/// <summary>
		/// Wraps the Java getter and setter pair. Reads and writes go straight to Java, so each
		/// read reflects the Java state at that moment, including changes made on the Java side.
		/// </summary>
		public virtual unsafe bool PostProcessingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='getPostProcessingEnabled' and count(parameter)=0]"
			[Register ("getPostProcessingEnabled", "()Z", "GetGetPostProcessingEnabledHandler")]
			get {
				if (id_getPostProcessingEnabled == IntPtr.Zero)
					id_getPostProcessingEnabled = JNIEnv.GetMethodID (class_ref, "getPostProcessingEnabled", "()Z");
				// Same dispatch rule as CurrentFullImage: a virtual call for this exact type, a
				// non-virtual base call for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getPostProcessingEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPostProcessingEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='setPostProcessingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPostProcessingEnabled", "(Z)V", "GetSetPostProcessingEnabled_ZHandler")]
			set {
				// The setter ID is resolved on the first assignment, independently of whether the
				// getter has been used.
				if (id_setPostProcessingEnabled_Z == IntPtr.Zero)
					id_setPostProcessingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setPostProcessingEnabled", "(Z)V");
				// The value travels in a one-element JValue array that matches the (Z)V signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// A subclass again gets the non-virtual call, so a C# override of the setter that
				// calls base does not re-enter itself through Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPostProcessingEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPostProcessingEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for Java calls to initPelmerel on a C# subclass, created on first request by
		/// the connector below.
		/// </summary>
		static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_;
#pragma warning disable 0169
		static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_Handler ()
		{
			if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_ == null)
				cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_);
			return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_;
		}

		/// <summary>
		/// Converts the Java string into a C# string and the listener handle into its managed
		/// wrapper, without taking ownership of either incoming reference, then runs the managed
		/// InitPelmerel.
		/// </summary>
		static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_resultListener)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListener resultListener = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListener> (native_resultListener, JniHandleOwnership.DoNotTransfer);
			__this.InitPelmerel (licenseKey, resultListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java's initPelmerel. The method passes it the string and the listener; the
		/// string is copied into a new Java string for the call, and the listener is passed as its
		/// existing Java handle.
		/// </summary>
		static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='initPelmerel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='at.zalnelix.pelmerel.modules.document.DocumentResultListener']]"
		[Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/document/DocumentResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_Handler")]
		public virtual unsafe void InitPelmerel (string licenseKey, AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListener resultListener)
		{
			if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_ == IntPtr.Zero)
				id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/document/DocumentResultListener;)V");
			// NewString creates a local reference that this method owns. The try/finally frees it
			// even when the Java call throws.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_licenseKey);
				__args [1] = new JValue (resultListener);
				// Virtual call for this exact type and a non-virtual base call for a subclass, as
				// in every instance member here.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_document_DocumentResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/document/DocumentResultListener;)V"), __args);
			} finally {
				// Releases the temporary Java string. Java code that keeps the string beyond the
				// call must hold its own reference.
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setDocumentRatios on a C# subclass.
		/// </summary>
		static Delegate cb_setDocumentRatios_arrayLjava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetDocumentRatios_arrayLjava_lang_Double_Handler ()
		{
			if (cb_setDocumentRatios_arrayLjava_lang_Double_ == null)
				cb_setDocumentRatios_arrayLjava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDocumentRatios_arrayLjava_lang_Double_);
			return cb_setDocumentRatios_arrayLjava_lang_Double_;
		}

		/// <summary>
		/// Java calls setDocumentRatios here. The Java Double[] is converted into a managed array,
		/// the managed method runs, and the contents are copied back so that any element the
		/// override replaced is visible to the Java caller.
		/// </summary>
		static void n_SetDocumentRatios_arrayLjava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratios)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_ratios owned by the Java caller; only a managed copy of
			// its elements is made.
			global::Java.Lang.Double[] ratios = (global::Java.Lang.Double[]) JNIEnv.GetArray (native_ratios, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Double));
			__this.SetDocumentRatios (ratios);
			// When the conversion yields null, there is nothing to copy back.
			if (ratios != null)
				JNIEnv.CopyArray (ratios, native_ratios);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setDocumentRatios. Because of the params modifier, callers can list values
		/// directly: SetDocumentRatios(a, b) builds a two-element array, which reaches Java as a
		/// two-element Double[].
		/// </summary>
		static IntPtr id_setDocumentRatios_arrayLjava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='setDocumentRatios' and count(parameter)=1 and parameter[1][@type='java.lang.Double[]']]"
		[Register ("setDocumentRatios", "([Ljava/lang/Double;)V", "GetSetDocumentRatios_arrayLjava_lang_Double_Handler")]
		public virtual unsafe void SetDocumentRatios (params global::Java.Lang.Double[] ratios)
		{
			if (id_setDocumentRatios_arrayLjava_lang_Double_ == IntPtr.Zero)
				id_setDocumentRatios_arrayLjava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setDocumentRatios", "([Ljava/lang/Double;)V");
			// Copies the managed array into a new Java array for the call. The code below treats
			// that array as a local reference this method must release.
			IntPtr native_ratios = JNIEnv.NewArray (ratios);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_ratios);
				// The Java array handle is passed in the single argument slot, with the usual
				// virtual or non-virtual choice.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDocumentRatios_arrayLjava_lang_Double_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDocumentRatios", "([Ljava/lang/Double;)V"), __args);
			} finally {
				// After the call, elements that Java stored into its array are copied back into
				// the caller's managed array, and then the local Java array is released. When
				// ratios is null, neither step runs.
				if (ratios != null) {
					JNIEnv.CopyArray (native_ratios, ratios);
					JNIEnv.DeleteLocalRef (native_ratios);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setMaxDocumentOutputResolution on a C# subclass.
		/// </summary>
		static Delegate cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_Handler ()
		{
			if (cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ == null)
				cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_);
			return cb_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
		}

		/// <summary>
		/// Wraps the incoming width and height handles as Java.Lang.Double objects without taking
		/// ownership, then calls the managed method.
		/// </summary>
		static void n_SetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_width, IntPtr native_height)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double width = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_width, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double height = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_height, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxDocumentOutputResolution (width, height);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setMaxDocumentOutputResolution. Width and height are boxed Java Double
		/// objects, not primitive doubles, so they travel as object references and the signature
		/// uses Ljava/lang/Double; twice.
		/// </summary>
		static IntPtr id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='setMaxDocumentOutputResolution' and count(parameter)=2 and parameter[1][@type='java.lang.Double'] and parameter[2][@type='java.lang.Double']]"
		[Register ("setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V", "GetSetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetMaxDocumentOutputResolution (global::Java.Lang.Double width, global::Java.Lang.Double height)
		{
			if (id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ == IntPtr.Zero)
				id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V");
			// No local references are created here, because both arguments already have handles,
			// so this method needs no try/finally cleanup.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (width);
			__args [1] = new JValue (height);
			// Same virtual or non-virtual dispatch as the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setMaxDocumentRatioDeviation on a C# subclass.
		/// </summary>
		static Delegate cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetMaxDocumentRatioDeviation_Ljava_lang_Double_Handler ()
		{
			if (cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_ == null)
				cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxDocumentRatioDeviation_Ljava_lang_Double_);
			return cb_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
		}

		/// <summary>
		/// Java's boxed Double argument is wrapped without taking ownership and handed to the
		/// managed method.
		/// </summary>
		static void n_SetMaxDocumentRatioDeviation_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviation)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double deviation = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_deviation, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxDocumentRatioDeviation (deviation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setMaxDocumentRatioDeviation, which takes one boxed Double. As with the
		/// resolution setter, nothing is allocated that needs freeing.
		/// </summary>
		static IntPtr id_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='setMaxDocumentRatioDeviation' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[Register ("setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V", "GetSetMaxDocumentRatioDeviation_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetMaxDocumentRatioDeviation (global::Java.Lang.Double deviation)
		{
			if (id_setMaxDocumentRatioDeviation_Ljava_lang_Double_ == IntPtr.Zero)
				id_setMaxDocumentRatioDeviation_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (deviation);
			// Virtual call for this exact type, non-virtual base call for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxDocumentRatioDeviation_Ljava_lang_Double_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setMinBrightness on a C# subclass.
		/// </summary>
		static Delegate cb_setMinBrightness_F;
#pragma warning disable 0169
		static Delegate GetSetMinBrightness_FHandler ()
		{
			if (cb_setMinBrightness_F == null)
				cb_setMinBrightness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMinBrightness_F);
			return cb_setMinBrightness_F;
		}

		/// <summary>
		/// The float arrives as a primitive value and is passed straight to the managed method; no
		/// object lookup is needed for it.
		/// </summary>
		static void n_SetMinBrightness_F (IntPtr jnienv, IntPtr native__this, float minBrightness)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinBrightness (minBrightness);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setMinBrightness. Unlike the Double setters, it takes a primitive float, so
		/// no wrapper object or reference is involved.
		/// </summary>
		static IntPtr id_setMinBrightness_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='setMinBrightness' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setMinBrightness", "(F)V", "GetSetMinBrightness_FHandler")]
		public virtual unsafe void SetMinBrightness (float minBrightness)
		{
			if (id_setMinBrightness_F == IntPtr.Zero)
				id_setMinBrightness_F = JNIEnv.GetMethodID (class_ref, "setMinBrightness", "(F)V");
			// The float is placed in the JValue slot by value, matching the (F)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (minBrightness);
			// Dispatch follows the same subclass rule as every other instance member.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMinBrightness_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinBrightness", "(F)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to transformPicture on a C# subclass.
		/// </summary>
		static Delegate cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetTransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler ()
		{
			if (cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == null)
				cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_);
			return cb_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls transformPicture here with an image and a java.util.List of points. Both are
		/// wrapped without taking ownership and passed to the managed method.
		/// </summary>
		static void n_TransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fullImage, IntPtr native_corners)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelImage> (native_fullImage, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java List as an IList<PointF> over native_corners.
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_corners, JniHandleOwnership.DoNotTransfer);
			__this.TransformPicture (fullImage, corners);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of transformPicture. The image is passed by its handle, but the corners must
		/// first be turned into a java.util.List, because the Java signature expects a List and not
		/// a C# collection.
		/// </summary>
		static IntPtr id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='transformPicture' and count(parameter)=2 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;']]"
		[Register ("transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V", "GetTransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler")]
		public virtual unsafe void TransformPicture (AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners)
		{
			if (id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == IntPtr.Zero)
				id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V");
			// ToLocalJniHandle yields a java.util.List local reference for the corners. The
			// finally below frees that reference whether or not the call succeeds.
			IntPtr native_corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (corners);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (fullImage);
				__args [1] = new JValue (native_corners);
				// The image handle and the list handle fill the two argument slots, in the order
				// the JNI signature lists them.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V"), __args);
			} finally {
				// Frees the list reference. The image reference belongs to fullImage and is left
				// alone.
				JNIEnv.DeleteLocalRef (native_corners);
			}
		}

		/// <summary>
		/// Delegate for Java calls to triggerPictureCornerDetection on a C# subclass.
		/// </summary>
		static Delegate cb_triggerPictureCornerDetection;
#pragma warning disable 0169
		static Delegate GetTriggerPictureCornerDetectionHandler ()
		{
			if (cb_triggerPictureCornerDetection == null)
				cb_triggerPictureCornerDetection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TriggerPictureCornerDetection);
			return cb_triggerPictureCornerDetection;
		}

		/// <summary>
		/// Entry point from Java; it has no arguments, so it only looks up the peer and runs the
		/// managed method.
		/// </summary>
		static void n_TriggerPictureCornerDetection (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TriggerPictureCornerDetection ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of triggerPictureCornerDetection. It takes no arguments, so no JValue array is
		/// built.
		/// </summary>
		static IntPtr id_triggerPictureCornerDetection;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView']/method[@name='triggerPictureCornerDetection' and count(parameter)=0]"
		[Register ("triggerPictureCornerDetection", "()V", "GetTriggerPictureCornerDetectionHandler")]
		public virtual unsafe void TriggerPictureCornerDetection ()
		{
			if (id_triggerPictureCornerDetection == IntPtr.Zero)
				id_triggerPictureCornerDetection = JNIEnv.GetMethodID (class_ref, "triggerPictureCornerDetection", "()V");
			// Virtual call for this exact type; for a subclass, a non-virtual call to the Java
			// base implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_triggerPictureCornerDetection);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "triggerPictureCornerDetection", "()V"));
		}

		/// <summary>
		/// Wraps the Java enum DocumentScanView$DocumentError. Each constant is read from its Java
		/// static field on every access; only the field IDs are cached, so every property read
		/// crosses JNI.
		/// </summary>
		[Register ("at/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError", DoNotGenerateAcw=true)]
		public sealed class DocumentError : global::Java.Lang.Enum
		{
			/// <summary>
			/// Field IDs for the nine DocumentError constants. Each stays IntPtr.Zero until its
			/// property is first read.
			/// </summary>
			static IntPtr DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId;
			static IntPtr DOCUMENT_NOT_SHARP_jfieldId;
			static IntPtr DOCUMENT_OUTLINE_NOT_FOUND_jfieldId;
			static IntPtr DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId;
			static IntPtr DOCUMENT_SKEW_TOO_HIGH_jfieldId;
			static IntPtr GLARE_DETECTED_jfieldId;
			static IntPtr IMAGE_TOO_DARK_jfieldId;
			static IntPtr SHAKE_DETECTED_jfieldId;
			static IntPtr UNKNOWN_jfieldId;
			/// <summary>
			/// Class handle cache for the nested Java class, separate from the outer view's handle.
			/// </summary>
			static IntPtr java_class_handle;
			/// <summary>
			/// Hides class_ref again, so the field and method lookups below use $DocumentError and
			/// not the outer DocumentScanView class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType are supplied for the base Java.Lang.Object
			/// machinery. No member of this sealed class compares against them.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DocumentError); }
			}

			/// <summary>
			/// Lets GetObject wrap a DocumentError reference that comes from Java.
			/// </summary>
			internal DocumentError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE']"
			[Register ("DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError DocumentBoundsOutsideOfTolerance {
				// Resolves the field ID on first use, reads the static field as a local reference,
				// and wraps it. TransferLocalRef lets the wrapper take that reference over. The
				// later constant properties follow the same three steps.
				get {
					if (DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId == IntPtr.Zero)
						DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='DOCUMENT_NOT_SHARP']"
			[Register ("DOCUMENT_NOT_SHARP")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError DocumentNotSharp {
				// Same steps, reading the DOCUMENT_NOT_SHARP static field.
				get {
					if (DOCUMENT_NOT_SHARP_jfieldId == IntPtr.Zero)
						DOCUMENT_NOT_SHARP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_NOT_SHARP", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_NOT_SHARP_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='DOCUMENT_OUTLINE_NOT_FOUND']"
			[Register ("DOCUMENT_OUTLINE_NOT_FOUND")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError DocumentOutlineNotFound {
				// Same steps, reading DOCUMENT_OUTLINE_NOT_FOUND.
				get {
					if (DOCUMENT_OUTLINE_NOT_FOUND_jfieldId == IntPtr.Zero)
						DOCUMENT_OUTLINE_NOT_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_OUTLINE_NOT_FOUND", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_OUTLINE_NOT_FOUND_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE']"
			[Register ("DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError DocumentRatioOutsideOfTolerance {
				// Same steps, reading DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE.
				get {
					if (DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId == IntPtr.Zero)
						DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='DOCUMENT_SKEW_TOO_HIGH']"
			[Register ("DOCUMENT_SKEW_TOO_HIGH")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError DocumentSkewTooHigh {
				// Same steps, reading DOCUMENT_SKEW_TOO_HIGH.
				get {
					if (DOCUMENT_SKEW_TOO_HIGH_jfieldId == IntPtr.Zero)
						DOCUMENT_SKEW_TOO_HIGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_SKEW_TOO_HIGH", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_SKEW_TOO_HIGH_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='GLARE_DETECTED']"
			[Register ("GLARE_DETECTED")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError GlareDetected {
				// Same steps, reading GLARE_DETECTED.
				get {
					if (GLARE_DETECTED_jfieldId == IntPtr.Zero)
						GLARE_DETECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GLARE_DETECTED", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GLARE_DETECTED_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='IMAGE_TOO_DARK']"
			[Register ("IMAGE_TOO_DARK")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError ImageTooDark {
				// Same steps, reading IMAGE_TOO_DARK.
				get {
					if (IMAGE_TOO_DARK_jfieldId == IntPtr.Zero)
						IMAGE_TOO_DARK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE_TOO_DARK", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IMAGE_TOO_DARK_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='SHAKE_DETECTED']"
			[Register ("SHAKE_DETECTED")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError ShakeDetected {
				// Same steps, reading SHAKE_DETECTED.
				get {
					if (SHAKE_DETECTED_jfieldId == IntPtr.Zero)
						SHAKE_DETECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHAKE_DETECTED", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHAKE_DETECTED_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError Unknown {
				// Same steps, reading UNKNOWN.
				get {
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the static valueOf. ValueOf returns the constant whose Java name
			/// matches exactly; for example, ValueOf("UNKNOWN") returns the Java constant that the
			/// Unknown property reads. Java's Enum.valueOf throws for a name that matches no
			/// constant, and that exception reaches the C# caller.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;", "")]
			public static unsafe AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
				// The C# string is copied into a new Java string, which is freed in the finally
				// below.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// A static call on the class, so no Handle or dispatch choice is involved.
					IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when valueOf throws, so the temporary string reference is always
					// released.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached ID of the static values. Values returns every DocumentError constant in the
			/// declaration order of the Java enum, as a new managed array on each call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentError']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;", "")]
			public static unsafe AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;");
				// TransferLocalRef lets GetArray release the Java array's local reference once the
				// elements have been copied into the managed array.
				return (AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError));
			}

		}

		/// <summary>
		/// Wraps the Java enum DocumentScanView$DocumentRatio. It has eight constants plus a Ratio
		/// value that each constant reports from Java.
		/// </summary>
		[Register ("at/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio", DoNotGenerateAcw=true)]
		public sealed class DocumentRatio : global::Java.Lang.Enum
		{
			/// <summary>
			/// Field IDs for the eight DocumentRatio constants, each resolved the first time its
			/// property is read.
			/// </summary>
			static IntPtr BUSINESS_CARD_LANDSCAPE_jfieldId;
			static IntPtr BUSINESS_CARD_PORTRAIT_jfieldId;
			static IntPtr COMPLIMENTS_SLIP_LANDSCAPE_jfieldId;
			static IntPtr COMPLIMENTS_SLIP_PORTRAIT_jfieldId;
			static IntPtr DIN_AX_LANDSCAPE_jfieldId;
			static IntPtr DIN_AX_PORTRAIT_jfieldId;
			static IntPtr LETTER_LANDSCAPE_jfieldId;
			static IntPtr LETTER_PORTRAIT_jfieldId;
			/// <summary>
			/// Class handle cache for $DocumentRatio, filled by the class_ref below.
			/// </summary>
			static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplied for the base Java.Lang.Object machinery; the sealed enum's own members make
			/// no virtual or non-virtual choice.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DocumentRatio); }
			}

			/// <summary>
			/// Lets GetObject wrap a DocumentRatio reference that comes from Java.
			/// </summary>
			internal DocumentRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='BUSINESS_CARD_LANDSCAPE']"
			[Register ("BUSINESS_CARD_LANDSCAPE")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio BusinessCardLandscape {
				// Resolves the field ID once, reads the static field, and wraps the local
				// reference with TransferLocalRef. The following constants repeat these steps with
				// their own field names.
				get {
					if (BUSINESS_CARD_LANDSCAPE_jfieldId == IntPtr.Zero)
						BUSINESS_CARD_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUSINESS_CARD_LANDSCAPE", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BUSINESS_CARD_LANDSCAPE_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='BUSINESS_CARD_PORTRAIT']"
			[Register ("BUSINESS_CARD_PORTRAIT")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio BusinessCardPortrait {
				// Same steps, reading BUSINESS_CARD_PORTRAIT.
				get {
					if (BUSINESS_CARD_PORTRAIT_jfieldId == IntPtr.Zero)
						BUSINESS_CARD_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUSINESS_CARD_PORTRAIT", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BUSINESS_CARD_PORTRAIT_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='COMPLIMENTS_SLIP_LANDSCAPE']"
			[Register ("COMPLIMENTS_SLIP_LANDSCAPE")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio ComplimentsSlipLandscape {
				// Same steps, reading COMPLIMENTS_SLIP_LANDSCAPE.
				get {
					if (COMPLIMENTS_SLIP_LANDSCAPE_jfieldId == IntPtr.Zero)
						COMPLIMENTS_SLIP_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPLIMENTS_SLIP_LANDSCAPE", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMPLIMENTS_SLIP_LANDSCAPE_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='COMPLIMENTS_SLIP_PORTRAIT']"
			[Register ("COMPLIMENTS_SLIP_PORTRAIT")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio ComplimentsSlipPortrait {
				// Same steps, reading COMPLIMENTS_SLIP_PORTRAIT.
				get {
					if (COMPLIMENTS_SLIP_PORTRAIT_jfieldId == IntPtr.Zero)
						COMPLIMENTS_SLIP_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPLIMENTS_SLIP_PORTRAIT", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMPLIMENTS_SLIP_PORTRAIT_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='DIN_AX_LANDSCAPE']"
			[Register ("DIN_AX_LANDSCAPE")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio DinAxLandscape {
				// Same steps, reading DIN_AX_LANDSCAPE.
				get {
					if (DIN_AX_LANDSCAPE_jfieldId == IntPtr.Zero)
						DIN_AX_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIN_AX_LANDSCAPE", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DIN_AX_LANDSCAPE_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='DIN_AX_PORTRAIT']"
			[Register ("DIN_AX_PORTRAIT")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio DinAxPortrait {
				// Same steps, reading DIN_AX_PORTRAIT.
				get {
					if (DIN_AX_PORTRAIT_jfieldId == IntPtr.Zero)
						DIN_AX_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIN_AX_PORTRAIT", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DIN_AX_PORTRAIT_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='LETTER_LANDSCAPE']"
			[Register ("LETTER_LANDSCAPE")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio LetterLandscape {
				// Same steps, reading LETTER_LANDSCAPE.
				get {
					if (LETTER_LANDSCAPE_jfieldId == IntPtr.Zero)
						LETTER_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LETTER_LANDSCAPE", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LETTER_LANDSCAPE_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/field[@name='LETTER_PORTRAIT']"
			[Register ("LETTER_PORTRAIT")]
			public static AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio LetterPortrait {
				// Same steps, reading LETTER_PORTRAIT.
				get {
					if (LETTER_PORTRAIT_jfieldId == IntPtr.Zero)
						LETTER_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LETTER_PORTRAIT", "Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LETTER_PORTRAIT_jfieldId);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the instance method getRatio, shared by every DocumentRatio constant.
			/// </summary>
			static IntPtr id_getRatio;
			/// <summary>
			/// Returns the double that the Java constant reports through getRatio, read anew on
			/// each access.
			/// </summary>
			public double Ratio {
				// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/method[@name='getRatio' and count(parameter)=0]"
				[Register ("getRatio", "()D", "GetGetRatioHandler")]
				get {
					if (id_getRatio == IntPtr.Zero)
						id_getRatio = JNIEnv.GetMethodID (class_ref, "getRatio", "()D");
					// A plain virtual call with no ThresholdType check, because this class is
					// sealed and cannot be subclassed in C#.
					return JNIEnv.CallDoubleMethod  (Handle, id_getRatio);
				}
			}

			/// <summary>
			/// Cached ID of the static valueOf. ValueOf works as in DocumentError: an exact Java
			/// constant name gives that constant, and any other name makes Java throw.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;", "")]
			public static unsafe AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
				// The temporary Java string made for the name is released in the finally below.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio> (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached ID of the static values. Values returns the eight constants in the
			/// declaration order of the Java enum, as a fresh managed array on each call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/class[@name='DocumentScanView.DocumentRatio']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;", "")]
			public static unsafe AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio;");
				// TransferLocalRef lets GetArray release the array reference after copying out the
				// elements.
				return (AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentRatio));
			}

		}
	}
}
