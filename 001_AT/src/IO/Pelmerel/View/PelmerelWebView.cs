/*
 * Binds the Java view io/pelmerel/view/PelmerelWebView, a WebView subclass, to a managed class:
 * two float fields are read and written over JNI, a constructor creates the Java object, and each
 * Java method gets a managed virtual member that calls into Java. Each method also has a static
 * delegate, a handler getter and an n_ callback, through which Java calls reach managed overrides.
 * All members share class_ref and lazily cached static IDs, so the class is resolved before any ID
 * lookup. Every call compares GetType() with ThresholdType to choose a virtual or a nonvirtual
 * Java call.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View {
	[global::Android.Runtime.Register ("io/pelmerel/view/PelmerelWebView", DoNotGenerateAcw=true)]
	public partial class PelmerelWebView : global::Android.Webkit.WebView {
		/// <summary>
		/// Field IDs belong to the Java class rather than to one object, so one static per field
		/// serves every instance; each stays zero until its property is first touched, then holds
		/// the ID for good.
		/// </summary>
		static IntPtr frameToViewScale_jfieldId;
		static IntPtr resizeScale_jfieldId;

		/// <summary>
		/// Reads and writes the Java field frameToViewScale of this instance directly; no Java
		/// method runs on either access, and the setter stores any float, NaN or negative included,
		/// without checks.
		/// </summary>
		[global::Android.Runtime.Register ("frameToViewScale")]
		public float FrameToViewScale {
			get {
				// Getter and setter share one cached ID, so whichever runs first performs the
				// lookup; the "F" signature must match the field's float type for GetFieldID to
				// find it.
				if (frameToViewScale_jfieldId == IntPtr.Zero)
					frameToViewScale_jfieldId = JNIEnv.GetFieldID (class_ref, "frameToViewScale", "F");
				return JNIEnv.GetFloatField (Handle, frameToViewScale_jfieldId);
			}
			set {
				if (frameToViewScale_jfieldId == IntPtr.Zero)
					frameToViewScale_jfieldId = JNIEnv.GetFieldID (class_ref, "frameToViewScale", "F");
				// Writes straight into the Java object's field, so a later Java read of
				// frameToViewScale sees this value.
				JNIEnv.SetField (Handle, frameToViewScale_jfieldId, value);
			}
		}

		/// <summary>
		/// Same direct field access for resizeScale; it returns the field as the Java object holds
		/// it now, which need not be the resizeScale given to the constructor.
		/// </summary>
		[global::Android.Runtime.Register ("resizeScale")]
		public float ResizeScale {
			get {
				if (resizeScale_jfieldId == IntPtr.Zero)
					resizeScale_jfieldId = JNIEnv.GetFieldID (class_ref, "resizeScale", "F");
				return JNIEnv.GetFloatField (Handle, resizeScale_jfieldId);
			}
			set {
				if (resizeScale_jfieldId == IntPtr.Zero)
					resizeScale_jfieldId = JNIEnv.GetFieldID (class_ref, "resizeScale", "F");
				JNIEnv.SetField (Handle, resizeScale_jfieldId, value);
			}
		}

		/// <summary>
		/// Zero until class_ref first runs; afterwards it holds the class reference that FindClass
		/// reuses instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass resolves io/pelmerel/view/PelmerelWebView on first use; every GetMethodID and
		/// GetFieldID in this class goes through this property, so all of them depend on that
		/// lookup succeeding.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/PelmerelWebView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the methods below tell an exact PelmerelWebView
		/// apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// For a managed subclass such as class MyView : PelmerelWebView, GetType() returns MyView,
		/// which differs from this value, so every member below takes its nonvirtual branch; for a
		/// plain PelmerelWebView they match and the cached-ID branch runs.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelWebView); }
		}

		/// <summary>
		/// Used when the runtime needs a managed wrapper for a Java object that already exists; it
		/// creates no Java instance, and transfer decides whether this wrapper takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected PelmerelWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID cached on first use of the exact-type path; the subclass path never reads
		/// it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_FLat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/constructor[@name='PelmerelWebView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float'] and parameter[3][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig']]"
		[Register (".ctor", "(Landroid/content/Context;FLat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", "")]
		public unsafe PelmerelWebView (global::Android.Content.Context context, float resizeScale, global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig visualFeedbackConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, so a non-zero Handle here means a Java
			// object was already created and bound to this instance before the managed constructor
			// body ran; making another one would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Descriptor for a void constructor taking Context, float and VisualFeedbackConfig;
			// the three JValue slots below must appear in this same order.
			const string __id = "(Landroid/content/Context;FLat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V";
			// stackalloc keeps the argument array on the stack for the length of this call, so
			// nothing has to be freed; a JValue of an object carries its existing handle, and the
			// float travels as a Java float.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (resizeScale);
			__args [2] = new JValue (visualFeedbackConfig);
			// A managed subclass needs its own Java peer type, so it is created by type instead of
			// the cached PelmerelWebView constructor ID.
			if (((object) this).GetType () != typeof (PelmerelWebView)) {
				// StartCreateInstance allocates the Java object, and the handle is bound here
				// before any Java constructor code runs, so virtual calls made by that constructor
				// can already map back to this managed instance.
				SetHandle (
						JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor matching __id on the object bound above; until it
				// returns, the Java object is allocated but not constructed.
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
				return;
			}

			// The ID is looked up once against class_ref and then reused for every later
			// exact-type construction.
			if (id_ctor_Landroid_content_Context_FLat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_FLat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;FLat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V");
			// Only an exact PelmerelWebView reaches this point and uses the cached constructor ID.
			// The local reference is transferred to this wrapper.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_FLat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction with the cached ID; SetHandle has already taken over the
			// local reference, so nothing is left to delete here.
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_FLat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args);
		}

		/// <summary>
		/// Delegate handed to JNI when Java code calls getUIVisualFeedbackConfig on a managed
		/// subclass; keeping it in a static field builds it once and keeps it reachable, so the
		/// collector does not free a callback that native code still holds.
		/// </summary>
		static Delegate cb_getUIVisualFeedbackConfig;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the property names this getter; the runtime calls it while
		/// registering native methods, and the wrapper from CreateDelegate routes managed
		/// exceptions back to Java instead of letting them cross into native code.
		/// </summary>
		static Delegate GetGetUIVisualFeedbackConfigHandler ()
		{
			if (cb_getUIVisualFeedbackConfig == null)
				cb_getUIVisualFeedbackConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUIVisualFeedbackConfig);
			return cb_getUIVisualFeedbackConfig;
		}

		/// <summary>
		/// Entry point that Java reaches: it finds or creates the managed wrapper for native__this
		/// with DoNotTransfer, since the JNI caller still owns that reference, then calls the
		/// possibly overridden property.
		/// </summary>
		static IntPtr n_GetUIVisualFeedbackConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the result, which JNI hands back to
			// the Java caller as the return value.
			return JNIEnv.ToLocalJniHandle (__this.UIVisualFeedbackConfig);
		}
#pragma warning restore 0169

		static IntPtr id_getUIVisualFeedbackConfig;
		/// <summary>
		/// Read-only property backed by Java getUIVisualFeedbackConfig; the result is a wrapper
		/// around a java.lang.StringBuilder, and ownership of the returned local reference passes
		/// to that wrapper.
		/// </summary>
		public virtual unsafe global::Java.Lang.StringBuilder UIVisualFeedbackConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='getUIVisualFeedbackConfig' and count(parameter)=0]"
			[Register ("getUIVisualFeedbackConfig", "()Ljava/lang/StringBuilder;", "GetGetUIVisualFeedbackConfigHandler")]
			get {
				// Resolved against class_ref on first read and reused; only the exact-type branch
				// uses this cached value.
				if (id_getUIVisualFeedbackConfig == IntPtr.Zero)
					id_getUIVisualFeedbackConfig = JNIEnv.GetMethodID (class_ref, "getUIVisualFeedbackConfig", "()Ljava/lang/StringBuilder;");
				// Dispatch rule used by every method here. An exact PelmerelWebView makes a normal
				// virtual call with the cached ID. A subclass instead calls PelmerelWebView's own
				// Java method nonvirtually, looking the ID up on each call. If MyView overrides
				// this property and calls base, a virtual call would land in MyView's Java
				// override, which calls n_GetUIVisualFeedbackConfig, which runs MyView's override
				// again, recursing without end.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallObjectMethod  (Handle, id_getUIVisualFeedbackConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUIVisualFeedbackConfig", "()Ljava/lang/StringBuilder;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_drawDocument_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once; later calls return the same instance.
		/// </summary>
		static Delegate GetDrawDocument_Ljava_util_List_Handler ()
		{
			if (cb_drawDocument_Ljava_util_List_ == null)
				cb_drawDocument_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DrawDocument_Ljava_util_List_);
			return cb_drawDocument_Ljava_util_List_;
		}

		/// <summary>
		/// Java's reportedShape list is wrapped for managed use with DoNotTransfer, so the caller's
		/// reference is left alone; the string from DrawDocument becomes a new Java string returned
		/// to the caller.
		/// </summary>
		static IntPtr n_DrawDocument_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reportedShape)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var reportedShape = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_reportedShape, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DrawDocument (reportedShape));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of drawDocument for the exact-type branch; subclasses look the method up on
		/// ThresholdClass on each call instead.
		/// </summary>
		static IntPtr id_drawDocument_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='drawDocument' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;']]"
		[Register ("drawDocument", "(Ljava/util/List;)Ljava/lang/String;", "GetDrawDocument_Ljava_util_List_Handler")]
		public virtual unsafe string DrawDocument (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> reportedShape)
		{
			if (id_drawDocument_Ljava_util_List_ == IntPtr.Zero)
				id_drawDocument_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "drawDocument", "(Ljava/util/List;)Ljava/lang/String;");
			// Converts the managed list into a Java list and returns a local reference this method
			// owns; the finally block deletes it whether the Java call returns or throws, so each
			// call leaves no reference behind.
			IntPtr native_reportedShape = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (reportedShape);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_reportedShape);
				string __ret;
				// Same dispatch as UIVisualFeedbackConfig; GetString with TransferLocalRef copies
				// the returned Java String into a managed string and releases its local reference.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_drawDocument_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawDocument", "(Ljava/util/List;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes only the argument list reference; the result's reference was already
				// released by GetString.
				JNIEnv.DeleteLocalRef (native_reportedShape);
			}
		}

		static Delegate cb_getScaleWebView_Landroid_webkit_WebView_;
#pragma warning disable 0169
		static Delegate GetGetScaleWebView_Landroid_webkit_WebView_Handler ()
		{
			if (cb_getScaleWebView_Landroid_webkit_WebView_ == null)
				cb_getScaleWebView_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetScaleWebView_Landroid_webkit_WebView_);
			return cb_getScaleWebView_Landroid_webkit_WebView_;
		}

		/// <summary>
		/// Callback path for getScaleWebView: Java passes this object and a WebView handle, and the
		/// int from the managed method is returned as a Java int with no reference to manage.
		/// </summary>
		static int n_GetScaleWebView_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webView)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var webView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webView, JniHandleOwnership.DoNotTransfer);
			return __this.GetScaleWebView (webView);
		}
#pragma warning restore 0169

		static IntPtr id_getScaleWebView_Landroid_webkit_WebView_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='getScaleWebView' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[Register ("getScaleWebView", "(Landroid/webkit/WebView;)I", "GetGetScaleWebView_Landroid_webkit_WebView_Handler")]
		public virtual unsafe int GetScaleWebView (global::Android.Webkit.WebView webView)
		{
			// The descriptor "(Landroid/webkit/WebView;)I" fixes one WebView argument and an int
			// result; GetMethodID fails if the Java class has no method with exactly this shape.
			if (id_getScaleWebView_Landroid_webkit_WebView_ == IntPtr.Zero)
				id_getScaleWebView_Landroid_webkit_WebView_ = JNIEnv.GetMethodID (class_ref, "getScaleWebView", "(Landroid/webkit/WebView;)I");
			JValue* __args = stackalloc JValue [1];
			// The WebView goes over by its existing handle, so no new reference is created and,
			// unlike the list and string arguments elsewhere, there is nothing to delete
			// afterwards.
			__args [0] = new JValue (webView);
			int __ret;
			// An int result needs no conversion or reference cleanup; the value comes back exactly
			// as Java returned it.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_getScaleWebView_Landroid_webkit_WebView_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScaleWebView", "(Landroid/webkit/WebView;)I"), __args);
			return __ret;
		}

		static Delegate cb_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_Handler ()
		{
			if (cb_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_ == null)
				cb_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_);
			return cb_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_;
		}

		static IntPtr n_GetViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shape)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer wraps the caller's list for managed use without taking over its
			// reference.
			var shape = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_shape, JniHandleOwnership.DoNotTransfer);
			// The returned managed list is turned into a new Java list local reference, which JNI
			// passes back as the result.
			return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (__this.GetViewRelativePointListFromCutoutRelativeShape (shape));
		}
#pragma warning restore 0169

		static IntPtr id_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='getViewRelativePointListFromCutoutRelativeShape' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;']]"
		[Register ("getViewRelativePointListFromCutoutRelativeShape", "(Ljava/util/List;)Ljava/util/List;", "GetGetViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Graphics.PointF> GetViewRelativePointListFromCutoutRelativeShape (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> shape)
		{
			if (id_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_ == IntPtr.Zero)
				id_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "getViewRelativePointListFromCutoutRelativeShape", "(Ljava/util/List;)Ljava/util/List;");
			// Local reference to a Java form of shape; it is deleted in the finally block below.
			IntPtr native_shape = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (shape);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_shape);
				global::System.Collections.Generic.IList<global::Android.Graphics.PointF> __ret;
				// FromJniHandle with TransferLocalRef hands the returned Java list to the managed
				// result, so the caller gets an IList of PointF and no reference to clean up.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getViewRelativePointListFromCutoutRelativeShape_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewRelativePointListFromCutoutRelativeShape", "(Ljava/util/List;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the input list reference is deleted here; the result's reference now
				// belongs to the returned list.
				JNIEnv.DeleteLocalRef (native_shape);
			}
		}

		static Delegate cb_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_;
#pragma warning disable 0169
		static Delegate GetLoadJavascript_Ljava_lang_String_Landroid_webkit_WebView_Handler ()
		{
			if (cb_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_ == null)
				cb_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadJavascript_Ljava_lang_String_Landroid_webkit_WebView_);
			return cb_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_;
		}

		/// <summary>
		/// Java passes the script as a java.lang.String and a WebView; the string is read into a
		/// managed string, and both references stay with the caller.
		/// </summary>
		static void n_LoadJavascript_Ljava_lang_String_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_javascript, IntPtr native_pelmerelWebView)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string javascript = JNIEnv.GetString (native_javascript, JniHandleOwnership.DoNotTransfer);
			// The second argument is wrapped as a plain WebView; nothing here checks that it is a
			// PelmerelWebView.
			var pelmerelWebView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_pelmerelWebView, JniHandleOwnership.DoNotTransfer);
			__this.LoadJavascript (javascript, pelmerelWebView);
		}
#pragma warning restore 0169

		static IntPtr id_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='loadJavascript' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.webkit.WebView']]"
		[Register ("loadJavascript", "(Ljava/lang/String;Landroid/webkit/WebView;)V", "GetLoadJavascript_Ljava_lang_String_Landroid_webkit_WebView_Handler")]
		public virtual unsafe void LoadJavascript (string javascript, global::Android.Webkit.WebView pelmerelWebView)
		{
			// Lookup by name and descriptor; the String and WebView parameters must stay in this
			// order to match the two JValue slots.
			if (id_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_ == IntPtr.Zero)
				id_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_ = JNIEnv.GetMethodID (class_ref, "loadJavascript", "(Ljava/lang/String;Landroid/webkit/WebView;)V");
			// NewString makes a local Java string for the script that this method owns, hence the
			// finally block that deletes it.
			IntPtr native_javascript = JNIEnv.NewString (javascript);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_javascript);
				__args [1] = new JValue (pelmerelWebView);
				// Void call; the WebView argument is passed by its existing handle, so only the
				// string reference needs cleanup.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_loadJavascript_Ljava_lang_String_Landroid_webkit_WebView_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadJavascript", "(Ljava/lang/String;Landroid/webkit/WebView;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_javascript);
			}
		}

		static Delegate cb_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_ == null)
				cb_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_);
			return cb_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_;
		}

		/// <summary>
		/// Both incoming lists are wrapped with DoNotTransfer; p0 is read as AnimatablePointF
		/// elements and p1 as plain PointF, matching the Java parameter types, and the returned
		/// string goes back as a new Java string.
		/// </summary>
		static IntPtr n_SetAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Android.Runtime.JavaList<IO.Pelmerel.View.PelmerelWebView.AnimatablePointF>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SetAnimatableShapeRelativeToCutout (p0, p1));
		}
#pragma warning restore 0169

		static IntPtr id_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setAnimatableShapeRelativeToCutout' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;io.pelmerel.view.PelmerelWebView.AnimatablePointF&gt;'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;']]"
		[Register ("setAnimatableShapeRelativeToCutout", "(Ljava/util/List;Ljava/util/List;)Ljava/lang/String;", "GetSetAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_Handler")]
		protected virtual unsafe string SetAnimatableShapeRelativeToCutout (global::System.Collections.Generic.IList<global::IO.Pelmerel.View.PelmerelWebView.AnimatablePointF> p0, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p1)
		{
			// This member is protected, so only this class and its subclasses can call it from
			// managed code; Java still reaches overrides through the callback above.
			if (id_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_ == IntPtr.Zero)
				id_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setAnimatableShapeRelativeToCutout", "(Ljava/util/List;Ljava/util/List;)Ljava/lang/String;");
			// p0 is converted first and p1 second; both local references are owned by this method
			// until the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::IO.Pelmerel.View.PelmerelWebView.AnimatablePointF>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				string __ret;
				// Same dispatch rule; the Java String result is copied to a managed string and its
				// local reference released.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_setAnimatableShapeRelativeToCutout_Ljava_util_List_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimatableShapeRelativeToCutout", "(Ljava/util/List;Ljava/util/List;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes both argument references in the same order they were made, whether the
				// call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_;
#pragma warning disable 0169
		static Delegate GetSetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_Handler ()
		{
			if (cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ == null)
				cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_);
			return cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_;
		}

		/// <summary>
		/// Wraps the Java CameraController with DoNotTransfer and forwards it; the call returns
		/// nothing to Java.
		/// </summary>
		static void n_SetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraController)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cameraController = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController> (native_cameraController, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraController (cameraController);
		}
#pragma warning restore 0169

		static IntPtr id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setCameraController' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraController']]"
		[Register ("setCameraController", "(Lat/zalnelix/pelmerel/camera/CameraController;)V", "GetSetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_Handler")]
		public virtual unsafe void SetCameraController (global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController)
		{
			if (id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ == IntPtr.Zero)
				id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ = JNIEnv.GetMethodID (class_ref, "setCameraController", "(Lat/zalnelix/pelmerel/camera/CameraController;)V");
			JValue* __args = stackalloc JValue [1];
			// The controller is passed by its existing handle; no reference is created, so no
			// cleanup block is needed.
			__args [0] = new JValue (cameraController);
			// Same dispatch rule as above: a virtual call on the exact type, a nonvirtual call of
			// the PelmerelWebView method for subclasses.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCameraController", "(Lat/zalnelix/pelmerel/camera/CameraController;)V"), __args);
		}

		static Delegate cb_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_;
#pragma warning disable 0169
		static Delegate GetSetCameraView_Lat_zalnelix_pelmerel_camera_CameraView_Handler ()
		{
			if (cb_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_ == null)
				cb_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraView_Lat_zalnelix_pelmerel_camera_CameraView_);
			return cb_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_;
		}

		/// <summary>
		/// Wraps the Java CameraView without taking over its reference and forwards it to the
		/// possibly overridden SetCameraView.
		/// </summary>
		static void n_SetCameraView_Lat_zalnelix_pelmerel_camera_CameraView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraView)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cameraView = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraView> (native_cameraView, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraView (cameraView);
		}
#pragma warning restore 0169

		static IntPtr id_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setCameraView' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraView']]"
		[Register ("setCameraView", "(Lat/zalnelix/pelmerel/camera/CameraView;)V", "GetSetCameraView_Lat_zalnelix_pelmerel_camera_CameraView_Handler")]
		public virtual unsafe void SetCameraView (global::AT.Zalnelix.Pelmerel.Camera.CameraView cameraView)
		{
			// Cached once like every other ID here, since method IDs stay valid while the class is
			// loaded.
			if (id_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_ == IntPtr.Zero)
				id_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_ = JNIEnv.GetMethodID (class_ref, "setCameraView", "(Lat/zalnelix/pelmerel/camera/CameraView;)V");
			JValue* __args = stackalloc JValue [1];
			// The object argument is passed by handle, so, as with SetCameraController, no
			// try/finally is needed.
			__args [0] = new JValue (cameraView);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCameraView_Lat_zalnelix_pelmerel_camera_CameraView_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCameraView", "(Lat/zalnelix/pelmerel/camera/CameraView;)V"), __args);
		}

		static Delegate cb_setCameraWidth_I;
#pragma warning disable 0169
		static Delegate GetSetCameraWidth_IHandler ()
		{
			if (cb_setCameraWidth_I == null)
				cb_setCameraWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCameraWidth_I);
			return cb_setCameraWidth_I;
		}

		/// <summary>
		/// The int width arrives as a plain value; only the target object needs a managed lookup.
		/// </summary>
		static void n_SetCameraWidth_I (IntPtr jnienv, IntPtr native__this, int cameraViewWidth)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraWidth (cameraViewWidth);
		}
#pragma warning restore 0169

		static IntPtr id_setCameraWidth_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setCameraWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCameraWidth", "(I)V", "GetSetCameraWidth_IHandler")]
		public virtual unsafe void SetCameraWidth (int cameraViewWidth)
		{
			if (id_setCameraWidth_I == IntPtr.Zero)
				id_setCameraWidth_I = JNIEnv.GetMethodID (class_ref, "setCameraWidth", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// cameraViewWidth is sent unchanged as a Java int; zero or negative values are not
			// checked here.
			__args [0] = new JValue (cameraViewWidth);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCameraWidth_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCameraWidth", "(I)V"), __args);
		}

		static Delegate cb_setCutoutInfo_Landroid_graphics_Rect_FII;
#pragma warning disable 0169
		static Delegate GetSetCutoutInfo_Landroid_graphics_Rect_FIIHandler ()
		{
			if (cb_setCutoutInfo_Landroid_graphics_Rect_FII == null)
				cb_setCutoutInfo_Landroid_graphics_Rect_FII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, int, int>) n_SetCutoutInfo_Landroid_graphics_Rect_FII);
			return cb_setCutoutInfo_Landroid_graphics_Rect_FII;
		}

		/// <summary>
		/// Rect, float and two ints arrive in the same order as the Java signature; only the Rect
		/// needs wrapping.
		/// </summary>
		static void n_SetCutoutInfo_Landroid_graphics_Rect_FII (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutRectOnView, float frameToViewScale, int cutoutCropOffsetOnViewX, int cutoutCropOffsetOnViewY)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cutoutRectOnView = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_cutoutRectOnView, JniHandleOwnership.DoNotTransfer);
			__this.SetCutoutInfo (cutoutRectOnView, frameToViewScale, cutoutCropOffsetOnViewX, cutoutCropOffsetOnViewY);
		}
#pragma warning restore 0169

		static IntPtr id_setCutoutInfo_Landroid_graphics_Rect_FII;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setCutoutInfo' and count(parameter)=4 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='float'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setCutoutInfo", "(Landroid/graphics/Rect;FII)V", "GetSetCutoutInfo_Landroid_graphics_Rect_FIIHandler")]
		public virtual unsafe void SetCutoutInfo (global::Android.Graphics.Rect cutoutRectOnView, float frameToViewScale, int cutoutCropOffsetOnViewX, int cutoutCropOffsetOnViewY)
		{
			if (id_setCutoutInfo_Landroid_graphics_Rect_FII == IntPtr.Zero)
				id_setCutoutInfo_Landroid_graphics_Rect_FII = JNIEnv.GetMethodID (class_ref, "setCutoutInfo", "(Landroid/graphics/Rect;FII)V");
			// Four slots in the order of "(Landroid/graphics/Rect;FII)V": the Rect by handle,
			// frameToViewScale as a float, then the X and Y offsets as ints. Swapping the two int
			// slots would still match the signature and go unnoticed by JNI.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (cutoutRectOnView);
			__args [1] = new JValue (frameToViewScale);
			__args [2] = new JValue (cutoutCropOffsetOnViewX);
			__args [3] = new JValue (cutoutCropOffsetOnViewY);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCutoutInfo_Landroid_graphics_Rect_FII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutInfo", "(Landroid/graphics/Rect;FII)V"), __args);
		}

		static Delegate cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_;
#pragma warning disable 0169
		static Delegate GetSetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_Handler ()
		{
			if (cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ == null)
				cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_);
			return cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_;
		}

		/// <summary>
		/// All three objects are wrapped with DoNotTransfer; the StringBuilder returned by
		/// SetCutoutRect goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect, IntPtr native_watermark, IntPtr native_cutoutConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var rect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_rect, JniHandleOwnership.DoNotTransfer);
			var watermark = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_watermark, JniHandleOwnership.DoNotTransfer);
			// Wrapped as PelmerelViewConfig, which makes the managed call below bind to the
			// PelmerelViewConfig overload of SetCutoutRect rather than the CutoutConfig one.
			var cutoutConfig = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (native_cutoutConfig, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCutoutRect (rect, watermark, cutoutConfig));
		}
#pragma warning restore 0169

		/// <summary>
		/// This overload and the CutoutConfig one have their own ID caches, since their Java
		/// signatures differ only in the third parameter type.
		/// </summary>
		static IntPtr id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setCutoutRect' and count(parameter)=3 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='android.graphics.Rect'] and parameter[3][@type='at.zalnelix.pelmerel.camera.PelmerelViewConfig']]"
		[Register ("setCutoutRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;)Ljava/lang/StringBuilder;", "GetSetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_Handler")]
		public virtual unsafe global::Java.Lang.StringBuilder SetCutoutRect (global::Android.Graphics.Rect rect, global::Android.Graphics.Rect watermark, global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig cutoutConfig)
		{
			if (id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ == IntPtr.Zero)
				id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ = JNIEnv.GetMethodID (class_ref, "setCutoutRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;)Ljava/lang/StringBuilder;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rect);
			__args [1] = new JValue (watermark);
			__args [2] = new JValue (cutoutConfig);
			global::Java.Lang.StringBuilder __ret;
			// Same dispatch rule; the returned StringBuilder wrapper takes over the local
			// reference from the call.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;)Ljava/lang/StringBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// This is the CutoutConfig overload. Its signature names io/pelmerel/view/CutoutConfig
		/// rather than PelmerelViewConfig.
		/// </summary>
		static Delegate cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_;
#pragma warning disable 0169
		static Delegate GetSetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_Handler ()
		{
			if (cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_ == null)
				cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_);
			return cb_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_;
		}

		/// <summary>
		/// Same as the PelmerelViewConfig callback, except the third object is wrapped as
		/// CutoutConfig, so the managed call binds to this overload.
		/// </summary>
		static IntPtr n_SetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect, IntPtr native_watermark, IntPtr native_cutoutConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var rect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_rect, JniHandleOwnership.DoNotTransfer);
			var watermark = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_watermark, JniHandleOwnership.DoNotTransfer);
			var cutoutConfig = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (native_cutoutConfig, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCutoutRect (rect, watermark, cutoutConfig));
		}
#pragma warning restore 0169

		static IntPtr id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setCutoutRect' and count(parameter)=3 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='android.graphics.Rect'] and parameter[3][@type='io.pelmerel.view.CutoutConfig']]"
		[Register ("setCutoutRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;Lio/pelmerel/view/CutoutConfig;)Ljava/lang/StringBuilder;", "GetSetCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_Handler")]
		public virtual unsafe global::Java.Lang.StringBuilder SetCutoutRect (global::Android.Graphics.Rect rect, global::Android.Graphics.Rect watermark, global::IO.Pelmerel.View.CutoutConfig cutoutConfig)
		{
			// Looked up with the CutoutConfig descriptor; reusing the other overload's ID here
			// would call the wrong Java method.
			if (id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_ == IntPtr.Zero)
				id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_ = JNIEnv.GetMethodID (class_ref, "setCutoutRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;Lio/pelmerel/view/CutoutConfig;)Ljava/lang/StringBuilder;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rect);
			__args [1] = new JValue (watermark);
			__args [2] = new JValue (cutoutConfig);
			global::Java.Lang.StringBuilder __ret;
			// Same dispatch rule; the subclass branch looks the ID up by the full descriptor, so
			// it picks this overload.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setCutoutRect_Landroid_graphics_Rect_Landroid_graphics_Rect_Lio_pelmerel_view_CutoutConfig_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutRect", "(Landroid/graphics/Rect;Landroid/graphics/Rect;Lio/pelmerel/view/CutoutConfig;)Ljava/lang/StringBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_setDim_IIII;
#pragma warning disable 0169
		static Delegate GetSetDim_IIIIHandler ()
		{
			if (cb_setDim_IIII == null)
				cb_setDim_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetDim_IIII);
			return cb_setDim_IIII;
		}

		/// <summary>
		/// The four ints arrive as left, right, top, bottom and are forwarded in that order.
		/// </summary>
		static void n_SetDim_IIII (IntPtr jnienv, IntPtr native__this, int left, int right, int top, int bottom)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDim (left, right, top, bottom);
		}
#pragma warning restore 0169

		static IntPtr id_setDim_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setDim' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setDim", "(IIII)V", "GetSetDim_IIIIHandler")]
		public virtual unsafe void SetDim (int left, int right, int top, int bottom)
		{
			// Cached ID for the exact-type path, keyed by the all-int descriptor "(IIII)V".
			if (id_setDim_IIII == IntPtr.Zero)
				id_setDim_IIII = JNIEnv.GetMethodID (class_ref, "setDim", "(IIII)V");
			// Argument order is left, right, top, bottom, not Rect's left, top, right, bottom; a
			// call such as SetDim(r.Left, r.Top, r.Right, r.Bottom) would send the top value as
			// right and the right value as top.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (left);
			__args [1] = new JValue (right);
			__args [2] = new JValue (top);
			__args [3] = new JValue (bottom);
			// Void call using the same dispatch rule; nothing is allocated, so no cleanup follows.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDim_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDim", "(IIII)V"), __args);
		}

		static Delegate cb_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
#pragma warning disable 0169
		static Delegate GetSetUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_Handler ()
		{
			if (cb_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == null)
				cb_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_);
			return cb_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
		}

		static IntPtr n_SetUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visualFeedbackConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.PelmerelWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var visualFeedbackConfig = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (native_visualFeedbackConfig, JniHandleOwnership.DoNotTransfer);
			// The config is wrapped with DoNotTransfer; the StringBuilder from the managed setter
			// goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetUIVisualFeedbackConfig (visualFeedbackConfig));
		}
#pragma warning restore 0169

		static IntPtr id_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView']/method[@name='setUIVisualFeedbackConfig' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig']]"
		[Register ("setUIVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)Ljava/lang/StringBuilder;", "GetSetUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_Handler")]
		public virtual unsafe global::Java.Lang.StringBuilder SetUIVisualFeedbackConfig (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig visualFeedbackConfig)
		{
			// Lazy lookup against class_ref like the other IDs; the subclass branch below does its
			// own lookup on ThresholdClass.
			if (id_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == IntPtr.Zero)
				id_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNIEnv.GetMethodID (class_ref, "setUIVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)Ljava/lang/StringBuilder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (visualFeedbackConfig);
			global::Java.Lang.StringBuilder __ret;
			// Same dispatch rule; the returned java.lang.StringBuilder is wrapped with
			// TransferLocalRef, so the wrapper owns its reference.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setUIVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUIVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)Ljava/lang/StringBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
