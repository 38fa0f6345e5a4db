/*
 * Exposes a Java scan-view plugin object to managed Android code by forwarding each property,
 * method and field access through JNI to the Java class io/pelmerel/view/ScanViewPlugin, and by
 * routing Java calls back into managed overrides. Each member looks up a JNI method or field ID on
 * first use and caches it in a static field, resolved against class_ref. It then makes a virtual
 * call when the instance is exactly this type, and a nonvirtual call on ThresholdClass when it is
 * a managed subclass. Static n_ callbacks, named by the connector strings in the Register
 * attributes, turn incoming JNI handles into managed objects and invoke the virtual members. Three
 * events layer managed EventHandler subscriptions over the Java add and remove listener calls,
 * with one shared listener object per event.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using IO.Pelmerel.View;
using AT.Zalnelix.Pelmerel;
using System.Collections;

namespace IO.Pelmerel.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']"
	[global::Android.Runtime.Register("io/pelmerel/view/ScanViewPlugin", DoNotGenerateAcw = true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"ResultType extends io.pelmerel.plugin.ScanResult"})]
	public class ScanViewPlugin : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/field[@name='SOUND_BEEP']"
		[Register("SOUND_BEEP")]
		protected const string SoundBeep = "pelmerel/sounds/beep.wav";

		// Fetches the Rect from the Java getCutoutImageOnSurface method. The returned local
		// reference is handed to GetObject with TransferLocalRef, so the wrapper releases it and
		// this code needs no separate DeleteLocalRef.
		public virtual Rect CutoutImageOnSurface
		{
			// The third Register argument names GetGetCutoutImageOnSurfaceHandler, which is how a
			// Java-side call to getCutoutImageOnSurface on a managed subclass is routed into an
			// override of this property.
			[Register("getCutoutImageOnSurface", "()Landroid/graphics/Rect;", "GetGetCutoutImageOnSurfaceHandler")]
			get
			{
				// The method ID is resolved once and kept in the static field, so later reads skip
				// the JNI lookup; the cache is shared by all instances because the ID belongs to
				// the class.
				if (id_getCutoutImageOnSurface == IntPtr.Zero)
					id_getCutoutImageOnSurface = JNIEnv.GetMethodID(class_ref, "getCutoutImageOnSurface", "()Landroid/graphics/Rect;");
				// When the runtime type is exactly ScanViewPlugin, a normal virtual call lets Java
				// pick the implementation. For a managed subclass that reaches this getter through
				// base, a virtual call would dispatch back into the subclass override via its Java
				// peer and recurse forever. The else branch therefore calls ScanViewPlugin's own
				// Java method nonvirtually, looking its ID up on ThresholdClass on every call
				// instead of using the cache.
				if (GetType() == ThresholdType)
					return GetObject<Android.Graphics.Rect>(JNIEnv.CallObjectMethod(Handle, id_getCutoutImageOnSurface), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<Android.Graphics.Rect>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCutoutImageOnSurface", "()Landroid/graphics/Rect;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// JNI field ID for the Java instance field named context. It stays zero until the first
		// get or set of Context fills it, and both accessors share it.
		static IntPtr context_jfieldId;

		// Register maps this property onto the Java field itself, not onto a getter or setter, so
		// reads and writes go straight to field storage and no Java method runs.
		[Register("context")]
		protected Context Context
		{
			// GetObjectField hands back a new local reference to the field's current value.
			get
			{
				if (context_jfieldId == IntPtr.Zero)
					context_jfieldId = JNIEnv.GetFieldID(class_ref, "context", "Landroid/content/Context;");
				// TransferLocalRef makes GetObject take over the local reference and release it,
				// so repeated reads do not pile up local references in the current JNI frame.
				return GetObject<Android.Content.Context>(JNIEnv.GetObjectField(Handle, context_jfieldId), JniHandleOwnership.TransferLocalRef);
			}

			// Writes the managed Context into the Java field; the Java object then holds the value
			// through its own field reference.
			set
			{
				if (context_jfieldId == IntPtr.Zero)
					context_jfieldId = JNIEnv.GetFieldID(class_ref, "context", "Landroid/content/Context;");
				// ToLocalJniHandle produces a local reference for the value that exists only to
				// pass it to SetField.
				IntPtr local_value = JNIEnv.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, context_jfieldId, local_value);
				} finally {
					// Deleting the local reference in finally runs even if SetField throws. The
					// field keeps its own reference, so this delete does not clear the value just
					// stored.
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		// Same read pattern as CutoutImageOnSurface, but it returns the library's CutoutRect type
		// from getCutoutRect rather than an Android Rect.
		public virtual CutoutRect CutoutRect
		{
			// Connects Java getCutoutRect to GetGetCutoutRectHandler, so a managed override of
			// this property is what Java sees.
			[Register("getCutoutRect", "()Lio/pelmerel/view/CutoutRect;", "GetGetCutoutRectHandler")]
			get
			{
				// The ID is cached in id_getCutoutRect, which is declared further down with the
				// other callback fields.
				if (id_getCutoutRect == IntPtr.Zero)
					id_getCutoutRect = JNIEnv.GetMethodID(class_ref, "getCutoutRect", "()Lio/pelmerel/view/CutoutRect;");
				// The exact-type check picks a virtual call; a subclass gets the nonvirtual
				// ScanViewPlugin implementation to avoid re-entering its own override.
				if (GetType() == ThresholdType)
					return GetObject<IO.Pelmerel.View.CutoutRect>(JNIEnv.CallObjectMethod(Handle, id_getCutoutRect), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<IO.Pelmerel.View.CutoutRect>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCutoutRect", "()Lio/pelmerel/view/CutoutRect;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached JNI field ID for the Java cutoutConfigChangedListeners field; both accessors
		// below fill it lazily.
		static IntPtr cutoutConfigChangedListeners_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/field[@name='cutoutConfigChangedListeners']"
		[Register("cutoutConfigChangedListeners")]
		protected global::System.Collections.IList CutoutConfigChangedListeners
		{
			// Reads the Java field and wraps the Java list it holds, so the caller receives an
			// IList backed by that Java object.
			get
			{
				if (cutoutConfigChangedListeners_jfieldId == IntPtr.Zero)
					cutoutConfigChangedListeners_jfieldId = JNIEnv.GetFieldID(class_ref, "cutoutConfigChangedListeners", "Ljava/util/List;");
				// JavaList.FromJniHandle wraps the java.util.List reference and takes ownership of
				// the local reference through TransferLocalRef.
				return global::Android.Runtime.JavaList.FromJniHandle(JNIEnv.GetObjectField(Handle, cutoutConfigChangedListeners_jfieldId), JniHandleOwnership.TransferLocalRef);
			}

			// Replaces the list object stored in the Java field; listeners added later through
			// addCutoutConfigChangedListener act on whatever list the Java side holds at that
			// time.
			set
			{
				if (cutoutConfigChangedListeners_jfieldId == IntPtr.Zero)
					cutoutConfigChangedListeners_jfieldId = JNIEnv.GetFieldID(class_ref, "cutoutConfigChangedListeners", "Ljava/util/List;");
				// JavaList.ToLocalJniHandle turns the managed IList into a local JNI handle of a
				// Java list, which is the form SetField needs for a field of type java.util.List.
				IntPtr local_value = JavaList.ToLocalJniHandle(value);
				try {
					JNIEnv.SetField(Handle, cutoutConfigChangedListeners_jfieldId, local_value);
				} finally {
					// The local handle is freed whether or not SetField succeeds; the Java field
					// keeps its own reference to the list.
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		// Cached JNI field ID for the Java soundUtil field, filled on first access from either
		// accessor.
		static IntPtr soundUtil_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/field[@name='soundUtil']"
		[Register("soundUtil")]
		protected AT.Zalnelix.Pelmerel.Util.SoundUtil SoundUtil
		{
			// Reads the Java soundUtil field and wraps it as the managed SoundUtil type.
			get
			{
				if (soundUtil_jfieldId == IntPtr.Zero)
					soundUtil_jfieldId = JNIEnv.GetFieldID(class_ref, "soundUtil", "Lat/zalnelix/pelmerel/util/SoundUtil;");
				// TransferLocalRef hands the local reference from GetObjectField to the wrapper,
				// which releases it.
				return GetObject<AT.Zalnelix.Pelmerel.Util.SoundUtil>(JNIEnv.GetObjectField(Handle, soundUtil_jfieldId), JniHandleOwnership.TransferLocalRef);
			}

			// Stores a SoundUtil into the Java field, following the same local-reference lifecycle
			// as the Context setter.
			set
			{
				if (soundUtil_jfieldId == IntPtr.Zero)
					soundUtil_jfieldId = JNIEnv.GetFieldID(class_ref, "soundUtil", "Lat/zalnelix/pelmerel/util/SoundUtil;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle(value);
				try {
					// SetField runs inside try so the local reference made just above is deleted
					// even if the write fails.
					JNIEnv.SetField(Handle, soundUtil_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		// Holds the class reference that FindClass caches; it is zero until class_ref is first
		// read.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get {
				// Passing java_class_handle by ref lets FindClass look the class up only once and
				// return the stored handle afterwards. Every cached method and field ID in this
				// type is resolved against this class.
				return JNIEnv.FindClass("io/pelmerel/view/ScanViewPlugin", ref java_class_handle);
			}
		}

		// The runtime uses ThresholdClass, and so do the nonvirtual branches, to know which Java
		// class holds the implementation to call directly.
		protected override IntPtr ThresholdClass
		{
			// Returns the same cached class as class_ref, so nonvirtual calls target
			// io/pelmerel/view/ScanViewPlugin and not a subclass's Java type.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			// Each member compares GetType() with this value; only instances whose runtime type
			// differs, meaning managed subclasses, take the nonvirtual path.
			get { return typeof (ScanViewPlugin); }
		}

		// Used by the runtime to wrap a Java object that already exists. The transfer argument
		// states whether this wrapper now owns the reference passed in.
		protected ScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached ID of the three-argument Java constructor, used only when the instance's type is
		// exactly ScanViewPlugin.
		static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/constructor[@name='ScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.pelmerel.plugin.AbstractScanPlugin'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe ScanViewPlugin (Android.Content.Context context, IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, IO.Pelmerel.View.ScanViewPluginConfig scanViewConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists for this object, so the
			// constructor returns without creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The three JValues sit on the stack in the constructor signature's order: Context,
			// then AbstractScanPlugin, then ScanViewPluginConfig. The stackalloc buffer lives only
			// until this constructor returns.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (scanPlugin);
			__args [2] = new JValue (scanViewConfig);
			// For a managed subclass, the Java object must be an instance of the subclass's own
			// Java type, so creation goes by GetType() and signature rather than through the
			// cached ScanViewPlugin constructor ID.
			if (GetType () != typeof (ScanViewPlugin)) {
				// StartCreateInstance allocates the Java object and SetHandle binds it to this
				// wrapper with TransferLocalRef, so the wrapper owns the reference before any Java
				// constructor code runs.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the same arguments after the
				// handle is bound. Any virtual call the Java constructor makes can then find this
				// managed peer.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
				// Returning here keeps the exact-type path below from creating a second object.
				return;
			}

			// For the exact type, the constructor ID is resolved once against class_ref and reused
			// on later constructions.
			if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the allocated object using the cached ID and the stack
			// arguments.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
		}

		// Cached ID of the Java no-argument constructor, used only for exact ScanViewPlugin
		// instances.
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/constructor[@name='ScanViewPlugin' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected ScanViewPlugin () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, just as in the three-argument
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass needs its own Java type, so the object is created by type with an empty
			// argument array that matches the "()V" signature.
			if (GetType () != typeof (ScanViewPlugin)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// Exact-type path: resolves the no-argument constructor once, then allocates and
			// initializes in two steps, the same as the three-argument form.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		// Delegate cached by GetGetCutoutImageOnSurfaceHandler, so the wrapper around
		// n_GetCutoutImageOnSurface is built at most once.
		static Delegate cb_getCutoutImageOnSurface;
#pragma warning disable 0169
		// The runtime reaches this method by the name given in the getter's Register attribute,
		// not through a direct call. JNINativeWrapper.CreateDelegate wraps the static callback so
		// it can be registered as the native body of getCutoutImageOnSurface.
		static Delegate GetGetCutoutImageOnSurfaceHandler ()
		{
			if (cb_getCutoutImageOnSurface == null)
				cb_getCutoutImageOnSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutImageOnSurface);
			return cb_getCutoutImageOnSurface;
		}

		// Runs when Java calls getCutoutImageOnSurface on an object whose Java type routes to
		// managed code. DoNotTransfer is used because native__this belongs to the JNI call and
		// must not be released here.
		static IntPtr n_GetCutoutImageOnSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property so any managed override supplies the value, then returns
			// a new local reference that becomes the Java caller's to manage.
			return JNIEnv.ToLocalJniHandle (__this.CutoutImageOnSurface);
		}
#pragma warning restore 0169

		// Static caches for the getter method IDs and connector delegates; each stays zero or null
		// until its property or handler factory first runs.
		static IntPtr id_getCutoutImageOnSurface;
		static IntPtr id_getCutoutRect;
		static Delegate cb_getCutoutRect;
		static Delegate cb_getId;
		static Delegate cb_getImageProvider;
#pragma warning disable 0169
		// Builds and caches the delegate for n_GetCutoutRect, the name given in the CutoutRect
		// getter's Register attribute.
		static Delegate GetGetCutoutRectHandler ()
		{
			if (cb_getCutoutRect == null)
				cb_getCutoutRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutRect);
			return cb_getCutoutRect;
		}

		// Java-to-managed entry for getCutoutRect: it resolves the managed peer without taking
		// ownership and returns the property value as a local reference.
		static IntPtr n_GetCutoutRect (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CutoutRect);
		}
#pragma warning restore 0169

		static IntPtr id_getId;
#pragma warning disable 0169
		// Creates the registration delegate for getId once; its signature returns an IntPtr
		// because the Java string travels as a JNI reference.
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		// Returns a new Java string built from the managed Id, so a managed override of Id can
		// supply the identifier that Java sees.
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		// Reads the identifier from Java getId and converts it to a managed string.
		public virtual unsafe string Id {
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				try {

					// JNIEnv.GetString with TransferLocalRef copies the Java string's characters
					// into a managed string and releases the local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Cached ID for getImageProvider; the setter uses a separate cache,
		// id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_, declared below.
		static IntPtr id_getImageProvider;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='getImageProvider' and count(parameter)=0]"
		public virtual unsafe AT.Zalnelix.Pelmerel.IImageProvider ImageProvider {
			// The return type in the signature is the Java ImageProvider interface, which is
			// wrapped here as the managed IImageProvider.
			[Register ("getImageProvider", "()Lat/zalnelix/pelmerel/ImageProvider;", "GetGetImageProviderHandler")]
			get {
				if (id_getImageProvider == IntPtr.Zero)
					id_getImageProvider = JNIEnv.GetMethodID (class_ref, "getImageProvider", "()Lat/zalnelix/pelmerel/ImageProvider;");
				try {

					// An exact instance uses the cached ID and a virtual call; a subclass uses the
					// nonvirtual ScanViewPlugin getter on ThresholdClass.
					if (GetType () == ThresholdType)
						return GetObject<AT.Zalnelix.Pelmerel.IImageProvider> (JNIEnv.CallObjectMethod  (Handle, id_getImageProvider), JniHandleOwnership.TransferLocalRef);
					else
						return GetObject<AT.Zalnelix.Pelmerel.IImageProvider> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageProvider", "()Lat/zalnelix/pelmerel/ImageProvider;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter connector name must match
			// GetSetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_Handler exactly.
			[Register ("setImageProvider", "(Lat/zalnelix/pelmerel/ImageProvider;)V", "GetSetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_Handler")]
			set {
				// The setter keeps its own cached ID, separate from the getter's, because they are
				// distinct Java methods.
				if (id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ == IntPtr.Zero)
					id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ = JNIEnv.GetMethodID (class_ref, "setImageProvider", "(Lat/zalnelix/pelmerel/ImageProvider;)V");
				try {
					// One stack slot carries the provider; JValue wraps the managed object's JNI
					// handle for the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// The same exact-type versus subclass split as the getter, so a subclass
					// overriding the setter can call base without recursion.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageProvider", "(Lat/zalnelix/pelmerel/ImageProvider;)V"), __args);
				} finally {
				}
			}
		}

		// Caches the connector delegate for setImageProvider; it is filled by
		// GetSetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_Handler.
		static Delegate cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_;
#pragma warning disable 0169
		// Builds the delegate for n_GetImageProvider on first request and hands back the same
		// instance afterwards.
		static Delegate GetGetImageProviderHandler ()
		{
			if (cb_getImageProvider == null)
				cb_getImageProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageProvider);
			return cb_getImageProvider;
		}

		// Called from Java for getImageProvider; the managed peer is found without taking over the
		// caller's reference.
		static IntPtr n_GetImageProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the property's IImageProvider into a local JNI reference for Java to
			// receive.
			return JNIEnv.ToLocalJniHandle (__this.ImageProvider);
		}

		// Wraps n_SetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ as an Action because
		// setImageProvider returns void in Java.
		static Delegate GetSetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_Handler ()
		{
			if (cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ == null)
				cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_);
			return cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_;
		}

		// Java-to-managed entry for setImageProvider, taking the receiver and the provider as raw
		// JNI handles.
		static void n_SetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageProvider)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider handle is wrapped with DoNotTransfer because the reference belongs to
			// the Java caller's frame.
			global::AT.Zalnelix.Pelmerel.IImageProvider imageProvider = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.IImageProvider> (native_imageProvider, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed override of the setter handle
			// the new provider.
			__this.ImageProvider = imageProvider;
		}
#pragma warning restore 0169

		static IntPtr id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_;

		// Caches for isRunning, getScanPlugin and getScanViewPluginConfig, each filled lazily by
		// its property getter or handler factory.
		static IntPtr id_isRunning;
		static Delegate cb_isRunning;
		static Delegate cb_getScanPlugin;
		static IntPtr id_getScanPlugin;
		static Delegate cb_getScanViewPluginConfig;
		static IntPtr id_getScanViewPluginConfig;
#pragma warning disable 0169
		// The delegate type returns bool, since isRunning returns a Java boolean and not an object
		// reference.
		static Delegate GetIsRunningHandler ()
		{
			if (cb_isRunning == null)
				cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
			return cb_isRunning;
		}

		static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool is returned directly; no reference conversion is needed for a primitive.
			return __this.IsRunning;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='isRunning' and count(parameter)=0]"
		public virtual unsafe bool IsRunning {
			// "()Z" is the JNI signature of a no-argument method returning boolean.
			[Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get {
				if (id_isRunning == IntPtr.Zero)
					id_isRunning = JNIEnv.GetMethodID (class_ref, "isRunning", "()Z");
				try {

					// CallBooleanMethod returns the value as a managed bool, so nothing needs
					// releasing; a subclass goes through the nonvirtual call on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRunning);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRunning", "()Z"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		// Creates the connector delegate for getScanPlugin once and reuses it on later
		// registrations.
		static Delegate GetGetScanPluginHandler ()
		{
			if (cb_getScanPlugin == null)
				cb_getScanPlugin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanPlugin);
			return cb_getScanPlugin;
		}

		static IntPtr n_GetScanPlugin (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the AbstractScanPlugin from the virtual property as a local reference for
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.ScanPlugin);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='getScanPlugin' and count(parameter)=0]"
		public virtual unsafe global::IO.Pelmerel.Plugin.AbstractScanPlugin ScanPlugin {
			// Reads the scan plugin held by the Java object, typed as AbstractScanPlugin.
			[Register ("getScanPlugin", "()Lio/pelmerel/plugin/AbstractScanPlugin;", "GetGetScanPluginHandler")]
			get {
				if (id_getScanPlugin == IntPtr.Zero)
					id_getScanPlugin = JNIEnv.GetMethodID (class_ref, "getScanPlugin", "()Lio/pelmerel/plugin/AbstractScanPlugin;");
				try {

					// The result is wrapped with TransferLocalRef, so the returned local reference
					// is released by the wrapper.
					if (GetType () == ThresholdType)
						return GetObject<global::IO.Pelmerel.Plugin.AbstractScanPlugin> (JNIEnv.CallObjectMethod  (Handle, id_getScanPlugin), JniHandleOwnership.TransferLocalRef);
					else
						return GetObject<global::IO.Pelmerel.Plugin.AbstractScanPlugin> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanPlugin", "()Lio/pelmerel/plugin/AbstractScanPlugin;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		// Creates the connector delegate for getScanViewPluginConfig once.
		static Delegate GetGetScanViewPluginConfigHandler ()
		{
			if (cb_getScanViewPluginConfig == null)
				cb_getScanViewPluginConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanViewPluginConfig);
			return cb_getScanViewPluginConfig;
		}

		static IntPtr n_GetScanViewPluginConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the view configuration from the virtual property as a local reference for
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.ScanViewPluginConfig);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='getScanViewPluginConfig' and count(parameter)=0]"
		public virtual unsafe global::IO.Pelmerel.View.ScanViewPluginConfig ScanViewPluginConfig {
			// Reads the ScanViewPluginConfig from the Java object.
			[Register ("getScanViewPluginConfig", "()Lio/pelmerel/view/ScanViewPluginConfig;", "GetGetScanViewPluginConfigHandler")]
			get {
				if (id_getScanViewPluginConfig == IntPtr.Zero)
					id_getScanViewPluginConfig = JNIEnv.GetMethodID (class_ref, "getScanViewPluginConfig", "()Lio/pelmerel/view/ScanViewPluginConfig;");
				try {

					// Same dispatch split as the other getters; both branches wrap the result with
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (JNIEnv.CallObjectMethod  (Handle, id_getScanViewPluginConfig), JniHandleOwnership.TransferLocalRef);
					else
						return GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanViewPluginConfig", "()Lio/pelmerel/view/ScanViewPluginConfig;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Cached IDs for the four add-listener methods, each resolved on the first call to its
		// managed wrapper.
		static IntPtr id_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_;
		static IntPtr id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		static IntPtr id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		static IntPtr id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		static Delegate cb_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_;
#pragma warning disable 0169
		// Builds the delegate that lets Java's addCutoutConfigChangedListener reach a managed
		// override.
		static Delegate GetAddCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_Handler ()
		{
			if (cb_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ == null)
				cb_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_);
			return cb_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_;
		}

		// Wraps both the receiver and the listener with DoNotTransfer, since the Java caller keeps
		// ownership of both references.
		static void n_AddCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.View.ICutoutConfigChangedListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ICutoutConfigChangedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual method so a subclass override sees the listener Java passed
			// in.
			__this.AddCutoutConfigChangedListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='addCutoutConfigChangedListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.CutoutConfigChangedListener']]"
		[Register ("addCutoutConfigChangedListener", "(Lio/pelmerel/view/CutoutConfigChangedListener;)V", "GetAddCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_Handler")]
		public virtual unsafe void AddCutoutConfigChangedListener (global::IO.Pelmerel.View.ICutoutConfigChangedListener listener)
		{
			// Registers a cutout-config listener with the Java object; the CutoutConfigChanged
			// event below reaches the Java side through this method.
			if (id_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ == IntPtr.Zero)
				id_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ = JNIEnv.GetMethodID (class_ref, "addCutoutConfigChangedListener", "(Lio/pelmerel/view/CutoutConfigChangedListener;)V");
			try {
				// The listener's JNI handle goes in the single argument slot matching the
				// "(Lio/pelmerel/view/CutoutConfigChangedListener;)V" signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				// Exact instances call virtually; subclasses call ScanViewPlugin's implementation
				// directly to avoid recursing into their own override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addCutoutConfigChangedListener", "(Lio/pelmerel/view/CutoutConfigChangedListener;)V"), __args);
			} finally {
			}
		}

		// Cached connector delegate for addScanInfoListener, created by the handler factory below.
		static Delegate cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
#pragma warning disable 0169
		// Produces the delegate registered as the native body of addScanInfoListener for managed
		// subclasses.
		static Delegate GetAddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler ()
		{
			if (cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == null)
				cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_);
			return cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		}

		static void n_AddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanInfoListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanInfoListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped ScanInfoListener to the virtual AddScanInfoListener.
			__this.AddScanInfoListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='addScanInfoListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanInfoListener']]"
		[Register ("addScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V", "GetAddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler")]
		public virtual unsafe void AddScanInfoListener (global::IO.Pelmerel.Plugin.IScanInfoListener listener)
		{
			if (id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == IntPtr.Zero)
				id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNIEnv.GetMethodID (class_ref, "addScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				// Chooses between virtual and nonvirtual invocation depending on whether this is
				// an exact instance.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V"), __args);
			} finally {
			}
		}

		// Cached connector delegate for addScanResultListener.
		static Delegate cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
#pragma warning disable 0169
		static Delegate GetAddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler ()
		{
			if (cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == null)
				cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_);
			return cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		}

		// Java-to-managed entry for addScanResultListener; it wraps the listener without taking
		// ownership and forwards it.
		static void n_AddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanResultListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddScanResultListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='addScanResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResultListener']]"
		[Register ("addScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V", "GetAddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler")]
		public virtual unsafe void AddScanResultListener (global::IO.Pelmerel.Plugin.IScanResultListener listener)
		{
			if (id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == IntPtr.Zero)
				id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNIEnv.GetMethodID (class_ref, "addScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V"), __args);
			} finally {
			}
		}

		// Cached connector delegate for addScanRunSkippedListener.
		static Delegate cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
#pragma warning disable 0169
		static Delegate GetAddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler ()
		{
			if (cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == null)
				cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_);
			return cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		}

		// Forwards a Java addScanRunSkippedListener call to the managed virtual method, wrapping
		// the listener with DoNotTransfer.
		static void n_AddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanRunSkippedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddScanRunSkippedListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='addScanRunSkippedListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanRunSkippedListener']]"
		[Register ("addScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V", "GetAddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler")]
		public virtual unsafe void AddScanRunSkippedListener (global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener)
		{
			if (id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == IntPtr.Zero)
				id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNIEnv.GetMethodID (class_ref, "addScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V"), __args);
			} finally {
			}
		}

		// Cached ID and delegate for calcCutOutAndImageCropBounds, whose signature takes a
		// Context, four ints and a float.
		static IntPtr id_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF;
		static Delegate cb_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF;
#pragma warning disable 0169
		// The delegate type lists the raw JNI parameters in order: environment, receiver, context
		// handle, four ints and a float.
		static Delegate GetCalcCutOutAndImageCropBounds_Landroid_content_Context_IIIIFHandler ()
		{
			if (cb_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF == null)
				cb_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, float>) n_CalcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF);
			return cb_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF;
		}

		// The primitives arrive as plain int and float values; only the context handle needs
		// wrapping.
		static void n_CalcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int frameWidth, int frameHeight, int viewWidth, int viewHeight, float scale)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Passes every argument unchanged to the virtual method, so an override receives
			// exactly what Java passed.
			__this.CalcCutOutAndImageCropBounds (context, frameWidth, frameHeight, viewWidth, viewHeight, scale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='calcCutOutAndImageCropBounds' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='float']]"
		[Register ("calcCutOutAndImageCropBounds", "(Landroid/content/Context;IIIIF)V", "GetCalcCutOutAndImageCropBounds_Landroid_content_Context_IIIIFHandler")]
		public virtual unsafe void CalcCutOutAndImageCropBounds (global::Android.Content.Context context, int frameWidth, int frameHeight, int viewWidth, int viewHeight, float scale)
		{
			if (id_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF == IntPtr.Zero)
				id_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF = JNIEnv.GetMethodID (class_ref, "calcCutOutAndImageCropBounds", "(Landroid/content/Context;IIIIF)V");
			try {
				// Six slots are filled in signature order; swapping the width and height slots
				// would silently exchange those dimensions on the Java side, since all four are
				// plain ints.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (context);
				__args [1] = new JValue (frameWidth);
				__args [2] = new JValue (frameHeight);
				__args [3] = new JValue (viewWidth);
				__args [4] = new JValue (viewHeight);
				__args [5] = new JValue (scale);

				// Exact instances call virtually; a subclass calling base reaches ScanViewPlugin's
				// Java implementation directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_calcCutOutAndImageCropBounds_Landroid_content_Context_IIIIF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calcCutOutAndImageCropBounds", "(Landroid/content/Context;IIIIF)V"), __args);
			} finally {
			}
		}

		// Cached ID and delegate for the no-argument cancelOnResult method.
		static IntPtr id_cancelOnResult;
		static Delegate cb_cancelOnResult;
#pragma warning disable 0169
		static Delegate GetCancelOnResultHandler ()
		{
			if (cb_cancelOnResult == null)
				cb_cancelOnResult = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelOnResult);
			return cb_cancelOnResult;
		}

		// Java-to-managed entry for cancelOnResult; it takes no arguments beyond the receiver.
		static void n_CancelOnResult (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelOnResult ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='cancelOnResult' and count(parameter)=0]"
		[Register ("cancelOnResult", "()V", "GetCancelOnResultHandler")]
		public virtual unsafe void CancelOnResult ()
		{
			if (id_cancelOnResult == IntPtr.Zero)
				id_cancelOnResult = JNIEnv.GetMethodID (class_ref, "cancelOnResult", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cancelOnResult);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelOnResult", "()V"));
			} finally {
			}
		}

		// Cached ID and delegate for the protected invokeOnCutoutConfigChanged method.
		static IntPtr id_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_;
		static Delegate cb_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_;
#pragma warning disable 0169
		static Delegate GetInvokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_Handler ()
		{
			if (cb_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ == null)
				cb_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InvokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_);
			return cb_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_;
		}

		// Wraps the CutoutConfig handle without ownership and passes it to the virtual method.
		static void n_InvokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.View.CutoutConfig p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InvokeOnCutoutConfigChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='invokeOnCutoutConfigChanged' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.CutoutConfig']]"
		[Register ("invokeOnCutoutConfigChanged", "(Lio/pelmerel/view/CutoutConfig;)V", "GetInvokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_Handler")]
		protected virtual unsafe void InvokeOnCutoutConfigChanged (global::IO.Pelmerel.View.CutoutConfig p0)
		{
			if (id_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ == IntPtr.Zero)
				id_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_ = JNIEnv.GetMethodID (class_ref, "invokeOnCutoutConfigChanged", "(Lio/pelmerel/view/CutoutConfig;)V");
			try {
				// The CutoutConfig is the single argument, matching the
				// "(Lio/pelmerel/view/CutoutConfig;)V" signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_invokeOnCutoutConfigChanged_Lio_pelmerel_view_CutoutConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invokeOnCutoutConfigChanged", "(Lio/pelmerel/view/CutoutConfig;)V"), __args);
			} finally {
			}
		}

		// Cached IDs for the four remove-listener methods, mirroring the add-listener caches
		// above.
		static IntPtr id_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_;
		static IntPtr id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		static IntPtr id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		static IntPtr id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		static Delegate cb_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_;
#pragma warning disable 0169
		// Creates the connector delegate for removeCutoutConfigChangedListener once.
		static Delegate GetRemoveCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_Handler ()
		{
			if (cb_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ == null)
				cb_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_);
			return cb_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_;
		}

		// Java-to-managed entry for removeCutoutConfigChangedListener, forwarding to the virtual
		// method.
		static void n_RemoveCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.View.ICutoutConfigChangedListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ICutoutConfigChangedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveCutoutConfigChangedListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='removeCutoutConfigChangedListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.CutoutConfigChangedListener']]"
		[Register ("removeCutoutConfigChangedListener", "(Lio/pelmerel/view/CutoutConfigChangedListener;)V", "GetRemoveCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_Handler")]
		public virtual unsafe void RemoveCutoutConfigChangedListener (global::IO.Pelmerel.View.ICutoutConfigChangedListener listener)
		{
			if (id_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ == IntPtr.Zero)
				id_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_ = JNIEnv.GetMethodID (class_ref, "removeCutoutConfigChangedListener", "(Lio/pelmerel/view/CutoutConfigChangedListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				// Same dispatch split as the matching add method.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeCutoutConfigChangedListener_Lio_pelmerel_view_CutoutConfigChangedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeCutoutConfigChangedListener", "(Lio/pelmerel/view/CutoutConfigChangedListener;)V"), __args);
			} finally {
			}
		}

		// Cached connector delegate for removeScanInfoListener.
		static Delegate cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
#pragma warning disable 0169
		static Delegate GetRemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler ()
		{
			if (cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == null)
				cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_);
			return cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		}

		// Forwards Java removeScanInfoListener calls to the managed virtual method.
		static void n_RemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanInfoListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanInfoListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScanInfoListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='removeScanInfoListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanInfoListener']]"
		[Register ("removeScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V", "GetRemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler")]
		public virtual unsafe void RemoveScanInfoListener (global::IO.Pelmerel.Plugin.IScanInfoListener listener)
		{
			if (id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == IntPtr.Zero)
				id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNIEnv.GetMethodID (class_ref, "removeScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V"), __args);
			} finally {
			}
		}

		// Cached connector delegate for removeScanResultListener.
		static Delegate cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
#pragma warning disable 0169
		static Delegate GetRemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler ()
		{
			if (cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == null)
				cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_);
			return cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		}

		// Java-to-managed entry for removeScanResultListener, wrapping the listener with
		// DoNotTransfer.
		static void n_RemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanResultListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScanResultListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='removeScanResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResultListener']]"
		[Register ("removeScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V", "GetRemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler")]
		public virtual unsafe void RemoveScanResultListener (global::IO.Pelmerel.Plugin.IScanResultListener listener)
		{
			if (id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == IntPtr.Zero)
				id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNIEnv.GetMethodID (class_ref, "removeScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V"), __args);
			} finally {
			}
		}

		// Cached connector delegate for removeScanRunSkippedListener.
		static Delegate cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
#pragma warning disable 0169
		static Delegate GetRemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler ()
		{
			if (cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == null)
				cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_);
			return cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		}

		// Forwards Java removeScanRunSkippedListener to the managed virtual method.
		static void n_RemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanRunSkippedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScanRunSkippedListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='removeScanRunSkippedListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanRunSkippedListener']]"
		[Register ("removeScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V", "GetRemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler")]
		public virtual unsafe void RemoveScanRunSkippedListener (global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener)
		{
			if (id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == IntPtr.Zero)
				id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNIEnv.GetMethodID (class_ref, "removeScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (listener);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V"), __args);
			} finally {
			}
		}

		// Cached ID and delegate for the protected reportDebugVariable method, which takes a
		// String and an Object.
		static IntPtr id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_;
		static Delegate cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_);
			return cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_;
		}

		// Both arguments arrive as raw handles: the name as a Java string, the value as any Java
		// object.
		static void n_ReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the Java string without freeing it, because the
			// reference belongs to the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The value is wrapped as a plain Java.Lang.Object, since the Java parameter type is
			// java.lang.Object.
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ReportDebugVariable (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='reportDebugVariable' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("reportDebugVariable", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_Handler")]
		protected virtual unsafe void ReportDebugVariable (string p0, global::Java.Lang.Object p1)
		{
			if (id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
				id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "reportDebugVariable", "(Ljava/lang/String;Ljava/lang/Object;)V");
			// NewString creates a Java string and a local reference that this method owns, so the
			// string is made before the try and released in its finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// p1 is passed as its existing handle; no new reference is created for it, so only
				// the string needs cleanup.
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportDebugVariable", "(Ljava/lang/String;Ljava/lang/Object;)V"), __args);
			} finally {
				// Frees the string's local reference whether or not the Java call throws, so
				// repeated calls do not leak references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Cached ID and delegate for setReportingEnabled, which takes a single Java boolean.
		static IntPtr id_setReportingEnabled_Z;
		static Delegate cb_setReportingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetReportingEnabled_ZHandler ()
		{
			if (cb_setReportingEnabled_Z == null)
				cb_setReportingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReportingEnabled_Z);
			return cb_setReportingEnabled_Z;
		}

		// The boolean arrives as a managed bool and is passed straight to the virtual method.
		static void n_SetReportingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isReportingEnabled)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetReportingEnabled (isReportingEnabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='setReportingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setReportingEnabled", "(Z)V", "GetSetReportingEnabled_ZHandler")]
		public virtual unsafe void SetReportingEnabled (bool isReportingEnabled)
		{
			if (id_setReportingEnabled_Z == IntPtr.Zero)
				id_setReportingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setReportingEnabled", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (isReportingEnabled);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setReportingEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReportingEnabled", "(Z)V"), __args);
			} finally {
			}
		}

		// Cached ID and delegate for the protected setupListenersForScanView method.
		static IntPtr id_setupListenersForScanView_Lio_pelmerel_view_ScanView_;
		static Delegate cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_;
#pragma warning disable 0169
		static Delegate GetSetupListenersForScanView_Lio_pelmerel_view_ScanView_Handler ()
		{
			if (cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_ == null)
				cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetupListenersForScanView_Lio_pelmerel_view_ScanView_);
			return cb_setupListenersForScanView_Lio_pelmerel_view_ScanView_;
		}

		// Wraps the incoming ScanView handle without ownership and hands it to the virtual method.
		static void n_SetupListenersForScanView_Lio_pelmerel_view_ScanView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.View.ScanView p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetupListenersForScanView (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='setupListenersForScanView' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.ScanView']]"
		[Register ("setupListenersForScanView", "(Lio/pelmerel/view/ScanView;)V", "GetSetupListenersForScanView_Lio_pelmerel_view_ScanView_Handler")]
		protected virtual unsafe void SetupListenersForScanView (global::IO.Pelmerel.View.ScanView p0)
		{
			if (id_setupListenersForScanView_Lio_pelmerel_view_ScanView_ == IntPtr.Zero)
				id_setupListenersForScanView_Lio_pelmerel_view_ScanView_ = JNIEnv.GetMethodID (class_ref, "setupListenersForScanView", "(Lio/pelmerel/view/ScanView;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setupListenersForScanView_Lio_pelmerel_view_ScanView_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setupListenersForScanView", "(Lio/pelmerel/view/ScanView;)V"), __args);
			} finally {
			}
		}

		// Cached ID and delegate for the no-argument start method.
		static IntPtr id_start;
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		// Java-to-managed entry for start, so a managed override of Start runs when Java calls
		// start on a subclass instance.
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_start);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
			} finally {
			}
		}

		// Cached ID and delegate for the no-argument stop method.
		static IntPtr id_stop;
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		// Java-to-managed entry for stop, forwarding to the virtual Stop.
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPlugin']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
			} finally {
			}
		}

		// Weak reference to the one listener object shared by every CutoutConfigChanged handler;
		// because it is weak, this field alone does not keep that object alive.
		WeakReference weak_implementor_AddCutoutConfigChangedListener;

		// Lets managed code subscribe with += instead of writing an ICutoutConfigChangedListener.
		public event EventHandler<global::IO.Pelmerel.View.CutoutConfigChangedEventArgs> CutoutConfigChanged {
			add {
				// EventHelper reuses the live listener object when one exists. Otherwise it
				// creates one with __CreateICutoutConfigChangedListenerImplementor and registers
				// it through AddCutoutConfigChangedListener. Either way it appends the new
				// delegate to the object's Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.View.ICutoutConfigChangedListener, global::IO.Pelmerel.View.ICutoutConfigChangedListenerImplementor>(
						ref weak_implementor_AddCutoutConfigChangedListener,
						__CreateICutoutConfigChangedListenerImplementor,
						AddCutoutConfigChangedListener,
						__h => __h.Handler += value);
			}
			remove {
				// EventHelper detaches the delegate from the shared listener object. Only when
				// __IsEmpty then reports no handlers left does it call
				// RemoveCutoutConfigChangedListener, so Java keeps the listener while any handler
				// remains.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.View.ICutoutConfigChangedListener, global::IO.Pelmerel.View.ICutoutConfigChangedListenerImplementor>(
						ref weak_implementor_AddCutoutConfigChangedListener,
						global::IO.Pelmerel.View.ICutoutConfigChangedListenerImplementor.__IsEmpty,
						__v => RemoveCutoutConfigChangedListener (__v),
						__h => __h.Handler -= value);
			}
		}

		// Creates the listener object that forwards Java cutout-config callbacks to the event's
		// handlers, passing this instance as its sender.
		private global::IO.Pelmerel.View.ICutoutConfigChangedListenerImplementor __CreateICutoutConfigChangedListenerImplementor ()
		{
			return new global::IO.Pelmerel.View.ICutoutConfigChangedListenerImplementor (this);
		}

		// Weak reference to the shared ScanInfoListener object behind the ScanInfo event.
		WeakReference weak_implementor_AddScanInfoListener;

		// Event wrapper over addScanInfoListener and removeScanInfoListener; all subscribers share
		// one Java-side listener.
		public event EventHandler<global::IO.Pelmerel.Plugin.ScanInfoEventArgs> ScanInfo {
			add {
				// The first subscription creates and registers the listener through
				// AddScanInfoListener; later ones only add to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Plugin.IScanInfoListener, global::IO.Pelmerel.Plugin.IScanInfoListenerImplementor>(
						ref weak_implementor_AddScanInfoListener,
						__CreateIScanInfoListenerImplementor,
						AddScanInfoListener,
						__h => __h.Handler += value);
			}
			// Each removal drops one handler, and the Java listener is unregistered only once none
			// are left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Plugin.IScanInfoListener, global::IO.Pelmerel.Plugin.IScanInfoListenerImplementor>(
						ref weak_implementor_AddScanInfoListener,
						global::IO.Pelmerel.Plugin.IScanInfoListenerImplementor.__IsEmpty,
						__v => RemoveScanInfoListener (__v),
						__h => __h.Handler -= value);
			}
		}

		// Creates the ScanInfo listener object with this plugin as its sender.
		private global::IO.Pelmerel.Plugin.IScanInfoListenerImplementor __CreateIScanInfoListenerImplementor ()
		{
			return new global::IO.Pelmerel.Plugin.IScanInfoListenerImplementor (this);
		}

		// Weak reference to the shared ScanRunSkippedListener object behind the ScanRunSkipped
		// event.
		WeakReference weak_implementor_AddScanRunSkippedListener;

		// Event wrapper over the run-skipped add and remove methods, with one shared Java listener
		// for all handlers.
		public event EventHandler<global::IO.Pelmerel.Plugin.ScanRunSkippedEventArgs> ScanRunSkipped {
			add {
				// Registers the shared listener with Java only when no live one exists, then
				// attaches the handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Plugin.IScanRunSkippedListener, global::IO.Pelmerel.Plugin.IScanRunSkippedListenerImplementor>(
						ref weak_implementor_AddScanRunSkippedListener,
						__CreateIScanRunSkippedListenerImplementor,
						AddScanRunSkippedListener,
						__h => __h.Handler += value);
			}
			// Unregisters from Java through RemoveScanRunSkippedListener only after the last
			// handler has been removed.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Plugin.IScanRunSkippedListener, global::IO.Pelmerel.Plugin.IScanRunSkippedListenerImplementor>(
						ref weak_implementor_AddScanRunSkippedListener,
						global::IO.Pelmerel.Plugin.IScanRunSkippedListenerImplementor.__IsEmpty,
						__v => RemoveScanRunSkippedListener (__v),
						__h => __h.Handler -= value);
			}
		}

		// Creates the run-skipped listener object, passing this plugin as the sender for raised
		// events.
		private global::IO.Pelmerel.Plugin.IScanRunSkippedListenerImplementor __CreateIScanRunSkippedListenerImplementor ()
		{
			return new global::IO.Pelmerel.Plugin.IScanRunSkippedListenerImplementor (this);
		}
	}
}
