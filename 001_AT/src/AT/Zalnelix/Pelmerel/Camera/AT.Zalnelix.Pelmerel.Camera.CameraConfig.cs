/*
 * Exposes a Java camera-configuration class to C# through JNI. Every property accessor and both
 * methods forward to a same-named Java method, using a method ID that is looked up on first use
 * and cached in a static field, with class_ref supplying the class reference those lookups need. A
 * call on an exact CameraConfig instance uses virtual JNI dispatch. A call on a managed subclass
 * goes nonvirtually to this class's Java implementation, so it does not bounce back into the
 * subclass's override. For calls from Java into C#, each handler getter builds and caches a
 * delegate around an n_ method, which rewraps the Java receiver and arguments and invokes the
 * matching managed member.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraConfig", DoNotGenerateAcw=true)]
	public class CameraConfig : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it. It is passed by ref so the
		/// resolved value stays here for later calls. It is static and hides the base member with
		/// new, so every CameraConfig instance shares this one handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every virtual-path method ID in this class is looked up against this reference, and
		/// ThresholdClass returns it. It therefore names the Java class whose implementations the
		/// nonvirtual calls below are pinned to.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks the boundary between this wrapper and managed
		/// subclasses. Each member compares GetType() with ThresholdType, and when they differ it
		/// calls the method on this class reference nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns typeof(CameraConfig). For an instance of a subclass such as MyConfig that keeps
		/// this override, GetType() is MyConfig, the equality test in each member fails, and the
		/// nonvirtual branch runs.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CameraConfig); }
		}

		/// <summary>
		/// Wraps an existing Java object given by javaReference, and transfer tells the base class
		/// how to treat that reference. This is the route by which a managed view of an already
		/// existing Java instance is built, for example when GetObject needs a new CameraConfig
		/// wrapper.
		/// </summary>
		protected CameraConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the no-argument &lt;init&gt;. Only the constructor's exact-type path reads it,
		/// and that path caches it on first use.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/constructor[@name='CameraConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CameraConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor left a handle attached, this object is already bound to a
			// Java instance, and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be an instance of the subclass's own
			// registered Java type, not of CameraConfig, so that Java calls to overridden methods
			// reach the n_ callbacks. StartCreateInstance is therefore given the managed type and
			// the ()V signature.
			if (GetType () != typeof (CameraConfig)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above. Allocating first and
				// constructing second lets SetHandle bind the wrapper before any Java constructor
				// code runs, so callbacks made during construction can find it.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact CameraConfig: the plain constructor ID is looked up once here and reused for
			// every later instance of this exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the local reference returned by StartCreateInstance to the
			// wrapper, which then owns it. Nothing here deletes it afterwards.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction with the cached <init> ID on class_ref, in the same
			// allocate-then-construct order as the subclass path.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Keeping the delegate in a static field keeps it alive for as long as Java may call
		/// through it. Repeated handler requests also return the same instance.
		/// </summary>
		static Delegate cb_isAutoExposureRegionEnabled;
		/// <summary>
		/// Named as the third argument of the getter's Register attribute. The runtime calls it
		/// when binding isAutoExposureRegionEnabled of a managed subclass's Java type to managed
		/// code, and it creates the delegate only on the first request.
		/// </summary>
		static Delegate GetIsAutoExposureRegionEnabledHandler ()
		{
			if (cb_isAutoExposureRegionEnabled == null)
				cb_isAutoExposureRegionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoExposureRegionEnabled);
			return cb_isAutoExposureRegionEnabled;
		}

		/// <summary>
		/// Entry point when Java calls isAutoExposureRegionEnabled on an instance of a managed
		/// subclass's Java type. jnienv is the calling thread's JNI environment and native__this is
		/// the Java receiver.
		/// </summary>
		static bool n_IsAutoExposureRegionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the JNI call frame,
			// so the wrapper found or made here must not delete it.
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a subclass override supplies the answer. If
			// that override calls base, the base getter takes the nonvirtual branch rather than
			// re-entering this callback.
			return __this.AutoExposureRegionEnabled;
		}

		/// <summary>
		/// Same lazy caching for the setter callback. The _Z suffix mirrors the single boolean
		/// parameter of the (Z)V signature.
		/// </summary>
		static Delegate cb_setAutoExposureRegionEnabled_Z;
		/// <summary>
		/// Requested through the setter's Register attribute. It builds the wrapper delegate around
		/// n_SetAutoExposureRegionEnabled_Z once and hands back the cached instance afterwards.
		/// </summary>
		static Delegate GetSetAutoExposureRegionEnabled_ZHandler ()
		{
			if (cb_setAutoExposureRegionEnabled_Z == null)
				cb_setAutoExposureRegionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoExposureRegionEnabled_Z);
			return cb_setAutoExposureRegionEnabled_Z;
		}

		/// <summary>
		/// The Java boolean arrives as the third parameter, after the JNI environment and the
		/// receiver, matching the Action&lt;IntPtr, IntPtr, bool&gt; shape used above.
		/// </summary>
		static void n_SetAutoExposureRegionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool autoExposureRegionEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so a subclass override can intercept the value
			// Java passed in.
			__this.AutoExposureRegionEnabled = autoExposureRegionEnabled;
		}

		/// <summary>
		/// Method IDs for the exact-type path. Zero means not yet looked up; the getter and setter
		/// each fill their own ID on first use.
		/// </summary>
		static IntPtr id_isAutoExposureRegionEnabled;
		static IntPtr id_setAutoExposureRegionEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isAutoExposureRegionEnabled' and count(parameter)=0]"
		public virtual unsafe bool AutoExposureRegionEnabled {
			// Binds this accessor to the Java isAutoExposureRegionEnabled with JNI signature ()Z,
			// meaning no arguments and a boolean result, and names the handler for the reverse
			// direction.
			[Register ("isAutoExposureRegionEnabled", "()Z", "GetIsAutoExposureRegionEnabledHandler")]
			get {
				// Only the first call pays for the GetMethodID lookup on class_ref; later calls
				// reuse the stored ID.
				if (id_isAutoExposureRegionEnabled == IntPtr.Zero)
					id_isAutoExposureRegionEnabled = JNIEnv.GetMethodID (class_ref, "isAutoExposureRegionEnabled", "()Z");
				// For an exact CameraConfig this is a plain virtual JNI call. For a subclass, a
				// virtual call would dispatch into the subclass's Java type, come back through
				// n_IsAutoExposureRegionEnabled into the managed override, and recurse when that
				// override calls base. So the nonvirtual call targets ThresholdClass directly,
				// looking up its method ID on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isAutoExposureRegionEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoExposureRegionEnabled", "()Z"));
			}
			// Setter half, bound to setAutoExposureRegionEnabled with signature (Z)V: one boolean
			// argument and no result.
			[Register ("setAutoExposureRegionEnabled", "(Z)V", "GetSetAutoExposureRegionEnabled_ZHandler")]
			set {
				// The setter keeps its own ID field separate from the getter's, because the two
				// Java methods have different names and signatures.
				if (id_setAutoExposureRegionEnabled_Z == IntPtr.Zero)
					id_setAutoExposureRegionEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAutoExposureRegionEnabled", "(Z)V");
				// JNI call arguments are passed as a JValue array. One slot covers the single
				// parameter, and stackalloc keeps it on the stack for the call, which is why the
				// property is declared unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch choice as the getter: virtual for an exact CameraConfig, and
				// nonvirtual on ThresholdClass for subclasses so the override is not re-entered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setAutoExposureRegionEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoExposureRegionEnabled", "(Z)V"), __args);
			}
		}

		static Delegate cb_getAutoFocusInterval;
		static Delegate GetGetAutoFocusIntervalHandler ()
		{
			if (cb_getAutoFocusInterval == null)
				cb_getAutoFocusInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAutoFocusInterval);
			return cb_getAutoFocusInterval;
		}

		/// <summary>
		/// The managed property value becomes the Java int result, so a subclass override decides
		/// what a Java caller of getAutoFocusInterval sees.
		/// </summary>
		static int n_GetAutoFocusInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoFocusInterval;
		}

		static Delegate cb_setAutoFocusInterval_I;
		static Delegate GetSetAutoFocusInterval_IHandler ()
		{
			if (cb_setAutoFocusInterval_I == null)
				cb_setAutoFocusInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAutoFocusInterval_I);
			return cb_setAutoFocusInterval_I;
		}

		/// <summary>
		/// The Java int arrives unchanged. For example, a Java call setAutoFocusInterval(500) on a
		/// subclass instance reaches the property setter with value 500.
		/// </summary>
		static void n_SetAutoFocusInterval_I (IntPtr jnienv, IntPtr native__this, int autoFocusInterval)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoFocusInterval = autoFocusInterval;
		}

		/// <summary>
		/// Separate IDs for getAutoFocusInterval and setAutoFocusInterval, each filled on its
		/// accessor's first use.
		/// </summary>
		static IntPtr id_getAutoFocusInterval;
		static IntPtr id_setAutoFocusInterval_I;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getAutoFocusInterval' and count(parameter)=0]"
		public virtual unsafe int AutoFocusInterval {
			[Register ("getAutoFocusInterval", "()I", "GetGetAutoFocusIntervalHandler")]
			get {
				if (id_getAutoFocusInterval == IntPtr.Zero)
					id_getAutoFocusInterval = JNIEnv.GetMethodID (class_ref, "getAutoFocusInterval", "()I");
				// CallIntMethod returns the Java int as a C# int. Both are signed 32-bit, so the
				// value passes through without conversion or clamping.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getAutoFocusInterval);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoFocusInterval", "()I"));
			}
			// (I)V means one int argument and no result.
			[Register ("setAutoFocusInterval", "(I)V", "GetSetAutoFocusInterval_IHandler")]
			set {
				if (id_setAutoFocusInterval_I == IntPtr.Zero)
					id_setAutoFocusInterval_I = JNIEnv.GetMethodID (class_ref, "setAutoFocusInterval", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The single argument slot holds the int itself. Setting the property to 500
				// passes exactly 500 to the Java setter, and no range check is made on this side.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setAutoFocusInterval_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoFocusInterval", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Object-valued callbacks return IntPtr, because a Java object crosses JNI as a reference
		/// rather than as a value.
		/// </summary>
		static Delegate cb_getFallbackLensFacings;
		static Delegate GetGetFallbackLensFacingsHandler ()
		{
			if (cb_getFallbackLensFacings == null)
				cb_getFallbackLensFacings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFallbackLensFacings);
			return cb_getFallbackLensFacings;
		}

		/// <summary>
		/// Java calls this to read the fallback lens facings from a subclass that overrides the
		/// managed property.
		/// </summary>
		static IntPtr n_GetFallbackLensFacings (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed EnumSet into a local reference, which the Java
			// caller receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.FallbackLensFacings);
		}

		static Delegate cb_setFallbackLensFacings_Ljava_util_EnumSet_;
		static Delegate GetSetFallbackLensFacings_Ljava_util_EnumSet_Handler ()
		{
			if (cb_setFallbackLensFacings_Ljava_util_EnumSet_ == null)
				cb_setFallbackLensFacings_Ljava_util_EnumSet_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFallbackLensFacings_Ljava_util_EnumSet_);
			return cb_setFallbackLensFacings_Ljava_util_EnumSet_;
		}

		/// <summary>
		/// Java calls this when it sets the fallback lens facings through the EnumSet overload on a
		/// subclass instance.
		/// </summary>
		static void n_SetFallbackLensFacings_Ljava_util_EnumSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fallbackLensFacings)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming EnumSet reference is wrapped without taking ownership, like the
			// receiver, because it belongs to the JNI frame.
			global::Java.Util.EnumSet fallbackLensFacings = global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (native_fallbackLensFacings, JniHandleOwnership.DoNotTransfer);
			__this.FallbackLensFacings = fallbackLensFacings;
		}

		/// <summary>
		/// IDs for the EnumSet getter and for the EnumSet form of the setter; the array overload
		/// near the end of the class keeps its own ID.
		/// </summary>
		static IntPtr id_getFallbackLensFacings;
		static IntPtr id_setFallbackLensFacings_Ljava_util_EnumSet_;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getFallbackLensFacings' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.EnumSet FallbackLensFacings {
			// In ()Ljava/util/EnumSet; the L...; notation names the fully qualified return type
			// with slashes for package dots.
			[Register ("getFallbackLensFacings", "()Ljava/util/EnumSet;", "GetGetFallbackLensFacingsHandler")]
			get {
				if (id_getFallbackLensFacings == IntPtr.Zero)
					id_getFallbackLensFacings = JNIEnv.GetMethodID (class_ref, "getFallbackLensFacings", "()Ljava/util/EnumSet;");
				// With TransferLocalRef, the local reference returned by the Java getter is owned
				// by the resulting EnumSet wrapper, so no separate delete follows.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (JNIEnv.CallObjectMethod  (Handle, id_getFallbackLensFacings), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFallbackLensFacings", "()Ljava/util/EnumSet;")), JniHandleOwnership.TransferLocalRef);
			}
			// This setter and the array method SetFallbackLensFacings share the Java name
			// setFallbackLensFacings. Only the parameter part of the signature,
			// Ljava/util/EnumSet; versus an array of LensFacing, tells them apart, so each has its
			// own ID and callback field.
			[Register ("setFallbackLensFacings", "(Ljava/util/EnumSet;)V", "GetSetFallbackLensFacings_Ljava_util_EnumSet_Handler")]
			set {
				if (id_setFallbackLensFacings_Ljava_util_EnumSet_ == IntPtr.Zero)
					id_setFallbackLensFacings_Ljava_util_EnumSet_ = JNIEnv.GetMethodID (class_ref, "setFallbackLensFacings", "(Ljava/util/EnumSet;)V");
				JValue* __args = stackalloc JValue [1];
				// The single argument slot carries the EnumSet's JNI handle, so the Java setter
				// receives the object this wrapper refers to.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setFallbackLensFacings_Ljava_util_EnumSet_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallbackLensFacings", "(Ljava/util/EnumSet;)V"), __args);
			}
		}

		/// <summary>
		/// FocusMode is a nested type of CameraFeatures. In the signatures below, the $ in
		/// CameraFeatures$FocusMode is the JNI separator for a nested class.
		/// </summary>
		static Delegate cb_getFocusMode;
		static Delegate GetGetFocusModeHandler ()
		{
			if (cb_getFocusMode == null)
				cb_getFocusMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFocusMode);
			return cb_getFocusMode;
		}

		static IntPtr n_GetFocusMode (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed FocusMode is handed back to Java as a new local reference, as with the
			// EnumSet getter.
			return JNIEnv.ToLocalJniHandle (__this.FocusMode);
		}

		static Delegate cb_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_;
		static Delegate GetSetFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_Handler ()
		{
			if (cb_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_ == null)
				cb_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_);
			return cb_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_;
		}

		static void n_SetFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_focusMode)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference is rewrapped as a CameraFeatures.FocusMode without taking
			// ownership, before the virtual setter sees it.
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode focusMode = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (native_focusMode, JniHandleOwnership.DoNotTransfer);
			__this.FocusMode = focusMode;
		}

		static IntPtr id_getFocusMode;
		static IntPtr id_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getFocusMode' and count(parameter)=0]"
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode FocusMode {
			// Signature ()Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode; means no
			// arguments and a FocusMode result.
			[Register ("getFocusMode", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;", "GetGetFocusModeHandler")]
			get {
				if (id_getFocusMode == IntPtr.Zero)
					id_getFocusMode = JNIEnv.GetMethodID (class_ref, "getFocusMode", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
				// The result reference is wrapped as FocusMode and owned by that wrapper through
				// TransferLocalRef. A subclass instance takes the nonvirtual branch to avoid
				// re-entering n_GetFocusMode.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.CallObjectMethod  (Handle, id_getFocusMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocusMode", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFocusMode", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;)V", "GetSetFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_Handler")]
			set {
				if (id_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_ == IntPtr.Zero)
					id_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_ = JNIEnv.GetMethodID (class_ref, "setFocusMode", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;)V");
				JValue* __args = stackalloc JValue [1];
				// The slot holds the FocusMode's handle for the one-argument setFocusMode call.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setFocusMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_FocusMode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocusMode", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;)V"), __args);
			}
		}

		/// <summary>
		/// Another boolean pair. The callback caching, ID lookup and two-way dispatch work as for
		/// AutoExposureRegionEnabled, here bound to isFocusOnTouchEnabled and
		/// setFocusOnTouchEnabled.
		/// </summary>
		static Delegate cb_isFocusOnTouchEnabled;
		static Delegate GetIsFocusOnTouchEnabledHandler ()
		{
			if (cb_isFocusOnTouchEnabled == null)
				cb_isFocusOnTouchEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFocusOnTouchEnabled);
			return cb_isFocusOnTouchEnabled;
		}

		static bool n_IsFocusOnTouchEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override of FocusOnTouchEnabled is what a Java caller of
			// isFocusOnTouchEnabled sees on a subclass instance.
			return __this.FocusOnTouchEnabled;
		}

		static Delegate cb_setFocusOnTouchEnabled_Z;
		static Delegate GetSetFocusOnTouchEnabled_ZHandler ()
		{
			if (cb_setFocusOnTouchEnabled_Z == null)
				cb_setFocusOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFocusOnTouchEnabled_Z);
			return cb_setFocusOnTouchEnabled_Z;
		}

		static void n_SetFocusOnTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool focusOnTouchEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FocusOnTouchEnabled = focusOnTouchEnabled;
		}

		static IntPtr id_isFocusOnTouchEnabled;
		static IntPtr id_setFocusOnTouchEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isFocusOnTouchEnabled' and count(parameter)=0]"
		public virtual unsafe bool FocusOnTouchEnabled {
			[Register ("isFocusOnTouchEnabled", "()Z", "GetIsFocusOnTouchEnabledHandler")]
			get {
				if (id_isFocusOnTouchEnabled == IntPtr.Zero)
					id_isFocusOnTouchEnabled = JNIEnv.GetMethodID (class_ref, "isFocusOnTouchEnabled", "()Z");
				// Virtual call for an exact CameraConfig; otherwise a nonvirtual call to this
				// class's Java isFocusOnTouchEnabled, so a managed override calling base does not
				// loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isFocusOnTouchEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFocusOnTouchEnabled", "()Z"));
			}
			[Register ("setFocusOnTouchEnabled", "(Z)V", "GetSetFocusOnTouchEnabled_ZHandler")]
			set {
				if (id_setFocusOnTouchEnabled_Z == IntPtr.Zero)
					id_setFocusOnTouchEnabled_Z = JNIEnv.GetMethodID (class_ref, "setFocusOnTouchEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Passes the bool through one JValue slot to setFocusOnTouchEnabled with signature
				// (Z)V.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setFocusOnTouchEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocusOnTouchEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Boolean pair for isFocusRegionEnabled and setFocusRegionEnabled, with the same structure
		/// as the other boolean properties.
		/// </summary>
		static Delegate cb_isFocusRegionEnabled;
		static Delegate GetIsFocusRegionEnabledHandler ()
		{
			if (cb_isFocusRegionEnabled == null)
				cb_isFocusRegionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFocusRegionEnabled);
			return cb_isFocusRegionEnabled;
		}

		static bool n_IsFocusRegionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FocusRegionEnabled;
		}

		static Delegate cb_setFocusRegionEnabled_Z;
		static Delegate GetSetFocusRegionEnabled_ZHandler ()
		{
			if (cb_setFocusRegionEnabled_Z == null)
				cb_setFocusRegionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFocusRegionEnabled_Z);
			return cb_setFocusRegionEnabled_Z;
		}

		static void n_SetFocusRegionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool focusRegionEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value Java passed is applied through the virtual setter, so a subclass can react
			// to it.
			__this.FocusRegionEnabled = focusRegionEnabled;
		}

		static IntPtr id_isFocusRegionEnabled;
		static IntPtr id_setFocusRegionEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isFocusRegionEnabled' and count(parameter)=0]"
		public virtual unsafe bool FocusRegionEnabled {
			[Register ("isFocusRegionEnabled", "()Z", "GetIsFocusRegionEnabledHandler")]
			get {
				if (id_isFocusRegionEnabled == IntPtr.Zero)
					id_isFocusRegionEnabled = JNIEnv.GetMethodID (class_ref, "isFocusRegionEnabled", "()Z");
				// The exact-type check picks virtual dispatch; subclasses get the nonvirtual call
				// to avoid recursion through n_IsFocusRegionEnabled.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isFocusRegionEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFocusRegionEnabled", "()Z"));
			}
			[Register ("setFocusRegionEnabled", "(Z)V", "GetSetFocusRegionEnabled_ZHandler")]
			set {
				if (id_setFocusRegionEnabled_Z == IntPtr.Zero)
					id_setFocusRegionEnabled_Z = JNIEnv.GetMethodID (class_ref, "setFocusRegionEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same split between virtual and nonvirtual calls applies when writing the
				// flag.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setFocusRegionEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocusRegionEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Read-only int property: there is only a getter callback and a single method ID, bound to
		/// getFrameHeight.
		/// </summary>
		static Delegate cb_getFrameHeight;
		static Delegate GetGetFrameHeightHandler ()
		{
			if (cb_getFrameHeight == null)
				cb_getFrameHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameHeight);
			return cb_getFrameHeight;
		}

		static int n_GetFrameHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed FrameHeight, possibly overridden, becomes the Java int result.
			return __this.FrameHeight;
		}

		/// <summary>
		/// The only ID for this property, since there is no setter.
		/// </summary>
		static IntPtr id_getFrameHeight;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getFrameHeight' and count(parameter)=0]"
		public virtual unsafe int FrameHeight {
			[Register ("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get {
				if (id_getFrameHeight == IntPtr.Zero)
					id_getFrameHeight = JNIEnv.GetMethodID (class_ref, "getFrameHeight", "()I");
				// CallIntMethod yields the Java int unchanged; the nonvirtual branch serves
				// subclass instances.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getFrameHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameHeight", "()I"));
			}
		}

		/// <summary>
		/// Read-only object property bound to getFrameSize, returning a CameraSize.
		/// </summary>
		static Delegate cb_getFrameSize;
		static Delegate GetGetFrameSizeHandler ()
		{
			if (cb_getFrameSize == null)
				cb_getFrameSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFrameSize);
			return cb_getFrameSize;
		}

		static IntPtr n_GetFrameSize (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The CameraSize from the managed getter goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.FrameSize);
		}

		static IntPtr id_getFrameSize;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getFrameSize' and count(parameter)=0]"
		public virtual global::AT.Zalnelix.Pelmerel.Camera.CameraSize FrameSize {
			// This property has no setter and needs no argument array, so unlike the properties
			// with setters it is not declared unsafe.
			[Register ("getFrameSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;", "GetGetFrameSizeHandler")]
			get {
				if (id_getFrameSize == IntPtr.Zero)
					id_getFrameSize = JNIEnv.GetMethodID (class_ref, "getFrameSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;");
				// The result reference is owned by the new or existing CameraSize wrapper through
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallObjectMethod  (Handle, id_getFrameSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Float-valued callback: the delegate's float return matches the ()F signature of
		/// getFrameToViewScale.
		/// </summary>
		static Delegate cb_getFrameToViewScale;
		static Delegate GetGetFrameToViewScaleHandler ()
		{
			if (cb_getFrameToViewScale == null)
				cb_getFrameToViewScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFrameToViewScale);
			return cb_getFrameToViewScale;
		}

		static float n_GetFrameToViewScale (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed FrameToViewScale as the Java float result.
			return __this.FrameToViewScale;
		}

		static IntPtr id_getFrameToViewScale;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getFrameToViewScale' and count(parameter)=0]"
		public virtual unsafe float FrameToViewScale {
			[Register ("getFrameToViewScale", "()F", "GetGetFrameToViewScaleHandler")]
			get {
				if (id_getFrameToViewScale == IntPtr.Zero)
					id_getFrameToViewScale = JNIEnv.GetMethodID (class_ref, "getFrameToViewScale", "()F");
				// CallFloatMethod returns the Java float as a C# float. Both are 32-bit IEEE 754,
				// so a value such as 0.5 arrives unchanged.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getFrameToViewScale);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameToViewScale", "()F"));
			}
		}

		/// <summary>
		/// Read-only int property bound to getFrameWidth, with the same shape as FrameHeight.
		/// </summary>
		static Delegate cb_getFrameWidth;
		static Delegate GetGetFrameWidthHandler ()
		{
			if (cb_getFrameWidth == null)
				cb_getFrameWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameWidth);
			return cb_getFrameWidth;
		}

		static int n_GetFrameWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed FrameWidth, possibly overridden, becomes the Java int result.
			return __this.FrameWidth;
		}

		static IntPtr id_getFrameWidth;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getFrameWidth' and count(parameter)=0]"
		public virtual unsafe int FrameWidth {
			[Register ("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get {
				if (id_getFrameWidth == IntPtr.Zero)
					id_getFrameWidth = JNIEnv.GetMethodID (class_ref, "getFrameWidth", "()I");
				// Virtual call for an exact CameraConfig, nonvirtual call on ThresholdClass
				// otherwise.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getFrameWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameWidth", "()I"));
			}
		}

		/// <summary>
		/// Read-only CameraSize property bound to getHighResolutionImageSize.
		/// SetHighResolutionPictureSize further down is a separate method with a different Java
		/// name and is not paired with this property.
		/// </summary>
		static Delegate cb_getHighResolutionImageSize;
		static Delegate GetGetHighResolutionImageSizeHandler ()
		{
			if (cb_getHighResolutionImageSize == null)
				cb_getHighResolutionImageSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHighResolutionImageSize);
			return cb_getHighResolutionImageSize;
		}

		static IntPtr n_GetHighResolutionImageSize (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed CameraSize back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.HighResolutionImageSize);
		}

		static IntPtr id_getHighResolutionImageSize;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getHighResolutionImageSize' and count(parameter)=0]"
		public virtual global::AT.Zalnelix.Pelmerel.Camera.CameraSize HighResolutionImageSize {
			[Register ("getHighResolutionImageSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;", "GetGetHighResolutionImageSizeHandler")]
			get {
				if (id_getHighResolutionImageSize == IntPtr.Zero)
					id_getHighResolutionImageSize = JNIEnv.GetMethodID (class_ref, "getHighResolutionImageSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;");
				// The returned reference is wrapped as CameraSize and owned by that wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallObjectMethod  (Handle, id_getHighResolutionImageSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHighResolutionImageSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read-only boolean bound to isFocusModeAuto with signature ()Z.
		/// </summary>
		static Delegate cb_isFocusModeAuto;
		static Delegate GetIsFocusModeAutoHandler ()
		{
			if (cb_isFocusModeAuto == null)
				cb_isFocusModeAuto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFocusModeAuto);
			return cb_isFocusModeAuto;
		}

		static bool n_IsFocusModeAuto (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override of IsFocusModeAuto answers Java calls to isFocusModeAuto on that
			// subclass's instances.
			return __this.IsFocusModeAuto;
		}

		static IntPtr id_isFocusModeAuto;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isFocusModeAuto' and count(parameter)=0]"
		public virtual bool IsFocusModeAuto {
			[Register ("isFocusModeAuto", "()Z", "GetIsFocusModeAutoHandler")]
			get {
				if (id_isFocusModeAuto == IntPtr.Zero)
					id_isFocusModeAuto = JNIEnv.GetMethodID (class_ref, "isFocusModeAuto", "()Z");
				// Virtual dispatch for the exact type; subclass instances use the nonvirtual call
				// so n_IsFocusModeAuto is not re-entered.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isFocusModeAuto);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFocusModeAuto", "()Z"));
			}
		}

		/// <summary>
		/// LensFacing is a nested type of CameraFeatures and is marshaled like FocusMode: an IntPtr
		/// reference on the Java side and a wrapper object in C#.
		/// </summary>
		static Delegate cb_getLensFacing;
		static Delegate GetGetLensFacingHandler ()
		{
			if (cb_getLensFacing == null)
				cb_getLensFacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLensFacing);
			return cb_getLensFacing;
		}

		static IntPtr n_GetLensFacing (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed LensFacing to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.LensFacing);
		}

		static Delegate cb_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		static Delegate GetSetLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_Handler ()
		{
			if (cb_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == null)
				cb_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_);
			return cb_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		}

		static void n_SetLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lensFacing)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming LensFacing reference without ownership before assigning it
			// through the virtual property.
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing lensFacing = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (native_lensFacing, JniHandleOwnership.DoNotTransfer);
			__this.LensFacing = lensFacing;
		}

		static IntPtr id_getLensFacing;
		static IntPtr id_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getLensFacing' and count(parameter)=0]"
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing LensFacing {
			[Register ("getLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "GetGetLensFacingHandler")]
			get {
				if (id_getLensFacing == IntPtr.Zero)
					id_getLensFacing = JNIEnv.GetMethodID (class_ref, "getLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				// Wraps the Java result as CameraFeatures.LensFacing with TransferLocalRef, so the
				// wrapper owns the returned reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallObjectMethod  (Handle, id_getLensFacing), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLensFacing", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V", "GetSetLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_Handler")]
			set {
				if (id_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == IntPtr.Zero)
					id_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNIEnv.GetMethodID (class_ref, "setLensFacing", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V");
				JValue* __args = stackalloc JValue [1];
				// One slot carries the LensFacing handle into setLensFacing.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLensFacing", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V"), __args);
			}
		}

		/// <summary>
		/// Boolean pair for isOpticalStabilizationEnabled and setOpticalStabilizationEnabled, with
		/// the same callbacks and dispatch as the other boolean flags.
		/// </summary>
		static Delegate cb_isOpticalStabilizationEnabled;
		static Delegate GetIsOpticalStabilizationEnabledHandler ()
		{
			if (cb_isOpticalStabilizationEnabled == null)
				cb_isOpticalStabilizationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpticalStabilizationEnabled);
			return cb_isOpticalStabilizationEnabled;
		}

		static bool n_IsOpticalStabilizationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpticalStabilizationEnabled;
		}

		static Delegate cb_setOpticalStabilizationEnabled_Z;
		static Delegate GetSetOpticalStabilizationEnabled_ZHandler ()
		{
			if (cb_setOpticalStabilizationEnabled_Z == null)
				cb_setOpticalStabilizationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOpticalStabilizationEnabled_Z);
			return cb_setOpticalStabilizationEnabled_Z;
		}

		static void n_SetOpticalStabilizationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool opticalStabilizationEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Applies the Java value through the virtual setter.
			__this.OpticalStabilizationEnabled = opticalStabilizationEnabled;
		}

		static IntPtr id_isOpticalStabilizationEnabled;
		static IntPtr id_setOpticalStabilizationEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isOpticalStabilizationEnabled' and count(parameter)=0]"
		public virtual unsafe bool OpticalStabilizationEnabled {
			[Register ("isOpticalStabilizationEnabled", "()Z", "GetIsOpticalStabilizationEnabledHandler")]
			get {
				if (id_isOpticalStabilizationEnabled == IntPtr.Zero)
					id_isOpticalStabilizationEnabled = JNIEnv.GetMethodID (class_ref, "isOpticalStabilizationEnabled", "()Z");
				// The exact-type check selects virtual dispatch; other types call this class's
				// Java method nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isOpticalStabilizationEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpticalStabilizationEnabled", "()Z"));
			}
			[Register ("setOpticalStabilizationEnabled", "(Z)V", "GetSetOpticalStabilizationEnabled_ZHandler")]
			set {
				if (id_setOpticalStabilizationEnabled_Z == IntPtr.Zero)
					id_setOpticalStabilizationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setOpticalStabilizationEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same exact-type test decides how the bool argument is delivered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setOpticalStabilizationEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpticalStabilizationEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Callbacks for PictureSize. The property is marked obsolete for C# callers, but its
		/// getter, setter and callbacks work like those of PreviewSize.
		/// </summary>
		static Delegate cb_getPictureSize;
		static Delegate GetGetPictureSizeHandler ()
		{
			if (cb_getPictureSize == null)
				cb_getPictureSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPictureSize);
			return cb_getPictureSize;
		}

		static IntPtr n_GetPictureSize (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed PictureSize to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.PictureSize);
		}

		static Delegate cb_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		static Delegate GetSetPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_Handler ()
		{
			if (cb_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ == null)
				cb_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_);
			return cb_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		}

		static void n_SetPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pictureSize)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming CameraSize is wrapped without ownership and then assigned through the
			// virtual property.
			global::AT.Zalnelix.Pelmerel.Camera.CameraSize pictureSize = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (native_pictureSize, JniHandleOwnership.DoNotTransfer);
			__this.PictureSize = pictureSize;
		}

		static IntPtr id_getPictureSize;
		static IntPtr id_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getPictureSize' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraSize PictureSize {
			[Register ("getPictureSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;", "GetGetPictureSizeHandler")]
			get {
				if (id_getPictureSize == IntPtr.Zero)
					id_getPictureSize = JNIEnv.GetMethodID (class_ref, "getPictureSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;");
				// The result reference is owned by the CameraSize wrapper created or found here.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallObjectMethod  (Handle, id_getPictureSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPictureSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPictureSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V", "GetSetPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_Handler")]
			set {
				if (id_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ == IntPtr.Zero)
					id_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ = JNIEnv.GetMethodID (class_ref, "setPictureSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V");
				JValue* __args = stackalloc JValue [1];
				// Passes the CameraSize handle as the only argument of setPictureSize.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPictureSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V"), __args);
			}
		}

		/// <summary>
		/// CameraSize property with a getter and setter, bound to getPreviewSize and
		/// setPreviewSize.
		/// </summary>
		static Delegate cb_getPreviewSize;
		static Delegate GetGetPreviewSizeHandler ()
		{
			if (cb_getPreviewSize == null)
				cb_getPreviewSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewSize);
			return cb_getPreviewSize;
		}

		static IntPtr n_GetPreviewSize (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed PreviewSize to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.PreviewSize);
		}

		static Delegate cb_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		static Delegate GetSetPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_Handler ()
		{
			if (cb_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_ == null)
				cb_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_);
			return cb_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		}

		static void n_SetPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previewSize)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming preview size without ownership, because the reference belongs to
			// the JNI frame.
			global::AT.Zalnelix.Pelmerel.Camera.CameraSize previewSize = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (native_previewSize, JniHandleOwnership.DoNotTransfer);
			__this.PreviewSize = previewSize;
		}

		static IntPtr id_getPreviewSize;
		static IntPtr id_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getPreviewSize' and count(parameter)=0]"
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraSize PreviewSize {
			[Register ("getPreviewSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;", "GetGetPreviewSizeHandler")]
			get {
				if (id_getPreviewSize == IntPtr.Zero)
					id_getPreviewSize = JNIEnv.GetMethodID (class_ref, "getPreviewSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;");
				// Virtual call for the exact type. For subclasses, the nonvirtual call avoids
				// looping through n_GetPreviewSize. The result is owned by the CameraSize wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallObjectMethod  (Handle, id_getPreviewSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviewSize", "()Lat/zalnelix/pelmerel/camera/CameraSize;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPreviewSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V", "GetSetPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_Handler")]
			set {
				if (id_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_ == IntPtr.Zero)
					id_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_ = JNIEnv.GetMethodID (class_ref, "setPreviewSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V");
				JValue* __args = stackalloc JValue [1];
				// One slot holds the CameraSize handle for setPreviewSize.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setPreviewSize_Lat_zalnelix_pelmerel_camera_CameraSize_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreviewSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V"), __args);
			}
		}

		/// <summary>
		/// SceneMode is another nested CameraFeatures type and is marshaled like FocusMode and
		/// LensFacing.
		/// </summary>
		static Delegate cb_getSceneMode;
		static Delegate GetGetSceneModeHandler ()
		{
			if (cb_getSceneMode == null)
				cb_getSceneMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSceneMode);
			return cb_getSceneMode;
		}

		static IntPtr n_GetSceneMode (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed SceneMode to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SceneMode);
		}

		static Delegate cb_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_;
		static Delegate GetSetSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_Handler ()
		{
			if (cb_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_ == null)
				cb_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_);
			return cb_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_;
		}

		static void n_SetSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sceneMode)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Rewraps the incoming reference as CameraFeatures.SceneMode without taking ownership.
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode sceneMode = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (native_sceneMode, JniHandleOwnership.DoNotTransfer);
			__this.SceneMode = sceneMode;
		}

		static IntPtr id_getSceneMode;
		static IntPtr id_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='getSceneMode' and count(parameter)=0]"
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode SceneMode {
			[Register ("getSceneMode", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;", "GetGetSceneModeHandler")]
			get {
				if (id_getSceneMode == IntPtr.Zero)
					id_getSceneMode = JNIEnv.GetMethodID (class_ref, "getSceneMode", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
				// Wraps the Java result as SceneMode, owning the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.CallObjectMethod  (Handle, id_getSceneMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSceneMode", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSceneMode", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;)V", "GetSetSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_Handler")]
			set {
				if (id_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_ == IntPtr.Zero)
					id_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_ = JNIEnv.GetMethodID (class_ref, "setSceneMode", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;)V");
				JValue* __args = stackalloc JValue [1];
				// The SceneMode handle goes into the single argument slot.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setSceneMode_Lat_zalnelix_pelmerel_camera_CameraFeatures_SceneMode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSceneMode", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;)V"), __args);
			}
		}

		/// <summary>
		/// Boolean pair for isUpdateRegionsOnAutoFocusEnabled and
		/// setUpdateRegionsOnAutoFocusEnabled.
		/// </summary>
		static Delegate cb_isUpdateRegionsOnAutoFocusEnabled;
		static Delegate GetIsUpdateRegionsOnAutoFocusEnabledHandler ()
		{
			if (cb_isUpdateRegionsOnAutoFocusEnabled == null)
				cb_isUpdateRegionsOnAutoFocusEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUpdateRegionsOnAutoFocusEnabled);
			return cb_isUpdateRegionsOnAutoFocusEnabled;
		}

		static bool n_IsUpdateRegionsOnAutoFocusEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UpdateRegionsOnAutoFocusEnabled;
		}

		static Delegate cb_setUpdateRegionsOnAutoFocusEnabled_Z;
		static Delegate GetSetUpdateRegionsOnAutoFocusEnabled_ZHandler ()
		{
			if (cb_setUpdateRegionsOnAutoFocusEnabled_Z == null)
				cb_setUpdateRegionsOnAutoFocusEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUpdateRegionsOnAutoFocusEnabled_Z);
			return cb_setUpdateRegionsOnAutoFocusEnabled_Z;
		}

		static void n_SetUpdateRegionsOnAutoFocusEnabled_Z (IntPtr jnienv, IntPtr native__this, bool updateRegionsOnAutoFocusEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java value reaches the virtual setter, so an override can act on it.
			__this.UpdateRegionsOnAutoFocusEnabled = updateRegionsOnAutoFocusEnabled;
		}

		static IntPtr id_isUpdateRegionsOnAutoFocusEnabled;
		static IntPtr id_setUpdateRegionsOnAutoFocusEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isUpdateRegionsOnAutoFocusEnabled' and count(parameter)=0]"
		public virtual unsafe bool UpdateRegionsOnAutoFocusEnabled {
			[Register ("isUpdateRegionsOnAutoFocusEnabled", "()Z", "GetIsUpdateRegionsOnAutoFocusEnabledHandler")]
			get {
				if (id_isUpdateRegionsOnAutoFocusEnabled == IntPtr.Zero)
					id_isUpdateRegionsOnAutoFocusEnabled = JNIEnv.GetMethodID (class_ref, "isUpdateRegionsOnAutoFocusEnabled", "()Z");
				// Chooses virtual or nonvirtual dispatch by exact type, as in every accessor here.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isUpdateRegionsOnAutoFocusEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUpdateRegionsOnAutoFocusEnabled", "()Z"));
			}
			[Register ("setUpdateRegionsOnAutoFocusEnabled", "(Z)V", "GetSetUpdateRegionsOnAutoFocusEnabled_ZHandler")]
			set {
				if (id_setUpdateRegionsOnAutoFocusEnabled_Z == IntPtr.Zero)
					id_setUpdateRegionsOnAutoFocusEnabled_Z = JNIEnv.GetMethodID (class_ref, "setUpdateRegionsOnAutoFocusEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same choice applies when writing the flag.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setUpdateRegionsOnAutoFocusEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUpdateRegionsOnAutoFocusEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Boolean pair for isVideoStabilizationEnabled and setVideoStabilizationEnabled, with the
		/// same structure as the other flags.
		/// </summary>
		static Delegate cb_isVideoStabilizationEnabled;
		static Delegate GetIsVideoStabilizationEnabledHandler ()
		{
			if (cb_isVideoStabilizationEnabled == null)
				cb_isVideoStabilizationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVideoStabilizationEnabled);
			return cb_isVideoStabilizationEnabled;
		}

		static bool n_IsVideoStabilizationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoStabilizationEnabled;
		}

		static Delegate cb_setVideoStabilizationEnabled_Z;
		static Delegate GetSetVideoStabilizationEnabled_ZHandler ()
		{
			if (cb_setVideoStabilizationEnabled_Z == null)
				cb_setVideoStabilizationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVideoStabilizationEnabled_Z);
			return cb_setVideoStabilizationEnabled_Z;
		}

		static void n_SetVideoStabilizationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool videoStabilizationEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Applies the Java value through the virtual setter.
			__this.VideoStabilizationEnabled = videoStabilizationEnabled;
		}

		static IntPtr id_isVideoStabilizationEnabled;
		static IntPtr id_setVideoStabilizationEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='isVideoStabilizationEnabled' and count(parameter)=0]"
		public virtual unsafe bool VideoStabilizationEnabled {
			[Register ("isVideoStabilizationEnabled", "()Z", "GetIsVideoStabilizationEnabledHandler")]
			get {
				if (id_isVideoStabilizationEnabled == IntPtr.Zero)
					id_isVideoStabilizationEnabled = JNIEnv.GetMethodID (class_ref, "isVideoStabilizationEnabled", "()Z");
				// Exact type uses virtual dispatch; subclasses use the nonvirtual call on
				// ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isVideoStabilizationEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVideoStabilizationEnabled", "()Z"));
			}
			[Register ("setVideoStabilizationEnabled", "(Z)V", "GetSetVideoStabilizationEnabled_ZHandler")]
			set {
				if (id_setVideoStabilizationEnabled_Z == IntPtr.Zero)
					id_setVideoStabilizationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setVideoStabilizationEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same exact-type test decides how the bool argument is delivered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setVideoStabilizationEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoStabilizationEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Callback for the array overload of setFallbackLensFacings. It has its own field because
		/// its JNI signature differs from the EnumSet setter's.
		/// </summary>
		static Delegate cb_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		static Delegate GetSetFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_Handler ()
		{
			if (cb_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == null)
				cb_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_);
			return cb_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		}

		/// <summary>
		/// Called when Java invokes the array overload on an instance of a managed subclass's Java
		/// type.
		/// </summary>
		static void n_SetFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fallbackLensFacings)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed LensFacing[] from the Java array without taking ownership
			// of its reference. The cast is needed because GetArray returns a general Array.
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing[] fallbackLensFacings = (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing[]) JNIEnv.GetArray (native_fallbackLensFacings, JniHandleOwnership.DoNotTransfer, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing));
			// Invokes the managed method, which a subclass may override.
			__this.SetFallbackLensFacings (fallbackLensFacings);
			// When the Java caller passed a non-null array, the managed elements are copied back
			// into it, so any element changes made by managed code are visible to Java. For a null
			// array, nothing is copied.
			if (fallbackLensFacings != null)
				JNIEnv.CopyArray (fallbackLensFacings, native_fallbackLensFacings);
		}

		/// <summary>
		/// ID for the signature ([Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V, where
		/// the leading [ marks a Java array of LensFacing.
		/// </summary>
		static IntPtr id_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='setFallbackLensFacings' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraFeatures.LensFacing[]']]"
		[Register ("setFallbackLensFacings", "([Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V", "GetSetFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_Handler")]
		public virtual unsafe void SetFallbackLensFacings (params global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing[] fallbackLensFacings)
		{
			// Looked up on first use, like the property IDs.
			if (id_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == IntPtr.Zero)
				id_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNIEnv.GetMethodID (class_ref, "setFallbackLensFacings", "([Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V");
			// NewArray creates a Java array holding the elements of the managed array. For
			// example, SetFallbackLensFacings(a, b) builds a two-element Java array.
			IntPtr native_fallbackLensFacings = JNIEnv.NewArray (fallbackLensFacings);
			// try/finally makes the copy-back and the local reference release run even if the Java
			// call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				// The argument slot holds the Java array's reference, not the managed array.
				__args [0] = new JValue (native_fallbackLensFacings);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setFallbackLensFacings_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallbackLensFacings", "([Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V"), __args);
			} finally {
				// For a non-null argument, the Java array's elements are copied back over the
				// managed ones and its local reference is deleted. With the params form, for
				// example SetFallbackLensFacings(a, b), the managed array is a temporary, so the
				// copy-back has no effect the caller can see. For a null argument, both steps are
				// skipped.
				if (fallbackLensFacings != null) {
					JNIEnv.CopyArray (native_fallbackLensFacings, fallbackLensFacings);
					JNIEnv.DeleteLocalRef (native_fallbackLensFacings);
				}
			}
		}

		/// <summary>
		/// Callback for setHighResolutionPictureSize, built on first request and then reused.
		/// </summary>
		static Delegate cb_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		static Delegate GetSetHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_Handler ()
		{
			if (cb_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ == null)
				cb_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_);
			return cb_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		}

		/// <summary>
		/// Called when Java invokes setHighResolutionPictureSize on a managed subclass's instance.
		/// </summary>
		static void n_SetHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_highResImageSize)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The size argument is rewrapped as CameraSize without taking ownership.
			global::AT.Zalnelix.Pelmerel.Camera.CameraSize highResImageSize = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (native_highResImageSize, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so a subclass override receives the size.
			__this.SetHighResolutionPictureSize (highResImageSize);
		}

		/// <summary>
		/// ID for the CameraSize argument form, filled on first use.
		/// </summary>
		static IntPtr id_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraConfig']/method[@name='setHighResolutionPictureSize' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraSize']]"
		[Register ("setHighResolutionPictureSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V", "GetSetHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_Handler")]
		public virtual unsafe void SetHighResolutionPictureSize (global::AT.Zalnelix.Pelmerel.Camera.CameraSize highResImageSize)
		{
			// Signature (Lat/zalnelix/pelmerel/camera/CameraSize;)V means one CameraSize argument
			// and no result.
			if (id_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ == IntPtr.Zero)
				id_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_ = JNIEnv.GetMethodID (class_ref, "setHighResolutionPictureSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V");
			// The stackalloc argument array is why this method is declared unsafe, as with the
			// property setters.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (highResImageSize);
			// Unlike the array overload, no new local reference is created here; the slot carries
			// the handle highResImageSize already has, so there is nothing to release afterwards.
			// The exact-type test picks virtual or nonvirtual dispatch as elsewhere.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (  Handle, id_setHighResolutionPictureSize_Lat_zalnelix_pelmerel_camera_CameraSize_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHighResolutionPictureSize", "(Lat/zalnelix/pelmerel/camera/CameraSize;)V"), __args);
		}

	}
}
