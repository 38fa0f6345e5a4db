/*
 * Exposes the Java meter scan view plugin to C#, with a Result event layered over
 * AddResultListener. The first subscription makes a listener object through
 * __CreateIMeterResultListenerImplementor and registers it with Java, and later subscriptions add
 * handlers to that same object while it is alive. Construction creates the Java plugin from a
 * context, a string and a ScanViewPluginConfig. AddResultListener calls Java virtually for this
 * exact type and nonvirtually for managed subclasses.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Meter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.meter']/class[@name='MeterScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/meter/MeterScanViewPlugin", DoNotGenerateAcw=true)]
	public class MeterScanViewPlugin : global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin
	{


		internal new static IntPtr java_class_handle;
		/// <summary>
		/// The Java class is looked up once and held in java_class_handle; new hides the base
		/// plugin's members of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/meter/MeterScanViewPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two members identify this binding level, and AddResultListener compares
		/// ThresholdType with GetType() to pick its call mode.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MeterScanViewPlugin); }
		}

		/// <summary>
		/// Wraps an existing Java plugin object rather than creating one; transfer says who owns
		/// the reference.
		/// </summary>
		protected MeterScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.meter']/class[@name='MeterScanViewPlugin']/constructor[@name='MeterScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe MeterScanViewPlugin (global::Android.Content.Context p0, string p1, global::IO.Pelmerel.View.ScanViewPluginConfig p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Activation for an existing Java object has already set Handle, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// The string's JNI local reference is released in the finally block on every exit
			// path, including the subclass early return and exceptions.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// A managed subclass is created from its own Java class by signature; only this
				// exact type uses class_ref with the cached constructor ID.
				if (GetType () != typeof (MeterScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// Looked up on first exact-type construction and reused afterwards.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				// Handle is bound first so Java callbacks made by the constructor in
				// FinishCreateInstance reach this peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once and caches the delegate through which Java invokes a managed override of
		/// AddResultListener.
		/// </summary>
		static Delegate GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_Handler ()
		{
			if (cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_ == null)
				cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_);
			return cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_;
		}

		/// <summary>
		/// Converts both native handles to managed objects without taking ownership, then calls the
		/// managed AddResultListener, possibly a subclass override.
		/// </summary>
		static void n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResultListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.meter']/class[@name='MeterScanViewPlugin']/method[@name='addResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.meter.MeterResultListener']]"
		[Register ("addResultListener", "(Lio/pelmerel/xamarin/support/plugins/meter/MeterResultListener;)V", "GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_Handler")]
		public virtual unsafe void AddResultListener (global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener p0)
		{
			// Cached after the first call so that later calls skip the method lookup.
			if (id_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_ == IntPtr.Zero)
				id_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_ = JNIEnv.GetMethodID (class_ref, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/meter/MeterResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// Virtual call for the exact type. For a managed subclass the call is nonvirtual on
			// ThresholdClass, so an override calling base does not loop back into itself through
			// Java.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (  Handle, id_addResultListener_Lio_pelmerel_xamarin_support_plugins_meter_MeterResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (  Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/meter/MeterResultListener;)V"), __args);
		}

		/// <summary>
		/// Weak reference to the listener object the Result event registers, so the event alone
		/// does not keep it alive.
		/// </summary>
		WeakReference weak_implementor_AddResultListener;

		public event EventHandler<IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterResultEventArgs> Result {
			add {
				// EventHelper reuses the listener while the weak reference resolves. Otherwise it
				// creates a new one, passes it to AddResultListener and records it, then adds
				// value to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIMeterResultListenerImplementor,
						AddResultListener,
						(__h) => __h.Handler += value);
			}
			remove {
				// After removing value, EventHelper calls the unset callback if __IsEmpty reports
				// no handlers left; that callback throws NotSupportedException.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListenerImplementor.__IsEmpty,
						(__v) => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener.AddResultListener"),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this plugin in as the sender for events raised through the listener.
		/// </summary>
		global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListenerImplementor __CreateIMeterResultListenerImplementor ()
		{
			return new global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListenerImplementor (this);
		}

	}
}
