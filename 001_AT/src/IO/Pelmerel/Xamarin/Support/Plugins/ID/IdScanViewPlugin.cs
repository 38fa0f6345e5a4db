/*
 * Binds a Java scan-view plugin class for ID scanning and adds a .NET Result event on top of its
 * addResultListener method. The constructor builds the Java object from a context, a license key
 * string, a view config and an ID config. AddResultListener passes a listener to Java. Subscribing
 * to Result creates a single IIdResultListenerImplementor when none is held, registers it through
 * AddResultListener and adds the handler to its Handler delegate; later subscriptions reuse that
 * implementor.
 */
using System;
using System.Linq;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.ID
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.id']/class[@name='IdScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/id/IdScanViewPlugin", DoNotGenerateAcw=true)]
	public class IdScanViewPlugin : global::IO.Pelmerel.Plugin.ID.IdScanViewPlugin {
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/id/IdScanViewPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// Cached ID of the four-argument Java constructor, filled on the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.id']/class[@name='IdScanViewPlugin']/constructor[@name='IdScanViewPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig'] and parameter[4][@type='io.pelmerel.plugin.id.IdConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V", "")]
		public unsafe IdScanViewPlugin (global::Android.Content.Context context, string licenseKey, global::IO.Pelmerel.View.ScanViewPluginConfig scanViewPluginConfig, global::IO.Pelmerel.Plugin.ID.IdConfig idConfig)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a Java peer.
			if (Handle != IntPtr.Zero)
				return;

			// The license key becomes a Java string local reference, which the finally block
			// deletes even when construction throws.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// Slots follow the descriptor order Context, String, ScanViewPluginConfig,
				// IdConfig; reordering them would hand Java arguments of the wrong type.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_licenseKey);
				__args [2] = new JValue (scanViewPluginConfig);
				__args [3] = new JValue (idConfig);
				// A .NET subclass is created through its own Java class by signature, without
				// using the cached ID.
				if (GetType () != typeof (IdScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		static Delegate cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// This is the handler named in the Register attribute on AddResultListener; its delegate
		/// is created once and cached.
		/// </summary>
		static Delegate GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_Handler ()
		{
			if (cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_ == null)
				cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_);
			return cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_;
		}

		static void n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// This is the entry point for Java calls to addResultListener. It rebuilds the .NET
			// wrappers without taking ownership of the references, then calls the managed method,
			// which a subclass may override.
			global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResultListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_;
		[Register ("addResultListener", "(Lio/pelmerel/xamarin/support/plugins/id/IdResultListener;)V", "GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_Handler")]
		public virtual unsafe void AddResultListener (global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener p0)
		{
			if (id_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_ == IntPtr.Zero)
				id_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_ = JNIEnv.GetMethodID (class_ref, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/id/IdResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// On exactly this type a virtual Java call is made. For a .NET subclass the call is
			// non-virtual on ThresholdClass, so the Java base method runs rather than dispatching
			// back into the managed override.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addResultListener_Lio_pelmerel_xamarin_support_plugins_id_IdResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/id/IdResultListener;)V"), __args);
		}

		/// <summary>
		/// Weakly holds the single listener implementor shared by the Result subscriptions.
		/// </summary>
		WeakReference weak_implementor_AddResultListener;
#pragma warning disable 0067
		public event EventHandler<IdResultEventArgs> Result {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener, IIdResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIIdResultListenerImplementor,
						AddResultListener,
						(__h) => __h.Handler += value);
			}
			remove {
				// Removing a handler only edits the implementor's delegate. The action given for
				// detaching an emptied listener from Java throws NotSupportedException.
				Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener, IIdResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						IIdResultListenerImplementor.__IsEmpty,
						(__v) => {throw new System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListener.AddResultListener");},
						(__h) => __h.Handler -= value);
			}
		}
#pragma warning restore 0067

		IIdResultListenerImplementor __CreateIIdResultListenerImplementor ()
		{
			// Passing this makes the plugin the sender that Result handlers receive.
			return new IIdResultListenerImplementor (this);
		}

		protected IdScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		protected override IntPtr ThresholdClass { get { return class_ref; } }
		/// <summary>
		/// Together with ThresholdClass, this decides between virtual and non-virtual Java calls in
		/// AddResultListener.
		/// </summary>
		protected override System.Type ThresholdType { get { return typeof (IdScanViewPlugin); } }
	}
}
