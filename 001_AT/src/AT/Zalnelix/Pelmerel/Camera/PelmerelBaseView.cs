/*
 * Exposes a Java camera view class to managed code through JNI, deriving from CameraView and
 * binding to the Java class named in class_ref. Each managed member looks up a JNI field or method
 * ID on first use and caches it in a static field. It then calls Java either virtually, when the
 * instance is exactly PelmerelBaseView, or nonvirtually on ThresholdClass, when a managed subclass
 * is the caller. The static n_ callbacks run the other way: a Java call on a registered method
 * reaches the managed wrapper and then the (possibly overridden) managed member. The CutoutUpdate
 * event sits on top of SetCutoutUpdateListener, sharing one weakly held implementor among all
 * subscribed handlers.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Util;
using IO.Pelmerel.View;

namespace AT.Zalnelix.Pelmerel.Camera
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']"
	[global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/PelmerelBaseView", DoNotGenerateAcw=true)]
	public class PelmerelBaseView : global::AT.Zalnelix.Pelmerel.Camera.CameraView
	{
		/// <summary>
		/// JNI field ID for the Java field pelmerelWebView. It stays zero until the first get or
		/// set of PelmerelWebView fills it. Field IDs belong to the class, not the object, so one
		/// static value serves every instance.
		/// </summary>
		static IntPtr pelmerelWebView_jfieldId;

		/// <summary>
		/// Reads and writes the Java field directly instead of calling a Java method. No Java logic
		/// runs on access, and a set only replaces the reference stored in the field.
		/// </summary>
		[global::Android.Runtime.Register("pelmerelWebView")]
		protected global::IO.Pelmerel.View.PelmerelWebView PelmerelWebView {
			get {
				// Lazy lookup. The type signature must match the Java field's declared type
				// exactly, or the field lookup fails.
				if (pelmerelWebView_jfieldId == IntPtr.Zero)
					pelmerelWebView_jfieldId = JNIEnv.GetFieldID (class_ref, "pelmerelWebView", "Lio/pelmerel/view/PelmerelWebView;");
				// GetObjectField yields a new local reference. TransferLocalRef hands that
				// reference to the returned wrapper, so this getter leaves no local reference of
				// its own behind.
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.PelmerelWebView> (JNIEnv.GetObjectField (Handle, pelmerelWebView_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (pelmerelWebView_jfieldId == IntPtr.Zero)
					pelmerelWebView_jfieldId = JNIEnv.GetFieldID (class_ref, "pelmerelWebView", "Lio/pelmerel/view/PelmerelWebView;");
				// The value is turned into a fresh local JNI handle so SetField has something to
				// store. The Java field then keeps its own reference to the object.
				var local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, pelmerelWebView_jfieldId, local_value);
				} finally {
					// Deleting the local reference in finally frees it even when SetField throws.
					// Without this, repeated sets on a long-running managed thread could pile up
					// local references.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the flashControl field, filled lazily in the same way as
		/// pelmerelWebView_jfieldId.
		/// </summary>
		static IntPtr flashControl_jfieldId;

		/// <summary>
		/// Direct field access typed as SimpleFlashView. A set swaps the Java field's reference
		/// without invoking any Java method on the view.
		/// </summary>
		[global::Android.Runtime.Register("flashControl")]
		protected global::AT.Zalnelix.Pelmerel.Camera.SimpleFlashView FlashControl {
			get {
				if (flashControl_jfieldId == IntPtr.Zero)
					flashControl_jfieldId = JNIEnv.GetFieldID (class_ref, "flashControl", "Lat/zalnelix/pelmerel/camera/SimpleFlashView;");
				// Ownership of the local reference from GetObjectField passes to the returned
				// wrapper, as in the PelmerelWebView getter.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.SimpleFlashView> (JNIEnv.GetObjectField (Handle, flashControl_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (flashControl_jfieldId == IntPtr.Zero)
					flashControl_jfieldId = JNIEnv.GetFieldID (class_ref, "flashControl", "Lat/zalnelix/pelmerel/camera/SimpleFlashView;");
				// A temporary local handle for the value, needed only for the duration of
				// SetField.
				var local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, flashControl_jfieldId, local_value);
				} finally {
					// Released in finally for the same reason as in the PelmerelWebView setter: no
					// local reference outlives the set.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// "new" hides the CameraView members so that class lookups and cached IDs in this class
		/// resolve against PelmerelBaseView's own Java class. FindClass fills java_class_handle on
		/// first use and reuses it afterwards.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Every cached field and method ID in this class is resolved against this class reference.
		/// A wrong class name here would make all of those lookups fail.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelBaseView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementations the nonvirtual calls target when a managed
		/// subclass calls these members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every bound member. Only an instance whose runtime type is
		/// exactly PelmerelBaseView takes the plain virtual call; any subclass takes the nonvirtual
		/// path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelBaseView); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value
		/// tells the wrapper whether it takes over ownership of javaReference.
		/// </summary>
		protected PelmerelBaseView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the three-argument Java constructor. It is filled on the first construction
		/// of an exact PelmerelBaseView and shared by all later ones.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/constructor[@name='PelmerelBaseView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PelmerelBaseView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this instance. Creating
			// another here would give it a second Java peer, so the constructor returns at once.
			if (Handle != IntPtr.Zero)
				return;

			// This signature selects the (Context, AttributeSet, int) Java constructor. It must
			// agree in count, order and type with the values packed into __args.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			try {
				// The arguments live on the stack only during this constructor. Context and attrs
				// go in as their JNI handles; defStyleAttr goes in as a plain int.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				__args [2] = new JValue (defStyleAttr);

				// A managed subclass needs its Java object built from its own Java wrapper class
				// so that overrides there can call back into managed code. The JNI signature
				// string is passed here because the cached constructor ID below is valid only for
				// PelmerelBaseView's exact class.
				if (GetType () != typeof (PelmerelBaseView)) {
					// Allocation and construction are split: StartCreateInstance allocates the
					// Java object and SetHandle binds it to this wrapper. Only then does
					// FinishCreateInstance run the Java constructor body, so Java code called
					// during construction can already find this managed instance.
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
					// Given the signature string, FinishCreateInstance resolves the constructor on
					// the subclass's own Java class, not on class_ref.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// This cached ID is for PelmerelBaseView's own <init> and is used only when exactly
				// this type is being built.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
				// Exact-type path: the same two-phase creation, but against class_ref with the
				// cached constructor ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method ID of the two-argument constructor. It is kept separate from the three-argument
		/// one because each signature has its own ID.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/constructor[@name='PelmerelBaseView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PelmerelBaseView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the three-argument constructor when a Java peer is already
			// bound.
			if (Handle != IntPtr.Zero)
				return;

			// Selects the Java constructor taking only (Context, AttributeSet).
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				// Two slots, one for each parameter in __id, in the same order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);

				// A managed subclass is built from its own Java class, as in the three-argument
				// constructor.
				if (GetType () != typeof (PelmerelBaseView)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Lazily resolves and caches the two-argument <init> on class_ref. This ID is used
				// only when the runtime type is exactly PelmerelBaseView.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method ID of the Context-only Java constructor.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/constructor[@name='PelmerelBaseView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PelmerelBaseView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this instance already wraps a Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				// A single stack slot holding the context's JNI handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);

				// Subclasses are created from their own Java class by signature. The exact type
				// falls through to the cached ID below.
				if (GetType () != typeof (PelmerelBaseView)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Resolved once against class_ref, then reused.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getConfig callback. It is null until the runtime first asks for
		/// the handler named in the Register attribute on Config's getter.
		/// </summary>
		static Delegate cb_getConfig;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through its name in that Register attribute string. That is why the
		/// unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetGetConfigHandler ()
		{
			// The delegate is created once and held in a static field so it stays alive while Java
			// may call through it, and so later lookups return the same object.
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfig);
			return cb_getConfig;
		}

		/// <summary>
		/// Runs when Java calls getConfig on an object whose Java class routes that method to
		/// managed code. It finds the managed wrapper for native__this and reads Config, so a
		/// managed override of Config answers Java callers as well.
		/// </summary>
		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the JNI call frame. The wrapper
			// must not release it.
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back as a new local reference, which Java receives as the
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.Config);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setConfig callback, created on first request as with
		/// cb_getConfig.
		/// </summary>
		static Delegate cb_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the Register attribute on Config's setter.
		/// </summary>
		static Delegate GetSetConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_Handler ()
		{
			if (cb_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ == null)
				cb_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_);
			return cb_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_;
		}

		/// <summary>
		/// Java-to-managed path for setConfig. Both incoming handles are wrapped without taking
		/// ownership, and the value is assigned through the managed Config setter, so a subclass
		/// override also sees sets that start in Java.
		/// </summary>
		static void n_SetConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig config = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (native_config, JniHandleOwnership.DoNotTransfer);
			__this.Config = config;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getConfig, resolved against class_ref on the first read.
		/// </summary>
		static IntPtr id_getConfig;
		/// <summary>
		/// Method ID for setConfig, resolved on the first write.
		/// </summary>
		static IntPtr id_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_;
		/// <summary>
		/// Config has no managed backing field. Every read and write crosses into Java, so a read
		/// returns a wrapper for whatever object Java holds at that moment.
		/// </summary>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getConfig' and count(parameter)=0]"
			[Register ("getConfig", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;", "GetGetConfigHandler")]
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;");

				// An exact PelmerelBaseView can dispatch virtually. For a managed subclass, a
				// virtual call could land on its own Java override and re-enter managed code. So a
				// subclass calling base.Config reaches the Java implementation through a
				// nonvirtual call on ThresholdClass instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (JNIEnv.CallObjectMethod  (Handle, id_getConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConfig", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			// Registers the Java setConfig name, its signature and the handler getter used to
			// route Java calls back to managed code.
			[Register ("setConfig", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;)V", "GetSetConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_Handler")]
			set {
				// The ID is cached once for the exact-type path; the subclass path resolves on
				// ThresholdClass below.
				if (id_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ == IntPtr.Zero)
					id_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_ = JNIEnv.GetMethodID (class_ref, "setConfig", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;)V");

				// The config wrapper is passed by its existing JNI handle. No new local reference
				// is made here, so there is nothing to free afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same virtual or nonvirtual split as the getter, so a subclass override of Config
				// that calls base.Config does not loop back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConfig_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConfig", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig;)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCutoutCropOffsetOnViewX.
		/// </summary>
		static Delegate cb_getCutoutCropOffsetOnViewX;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named by the Register attribute on the property's getter.
		/// </summary>
		static Delegate GetGetCutoutCropOffsetOnViewXHandler ()
		{
			if (cb_getCutoutCropOffsetOnViewX == null)
				cb_getCutoutCropOffsetOnViewX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropOffsetOnViewX);
			return cb_getCutoutCropOffsetOnViewX;
		}

		/// <summary>
		/// Java calls to getCutoutCropOffsetOnViewX land here and read the managed property. An int
		/// crosses JNI by value, so no reference handling is needed.
		/// </summary>
		static int n_GetCutoutCropOffsetOnViewX (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutCropOffsetOnViewX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the X offset getter.
		/// </summary>
		static IntPtr id_getCutoutCropOffsetOnViewX;
		/// <summary>
		/// Read-only int property with no setter bound. Its value can only be changed on the Java
		/// side.
		/// </summary>
		public virtual unsafe int CutoutCropOffsetOnViewX {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getCutoutCropOffsetOnViewX' and count(parameter)=0]"
			[Register ("getCutoutCropOffsetOnViewX", "()I", "GetGetCutoutCropOffsetOnViewXHandler")]
			get {
				// Looked up once against class_ref, using the int return signature.
				if (id_getCutoutCropOffsetOnViewX == IntPtr.Zero)
					id_getCutoutCropOffsetOnViewX = JNIEnv.GetMethodID (class_ref, "getCutoutCropOffsetOnViewX", "()I");

				// The exact type calls through the cached ID. A subclass calls Java's
				// implementation nonvirtually, so an override that calls base does not recurse
				// into itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getCutoutCropOffsetOnViewX);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropOffsetOnViewX", "()I"));
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCutoutCropOffsetOnViewY.
		/// </summary>
		static Delegate cb_getCutoutCropOffsetOnViewY;
#pragma warning disable 0169
		static Delegate GetGetCutoutCropOffsetOnViewYHandler ()
		{
			// Created on first request and kept for the life of the process.
			if (cb_getCutoutCropOffsetOnViewY == null)
				cb_getCutoutCropOffsetOnViewY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropOffsetOnViewY);
			return cb_getCutoutCropOffsetOnViewY;
		}

		/// <summary>
		/// Y counterpart of n_GetCutoutCropOffsetOnViewX. It answers Java with the managed
		/// property's value, passed as a plain int.
		/// </summary>
		static int n_GetCutoutCropOffsetOnViewY (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutCropOffsetOnViewY;
		}
#pragma warning restore 0169

		static IntPtr id_getCutoutCropOffsetOnViewY;
		/// <summary>
		/// Read-only int, fetched from Java on every read. Nothing is cached in managed code.
		/// </summary>
		public virtual unsafe int CutoutCropOffsetOnViewY {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getCutoutCropOffsetOnViewY' and count(parameter)=0]"
			[Register ("getCutoutCropOffsetOnViewY", "()I", "GetGetCutoutCropOffsetOnViewYHandler")]
			get {
				if (id_getCutoutCropOffsetOnViewY == IntPtr.Zero)
					id_getCutoutCropOffsetOnViewY = JNIEnv.GetMethodID (class_ref, "getCutoutCropOffsetOnViewY", "()I");

				// Dispatch split as for the X offset.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getCutoutCropOffsetOnViewY);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropOffsetOnViewY", "()I"));
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCutoutRect.
		/// </summary>
		static Delegate cb_getCutoutRect;
#pragma warning disable 0169
		static Delegate GetGetCutoutRectHandler ()
		{
			// Lazily wraps n_GetCutoutRect once and reuses it.
			if (cb_getCutoutRect == null)
				cb_getCutoutRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutRect);
			return cb_getCutoutRect;
		}

		/// <summary>
		/// Lets a managed override of CutoutRect answer Java callers. The returned Rect leaves as a
		/// new local reference that Java takes as the return value.
		/// </summary>
		static IntPtr n_GetCutoutRect (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CutoutRect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCutoutRect.
		/// </summary>
		static IntPtr id_getCutoutRect;
		/// <summary>
		/// Each read makes a JNI call and wraps the Rect that Java returns. Code that needs the
		/// value several times in one pass can keep the result in a local.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Rect CutoutRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getCutoutRect' and count(parameter)=0]"
			[Register ("getCutoutRect", "()Landroid/graphics/Rect;", "GetGetCutoutRectHandler")]
			get {
				// Resolved against class_ref on first use.
				if (id_getCutoutRect == IntPtr.Zero)
					id_getCutoutRect = JNIEnv.GetMethodID (class_ref, "getCutoutRect", "()Landroid/graphics/Rect;");

				// GetObject with TransferLocalRef takes over the local reference from the call, so
				// the getter frees nothing itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getCutoutRect), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutRect", "()Landroid/graphics/Rect;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getLicenseKey.
		/// </summary>
		static Delegate cb_getLicenseKey;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named by the Register attribute on LicenseKey's getter.
		/// </summary>
		static Delegate GetGetLicenseKeyHandler ()
		{
			if (cb_getLicenseKey == null)
				cb_getLicenseKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLicenseKey);
			return cb_getLicenseKey;
		}

		/// <summary>
		/// Answers a Java getLicenseKey call from the managed property. The managed string is
		/// copied into a new Java string and returned as a local reference.
		/// </summary>
		static IntPtr n_GetLicenseKey (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds the Java string that becomes the return value of the Java method.
			return JNIEnv.NewString (__this.LicenseKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setLicenseKey.
		/// </summary>
		static Delegate cb_setLicenseKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLicenseKey_Ljava_lang_String_Handler ()
		{
			if (cb_setLicenseKey_Ljava_lang_String_ == null)
				cb_setLicenseKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLicenseKey_Ljava_lang_String_);
			return cb_setLicenseKey_Ljava_lang_String_;
		}

		/// <summary>
		/// The string arrives as a Java handle owned by the caller. GetString copies it into a
		/// managed string without releasing that handle, and the copy is then passed to the managed
		/// setter.
		/// </summary>
		static void n_SetLicenseKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			__this.LicenseKey = licenseKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLicenseKey.
		/// </summary>
		static IntPtr id_getLicenseKey;
		/// <summary>
		/// Method ID for setLicenseKey.
		/// </summary>
		static IntPtr id_setLicenseKey_Ljava_lang_String_;
		/// <summary>
		/// A string property stored on the Java side. Each get and set converts between managed and
		/// Java strings across JNI.
		/// </summary>
		public virtual unsafe string LicenseKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getLicenseKey' and count(parameter)=0]"
			[Register ("getLicenseKey", "()Ljava/lang/String;", "GetGetLicenseKeyHandler")]
			get {
				// Cached once against class_ref.
				if (id_getLicenseKey == IntPtr.Zero)
					id_getLicenseKey = JNIEnv.GetMethodID (class_ref, "getLicenseKey", "()Ljava/lang/String;");

				// GetString with TransferLocalRef copies the returned Java string into a managed
				// string and releases the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLicenseKey), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLicenseKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLicenseKey", "(Ljava/lang/String;)V", "GetSetLicenseKey_Ljava_lang_String_Handler")]
			set {
				// Resolved on the first write.
				if (id_setLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
					id_setLicenseKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLicenseKey", "(Ljava/lang/String;)V");

				// A temporary Java string built from value, owned by this setter until the finally
				// block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same dispatch split as the other members. The string handle is the only
					// argument.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLicenseKey_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLicenseKey", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed in finally, so the temporary Java string's local reference does not
					// outlive the call, even if Java throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getWatermarkRect.
		/// </summary>
		static Delegate cb_getWatermarkRect;
#pragma warning disable 0169
		static Delegate GetGetWatermarkRectHandler ()
		{
			// Created on first request from the handler named in the Register attribute.
			if (cb_getWatermarkRect == null)
				cb_getWatermarkRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWatermarkRect);
			return cb_getWatermarkRect;
		}

		/// <summary>
		/// Routes a Java getWatermarkRect call to the managed property and hands the Rect back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetWatermarkRect (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WatermarkRect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getWatermarkRect.
		/// </summary>
		static IntPtr id_getWatermarkRect;
		/// <summary>
		/// Read-only Rect property, fetched from Java and wrapped anew on every read.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Rect WatermarkRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getWatermarkRect' and count(parameter)=0]"
			[Register ("getWatermarkRect", "()Landroid/graphics/Rect;", "GetGetWatermarkRectHandler")]
			get {
				// Looked up once against class_ref.
				if (id_getWatermarkRect == IntPtr.Zero)
					id_getWatermarkRect = JNIEnv.GetMethodID (class_ref, "getWatermarkRect", "()Landroid/graphics/Rect;");

				// The exact type dispatches virtually. Subclasses reach Java's own implementation
				// through ThresholdClass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getWatermarkRect), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWatermarkRect", "()Landroid/graphics/Rect;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to calcCutOutAndImageCropBounds.
		/// </summary>
		static Delegate cb_calcCutOutAndImageCropBounds;
#pragma warning disable 0169
		static Delegate GetCalcCutOutAndImageCropBoundsHandler ()
		{
			// Built once, then reused for every Java call routed here.
			if (cb_calcCutOutAndImageCropBounds == null)
				cb_calcCutOutAndImageCropBounds = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CalcCutOutAndImageCropBounds);
			return cb_calcCutOutAndImageCropBounds;
		}

		/// <summary>
		/// Lets Java-initiated calls to calcCutOutAndImageCropBounds run a managed override. It
		/// takes no arguments beyond the instance.
		/// </summary>
		static void n_CalcCutOutAndImageCropBounds (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CalcCutOutAndImageCropBounds ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for calcCutOutAndImageCropBounds.
		/// </summary>
		static IntPtr id_calcCutOutAndImageCropBounds;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='calcCutOutAndImageCropBounds' and count(parameter)=0]"
		[Register ("calcCutOutAndImageCropBounds", "()V", "GetCalcCutOutAndImageCropBoundsHandler")]
		protected virtual void CalcCutOutAndImageCropBounds ()
		{
			// Lazy, one-time lookup against class_ref.
			if (id_calcCutOutAndImageCropBounds == IntPtr.Zero)
				id_calcCutOutAndImageCropBounds = JNIEnv.GetMethodID (class_ref, "calcCutOutAndImageCropBounds", "()V");
			// Exact type: virtual call through the cached ID. Subclass: nonvirtual call on
			// ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_calcCutOutAndImageCropBounds);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calcCutOutAndImageCropBounds", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to colorCutoutStrokeForFeedback.
		/// </summary>
		static Delegate cb_colorCutoutStrokeForFeedback;
#pragma warning disable 0169
		static Delegate GetColorCutoutStrokeForFeedbackHandler ()
		{
			// Created once on first request.
			if (cb_colorCutoutStrokeForFeedback == null)
				cb_colorCutoutStrokeForFeedback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ColorCutoutStrokeForFeedback);
			return cb_colorCutoutStrokeForFeedback;
		}

		/// <summary>
		/// Routes Java calls to colorCutoutStrokeForFeedback into the managed method, so subclass
		/// overrides see them.
		/// </summary>
		static void n_ColorCutoutStrokeForFeedback (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ColorCutoutStrokeForFeedback ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for colorCutoutStrokeForFeedback.
		/// </summary>
		static IntPtr id_colorCutoutStrokeForFeedback;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='colorCutoutStrokeForFeedback' and count(parameter)=0]"
		[Register ("colorCutoutStrokeForFeedback", "()V", "GetColorCutoutStrokeForFeedbackHandler")]
		protected virtual void ColorCutoutStrokeForFeedback ()
		{
			if (id_colorCutoutStrokeForFeedback == IntPtr.Zero)
				id_colorCutoutStrokeForFeedback = JNIEnv.GetMethodID (class_ref, "colorCutoutStrokeForFeedback", "()V");
			// Same dispatch split as CalcCutOutAndImageCropBounds.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_colorCutoutStrokeForFeedback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "colorCutoutStrokeForFeedback", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to getFrameRectFromViewRect.
		/// </summary>
		static Delegate cb_getFrameRectFromViewRect_Landroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetGetFrameRectFromViewRect_Landroid_graphics_Rect_Handler ()
		{
			// Built once from n_GetFrameRectFromViewRect_Landroid_graphics_Rect_.
			if (cb_getFrameRectFromViewRect_Landroid_graphics_Rect_ == null)
				cb_getFrameRectFromViewRect_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFrameRectFromViewRect_Landroid_graphics_Rect_);
			return cb_getFrameRectFromViewRect_Landroid_graphics_Rect_;
		}

		/// <summary>
		/// Wraps Java's this and viewRect without taking ownership, calls the managed method, and
		/// returns its Rect to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetFrameRectFromViewRect_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_viewRect)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect viewRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_viewRect, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetFrameRectFromViewRect (viewRect));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getFrameRectFromViewRect.
		/// </summary>
		static IntPtr id_getFrameRectFromViewRect_Landroid_graphics_Rect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getFrameRectFromViewRect' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[Register ("getFrameRectFromViewRect", "(Landroid/graphics/Rect;)Landroid/graphics/Rect;", "GetGetFrameRectFromViewRect_Landroid_graphics_Rect_Handler")]
		public virtual unsafe global::Android.Graphics.Rect GetFrameRectFromViewRect (global::Android.Graphics.Rect viewRect)
		{
			if (id_getFrameRectFromViewRect_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_getFrameRectFromViewRect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "getFrameRectFromViewRect", "(Landroid/graphics/Rect;)Landroid/graphics/Rect;");
			// viewRect is passed by its existing handle, so there is no local reference to clean
			// up.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (viewRect);
			global::Android.Graphics.Rect __ret;
			// The result is collected in __ret from whichever branch runs, then returned.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getFrameRectFromViewRect_Landroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameRectFromViewRect", "(Landroid/graphics/Rect;)Landroid/graphics/Rect;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to getViewRectFromFrameRect.
		/// </summary>
		static Delegate cb_getViewRectFromFrameRect_Landroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetGetViewRectFromFrameRect_Landroid_graphics_Rect_Handler ()
		{
			// Lazily created and reused.
			if (cb_getViewRectFromFrameRect_Landroid_graphics_Rect_ == null)
				cb_getViewRectFromFrameRect_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetViewRectFromFrameRect_Landroid_graphics_Rect_);
			return cb_getViewRectFromFrameRect_Landroid_graphics_Rect_;
		}

		/// <summary>
		/// Mirror of the frame-from-view callback: it wraps frameRect without taking ownership and
		/// returns the managed result as a local reference.
		/// </summary>
		static IntPtr n_GetViewRectFromFrameRect_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frameRect)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect frameRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_frameRect, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetViewRectFromFrameRect (frameRect));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getViewRectFromFrameRect.
		/// </summary>
		static IntPtr id_getViewRectFromFrameRect_Landroid_graphics_Rect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='getViewRectFromFrameRect' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[Register ("getViewRectFromFrameRect", "(Landroid/graphics/Rect;)Landroid/graphics/Rect;", "GetGetViewRectFromFrameRect_Landroid_graphics_Rect_Handler")]
		public virtual unsafe global::Android.Graphics.Rect GetViewRectFromFrameRect (global::Android.Graphics.Rect frameRect)
		{
			if (id_getViewRectFromFrameRect_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_getViewRectFromFrameRect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "getViewRectFromFrameRect", "(Landroid/graphics/Rect;)Landroid/graphics/Rect;");
			// One argument slot holding frameRect's handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (frameRect);
			global::Android.Graphics.Rect __ret;
			// The exact type uses the cached ID; subclasses call Java's own implementation
			// nonvirtually.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getViewRectFromFrameRect_Landroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewRectFromFrameRect", "(Landroid/graphics/Rect;)Landroid/graphics/Rect;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to resetColorCutoutStrokeForFeedback.
		/// </summary>
		static Delegate cb_resetColorCutoutStrokeForFeedback;
#pragma warning disable 0169
		static Delegate GetResetColorCutoutStrokeForFeedbackHandler ()
		{
			// Built once on first request.
			if (cb_resetColorCutoutStrokeForFeedback == null)
				cb_resetColorCutoutStrokeForFeedback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetColorCutoutStrokeForFeedback);
			return cb_resetColorCutoutStrokeForFeedback;
		}

		/// <summary>
		/// Routes Java calls to resetColorCutoutStrokeForFeedback into the managed method.
		/// </summary>
		static void n_ResetColorCutoutStrokeForFeedback (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetColorCutoutStrokeForFeedback ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for resetColorCutoutStrokeForFeedback.
		/// </summary>
		static IntPtr id_resetColorCutoutStrokeForFeedback;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='resetColorCutoutStrokeForFeedback' and count(parameter)=0]"
		[Register ("resetColorCutoutStrokeForFeedback", "()V", "GetResetColorCutoutStrokeForFeedbackHandler")]
		protected virtual void ResetColorCutoutStrokeForFeedback ()
		{
			if (id_resetColorCutoutStrokeForFeedback == IntPtr.Zero)
				id_resetColorCutoutStrokeForFeedback = JNIEnv.GetMethodID (class_ref, "resetColorCutoutStrokeForFeedback", "()V");
			// Exact type versus subclass dispatch, as for the other void members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resetColorCutoutStrokeForFeedback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetColorCutoutStrokeForFeedback", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to setConfigFromAsset.
		/// </summary>
		static Delegate cb_setConfigFromAsset_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConfigFromAsset_Ljava_lang_String_Handler ()
		{
			// Created once from n_SetConfigFromAsset_Ljava_lang_String_.
			if (cb_setConfigFromAsset_Ljava_lang_String_ == null)
				cb_setConfigFromAsset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfigFromAsset_Ljava_lang_String_);
			return cb_setConfigFromAsset_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string without releasing the caller's handle, then
		/// calls the managed method so overrides run.
		/// </summary>
		static void n_SetConfigFromAsset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonFileName)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string jsonFileName = JNIEnv.GetString (native_jsonFileName, JniHandleOwnership.DoNotTransfer);
			__this.SetConfigFromAsset (jsonFileName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setConfigFromAsset.
		/// </summary>
		static IntPtr id_setConfigFromAsset_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='setConfigFromAsset' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setConfigFromAsset", "(Ljava/lang/String;)V", "GetSetConfigFromAsset_Ljava_lang_String_Handler")]
		public virtual unsafe void SetConfigFromAsset (string jsonFileName)
		{
			if (id_setConfigFromAsset_Ljava_lang_String_ == IntPtr.Zero)
				id_setConfigFromAsset_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConfigFromAsset", "(Ljava/lang/String;)V");
			// A temporary Java copy of jsonFileName, owned here until the finally block.
			IntPtr native_jsonFileName = JNIEnv.NewString (jsonFileName);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_jsonFileName);
				// The single string argument goes through the usual virtual or nonvirtual split.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConfigFromAsset_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConfigFromAsset", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deleted in finally so the temporary string's local reference is gone whether or
				// not Java throws.
				JNIEnv.DeleteLocalRef (native_jsonFileName);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setConfigFromJsonString.
		/// </summary>
		static Delegate cb_setConfigFromJsonString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConfigFromJsonString_Ljava_lang_String_Handler ()
		{
			// Built once on first request.
			if (cb_setConfigFromJsonString_Ljava_lang_String_ == null)
				cb_setConfigFromJsonString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfigFromJsonString_Ljava_lang_String_);
			return cb_setConfigFromJsonString_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge: the JSON text is copied to a managed string and passed to the
		/// managed method.
		/// </summary>
		static void n_SetConfigFromJsonString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonString)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string jsonString = JNIEnv.GetString (native_jsonString, JniHandleOwnership.DoNotTransfer);
			__this.SetConfigFromJsonString (jsonString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setConfigFromJsonString.
		/// </summary>
		static IntPtr id_setConfigFromJsonString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='setConfigFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setConfigFromJsonString", "(Ljava/lang/String;)V", "GetSetConfigFromJsonString_Ljava_lang_String_Handler")]
		public virtual unsafe void SetConfigFromJsonString (string jsonString)
		{
			if (id_setConfigFromJsonString_Ljava_lang_String_ == IntPtr.Zero)
				id_setConfigFromJsonString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConfigFromJsonString", "(Ljava/lang/String;)V");
			// The whole JSON text is copied into a new Java string for the call.
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_jsonString);
				// Exact-type or subclass dispatch, as in SetConfigFromAsset.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConfigFromJsonString_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConfigFromJsonString", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the temporary Java string even when the call throws.
				JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setCutoutUpdateListener.
		/// </summary>
		static Delegate cb_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_;
#pragma warning disable 0169
		static Delegate GetSetCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_Handler ()
		{
			// Created once from
			// n_SetCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_.
			if (cb_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_ == null)
				cb_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_);
			return cb_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_;
		}

		/// <summary>
		/// Wraps the incoming listener handle as ICutoutUpdateListener without taking ownership,
		/// then calls the managed method so overrides see it.
		/// </summary>
		static void n_SetCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutUpdateListener)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener cutoutUpdateListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener> (native_cutoutUpdateListener, JniHandleOwnership.DoNotTransfer);
			__this.SetCutoutUpdateListener (cutoutUpdateListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCutoutUpdateListener.
		/// </summary>
		static IntPtr id_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='setCutoutUpdateListener' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CutoutUpdateListener']]"
		[Register ("setCutoutUpdateListener", "(Lat/zalnelix/pelmerel/camera/CutoutUpdateListener;)V", "GetSetCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_Handler")]
		public virtual unsafe void SetCutoutUpdateListener (global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener cutoutUpdateListener)
		{
			if (id_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_ == IntPtr.Zero)
				id_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setCutoutUpdateListener", "(Lat/zalnelix/pelmerel/camera/CutoutUpdateListener;)V");

			JValue* __args = stackalloc JValue [1];
			// The listener is passed by the handle of its Java peer.
			__args [0] = new JValue (cutoutUpdateListener);
			// Same dispatch split as the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCutoutUpdateListener_Lat_zalnelix_pelmerel_camera_CutoutUpdateListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutUpdateListener", "(Lat/zalnelix/pelmerel/camera/CutoutUpdateListener;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to startBlinkAnimation.
		/// </summary>
		static Delegate cb_startBlinkAnimation;
#pragma warning disable 0169
		static Delegate GetStartBlinkAnimationHandler ()
		{
			// Built once on first request.
			if (cb_startBlinkAnimation == null)
				cb_startBlinkAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartBlinkAnimation);
			return cb_startBlinkAnimation;
		}

		/// <summary>
		/// Routes Java calls to startBlinkAnimation into the managed method, so a subclass override
		/// runs.
		/// </summary>
		static void n_StartBlinkAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartBlinkAnimation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for startBlinkAnimation.
		/// </summary>
		static IntPtr id_startBlinkAnimation;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='startBlinkAnimation' and count(parameter)=0]"
		[Register ("startBlinkAnimation", "()V", "GetStartBlinkAnimationHandler")]
		public virtual void StartBlinkAnimation ()
		{
			if (id_startBlinkAnimation == IntPtr.Zero)
				id_startBlinkAnimation = JNIEnv.GetMethodID (class_ref, "startBlinkAnimation", "()V");
			// Virtual call for the exact type; nonvirtual on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startBlinkAnimation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startBlinkAnimation", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to updateCutoutView.
		/// </summary>
		static Delegate cb_updateCutoutView;
#pragma warning disable 0169
		static Delegate GetUpdateCutoutViewHandler ()
		{
			// Lazily created and reused.
			if (cb_updateCutoutView == null)
				cb_updateCutoutView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateCutoutView);
			return cb_updateCutoutView;
		}

		/// <summary>
		/// Lets Java-initiated updateCutoutView calls reach a managed override.
		/// </summary>
		static void n_UpdateCutoutView (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateCutoutView ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for updateCutoutView.
		/// </summary>
		static IntPtr id_updateCutoutView;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='updateCutoutView' and count(parameter)=0]"
		[Register ("updateCutoutView", "()V", "GetUpdateCutoutViewHandler")]
		public virtual void UpdateCutoutView ()
		{
			if (id_updateCutoutView == IntPtr.Zero)
				id_updateCutoutView = JNIEnv.GetMethodID (class_ref, "updateCutoutView", "()V");
			// Standard dispatch split.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateCutoutView);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateCutoutView", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to updateCutoutViewToPreCalculatedRect.
		/// </summary>
		static Delegate cb_updateCutoutViewToPreCalculatedRect;
#pragma warning disable 0169
		static Delegate GetUpdateCutoutViewToPreCalculatedRectHandler ()
		{
			// Built once on first request.
			if (cb_updateCutoutViewToPreCalculatedRect == null)
				cb_updateCutoutViewToPreCalculatedRect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateCutoutViewToPreCalculatedRect);
			return cb_updateCutoutViewToPreCalculatedRect;
		}

		/// <summary>
		/// Routes Java calls to updateCutoutViewToPreCalculatedRect into the managed, possibly
		/// overridden, method.
		/// </summary>
		static void n_UpdateCutoutViewToPreCalculatedRect (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateCutoutViewToPreCalculatedRect ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for updateCutoutViewToPreCalculatedRect.
		/// </summary>
		static IntPtr id_updateCutoutViewToPreCalculatedRect;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelBaseView']/method[@name='updateCutoutViewToPreCalculatedRect' and count(parameter)=0]"
		[Register ("updateCutoutViewToPreCalculatedRect", "()V", "GetUpdateCutoutViewToPreCalculatedRectHandler")]
		protected virtual void UpdateCutoutViewToPreCalculatedRect ()
		{
			if (id_updateCutoutViewToPreCalculatedRect == IntPtr.Zero)
				id_updateCutoutViewToPreCalculatedRect = JNIEnv.GetMethodID (class_ref, "updateCutoutViewToPreCalculatedRect", "()V");
			// Same exact-type versus subclass dispatch as UpdateCutoutView.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateCutoutViewToPreCalculatedRect);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateCutoutViewToPreCalculatedRect", "()V"));
		}

		/// <summary>
		/// Weak reference to the implementor that the CutoutUpdate event installs as the Java
		/// listener. This field alone does not keep it alive; EventHelper reads and replaces it
		/// through the ref parameter.
		/// </summary>
		WeakReference weak_implementor_SetCutoutUpdateListener;

		// Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='CutoutUpdateListener']"
		public event EventHandler<global::AT.Zalnelix.Pelmerel.Camera.CutoutUpdateEventArgs> CutoutUpdate {
			// If there is no live implementor, EventHelper creates one with
			// __CreateICutoutUpdateListenerImplementor and installs it through
			// SetCutoutUpdateListener before adding the handler. Later subscriptions reuse that
			// implementor, so many handlers share one Java listener.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener, global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListenerImplementor>(
						ref weak_implementor_SetCutoutUpdateListener,
						__CreateICutoutUpdateListenerImplementor,
						SetCutoutUpdateListener,
						__h => __h.Handler += value);
			}
			// Removes the handler from the implementor. When __IsEmpty reports that no handlers
			// remain, SetCutoutUpdateListener(null) clears the Java listener, and the next add
			// builds a new implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener, global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListenerImplementor>(
						ref weak_implementor_SetCutoutUpdateListener,
						global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListenerImplementor.__IsEmpty,
						__v => SetCutoutUpdateListener (null),
						__h => __h.Handler -= value);
			}
		}
		/// <summary>
		/// Factory handed to EventHelper, so an implementor is only built when a first handler is
		/// added. It receives this view as its constructor argument.
		/// </summary>
		global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListenerImplementor __CreateICutoutUpdateListenerImplementor ()
		{
			return new global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListenerImplementor (this);
		}
	}
}
