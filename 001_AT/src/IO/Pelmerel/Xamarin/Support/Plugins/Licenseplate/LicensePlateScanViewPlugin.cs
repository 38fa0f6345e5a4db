/*
 * Exposes the Java license-plate scan view plugin to C# and adds a Result event on top of
 * AddResultListener. Subscribed handlers are stored on one listener object that is registered with
 * Java through AddResultListener, and Java reports each result to that object, which raises the
 * handlers. Construction creates the Java plugin from a context, a string and a
 * ScanViewPluginConfig. AddResultListener calls Java virtually or nonvirtually, depending on
 * whether the instance is a managed subclass.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.licenseplate']/class[@name='LicensePlateScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateScanViewPlugin", DoNotGenerateAcw=true)]
	public class LicensePlateScanViewPlugin : global::IO.Pelmerel.Plugin.Licenseplate.LicensePlateScanViewPlugin
	{


		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Finds the Java class once and caches it in java_class_handle; new hides the base plugin
		/// class's field and property.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateScanViewPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding level, and AddResultListener compares
		/// them with the runtime type to choose its call mode.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicensePlateScanViewPlugin); }
		}

		/// <summary>
		/// Adopts an existing Java plugin object; transfer decides whether this peer takes over the
		/// reference.
		/// </summary>
		protected LicensePlateScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.licenseplate']/class[@name='LicensePlateScanViewPlugin']/constructor[@name='LicensePlateScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe LicensePlateScanViewPlugin (global::Android.Content.Context p0, string p1, global::IO.Pelmerel.View.ScanViewPluginConfig p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already bound when the runtime activates this peer for an existing Java
			// object, so nothing is created.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a JNI local reference here. The finally block frees it on every
			// path, including the early return for subclasses and any exception.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// Subclasses are created from their own Java class by signature; only the exact
				// type uses class_ref and the cached constructor ID.
				if (GetType () != typeof (LicensePlateScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// The constructor ID is fetched on the first exact-type construction and kept for
				// the rest.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				// Start binds Handle before Finish runs the Java constructor, so Java code calling
				// back during construction finds this peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates, once, the delegate Java uses to reach a managed override of AddResultListener,
		/// and reuses it afterwards.
		/// </summary>
		static Delegate GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_Handler ()
		{
			if (cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_ == null)
				cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_);
			return cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_;
		}

		/// <summary>
		/// Maps the native handles to managed objects without owning them, then calls the managed
		/// AddResultListener, which may be a subclass override.
		/// </summary>
		static void n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResultListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.licenseplate']/class[@name='LicensePlateScanViewPlugin']/method[@name='addResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.licenseplate.LicensePlateResultListener']]"
		[Register ("addResultListener", "(Lio/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListener;)V", "GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_Handler")]
		public virtual unsafe void AddResultListener (global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener p0)
		{
			// The method ID for this class is fetched on the first call and cached in the static
			// field.
			if (id_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_ == IntPtr.Zero)
				id_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_ = JNIEnv.GetMethodID (class_ref, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// An exact instance calls the Java method virtually. A managed subclass calls it
			// nonvirtually on ThresholdClass, so base.AddResultListener inside an override reaches
			// the Java code instead of coming back to the override through n_AddResultListener.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (  Handle, id_addResultListener_Lio_pelmerel_xamarin_support_plugins_licenseplate_LicensePlateResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (  Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListener;)V"), __args);
		}

		/// <summary>
		/// Weak reference to the listener object behind the Result event, so the event alone does
		/// not keep that object alive.
		/// </summary>
		WeakReference weak_implementor_AddResultListener;

		public event EventHandler<IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateResultEventArgs> Result {
			add {
				// EventHelper reuses the listener object while the weak reference still points to
				// it. Otherwise it creates one with
				// __CreateILicensePlateResultListenerImplementor, registers it through
				// AddResultListener and stores the new reference, then adds value to its Handler.
				// For example, two subscriptions in a row register one listener with Java and
				// leave two handlers on it.
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateILicensePlateResultListenerImplementor,
						AddResultListener,
						(__h) => __h.Handler += value);
			}
			remove {
				// The handler is taken off the listener object. If __IsEmpty then reports that no
				// handlers remain, EventHelper calls the unset callback, which throws
				// NotSupportedException here, so removing the last handler raises that exception.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListenerImplementor.__IsEmpty,
						(__v) => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener.AddResultListener"),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Makes this plugin the sender that every raised Result event carries.
		/// </summary>
		global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListenerImplementor __CreateILicensePlateResultListenerImplementor ()
		{
			return new global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListenerImplementor (this);
		}

	}
}
