/*
 * Exposes a Java document-scanning view plugin and two of its nested Java enums to C# over JNI.
 * Calls from C# look up cached class references and method IDs, then invoke the Java object held
 * in Handle. Each virtual member of the plugin also has a static n_ callback that the runtime can
 * give to Java. Through that callback, a C# subclass's override runs when Java calls the method.
 * Class references, method and field IDs, and callback delegates are cached in static fields on
 * first use and shared by every instance. Arguments that need their own JNI references (strings,
 * arrays, lists) are created just before a call, and any that were created are released in finally
 * blocks afterwards.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Pelmerel.Plugin.Document
{
		/// <summary>
		/// Binds this managed class to an existing Java class of the registered name.
		/// DoNotGenerateAcw means no Java wrapper class is produced for this type itself. A C#
		/// subclass still gets its own Java peer class, which is why the members below check the
		/// runtime type before calling into Java.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("io/pelmerel/plugin/document/DocumentScanViewPlugin", DoNotGenerateAcw=true)]
		public class DocumentScanViewPlugin : global::IO.Pelmerel.View.ScanViewPlugin {

			/// <summary>
			/// This is a compile-time constant, so reading it makes no JNI call. The Register name
			/// ties it to the Java field of the same name, and the value is fixed here rather than
			/// read from Java.
			/// </summary>
			[Register ("COLOR_GREEN")]
			public const string ColorGreen = "#00E510";

			/// <summary>
			/// Holds a global reference to the Java class and is shared by all instances. It stays
			/// zero until class_ref is first read. The new modifier hides the base wrapper's field
			/// of the same name, so each wrapper level caches its own Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// FindClass looks the class up only while java_class_handle is still zero and
					// otherwise returns the cached handle, so every read after the first costs no
					// lookup.
					return JNIEnv.FindClass ("io/pelmerel/plugin/document/DocumentScanViewPlugin", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType record the level at which this wrapper sits. Each
			/// member compares GetType() with ThresholdType to choose between a normal virtual JNI
			/// call and a non-virtual call into ThresholdClass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DocumentScanViewPlugin); }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap a Java object that already exists. The
			/// transfer value says whether this wrapper takes over the given reference or makes its
			/// own.
			/// </summary>
			protected DocumentScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Caches the constructor's method ID so it is resolved once and then reused for every
			/// construction of this exact type.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
			public unsafe DocumentScanViewPlugin (global::Android.Content.Context context, global::IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, global::IO.Pelmerel.View.ScanViewPluginConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle can already be set when the runtime builds this managed object for a Java
				// instance that Java constructed itself. In that case the Java object already
				// exists and must not be created a second time.
				if (Handle != IntPtr.Zero)
					return;
				
				// The three arguments live on the stack only for the duration of the call. Each
				// JValue carries the JNI handle of its managed argument.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPlugin);
				__args [2] = new JValue (config);
				// A C# subclass has its own Java peer class, so the Java object is created from
				// GetType() and its constructor is found by signature. Creating a plain
				// DocumentScanViewPlugin object instead would leave Java unable to reach the
				// subclass's overrides.
				if (GetType () != typeof (DocumentScanViewPlugin)) {
					// StartCreateInstance only allocates the Java object. SetHandle binds that
					// object to this wrapper before FinishCreateInstance runs the Java
					// constructor, so any callback made from inside the constructor already finds
					// this managed instance.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// On the exact-type path, the constructor ID is resolved against class_ref on
				// first use and reused afterwards.
				if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the same two-step allocate-then-construct sequence as the subclass path,
				// here addressed by the cached method ID instead of a signature string.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			}

			/// <summary>
			/// Cached method ID for the four-argument constructor, kept separate from the
			/// three-argument one because the signatures differ.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_;
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", "")]
			public unsafe DocumentScanViewPlugin (global::Android.Content.Context context, string licenseKey, global::IO.Pelmerel.View.ScanViewPluginConfig config, string id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				// Both strings are turned into Java string local references before the argument
				// buffer is filled. They are deleted in the finally block on every path out,
				// including the early return for subclasses and any exception from the Java
				// constructor.
				IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
				IntPtr native_id = JNIEnv.NewString (id);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_licenseKey);
				__args [2] = new JValue (config);
				__args [3] = new JValue (native_id);
				try {
					// Uses the same split between the subclass peer and the exact type as the
					// three-argument constructor, with the string arguments passed by their local
					// references.
					if (GetType () != typeof (DocumentScanViewPlugin)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args);
						return;
					}
	
					if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_licenseKey);
					JNIEnv.DeleteLocalRef (native_id);
				}
			}

				/// <summary>
				/// Caches the Java-to-managed callback delegate. The handler method below creates
				/// it once and then reuses it.
				/// </summary>
				static Delegate cb_getCurrentFullImage;
#pragma warning disable 0169
				/// <summary>
				/// The Register attribute on CurrentFullImage names this method. The runtime calls
				/// it by that name when a C# subclass's Java peer needs the native body of
				/// getCurrentFullImage, so no C# code references it directly.
				/// </summary>
				static Delegate GetGetCurrentFullImageHandler ()
				{
					// JNINativeWrapper.CreateDelegate wraps n_GetCurrentFullImage so that a
					// managed exception thrown inside it is passed to Java as a Java exception
					// rather than escaping across the native boundary.
					if (cb_getCurrentFullImage == null)
						cb_getCurrentFullImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentFullImage);
					return cb_getCurrentFullImage;
				}

				/// <summary>
				/// Java calls this entry point, passing jnienv and native__this as raw JNI values.
				/// The this reference is mapped to its managed wrapper without taking ownership,
				/// because the reference belongs to the Java caller. The property is then read
				/// virtually, so a C# override supplies the answer.
				/// </summary>
				static IntPtr n_GetCurrentFullImage (IntPtr jnienv, IntPtr native__this)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					// ToLocalJniHandle gives Java a new local reference to the image, and Java
					// owns that reference once this method returns.
					return JNIEnv.ToLocalJniHandle (__this.CurrentFullImage);
				}
#pragma warning restore 0169

				/// <summary>
				/// Method ID for getCurrentFullImage, resolved lazily against class_ref.
				/// </summary>
				static IntPtr id_getCurrentFullImage;
			/// <summary>
			/// The property is virtual so a C# subclass can override it. Java reaches that override
			/// through n_GetCurrentFullImage.
			/// </summary>
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelImage CurrentFullImage {
				[Register ("getCurrentFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetCurrentFullImageHandler")]
				get {
					if (id_getCurrentFullImage == IntPtr.Zero)
						id_getCurrentFullImage = JNIEnv.GetMethodID (class_ref, "getCurrentFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");

			// When the runtime type is exactly this class, a plain virtual call lets Java choose
			// the implementation. For a C# subclass, a virtual call would land on the subclass's
			// Java peer and come back into the managed override, so a base call inside that
			// override would loop forever. The non-virtual call on ThresholdClass runs the Java
			// implementation instead. That branch resolves its method ID on every call rather than
			// caching it. GetObject takes over the returned local reference.
			if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod (Handle, id_getCurrentFullImage), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentFullImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
				}
			}

				/// <summary>
				/// Caches the getter callback for PostProcessingEnabled. It is paired with a
				/// separate setter callback below because Java exposes the property as two methods.
				/// </summary>
				static Delegate cb_getPostProcessingEnabled;
#pragma warning disable 0169
				static Delegate GetGetPostProcessingEnabledHandler ()
				{
					if (cb_getPostProcessingEnabled == null)
						cb_getPostProcessingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPostProcessingEnabled);
					return cb_getPostProcessingEnabled;
				}

				/// <summary>
				/// Reads the possibly overridden property on the managed wrapper and returns it to
				/// Java as the primitive boolean result.
				/// </summary>
				static bool n_GetPostProcessingEnabled (IntPtr jnienv, IntPtr native__this)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				/// Java passes the new value as a primitive boolean, so only the this reference
				/// needs mapping before the property is assigned.
				/// </summary>
				static void n_SetPostProcessingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.PostProcessingEnabled = enabled;
				}
#pragma warning restore 0169

				/// <summary>
				/// The getter and setter are separate Java methods with their own signatures, so
				/// each keeps its own cached method ID.
				/// </summary>
				static IntPtr id_getPostProcessingEnabled;
				static IntPtr id_setPostProcessingEnabled_Z;
			public virtual unsafe bool PostProcessingEnabled {
				[Register ("getPostProcessingEnabled", "()Z", "GetGetPostProcessingEnabledHandler")]
				get {
					if (id_getPostProcessingEnabled == IntPtr.Zero)
						id_getPostProcessingEnabled = JNIEnv.GetMethodID (class_ref, "getPostProcessingEnabled", "()Z");

			// Makes the same virtual or non-virtual choice as CurrentFullImage. A primitive result
			// needs no reference ownership handling.
			if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_getPostProcessingEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPostProcessingEnabled", "()Z"));
				}
				[Register ("setPostProcessingEnabled", "(Z)V", "GetSetPostProcessingEnabled_ZHandler")]
				set {
					if (id_setPostProcessingEnabled_Z == IntPtr.Zero)
						id_setPostProcessingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setPostProcessingEnabled", "(Z)V");

					// The single boolean argument travels in one stack-allocated JValue.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setPostProcessingEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPostProcessingEnabled", "(Z)V"), __args);
				}
			}

				/// <summary>
				/// Caches the callback delegate for setDocumentRatios. It is built on first request
				/// and reused for every later registration.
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
				/// The Java array arrives as a borrowed reference. GetArray copies its elements
				/// into a new managed array, the possibly overridden SetDocumentRatios runs on that
				/// array, and CopyArray writes the managed elements back into the Java array. That
				/// write-back makes changes made by the override visible to the Java caller. When
				/// ratios comes back null, the write-back is skipped.
				/// </summary>
				static void n_SetDocumentRatios_arrayLjava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratios)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Java.Lang.Double[] ratios = (global::Java.Lang.Double[]) JNIEnv.GetArray (native_ratios, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Double));
					__this.SetDocumentRatios (ratios);
					if (ratios != null)
						JNIEnv.CopyArray (ratios, native_ratios);
				}
#pragma warning restore 0169

				static IntPtr id_setDocumentRatios_arrayLjava_lang_Double_;
			/// <summary>
			/// Because of params, callers can list the ratios as separate arguments. For example,
			/// SetDocumentRatios(a, b) builds a two-element array. Each element is a Java Double
			/// object, not a primitive double.
			/// </summary>
			[Register ("setDocumentRatios", "([Ljava/lang/Double;)V", "GetSetDocumentRatios_arrayLjava_lang_Double_Handler")]
			public virtual unsafe void SetDocumentRatios (params global::Java.Lang.Double[] ratios)
			{
				if (id_setDocumentRatios_arrayLjava_lang_Double_ == IntPtr.Zero)
					id_setDocumentRatios_arrayLjava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setDocumentRatios", "([Ljava/lang/Double;)V");
				// NewArray builds a Java Double[] local reference that holds the elements'
				// handles. The finally block below releases it.
				IntPtr native_ratios = JNIEnv.NewArray (ratios);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_ratios);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDocumentRatios_arrayLjava_lang_Double_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDocumentRatios", "([Ljava/lang/Double;)V"), __args);
				} finally {
					// After the call, CopyArray refreshes the managed array from the Java array,
					// so the caller sees any element the Java method replaced. Both this copy-back
					// and the local reference deletion happen only for a non-null ratios.
					if (ratios != null) {
						JNIEnv.CopyArray (native_ratios, ratios);
						JNIEnv.DeleteLocalRef (native_ratios);
					}
				}
			}

				/// <summary>
				/// Caches the callback delegate for setMaxDocumentOutputResolution. It is created
				/// once and reused.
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
				/// Both dimensions arrive as borrowed references to Java Double objects. They are
				/// wrapped without taking ownership before the possibly overridden method is
				/// invoked.
				/// </summary>
				static void n_SetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_width, IntPtr native_height)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Java.Lang.Double width = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_width, JniHandleOwnership.DoNotTransfer);
					global::Java.Lang.Double height = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_height, JniHandleOwnership.DoNotTransfer);
					__this.SetMaxDocumentOutputResolution (width, height);
				}
#pragma warning restore 0169

				static IntPtr id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_;
			/// <summary>
			/// width and height are Java Double object references rather than primitive doubles, so
			/// each is passed as its JNI handle inside a JValue.
			/// </summary>
			[Register ("setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V", "GetSetMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_Handler")]
			public virtual unsafe void SetMaxDocumentOutputResolution (global::Java.Lang.Double width, global::Java.Lang.Double height)
			{
				if (id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ == IntPtr.Zero)
					id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V");

				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (width);
				__args [1] = new JValue (height);

				// As in the other members, a subclass instance calls the Java implementation
				// non-virtually so the call does not re-enter its own managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMaxDocumentOutputResolution_Ljava_lang_Double_Ljava_lang_Double_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDocumentOutputResolution", "(Ljava/lang/Double;Ljava/lang/Double;)V"), __args);
			}

				/// <summary>
				/// Caches the callback delegate for setMaxDocumentRatioDeviation. It is created on
				/// first request.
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
				/// The deviation arrives as a borrowed Java Double reference and is wrapped without
				/// taking ownership, then passed to the possibly overridden method.
				/// </summary>
				static void n_SetMaxDocumentRatioDeviation_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviation)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Java.Lang.Double deviation = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_deviation, JniHandleOwnership.DoNotTransfer);
					__this.SetMaxDocumentRatioDeviation (deviation);
				}
#pragma warning restore 0169

				static IntPtr id_setMaxDocumentRatioDeviation_Ljava_lang_Double_;
			[Register ("setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V", "GetSetMaxDocumentRatioDeviation_Ljava_lang_Double_Handler")]
			public virtual unsafe void SetMaxDocumentRatioDeviation (global::Java.Lang.Double deviation)
			{
				// Like every method ID in this class, this one is resolved against class_ref, so
				// it names the method as declared on DocumentScanViewPlugin even when a subclass
				// calls it.
				if (id_setMaxDocumentRatioDeviation_Ljava_lang_Double_ == IntPtr.Zero)
					id_setMaxDocumentRatioDeviation_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V");

				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (deviation);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMaxDocumentRatioDeviation_Ljava_lang_Double_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDocumentRatioDeviation", "(Ljava/lang/Double;)V"), __args);
			}

				/// <summary>
				/// Caches the callback delegate for setMinBrightness. It is built once and shared
				/// by all instances.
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
				/// The float arrives as a primitive value, so only the this reference needs mapping
				/// before the call.
				/// </summary>
				static void n_SetMinBrightness_F (IntPtr jnienv, IntPtr native__this, float minBrightness)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.SetMinBrightness (minBrightness);
				}
#pragma warning restore 0169

				static IntPtr id_setMinBrightness_F;
			/// <summary>
			/// Unlike the Double-typed setters above, this takes a primitive float. It therefore
			/// cannot be null and is copied by value into the JValue.
			/// </summary>
			[Register ("setMinBrightness", "(F)V", "GetSetMinBrightness_FHandler")]
			public virtual unsafe void SetMinBrightness (float minBrightness)
			{
				if (id_setMinBrightness_F == IntPtr.Zero)
					id_setMinBrightness_F = JNIEnv.GetMethodID (class_ref, "setMinBrightness", "(F)V");

				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (minBrightness);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMinBrightness_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinBrightness", "(F)V"), __args);
			}

				/// <summary>
				/// Caches the callback delegate for setupListenersForScanView. It is created on
				/// first request.
				/// </summary>
				static Delegate cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_;
#pragma warning disable 0169
				static Delegate GetSetupListenersForScanView_Lio_pelmerel_view_ScanView_Handler ()
				{
					if (cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_ == null)
						cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetupListenersForScanView_Lio_pelmerel_view_ScanView_);
					return cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_;
				}

				/// <summary>
				/// Maps both the plugin reference and the ScanView reference to their managed
				/// wrappers without taking ownership, then invokes the possibly overridden method.
				/// </summary>
				static void n_SetupListenersForScanView_Lio_pelmerel_view_ScanView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanView)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::IO.Pelmerel.View.ScanView scanView = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanView> (native_scanView, JniHandleOwnership.DoNotTransfer);
					__this.SetupListenersForScanView (scanView);
				}
#pragma warning restore 0169

				static IntPtr id_setupListenersForScanView_Lio_pelmerel_view_ScanView_;
			/// <summary>
			/// The ScanView is passed by its existing JNI handle, so no new reference is created
			/// and nothing needs releasing afterwards.
			/// </summary>
			[Register ("setupListenersForScanView", "(Lio/pelmerel/view/ScanView;)V", "GetSetupListenersForScanView_Lio_pelmerel_view_ScanView_Handler")]
			public virtual unsafe void SetupListenersForScanView (global::IO.Pelmerel.View.ScanView scanView)
			{
				if (id_setupListenersForScanView_Lio_pelmerel_view_ScanView_ == IntPtr.Zero)
					id_setupListenersForScanView_Lio_pelmerel_view_ScanView_ = JNIEnv.GetMethodID (class_ref, "setupListenersForScanView", "(Lio/pelmerel/view/ScanView;)V");

				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (scanView);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setupListenersForScanView_Lio_pelmerel_view_ScanView_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setupListenersForScanView", "(Lio/pelmerel/view/ScanView;)V"), __args);
			}

				/// <summary>
				/// Caches the callback delegate for transformPicture. It is built once and reused.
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
				/// The image and the corner list arrive as borrowed references. FromJniHandle turns
				/// the java.util.List handle into an IList of PointF, so a C# override can read the
				/// corners with ordinary list access.
				/// </summary>
				static void n_TransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fullImage, IntPtr native_corners)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (native_fullImage, JniHandleOwnership.DoNotTransfer);
					global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_corners, JniHandleOwnership.DoNotTransfer);
					__this.TransformPicture (fullImage, corners);
				}
#pragma warning restore 0169

				static IntPtr id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
			[Register ("transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V", "GetTransformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler")]
			public virtual unsafe void TransformPicture (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners)
			{
				if (id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == IntPtr.Zero)
					id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V");
				// ToLocalJniHandle turns the managed corner list into a java.util.List local
				// reference. The finally block deletes it even when the Java call throws. The
				// image needs no such step because it is passed by its own handle.
				IntPtr native_corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (corners);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (fullImage);
					__args [1] = new JValue (native_corners);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_transformPicture_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transformPicture", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_corners);
				}
			}

				/// <summary>
				/// Caches the callback delegate for triggerPictureCornerDetection. It is created on
				/// first request.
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
				/// Java passes only the this reference, which is mapped to its wrapper before the
				/// possibly overridden method runs.
				/// </summary>
				static void n_TriggerPictureCornerDetection (IntPtr jnienv, IntPtr native__this)
				{
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.TriggerPictureCornerDetection ();
				}
#pragma warning restore 0169

				static IntPtr id_triggerPictureCornerDetection;
			/// <summary>
			/// The method takes no arguments, so the calls below pass no JValue buffer at all.
			/// </summary>
			[Register ("triggerPictureCornerDetection", "()V", "GetTriggerPictureCornerDetectionHandler")]
			public virtual unsafe void TriggerPictureCornerDetection ()
			{
				if (id_triggerPictureCornerDetection == IntPtr.Zero)
					id_triggerPictureCornerDetection = JNIEnv.GetMethodID (class_ref, "triggerPictureCornerDetection", "()V");

			// Makes the same exact-type or subclass split as every other member. The non-virtual
			// branch resolves its method ID on each call.
			if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_triggerPictureCornerDetection);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "triggerPictureCornerDetection", "()V"));
			}
		
		/// <summary>
		/// Managed view of a Java enum nested in DocumentScanViewPlugin. The class is sealed and
		/// its constructor is internal, so instances come only from the static properties, ValueOf
		/// and Values. Each of these wraps a constant that the Java class already holds.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("io/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError", DoNotGenerateAcw=true)]
		public sealed class DocumentError : global::Java.Lang.Enum {
			/// <summary>
			/// This class keeps its own class cache, hiding the base enum wrapper's, so lookups use
			/// the nested Java class name with its $ separator.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DocumentError); }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap a Java constant reference. Being internal,
			/// it cannot be called from outside this assembly to invent new constants.
			/// </summary>
			internal DocumentError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE']"
			[Register ("DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError DocumentBoundsOutsideOfTolerance {
				get {
					// Each constant property resolves its static field ID once and then reads the
					// Java field on every access. GetObject takes over the returned local
					// reference and returns a managed wrapper for the constant.
					if (DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId == IntPtr.Zero)
						DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Stays zero until DocumentBoundsOutsideOfTolerance is first read.
			/// </summary>
			static IntPtr DOCUMENT_BOUNDS_OUTSIDE_OF_TOLERANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='DOCUMENT_NOT_SHARP']"
			[Register ("DOCUMENT_NOT_SHARP")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError DocumentNotSharp {
				get {
					// Follows the same lazy field lookup as the other constants, so the first read
					// of any constant also forces class_ref to resolve.
					if (DOCUMENT_NOT_SHARP_jfieldId == IntPtr.Zero)
						DOCUMENT_NOT_SHARP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_NOT_SHARP", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_NOT_SHARP_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DOCUMENT_NOT_SHARP_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='DOCUMENT_OUTLINE_NOT_FOUND']"
			[Register ("DOCUMENT_OUTLINE_NOT_FOUND")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError DocumentOutlineNotFound {
				get {
					if (DOCUMENT_OUTLINE_NOT_FOUND_jfieldId == IntPtr.Zero)
						DOCUMENT_OUTLINE_NOT_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_OUTLINE_NOT_FOUND", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_OUTLINE_NOT_FOUND_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DOCUMENT_OUTLINE_NOT_FOUND_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE']"
			[Register ("DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError DocumentRatioOutsideOfTolerance {
				get {
					if (DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId == IntPtr.Zero)
						DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DOCUMENT_RATIO_OUTSIDE_OF_TOLERANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='DOCUMENT_SKEW_TOO_HIGH']"
			[Register ("DOCUMENT_SKEW_TOO_HIGH")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError DocumentSkewTooHigh {
				get {
					if (DOCUMENT_SKEW_TOO_HIGH_jfieldId == IntPtr.Zero)
						DOCUMENT_SKEW_TOO_HIGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCUMENT_SKEW_TOO_HIGH", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, DOCUMENT_SKEW_TOO_HIGH_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DOCUMENT_SKEW_TOO_HIGH_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='GLARE_DETECTED']"
			[Register ("GLARE_DETECTED")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError GlareDetected {
				get {
					if (GLARE_DETECTED_jfieldId == IntPtr.Zero)
						GLARE_DETECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GLARE_DETECTED", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, GLARE_DETECTED_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr GLARE_DETECTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='IMAGE_TOO_DARK']"
			[Register ("IMAGE_TOO_DARK")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError ImageTooDark {
				get {
					// Each property keeps its own field ID, so reading one constant never resolves
					// the others.
					if (IMAGE_TOO_DARK_jfieldId == IntPtr.Zero)
						IMAGE_TOO_DARK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE_TOO_DARK", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, IMAGE_TOO_DARK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr IMAGE_TOO_DARK_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='SHAKE_DETECTED']"
			[Register ("SHAKE_DETECTED")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError ShakeDetected {
				get {
					if (SHAKE_DETECTED_jfieldId == IntPtr.Zero)
						SHAKE_DETECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHAKE_DETECTED", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, SHAKE_DETECTED_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr SHAKE_DETECTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentError']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError Unknown {
				get {
					// Reads the UNKNOWN constant the same way as the rest, by static field ID and
					// then field value.
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr UNKNOWN_jfieldId;
			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
				// The Java string built from name is released in the finally block, whether
				// valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError[] Values ()
			{
				// The static method ID for values() is resolved once against class_ref.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;");
				// Java's values() returns a new array of every constant in declaration order.
				// GetArray copies it into a managed array and releases the Java array's local
				// reference.
				return (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError[])JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError));
			}

		}
		
		/// <summary>
		/// A second nested Java enum, wrapped the same way as DocumentError. Each of its constants
		/// also carries a numeric Ratio.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("io/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio", DoNotGenerateAcw=true)]
		public sealed class DocumentRatio : global::Java.Lang.Enum {
			/// <summary>
			/// Keeps this enum's own class cache, separate from DocumentError's, because the two
			/// are distinct Java classes.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DocumentRatio); }
			}

			/// <summary>
			/// Wraps an existing Java constant; like DocumentError's constructor, it is internal so
			/// only the runtime and this assembly create wrappers.
			/// </summary>
			internal DocumentRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='BUSINESS_CARD_LANDSCAPE']"
			[Register ("BUSINESS_CARD_LANDSCAPE")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio BusinessCardLandscape {
				get {
					// Resolves the field ID once, then reads the Java static field on every access
					// of BusinessCardLandscape.
					if (BUSINESS_CARD_LANDSCAPE_jfieldId == IntPtr.Zero)
						BUSINESS_CARD_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUSINESS_CARD_LANDSCAPE", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, BUSINESS_CARD_LANDSCAPE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr BUSINESS_CARD_LANDSCAPE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='BUSINESS_CARD_PORTRAIT']"
			[Register ("BUSINESS_CARD_PORTRAIT")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio BusinessCardPortrait {
				get {
					if (BUSINESS_CARD_PORTRAIT_jfieldId == IntPtr.Zero)
						BUSINESS_CARD_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUSINESS_CARD_PORTRAIT", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, BUSINESS_CARD_PORTRAIT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr BUSINESS_CARD_PORTRAIT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='COMPLIMENTS_SLIP_LANDSCAPE']"
			[Register ("COMPLIMENTS_SLIP_LANDSCAPE")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio ComplimentsSlipLandscape {
				get {
					if (COMPLIMENTS_SLIP_LANDSCAPE_jfieldId == IntPtr.Zero)
						COMPLIMENTS_SLIP_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPLIMENTS_SLIP_LANDSCAPE", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, COMPLIMENTS_SLIP_LANDSCAPE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr COMPLIMENTS_SLIP_LANDSCAPE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='COMPLIMENTS_SLIP_PORTRAIT']"
			[Register ("COMPLIMENTS_SLIP_PORTRAIT")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio ComplimentsSlipPortrait {
				get {
					if (COMPLIMENTS_SLIP_PORTRAIT_jfieldId == IntPtr.Zero)
						COMPLIMENTS_SLIP_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPLIMENTS_SLIP_PORTRAIT", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, COMPLIMENTS_SLIP_PORTRAIT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr COMPLIMENTS_SLIP_PORTRAIT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='DIN_AX_LANDSCAPE']"
			[Register ("DIN_AX_LANDSCAPE")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio DinAxLandscape {
				get {
					// Each orientation variant is its own Java constant with its own cached field
					// ID, read independently of its counterpart.
					if (DIN_AX_LANDSCAPE_jfieldId == IntPtr.Zero)
						DIN_AX_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIN_AX_LANDSCAPE", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, DIN_AX_LANDSCAPE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DIN_AX_LANDSCAPE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='DIN_AX_PORTRAIT']"
			[Register ("DIN_AX_PORTRAIT")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio DinAxPortrait {
				get {
					if (DIN_AX_PORTRAIT_jfieldId == IntPtr.Zero)
						DIN_AX_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIN_AX_PORTRAIT", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, DIN_AX_PORTRAIT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr DIN_AX_PORTRAIT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='LETTER_LANDSCAPE']"
			[Register ("LETTER_LANDSCAPE")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio LetterLandscape {
				get {
					if (LETTER_LANDSCAPE_jfieldId == IntPtr.Zero)
						LETTER_LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LETTER_LANDSCAPE", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, LETTER_LANDSCAPE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr LETTER_LANDSCAPE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/field[@name='LETTER_PORTRAIT']"
			[Register ("LETTER_PORTRAIT")]
			public static global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio LetterPortrait {
				get {
					if (LETTER_PORTRAIT_jfieldId == IntPtr.Zero)
						LETTER_PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LETTER_PORTRAIT", "Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.GetStaticObjectField (class_ref, LETTER_PORTRAIT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr LETTER_PORTRAIT_jfieldId;

			static IntPtr id_getRatio;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.document']/class[@name='DocumentScanViewPlugin.DocumentRatio']/method[@name='getRatio' and count(parameter)=0]"
			public unsafe double Ratio {
				[Register ("getRatio", "()D", "GetGetRatioHandler")]
				get {
					if (id_getRatio == IntPtr.Zero)
						id_getRatio = JNIEnv.GetMethodID (class_ref, "getRatio", "()D");
					// Because DocumentRatio is sealed, no managed subclass can exist. The getter
					// therefore always makes a plain virtual call and skips the ThresholdType
					// check used elsewhere.
					return JNIEnv.CallDoubleMethod (Handle, id_getRatio);
				}
			}
			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deletes the Java string for name on every path out, including when valueOf
					// throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentRatio;");
				// Returns all DocumentRatio constants in declaration order as a new managed array.
				// The Java array's local reference is released by GetArray.
				return (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio[])JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentRatio));
			}
		}
	}
}
