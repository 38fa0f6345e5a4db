/*
 * Exposes a Java scan-view plugin object to C# through JNI, so managed code can construct it, hand
 * it a result listener and subscribe to its callbacks as ordinary .NET events. The constructor
 * either keeps a Java peer that already exists or creates one from a context, a string and a
 * config object. AddResultListener forwards a listener to Java. The static native callback routes
 * Java-side calls of addResultListener into the managed virtual method, so a managed override also
 * runs when Java makes the call. Every event accessor goes through EventHelper, and all events
 * share one listener implementor. The class handle and method IDs are looked up once and then
 * cached in static fields.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Document {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/class[@name='DocumentScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/document/DocumentScanViewPlugin", DoNotGenerateAcw=true)]
	public class DocumentScanViewPlugin : global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin {
		/// <summary>
		/// Cached JNI class reference. It stays zero until the first access of class_ref, and
		/// FindClass fills it through the ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every read calls FindClass, which returns the cached handle once java_class_handle has
		/// been set, so the string lookup happens only on the first access.
		/// </summary>
		internal  static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/document/DocumentScanViewPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// AddResultListener uses this class as the target of its nonvirtual call when the runtime
		/// type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// AddResultListener compares this to the runtime type to decide between a virtual and a
		/// nonvirtual JNI call. A subclass would not match unless it overrode this property.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DocumentScanViewPlugin); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value says
		/// whether this wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected DocumentScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/class[@name='DocumentScanViewPlugin']/constructor[@name='DocumentScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe DocumentScanViewPlugin (global::Android.Content.Context p0, string p1, global::IO.Pelmerel.View.ScanViewPluginConfig p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already bound to this managed object, so
			// building another Java instance would leave two peers for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference for the second argument. The finally block
			// deletes it on both the subclass path with its early return and the direct path.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The three JNI arguments sit on the stack in the same order as the constructor
				// signature: context, string, config.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// For a managed subclass, creation goes through the runtime type instead of
				// class_ref. This lets the Java object that is created be the subclass's own Java
				// type, so overridden callbacks can reach managed code.
				if (((object) this).GetType () != typeof (DocumentScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes the instance creation begun by StartCreateInstance, using the same
					// signature and the same argument array. Both steps must use matching
					// arguments.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// The constructor method ID is resolved on first use and stored statically. Later
				// constructions skip the GetMethodID lookup.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				// SetHandle takes ownership of the local reference returned here
				// (TransferLocalRef). From then on Handle refers to the new Java object.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			} finally {
				// Frees the Java string whether construction succeeded, threw, or returned early
				// from the subclass branch.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Static cache for the constructor's JNI method ID. It is zero until the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_;
#pragma warning disable 0169
		/// <summary>
		/// Holds the delegate built for the native addResultListener callback. It is created at
		/// most once by the handler getter below and reused afterwards.
		/// </summary>
		static Delegate cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_;
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute on AddResultListener names this method. The runtime calls it to
		/// get the delegate it binds to the Java method when a managed subclass overrides
		/// AddResultListener. JNINativeWrapper.CreateDelegate wraps the static method so that
		/// managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_Handler ()
		{
			if (cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_ == null)
				cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_);
			return cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_;
		}

		/// <summary>
		/// Runs when Java calls addResultListener on an object backed by a managed override. It
		/// looks up the managed peers of the target and of the listener without taking ownership of
		/// either reference, then dispatches through the virtual method.
		/// </summary>
		static void n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DocumentScanViewPlugin __this = global::Java.Lang.Object.GetObject<DocumentScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResultListener (p0);
		}

		/// <summary>
		/// Static cache for the addResultListener method ID, used on the exact-type path.
		/// </summary>
		static IntPtr id_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/class[@name='DocumentScanViewPlugin']/method[@name='addResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.document.DocumentResultListener']]"
		[Register ("addResultListener", "(Lio/pelmerel/xamarin/support/plugins/document/DocumentResultListener;)V", "GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_Handler")]
		public virtual unsafe void AddResultListener (global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener p0)
		{
			// Resolved lazily on the first call, then reused for every instance.
			if (id_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_ == IntPtr.Zero)
				id_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_ = JNIEnv.GetMethodID (class_ref, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/document/DocumentResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// When the runtime type is exactly this class, a normal virtual call lets Java pick
			// the implementation. A managed subclass instead gets a nonvirtual call bound to
			// ThresholdClass, so a base call from an override runs the Java implementation rather
			// than dispatching back into the override. That branch looks up its method ID on every
			// call.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addResultListener_Lio_pelmerel_xamarin_support_plugins_document_DocumentResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/document/DocumentResultListener;)V"), __args);
		}

		/// <summary>
		/// Weak reference to the single listener implementor shared by all ten events below.
		/// EventHelper creates and registers a new implementor whenever this holds no live target.
		/// </summary>
		WeakReference weak_implementor_AddResultListener;

		/// <summary>
		/// When no implementor is alive, EventHelper creates one with the factory and passes it to
		/// AddResultListener. Either way, the handler is then attached to the implementor's
		/// outline-detected delegate.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.DocumentOutlineDetectedEventArgs> DocumentOutlineDetected {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnDocumentOutlineDetectedHandler += value);
			}
			// Detaches the handler from the shared implementor. When __IsEmpty reports that no
			// handler is left on any of its delegates, the helper runs the unregister lambda,
			// which throws NotSupportedException instead of detaching the listener from Java.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnDocumentOutlineDetectedHandler -= value);
			}
		}
		/// <summary>
		/// Uses the same shared implementor as the other events, so subscribing here after another
		/// event does not register a second listener with Java.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.PictureCornersDetectedEventArgs> PictureCornersDetected {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnPictureCornersDetectedHandler += value);
			}
			// Removal follows the same path as the other events, including the
			// NotSupportedException once the implementor reports empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnPictureCornersDetectedHandler -= value);
			}
		}
		/// <summary>
		/// The failure handler goes on the implementor's processing-failure delegate. The listener
		/// is registered with Java only if no implementor is alive yet.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.PictureProcessingFailureEventArgs> PictureProcessingFailure {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnPictureProcessingFailureHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnPictureProcessingFailureHandler -= value);
			}
		}
		/// <summary>
		/// Same add pattern: the handler is appended to OnPictureTransformErrorHandler on the
		/// shared implementor.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.PictureTransformErrorEventArgs> PictureTransformError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnPictureTransformErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnPictureTransformErrorHandler -= value);
			}
		}
		/// <summary>
		/// Attaches to the transformed-picture delegate. As with every event here, the first
		/// subscription is what triggers AddResultListener.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.PictureTransformedEventArgs> PictureTransformed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnPictureTransformedHandler += value);
			}
			// Removing one handler from this event leaves the other events' handlers, and the Java
			// registration, in place until __IsEmpty is true.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnPictureTransformedHandler -= value);
			}
		}
		/// <summary>
		/// Handlers for preview processing failures share the listener that AddResultListener
		/// passed to Java.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.PreviewProcessingFailureEventArgs> PreviewProcessingFailure {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnPreviewProcessingFailureHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnPreviewProcessingFailureHandler -= value);
			}
		}
		/// <summary>
		/// The success counterpart of PreviewProcessingFailure, attached to the same implementor.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.PreviewProcessingSuccessEventArgs> PreviewProcessingSuccess {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnPreviewProcessingSuccessHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnPreviewProcessingSuccessHandler -= value);
			}
		}
		/// <summary>
		/// Attaches to the implementor's result delegate. The payload type comes from
		/// ResultEventArgs.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.ResultEventArgs> Result {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnResultHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnResultHandler -= value);
			}
		}
		/// <summary>
		/// The handler for picture-taking errors is added to the shared implementor like the
		/// others.
		/// </summary>
		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.TakePictureErrorEventArgs> TakePictureError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnTakePictureErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnTakePictureErrorHandler -= value);
			}
		}
		/// <summary>
		/// Uses the non-generic EventHandler, so subscribers receive no event-specific data beyond
		/// the standard sender and args.
		/// </summary>
		public event EventHandler TakePictureSuccess {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor> (
						ref weak_implementor_AddResultListener,
						__CreateIDocumentResultListenerImplementor,
						AddResultListener,
						__h => __h.OnTakePictureSuccessHandler += value);
			}
			// Last removal path. Once every delegate on the implementor is empty, the unregister
			// lambda throws.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener.AddResultListener"),
						__h => __h.OnTakePictureSuccessHandler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists. It passes this plugin to
		/// the implementor's constructor.
		/// </summary>
		global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor __CreateIDocumentResultListenerImplementor ()
		{
			return new global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListenerImplementor (this);
		}

	}
}
