/*
 * Binds the Java ScanPlugin interface in both directions. Managed callers use the invoker's
 * members, each of which looks up its Java method on the object's runtime class the first time and
 * then calls it through JNI on the wrapped handle. Java callers reach managed implementations
 * through the static n_ methods, whose delegates are built lazily by the Get…Handler methods and
 * cached in static fields; each wraps the incoming handles without taking ownership and calls the
 * same-named interface member. The runtime class is validated at construction, held as a global
 * reference, and released on dispose.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']"
	[Register ("io/pelmerel/plugin/ScanPlugin", DoNotGenerateAcw=true)]
	internal class IScanPluginInvoker : Java.Lang.Object, IScanPlugin {

		/// <summary>
		/// Resolved once when the type is first used; Validate checks handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/plugin/ScanPlugin");

		/// <summary>
		/// Returns the runtime class held in class_ref rather than the interface class in
		/// java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Names this invoker type as the threshold type the base class consults.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IScanPluginInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; nonzero from construction until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for handle, typed as IScanPlugin; transfer decides whether
		/// the returned wrapper owns the reference.
		/// </summary>
		public static new IScanPlugin GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IScanPlugin> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf checks the Java type, so a handle of any class not implementing
			// ScanPlugin fails here with both class names in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.plugin.ScanPlugin"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus the reset to zero make a second Dispose skip the delete instead of
			// freeing the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Releases the class reference before the base disposes the wrapped handle.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first because it is evaluated as the base constructor's argument; once the
		/// base owns the handle, the runtime class is pinned as a global reference.
		/// </summary>
		public IScanPluginInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Freeing the local reference right away keeps the JNI local table from filling when
			// many invokers are created in one native frame.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getId calls; holding it in a static field keeps it
		/// reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			// Built on the first request only; later requests return the same delegate.
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the target object; returns a new Java
		/// string made from the managed Id as the method's result.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns this reference for the duration of the call.
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Id read; each invoker keeps its own ID because it is resolved
		/// against its own class_ref.
		/// </summary>
		IntPtr id_getId;
		public unsafe string Id {
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the local string reference after converting
				// it, so repeated reads do not accumulate references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getImageProvider;
#pragma warning disable 0169
		/// <summary>
		/// Same build-once caching as the getId handler, for getImageProvider.
		/// </summary>
		static Delegate GetGetImageProviderHandler ()
		{
			if (cb_getImageProvider == null)
				cb_getImageProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageProvider);
			return cb_getImageProvider;
		}

		static IntPtr n_GetImageProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the provider's Java object as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.ImageProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-side setImageProvider calls into a managed implementation.
		/// </summary>
		static Delegate cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_;
#pragma warning disable 0169
		static Delegate GetSetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_Handler ()
		{
			if (cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ == null)
				cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_);
			return cb_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_;
		}

		static void n_SetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageProvider)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider is wrapped without taking ownership, then assigned through the managed
			// setter.
			global::AT.Zalnelix.Pelmerel.IImageProvider imageProvider = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.IImageProvider> (native_imageProvider, JniHandleOwnership.DoNotTransfer);
			__this.ImageProvider = imageProvider;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter call separate Java methods, so each has its own cached ID.
		/// </summary>
		IntPtr id_getImageProvider;
		IntPtr id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_;
		public unsafe global::AT.Zalnelix.Pelmerel.IImageProvider ImageProvider {
			get {
				if (id_getImageProvider == IntPtr.Zero)
					id_getImageProvider = JNIEnv.GetMethodID (class_ref, "getImageProvider", "()Lat/zalnelix/pelmerel/ImageProvider;");
				// TransferLocalRef gives the returned wrapper ownership of the local reference
				// produced by the call.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.IImageProvider> (JNIEnv.CallObjectMethod  (Handle, id_getImageProvider), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ == IntPtr.Zero)
					id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_ = JNIEnv.GetMethodID (class_ref, "setImageProvider", "(Lat/zalnelix/pelmerel/ImageProvider;)V");
				// One-slot stack argument array; value is passed by its Java reference and nothing
				// is kept after the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setImageProvider_Lat_zalnelix_pelmerel_ImageProvider_, __args);
			}
		}

		static Delegate cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
#pragma warning disable 0169
		static Delegate GetAddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler ()
		{
			if (cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == null)
				cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_);
			return cb_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		}

		/// <summary>
		/// Wraps the listener handle without taking ownership before adding it; the same pattern
		/// serves every add and remove callback below.
		/// </summary>
		static void n_AddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanInfoListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanInfoListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddScanInfoListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		/// <summary>
		/// Only forwards the listener's Java reference; any storing or duplicate handling is up to
		/// the Java object's addScanInfoListener.
		/// </summary>
		public unsafe void AddScanInfoListener (global::IO.Pelmerel.Plugin.IScanInfoListener listener)
		{
			if (id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == IntPtr.Zero)
				id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNIEnv.GetMethodID (class_ref, "addScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_addScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_, __args);
		}

		/// <summary>
		/// Each listener kind has one cache field, handler getter, native entry, method ID and
		/// managed method; the add and remove groups differ only in the Java method name and
		/// descriptor.
		/// </summary>
		static Delegate cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
#pragma warning disable 0169
		static Delegate GetAddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler ()
		{
			if (cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == null)
				cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_);
			return cb_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		}

		static void n_AddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanResultListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddScanResultListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		/// <summary>
		/// Same forwarding as AddScanInfoListener, with the JNI descriptor naming
		/// ScanResultListener so the matching Java method is found.
		/// </summary>
		public unsafe void AddScanResultListener (global::IO.Pelmerel.Plugin.IScanResultListener listener)
		{
			if (id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == IntPtr.Zero)
				id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNIEnv.GetMethodID (class_ref, "addScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_addScanResultListener_Lio_pelmerel_plugin_ScanResultListener_, __args);
		}

		static Delegate cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
#pragma warning disable 0169
		static Delegate GetAddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler ()
		{
			if (cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == null)
				cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_);
			return cb_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		}

		/// <summary>
		/// Java calls this to register a run-skipped listener on a managed plugin; the wrapper for
		/// the listener handle is obtained and passed on.
		/// </summary>
		static void n_AddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanRunSkippedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddScanRunSkippedListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		/// <summary>
		/// The lookup uses the exact JNI descriptor; a descriptor matching no method on class_ref
		/// makes the lookup fail.
		/// </summary>
		public unsafe void AddScanRunSkippedListener (global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener)
		{
			if (id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == IntPtr.Zero)
				id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNIEnv.GetMethodID (class_ref, "addScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_addScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_, __args);
		}

		static Delegate cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
#pragma warning disable 0169
		static Delegate GetRemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler ()
		{
			if (cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == null)
				cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_);
			return cb_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		}

		static void n_RemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanInfoListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanInfoListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScanInfoListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_;
		/// <summary>
		/// For a managed listener, remove must get the same wrapper object that was added, since a
		/// new IScanInfoListenerImplementor is a different Java object from the one added.
		/// </summary>
		public unsafe void RemoveScanInfoListener (global::IO.Pelmerel.Plugin.IScanInfoListener listener)
		{
			if (id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ == IntPtr.Zero)
				id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_ = JNIEnv.GetMethodID (class_ref, "removeScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_removeScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_, __args);
		}

		static Delegate cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
#pragma warning disable 0169
		static Delegate GetRemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler ()
		{
			if (cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == null)
				cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_);
			return cb_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		}

		static void n_RemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanResultListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScanResultListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_;
		public unsafe void RemoveScanResultListener (global::IO.Pelmerel.Plugin.IScanResultListener listener)
		{
			if (id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ == IntPtr.Zero)
				id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_ = JNIEnv.GetMethodID (class_ref, "removeScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_removeScanResultListener_Lio_pelmerel_plugin_ScanResultListener_, __args);
		}

		static Delegate cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
#pragma warning disable 0169
		static Delegate GetRemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler ()
		{
			if (cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == null)
				cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_);
			return cb_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		}

		/// <summary>
		/// Counterpart of the add entry for run-skipped listeners; the managed implementation
		/// decides what happens when the listener was never added.
		/// </summary>
		static void n_RemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanRunSkippedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScanRunSkippedListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_;
		public unsafe void RemoveScanRunSkippedListener (global::IO.Pelmerel.Plugin.IScanRunSkippedListener listener)
		{
			if (id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ == IntPtr.Zero)
				id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_ = JNIEnv.GetMethodID (class_ref, "removeScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_removeScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_, __args);
		}

		/// <summary>
		/// Start and Stop take no arguments, so their handlers use Action&lt;IntPtr, IntPtr&gt; and
		/// the calls pass no argument array.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Delegates to the managed Start; nothing is returned to Java.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		IntPtr id_start;
		public unsafe void Start ()
		{
			// Looked up as start()V on class_ref on first use, then reused for every later call.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			// With no arguments, CallVoidMethod takes just the handle and the method ID.
			JNIEnv.CallVoidMethod (Handle, id_start);
		}

		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-driven stop of a managed plugin; like n_Start it takes only the environment and
		/// target handles.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.IScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.IScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		IntPtr id_stop;
		/// <summary>
		/// Stop mirrors Start; the order of Start and Stop calls is not checked here, only
		/// forwarded.
		/// </summary>
		public unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stop);
		}

	}
}
