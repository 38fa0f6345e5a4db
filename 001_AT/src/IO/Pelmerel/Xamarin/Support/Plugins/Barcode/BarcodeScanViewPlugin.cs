/*
 * Binds a barcode scan view plugin and exposes its Java listener registration both as the
 * AddResultListener method and as a C# Result event. The first subscription to Result creates one
 * IBarcodeResultListenerImplementor, keeps it through a weak reference and registers it with Java;
 * later handlers are added to that same object. Each Java onResult call then fans out to every
 * attached handler. Construction reuses an existing peer, creates a subclass through its own Java
 * class, or uses a cached constructor ID.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using IO.Pelmerel.View;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Barcode {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeScanViewPlugin", DoNotGenerateAcw=true)]
	public class BarcodeScanViewPlugin : global::IO.Pelmerel.Plugin.Barcode.BarcodeScanViewPlugin {
		/// <summary>
		/// Hides the base plugin's class handle so that lookups here target this Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeScanViewPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BarcodeScanViewPlugin); }
		}

		protected BarcodeScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeScanViewPlugin']/constructor[@name='BarcodeScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe BarcodeScanViewPlugin (Android.Content.Context p0, string p1, global::IO.Pelmerel.View.ScanViewPluginConfig p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer already exists for this object.
			if (Handle != IntPtr.Zero)
				return;

			// The local string reference is freed in the finally block after the Java constructor
			// has consumed it, whichever branch returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// Derived C# types are created through their own Java class so that their
				// overrides take effect.
				if (GetType () != typeof (BarcodeScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// Looked up once; the field name encodes the three parameter types of the chosen
				// Java constructor.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		static Delegate cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_;
#pragma warning restore 0169

		/// <summary>
		/// Connector named in the Register attribute of AddResultListener; it builds the
		/// Java-callable delegate once and caches it.
		/// </summary>
		static Delegate GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_Handler ()
		{
			if (cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_ == null)
				cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_);
			return cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_;
		}

		/// <summary>
		/// Entry point that Java calls when a subclass overrides addResultListener; it wraps both
		/// handles without taking ownership and forwards the call to the managed method.
		/// </summary>
		static void n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResultListener (p0);
		}
#pragma warning disable 0169
		static IntPtr id_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_;
#pragma warning restore 0169

		/// <summary>
		/// Weak link to the single implementor shared by all Result subscribers; if that
		/// implementor has been collected, the next subscription creates and registers a new one.
		/// </summary>
		WeakReference weak_implementor_AddResultListener;

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeScanViewPlugin']/method[@name='addResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.barcode.BarcodeResultListener']]"
		[Register ("addResultListener", "(Lio/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListener;)V", "GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_Handler")]
		public virtual unsafe void AddResultListener (IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener p0)
		{
			// Resolves the addResultListener method ID once and caches it in the static field.
			if (id_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_ == IntPtr.Zero)
				id_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_ = JNIEnv.GetMethodID (class_ref, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The exact type uses a virtual Java call; a subclass gets a non-virtual call to
			// ThresholdClass so that its own override is not re-entered.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addResultListener_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListener;)V"), __args);
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeScanViewPlugin']/event[@name='result' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.barcode.BarcodeResultEventArgs']]"
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeResultEventArgs> Result {
			// Reuses a live implementor, or creates one through
			// __CreateIBarcodeResultListenerImplementor and passes it to AddResultListener, then
			// adds value to its Handler. Only the first subscription, or one made after the
			// implementor is gone, reaches Java.
			add {
				EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListenerImplementor>(ref weak_implementor_AddResultListener, __CreateIBarcodeResultListenerImplementor, AddResultListener, __h => __h.Handler += value);
			}
			remove {
				// Removes value from the implementor's Handler. Once __IsEmpty reports that no
				// handlers are left, the unregister step runs and throws NotSupportedException, so
				// removing the last handler detaches it and then throws.
				EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListenerImplementor>(ref weak_implementor_AddResultListener, IBarcodeResultListenerImplementor.__IsEmpty, __v => { throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener.AddResultListener"); }, __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The plugin itself is stored as the sender, so handlers receive this instance as their
		/// sender argument.
		/// </summary>
		global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListenerImplementor __CreateIBarcodeResultListenerImplementor ()
		{
			return new IBarcodeResultListenerImplementor (this);
		}
	}
}
