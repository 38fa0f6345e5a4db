/*
 * Wraps a Java visual-feedback configuration object so managed code can use it, forwarding each
 * property get/set and method call across JNI to the Java instance held in Handle. Each member
 * looks up the Java class reference and method or field ID it needs on first use and caches it in
 * a static field. When the runtime type is exactly this wrapper, members make a virtual Java call;
 * when a managed subclass exists, they make a nonvirtual call on the Java class instead. Paired n_
 * callbacks, reached through the handler methods named in each Register attribute, route Java-side
 * calls into the overridable managed members. The nested AnimationStyle and FeedbackStyle wrap
 * Java enums, reading constants from static fields and mapping ints and names through static Java
 * methods.
 */
using System;
using System.Text;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/VisualFeedbackConfig", DoNotGenerateAcw=true)]
	public class VisualFeedbackConfig : global::Java.Lang.Object {
		/// <summary>
		/// Cache slot for the Java class reference; it starts as IntPtr.Zero and class_ref fills it
		/// on first use, so later reads skip the class lookup.
		/// </summary>
		static IntPtr java_class_handle;
		/// <summary>
		/// Every member resolves its method IDs against this class reference, so this lookup is the
		/// first JNI step on every path, including the static handler setup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/VisualFeedbackConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this with ThresholdType; the members below compare
		/// against them to choose between virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Members compare GetType() with this value; equality means no managed subclass is
		/// involved, so a plain virtual Java call cannot loop back into a managed override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VisualFeedbackConfig); }
		}

		/// <summary>
		/// Used when an existing Java instance must be wrapped rather than created; transfer says
		/// whether this wrapper takes ownership of the incoming JNI reference.
		/// </summary>
		protected VisualFeedbackConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the method ID of the no-argument Java constructor; it is only used on the
		/// exact-type path, because subclasses are created by type and signature instead.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/constructor[@name='VisualFeedbackConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VisualFeedbackConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle at this point means the Java object already exists, for example
			// when Java created it and the runtime is only attaching this managed peer, so
			// creating a second instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the instance is created from the runtime type so that
				// the subclass's own Java class is instantiated rather than the base Java class.
				if (GetType () != typeof (VisualFeedbackConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split into Start and Finish; the handle is stored between the
					// two so that any Java callbacks into managed code during construction can
					// already find this peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Resolves the Java <init> method ID on the first base-type construction; later
				// constructions reuse the cached value.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to this wrapper, which keeps its
				// own reference to the Java object from then on.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for the two-argument Java constructor; like id_ctor it is filled on
		/// first use and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lorg_json_JSONObject_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/constructor[@name='VisualFeedbackConfig' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lorg/json/JSONObject;I)V", "")]
		public unsafe VisualFeedbackConfig (global::Org.Json.JSONObject jsonObject, int cutoutCornerRadius) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Arguments are placed in a stack buffer in the same order as the JNI signature,
				// an object followed by an int; swapping entries would no longer match the
				// signature.
				JValue* __args = stackalloc JValue [2];
				// The JSON object is passed by its Java reference and the int is passed by value;
				// the Java constructor decides how to read both.
				__args [0] = new JValue (jsonObject);
				__args [1] = new JValue (cutoutCornerRadius);
				// The subclass path passes the same argument buffer together with the signature
				// string, so both paths reach the same Java constructor with the same values.
				if (GetType () != typeof (VisualFeedbackConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONObject;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONObject;I)V", __args);
					return;
				}

				// The method ID is resolved against this wrapper's own Java class, so it is valid
				// only for the base-type path taken below.
				if (id_ctor_Lorg_json_JSONObject_I == IntPtr.Zero)
					id_ctor_Lorg_json_JSONObject_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONObject;I)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONObject_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONObject_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of the duration getter; it is built
		/// once and then reused for every registration.
		/// </summary>
		static Delegate cb_getAnimationDuration;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute, so this is how the runtime obtains the native
		/// callback; JNINativeWrapper wraps n_GetAnimationDuration so that managed exceptions are
		/// passed on to the Java caller.
		/// </summary>
		static Delegate GetGetAnimationDurationHandler ()
		{
			if (cb_getAnimationDuration == null)
				cb_getAnimationDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAnimationDuration);
			return cb_getAnimationDuration;
		}

		/// <summary>
		/// Entry point when Java code calls getAnimationDuration on an object whose managed type
		/// overrides the property.
		/// </summary>
		static int n_GetAnimationDuration (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed peer for the Java this reference; DoNotTransfer leaves
			// ownership of that reference with the Java caller.
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override supplies the value that Java
			// receives.
			return __this.AnimationDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java getAnimationDuration, resolved on first read.
		/// </summary>
		static IntPtr id_getAnimationDuration;
		/// <summary>
		/// Cached delegate for the setter callback; it follows the same create-once pattern as the
		/// getter delegate.
		/// </summary>
		static Delegate cb_setAnimationDuration_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute; builds the delegate that lets Java's
		/// setAnimationDuration reach the managed setter.
		/// </summary>
		static Delegate GetSetAnimationDuration_IHandler ()
		{
			if (cb_setAnimationDuration_I == null)
				cb_setAnimationDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAnimationDuration_I);
			return cb_setAnimationDuration_I;
		}

		/// <summary>
		/// Java passes the int directly, so no conversion is needed beyond looking up the managed
		/// peer.
		/// </summary>
		static void n_SetAnimationDuration_I (IntPtr jnienv, IntPtr native__this, int animationDuration)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnimationDuration = animationDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java setAnimationDuration, resolved on first write.
		/// </summary>
		static IntPtr id_setAnimationDuration_I;
		/// <summary>
		/// Reads and writes an int held on the Java object; the managed side keeps no copy, so
		/// every access is a JNI call.
		/// </summary>
		public virtual unsafe int AnimationDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getAnimationDuration' and count(parameter)=0]"
			[Register ("getAnimationDuration", "()I", "GetGetAnimationDurationHandler")]
			get {
			// The method ID is resolved here, before the try, and only when the cached value is
			// still zero.
			if (id_getAnimationDuration == IntPtr.Zero)
				id_getAnimationDuration = JNIEnv.GetMethodID (class_ref, "getAnimationDuration", "()I");
				try {

					// Exact type: a virtual call, so Java picks the implementation. Subclass: a
					// nonvirtual call on ThresholdClass, because a virtual call would be routed
					// back to the managed override and recurse. In that branch the method ID is
					// looked up again on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getAnimationDuration);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAnimationDuration", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setAnimationDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAnimationDuration", "(I)V", "GetSetAnimationDuration_IHandler")]
			set {
			// The setter caches its own method ID, separate from the getter's, because the two
			// have different names and signatures.
			if (id_setAnimationDuration_I == IntPtr.Zero)
				id_setAnimationDuration_I = JNIEnv.GetMethodID (class_ref, "setAnimationDuration", "(I)V");
				try {
					// A single int argument is boxed into a JValue so it matches the (I)V
					// signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter: a nonvirtual call for subclasses, so that
					// a managed override calling base does not recurse.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAnimationDuration_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimationDuration", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for isBeepOnResult; Java's boolean return is marshalled through
		/// the Func&lt;..., bool&gt; signature below.
		/// </summary>
		static Delegate cb_isBeepOnResult;
#pragma warning disable 0169
		static Delegate GetIsBeepOnResultHandler ()
		{
			if (cb_isBeepOnResult == null)
				cb_isBeepOnResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBeepOnResult);
			return cb_isBeepOnResult;
		}

		/// <summary>
		/// Called from Java for subclassed instances; it returns the managed BeepOnResult value as
		/// the Java boolean.
		/// </summary>
		static bool n_IsBeepOnResult (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BeepOnResult;
		}
#pragma warning restore 0169

		static Delegate cb_setBeepOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetBeepOnResult_ZHandler ()
		{
			if (cb_setBeepOnResult_Z == null)
				cb_setBeepOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBeepOnResult_Z);
			return cb_setBeepOnResult_Z;
		}

		/// <summary>
		/// Java's setBeepOnResult lands here and is forwarded to the overridable managed setter.
		/// </summary>
		static void n_SetBeepOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isBeepOnResult)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BeepOnResult = isBeepOnResult;
		}
#pragma warning restore 0169

		static IntPtr id_isBeepOnResult;
		static IntPtr id_setBeepOnResult_Z;
		/// <summary>
		/// A bool flag stored on the Java object; the Java getter is isBeepOnResult rather than
		/// get..., which is why the registered names differ from the int properties.
		/// </summary>
		public virtual unsafe bool BeepOnResult {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='isBeepOnResult' and count(parameter)=0]"
			[Register ("isBeepOnResult", "()Z", "GetIsBeepOnResultHandler")]
			get {
			if (id_isBeepOnResult == IntPtr.Zero)
				id_isBeepOnResult = JNIEnv.GetMethodID (class_ref, "isBeepOnResult", "()Z");
				try {

					// The Boolean variants of the JNI call are used so the result is read as a
					// Java boolean; the dispatch rule matches AnimationDuration.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isBeepOnResult);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBeepOnResult", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setBeepOnResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBeepOnResult", "(Z)V", "GetSetBeepOnResult_ZHandler")]
			set {
			if (id_setBeepOnResult_Z == IntPtr.Zero)
				id_setBeepOnResult_Z = JNIEnv.GetMethodID (class_ref, "setBeepOnResult", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBeepOnResult_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBeepOnResult", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getCornerRadiusInDp; this value is separate from the pixel value
		/// that GetCornerRadiusInPix obtains from Java.
		/// </summary>
		static Delegate cb_getCornerRadiusInDp;
#pragma warning disable 0169
		static Delegate GetGetCornerRadiusInDpHandler ()
		{
			if (cb_getCornerRadiusInDp == null)
				cb_getCornerRadiusInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCornerRadiusInDp);
			return cb_getCornerRadiusInDp;
		}

		static int n_GetCornerRadiusInDp (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property so a subclass override also controls what Java sees.
			return __this.CornerRadiusInDp;
		}
#pragma warning restore 0169

		static Delegate cb_setCornerRadiusInDp_I;
#pragma warning disable 0169
		static Delegate GetSetCornerRadiusInDp_IHandler ()
		{
			if (cb_setCornerRadiusInDp_I == null)
				cb_setCornerRadiusInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCornerRadiusInDp_I);
			return cb_setCornerRadiusInDp_I;
		}

		static void n_SetCornerRadiusInDp_I (IntPtr jnienv, IntPtr native__this, int cornerRadius)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CornerRadiusInDp = cornerRadius;
		}
#pragma warning restore 0169

		static IntPtr id_getCornerRadiusInDp;
		static IntPtr id_setCornerRadiusInDp_I;
		/// <summary>
		/// Radius as an int stored on the Java side; a pixel value is obtained separately through
		/// GetCornerRadiusInPix with a Context.
		/// </summary>
		public virtual unsafe int CornerRadiusInDp {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getCornerRadiusInDp' and count(parameter)=0]"
			[Register ("getCornerRadiusInDp", "()I", "GetGetCornerRadiusInDpHandler")]
			get {
			if (id_getCornerRadiusInDp == IntPtr.Zero)
				id_getCornerRadiusInDp = JNIEnv.GetMethodID (class_ref, "getCornerRadiusInDp", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCornerRadiusInDp);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCornerRadiusInDp", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setCornerRadiusInDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCornerRadiusInDp", "(I)V", "GetSetCornerRadiusInDp_IHandler")]
			set {
			if (id_setCornerRadiusInDp_I == IntPtr.Zero)
				id_setCornerRadiusInDp_I = JNIEnv.GetMethodID (class_ref, "setCornerRadiusInDp", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCornerRadiusInDp_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCornerRadiusInDp", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getFillColor, which returns the colour as a plain int.
		/// </summary>
		static Delegate cb_getFillColor;
#pragma warning disable 0169
		static Delegate GetGetFillColorHandler ()
		{
			if (cb_getFillColor == null)
				cb_getFillColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFillColor);
			return cb_getFillColor;
		}

		static int n_GetFillColor (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int colour is returned unchanged; any packing of colour channels into the int is
			// decided on the Java side.
			return __this.FillColor;
		}
#pragma warning restore 0169

		static Delegate cb_setFillColor_I;
#pragma warning disable 0169
		static Delegate GetSetFillColor_IHandler ()
		{
			if (cb_setFillColor_I == null)
				cb_setFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFillColor_I);
			return cb_setFillColor_I;
		}

		static void n_SetFillColor_I (IntPtr jnienv, IntPtr native__this, int fillColor)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FillColor = fillColor;
		}
#pragma warning restore 0169

		static IntPtr id_getFillColor;
		static IntPtr id_setFillColor_I;
		/// <summary>
		/// Int colour stored on the Java object; FillColorString is a separate Java-side property,
		/// and this wrapper does not keep the two in sync.
		/// </summary>
		public virtual unsafe int FillColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getFillColor' and count(parameter)=0]"
			[Register ("getFillColor", "()I", "GetGetFillColorHandler")]
			get {
			if (id_getFillColor == IntPtr.Zero)
				id_getFillColor = JNIEnv.GetMethodID (class_ref, "getFillColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFillColor);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFillColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFillColor", "(I)V", "GetSetFillColor_IHandler")]
			set {
			if (id_setFillColor_I == IntPtr.Zero)
				id_setFillColor_I = JNIEnv.GetMethodID (class_ref, "setFillColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFillColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFillColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getFillColorString; it returns an IntPtr because a Java string
		/// crosses JNI as an object reference.
		/// </summary>
		static Delegate cb_getFillColorString;
#pragma warning disable 0169
		static Delegate GetGetFillColorStringHandler ()
		{
			if (cb_getFillColorString == null)
				cb_getFillColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillColorString);
			return cb_getFillColorString;
		}

		static IntPtr n_GetFillColorString (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string local reference from the managed value, and that
			// reference is what the Java caller receives.
			return JNIEnv.NewString (__this.FillColorString);
		}
#pragma warning restore 0169

		static Delegate cb_setFillColorString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFillColorString_Ljava_lang_String_Handler ()
		{
			if (cb_setFillColorString_Ljava_lang_String_ == null)
				cb_setFillColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillColorString_Ljava_lang_String_);
			return cb_setFillColorString_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes its string as a reference, which is converted to a managed string before the
		/// setter runs.
		/// </summary>
		static void n_SetFillColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fillColorString)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the incoming reference belongs to the Java caller; this method
			// must not release it.
			string fillColorString = JNIEnv.GetString (native_fillColorString, JniHandleOwnership.DoNotTransfer);
			__this.FillColorString = fillColorString;
		}
#pragma warning restore 0169

		static IntPtr id_getFillColorString;
		static IntPtr id_setFillColorString_Ljava_lang_String_;
		/// <summary>
		/// String form of the fill colour, converted between Java and managed strings on every
		/// access.
		/// </summary>
		public virtual unsafe string FillColorString {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getFillColorString' and count(parameter)=0]"
			[Register ("getFillColorString", "()Ljava/lang/String;", "GetGetFillColorStringHandler")]
			get {
			if (id_getFillColorString == IntPtr.Zero)
				id_getFillColorString = JNIEnv.GetMethodID (class_ref, "getFillColorString", "()Ljava/lang/String;");
				try {

					// CallObjectMethod returns a new local reference to the Java string;
					// TransferLocalRef lets GetString release it after copying the characters into
					// a managed string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFillColorString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFillColorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setFillColorString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFillColorString", "(Ljava/lang/String;)V", "GetSetFillColorString_Ljava_lang_String_Handler")]
			set {
			if (id_setFillColorString_Ljava_lang_String_ == IntPtr.Zero)
				id_setFillColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFillColorString", "(Ljava/lang/String;)V");
				// The managed value is converted to a Java string before the try, so the finally
				// block always has a reference to release.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFillColorString_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFillColorString", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the temporary Java string even when the call throws, so repeated
					// writes do not pile up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getRedrawTimeout; it is built once on first request and then
		/// cached.
		/// </summary>
		static Delegate cb_getRedrawTimeout;
#pragma warning disable 0169
		static Delegate GetGetRedrawTimeoutHandler ()
		{
			if (cb_getRedrawTimeout == null)
				cb_getRedrawTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRedrawTimeout);
			return cb_getRedrawTimeout;
		}

		static int n_GetRedrawTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed property so an overriding subclass can supply the timeout
			// seen by Java.
			return __this.RedrawTimeout;
		}
#pragma warning restore 0169

		static Delegate cb_setRedrawTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetRedrawTimeout_IHandler ()
		{
			if (cb_setRedrawTimeout_I == null)
				cb_setRedrawTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRedrawTimeout_I);
			return cb_setRedrawTimeout_I;
		}

		static void n_SetRedrawTimeout_I (IntPtr jnienv, IntPtr native__this, int redrawTimeout)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RedrawTimeout = redrawTimeout;
		}
#pragma warning restore 0169

		static IntPtr id_getRedrawTimeout;
		static IntPtr id_setRedrawTimeout_I;
		/// <summary>
		/// Int timeout stored on the Java object; its unit is decided by the Java implementation,
		/// and this wrapper only passes the number through.
		/// </summary>
		public virtual unsafe int RedrawTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getRedrawTimeout' and count(parameter)=0]"
			[Register ("getRedrawTimeout", "()I", "GetGetRedrawTimeoutHandler")]
			get {
			if (id_getRedrawTimeout == IntPtr.Zero)
				id_getRedrawTimeout = JNIEnv.GetMethodID (class_ref, "getRedrawTimeout", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getRedrawTimeout);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRedrawTimeout", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setRedrawTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRedrawTimeout", "(I)V", "GetSetRedrawTimeout_IHandler")]
			set {
			if (id_setRedrawTimeout_I == IntPtr.Zero)
				id_setRedrawTimeout_I = JNIEnv.GetMethodID (class_ref, "setRedrawTimeout", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRedrawTimeout_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRedrawTimeout", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getStrokeColor, paired with setStrokeColor below.
		/// </summary>
		static Delegate cb_getStrokeColor;
#pragma warning disable 0169
		static Delegate GetGetStrokeColorHandler ()
		{
			if (cb_getStrokeColor == null)
				cb_getStrokeColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStrokeColor);
			return cb_getStrokeColor;
		}

		static int n_GetStrokeColor (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StrokeColor;
		}
#pragma warning restore 0169

		static Delegate cb_setStrokeColor_I;
#pragma warning disable 0169
		static Delegate GetSetStrokeColor_IHandler ()
		{
			if (cb_setStrokeColor_I == null)
				cb_setStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStrokeColor_I);
			return cb_setStrokeColor_I;
		}

		/// <summary>
		/// The Java parameter here is named color rather than strokeColor; it is still forwarded
		/// unchanged to StrokeColor.
		/// </summary>
		static void n_SetStrokeColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrokeColor = color;
		}
#pragma warning restore 0169

		static IntPtr id_getStrokeColor;
		static IntPtr id_setStrokeColor_I;
		/// <summary>
		/// Int stroke colour on the Java object, with the same dispatch and caching pattern as
		/// FillColor.
		/// </summary>
		public virtual unsafe int StrokeColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getStrokeColor' and count(parameter)=0]"
			[Register ("getStrokeColor", "()I", "GetGetStrokeColorHandler")]
			get {
			if (id_getStrokeColor == IntPtr.Zero)
				id_getStrokeColor = JNIEnv.GetMethodID (class_ref, "getStrokeColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getStrokeColor);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrokeColor", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setStrokeColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler")]
			set {
			if (id_setStrokeColor_I == IntPtr.Zero)
				id_setStrokeColor_I = JNIEnv.GetMethodID (class_ref, "setStrokeColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setStrokeColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrokeColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getStrokeColorString; like the fill-colour string it returns a
		/// Java string reference.
		/// </summary>
		static Delegate cb_getStrokeColorString;
#pragma warning disable 0169
		static Delegate GetGetStrokeColorStringHandler ()
		{
			if (cb_getStrokeColorString == null)
				cb_getStrokeColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStrokeColorString);
			return cb_getStrokeColorString;
		}

		static IntPtr n_GetStrokeColorString (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned local reference becomes the Java caller's result; nothing is released
			// here because ownership passes to Java.
			return JNIEnv.NewString (__this.StrokeColorString);
		}
#pragma warning restore 0169

		static Delegate cb_setStrokeColorString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetStrokeColorString_Ljava_lang_String_Handler ()
		{
			if (cb_setStrokeColorString_Ljava_lang_String_ == null)
				cb_setStrokeColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStrokeColorString_Ljava_lang_String_);
			return cb_setStrokeColorString_Ljava_lang_String_;
		}

		static void n_SetStrokeColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strokeColorString)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the borrowed Java string without taking ownership, then assigns it through
			// the overridable setter.
			string strokeColorString = JNIEnv.GetString (native_strokeColorString, JniHandleOwnership.DoNotTransfer);
			__this.StrokeColorString = strokeColorString;
		}
#pragma warning restore 0169

		static IntPtr id_getStrokeColorString;
		static IntPtr id_setStrokeColorString_Ljava_lang_String_;
		/// <summary>
		/// String form of the stroke colour; each read copies a new managed string out of Java.
		/// </summary>
		public virtual unsafe string StrokeColorString {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getStrokeColorString' and count(parameter)=0]"
			[Register ("getStrokeColorString", "()Ljava/lang/String;", "GetGetStrokeColorStringHandler")]
			get {
			if (id_getStrokeColorString == IntPtr.Zero)
				id_getStrokeColorString = JNIEnv.GetMethodID (class_ref, "getStrokeColorString", "()Ljava/lang/String;");
				try {

					// The local reference from the call is released by GetString once it has been
					// converted, on both dispatch paths.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getStrokeColorString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrokeColorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setStrokeColorString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setStrokeColorString", "(Ljava/lang/String;)V", "GetSetStrokeColorString_Ljava_lang_String_Handler")]
			set {
			if (id_setStrokeColorString_Ljava_lang_String_ == IntPtr.Zero)
				id_setStrokeColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setStrokeColorString", "(Ljava/lang/String;)V");
				// A temporary Java string is made for the argument and is owned by this method
				// until the finally block releases it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setStrokeColorString_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrokeColorString", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs on both the normal and the exception path, so the temporary Java string
					// never outlives this setter call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getStrokeWidthInDp; it is kept apart from the pixel variant
		/// GetStrokeWidthInPix.
		/// </summary>
		static Delegate cb_getStrokeWidthInDp;
#pragma warning disable 0169
		static Delegate GetGetStrokeWidthInDpHandler ()
		{
			if (cb_getStrokeWidthInDp == null)
				cb_getStrokeWidthInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStrokeWidthInDp);
			return cb_getStrokeWidthInDp;
		}

		static int n_GetStrokeWidthInDp (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the overridable managed value to the Java caller.
			return __this.StrokeWidthInDp;
		}
#pragma warning restore 0169

		static Delegate cb_setStrokeWidthInDp_I;
#pragma warning disable 0169
		static Delegate GetSetStrokeWidthInDp_IHandler ()
		{
			if (cb_setStrokeWidthInDp_I == null)
				cb_setStrokeWidthInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStrokeWidthInDp_I);
			return cb_setStrokeWidthInDp_I;
		}

		static void n_SetStrokeWidthInDp_I (IntPtr jnienv, IntPtr native__this, int strokeWidthInDp)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrokeWidthInDp = strokeWidthInDp;
		}
#pragma warning restore 0169

		static IntPtr id_getStrokeWidthInDp;
		static IntPtr id_setStrokeWidthInDp_I;
		/// <summary>
		/// Int width stored on the Java object; GetStrokeWidthInPix asks Java for a Context-based
		/// value instead.
		/// </summary>
		public virtual unsafe int StrokeWidthInDp {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getStrokeWidthInDp' and count(parameter)=0]"
			[Register ("getStrokeWidthInDp", "()I", "GetGetStrokeWidthInDpHandler")]
			get {
			if (id_getStrokeWidthInDp == IntPtr.Zero)
				id_getStrokeWidthInDp = JNIEnv.GetMethodID (class_ref, "getStrokeWidthInDp", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getStrokeWidthInDp);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrokeWidthInDp", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setStrokeWidthInDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStrokeWidthInDp", "(I)V", "GetSetStrokeWidthInDp_IHandler")]
			set {
			if (id_setStrokeWidthInDp_I == IntPtr.Zero)
				id_setStrokeWidthInDp_I = JNIEnv.GetMethodID (class_ref, "setStrokeWidthInDp", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setStrokeWidthInDp_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrokeWidthInDp", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for isVibrateOnResult, a boolean flag paired with BeepOnResult.
		/// </summary>
		static Delegate cb_isVibrateOnResult;
#pragma warning disable 0169
		static Delegate GetIsVibrateOnResultHandler ()
		{
			if (cb_isVibrateOnResult == null)
				cb_isVibrateOnResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVibrateOnResult);
			return cb_isVibrateOnResult;
		}

		static bool n_IsVibrateOnResult (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VibrateOnResult;
		}
#pragma warning restore 0169

		static Delegate cb_setVibrateOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetVibrateOnResult_ZHandler ()
		{
			if (cb_setVibrateOnResult_Z == null)
				cb_setVibrateOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVibrateOnResult_Z);
			return cb_setVibrateOnResult_Z;
		}

		static void n_SetVibrateOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isVibrateOnResult)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's setVibrateOnResult is forwarded to the managed setter so that subclass
			// overrides apply.
			__this.VibrateOnResult = isVibrateOnResult;
		}
#pragma warning restore 0169

		static IntPtr id_isVibrateOnResult;
		static IntPtr id_setVibrateOnResult_Z;
		/// <summary>
		/// Bool flag held on the Java object; like BeepOnResult it uses the is... getter name in
		/// the JNI registration.
		/// </summary>
		public virtual unsafe bool VibrateOnResult {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='isVibrateOnResult' and count(parameter)=0]"
			[Register ("isVibrateOnResult", "()Z", "GetIsVibrateOnResultHandler")]
			get {
			if (id_isVibrateOnResult == IntPtr.Zero)
				id_isVibrateOnResult = JNIEnv.GetMethodID (class_ref, "isVibrateOnResult", "()Z");
				try {

					// Boolean JNI call variants; the subclass path again uses a nonvirtual call to
					// avoid calling back into the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isVibrateOnResult);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVibrateOnResult", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setVibrateOnResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setVibrateOnResult", "(Z)V", "GetSetVibrateOnResult_ZHandler")]
			set {
			if (id_setVibrateOnResult_Z == IntPtr.Zero)
				id_setVibrateOnResult_Z = JNIEnv.GetMethodID (class_ref, "setVibrateOnResult", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setVibrateOnResult_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateOnResult", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getAnimationStyle; the result crosses JNI as an object reference
		/// to the nested enum.
		/// </summary>
		static Delegate cb_getAnimationStyle;
#pragma warning disable 0169
		static Delegate GetGetAnimationStyleHandler ()
		{
			if (cb_getAnimationStyle == null)
				cb_getAnimationStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnimationStyle);
			return cb_getAnimationStyle;
		}

		static IntPtr n_GetAnimationStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed enum wrapper is turned into a new local JNI reference, which is what
			// Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetAnimationStyle ());
		}
#pragma warning restore 0169

		static IntPtr id_getAnimationStyle;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getAnimationStyle' and count(parameter)=0]"
		[Register ("getAnimationStyle", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;", "GetGetAnimationStyleHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle GetAnimationStyle ()
		{
			// Method ID of getAnimationStyle, resolved once using the nested enum type in the
			// return signature.
			if (id_getAnimationStyle == IntPtr.Zero)
				id_getAnimationStyle = JNIEnv.GetMethodID (class_ref, "getAnimationStyle", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
			try {

				// Wraps the returned Java enum constant in its managed AnimationStyle peer, taking
				// over the local reference the call produced.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.CallObjectMethod (Handle, id_getAnimationStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAnimationStyle", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getCornerRadiusInPix; its Func has an extra IntPtr for the Context
		/// argument.
		/// </summary>
		static Delegate cb_getCornerRadiusInPix_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetCornerRadiusInPix_Landroid_content_Context_Handler ()
		{
			if (cb_getCornerRadiusInPix_Landroid_content_Context_ == null)
				cb_getCornerRadiusInPix_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCornerRadiusInPix_Landroid_content_Context_);
			return cb_getCornerRadiusInPix_Landroid_content_Context_;
		}

		static int n_GetCornerRadiusInPix_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context arrives as a borrowed Java reference and is wrapped with DoNotTransfer,
			// so the Java caller keeps ownership.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method, so an override can compute the pixel value
			// differently for Java callers.
			return __this.GetCornerRadiusInPix (context);
		}
#pragma warning restore 0169

		static IntPtr id_getCornerRadiusInPix_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getCornerRadiusInPix' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getCornerRadiusInPix", "(Landroid/content/Context;)I", "GetGetCornerRadiusInPix_Landroid_content_Context_Handler")]
		public virtual unsafe int GetCornerRadiusInPix (global::Android.Content.Context context)
		{
			// Resolves the method ID whose signature takes an android.content.Context and returns
			// an int.
			if (id_getCornerRadiusInPix_Landroid_content_Context_ == IntPtr.Zero)
				id_getCornerRadiusInPix_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCornerRadiusInPix", "(Landroid/content/Context;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Context is passed by its Java reference; the Java method computes the
				// result, and this wrapper only forwards the argument.
				__args [0] = new JValue (context);
				// The result is stored before returning so that both dispatch branches share one
				// return point inside the try.
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_getCornerRadiusInPix_Landroid_content_Context_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCornerRadiusInPix", "(Landroid/content/Context;)I"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getFeedbackStyle, which returns the FeedbackStyle enum object.
		/// </summary>
		static Delegate cb_getFeedbackStyle;
#pragma warning disable 0169
		static Delegate GetGetFeedbackStyleHandler ()
		{
			if (cb_getFeedbackStyle == null)
				cb_getFeedbackStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeedbackStyle);
			return cb_getFeedbackStyle;
		}

		static IntPtr n_GetFeedbackStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed enum to a local reference handed to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetFeedbackStyle ());
		}
#pragma warning restore 0169

		static IntPtr id_getFeedbackStyle;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getFeedbackStyle' and count(parameter)=0]"
		[Register ("getFeedbackStyle", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;", "GetGetFeedbackStyleHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle GetFeedbackStyle ()
		{
			// Method ID of getFeedbackStyle, cached after the first call.
			if (id_getFeedbackStyle == IntPtr.Zero)
				id_getFeedbackStyle = JNIEnv.GetMethodID (class_ref, "getFeedbackStyle", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
			try {

				// The returned constant is wrapped with TransferLocalRef, so the wrapper owns the
				// reference the call created.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.CallObjectMethod (Handle, id_getFeedbackStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFeedbackStyle", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getStrokeWidthInPix, with the same shape as the corner-radius
		/// pixel callback.
		/// </summary>
		static Delegate cb_getStrokeWidthInPix_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetStrokeWidthInPix_Landroid_content_Context_Handler ()
		{
			if (cb_getStrokeWidthInPix_Landroid_content_Context_ == null)
				cb_getStrokeWidthInPix_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetStrokeWidthInPix_Landroid_content_Context_);
			return cb_getStrokeWidthInPix_Landroid_content_Context_;
		}

		static int n_GetStrokeWidthInPix_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Java's call is answered by the overridable managed method, with the wrapped Context
			// passed through.
			return __this.GetStrokeWidthInPix (context);
		}
#pragma warning restore 0169

		static IntPtr id_getStrokeWidthInPix_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='getStrokeWidthInPix' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getStrokeWidthInPix", "(Landroid/content/Context;)I", "GetGetStrokeWidthInPix_Landroid_content_Context_Handler")]
		public virtual unsafe int GetStrokeWidthInPix (global::Android.Content.Context context)
		{
			// Method ID for the Context-taking stroke-width method, resolved on first use.
			if (id_getStrokeWidthInPix_Landroid_content_Context_ == IntPtr.Zero)
				id_getStrokeWidthInPix_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getStrokeWidthInPix", "(Landroid/content/Context;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_getStrokeWidthInPix_Landroid_content_Context_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrokeWidthInPix", "(Landroid/content/Context;)I"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for setAnimationStyle; the enum argument arrives as an IntPtr object
		/// reference.
		/// </summary>
		static Delegate cb_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_;
#pragma warning disable 0169
		static Delegate GetSetAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_Handler ()
		{
			if (cb_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_ == null)
				cb_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_);
			return cb_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_;
		}

		static void n_SetAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animationStyle)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming enum reference is wrapped without taking ownership, then passed to the
			// virtual setter.
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle animationStyle = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (native_animationStyle, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimationStyle (animationStyle);
		}
#pragma warning restore 0169

		static IntPtr id_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setAnimationStyle' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig.AnimationStyle']]"
		[Register ("setAnimationStyle", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;)V", "GetSetAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_Handler")]
		public virtual unsafe void SetAnimationStyle (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle animationStyle)
		{
			// Method ID of setAnimationStyle; it is the only setter path for the animation style,
			// as there is no property pair for it.
			if (id_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_ == IntPtr.Zero)
				id_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_ = JNIEnv.GetMethodID (class_ref, "setAnimationStyle", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The enum wrapper is passed as its Java reference, so Java receives the same enum
				// constant object the caller supplied.
				__args [0] = new JValue (animationStyle);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAnimationStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_AnimationStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimationStyle", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for setFeedbackStyle, which mirrors the animation-style setter.
		/// </summary>
		static Delegate cb_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_;
#pragma warning disable 0169
		static Delegate GetSetFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_Handler ()
		{
			if (cb_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ == null)
				cb_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_);
			return cb_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_;
		}

		static void n_SetFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feedbackStyle)
		{
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle feedbackStyle = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (native_feedbackStyle, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's setFeedbackStyle to the managed virtual method so subclasses can
			// intercept it.
			__this.SetFeedbackStyle (feedbackStyle);
		}
#pragma warning restore 0169

		static IntPtr id_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig']/method[@name='setFeedbackStyle' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig.FeedbackStyle']]"
		[Register ("setFeedbackStyle", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;)V", "GetSetFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_Handler")]
		public virtual unsafe void SetFeedbackStyle (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle feedbackStyle)
		{
			// Method ID of setFeedbackStyle, cached on first use.
			if (id_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ == IntPtr.Zero)
				id_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ = JNIEnv.GetMethodID (class_ref, "setFeedbackStyle", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The FeedbackStyle constant is passed by reference in a one-element argument
				// buffer.
				__args [0] = new JValue (feedbackStyle);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setFeedbackStyle_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFeedbackStyle", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']"
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle", DoNotGenerateAcw=true)]
		public sealed class AnimationStyle : global::Java.Lang.Enum {
			/// <summary>
			/// One cached field ID per enum constant; each is resolved the first time its property
			/// is read.
			/// </summary>
			static IntPtr BLINK_jfieldId;
			static IntPtr KITT_jfieldId;
			static IntPtr PULSE_jfieldId;
			static IntPtr PULSE_RANDOM_jfieldId;
			static IntPtr RESIZE_jfieldId;
			static IntPtr TRAVERSE_MULTI_jfieldId;
			static IntPtr TRAVERSE_SINGLE_jfieldId;
			/// <summary>
			/// The new modifier hides a same-named inherited member, so this enum looks up and
			/// caches its own Java class rather than another type's.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested Java class by its binary name, with the $ separator, and caches
			/// it in java_class_handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the base Java.Lang.Object machinery; here it is simply this enum's own
			/// class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies this exact wrapper type; because the class is sealed, no subclass can
			/// make it differ.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (AnimationStyle); }
			}

			/// <summary>
			/// Internal, so only the runtime and this assembly wrap existing Java enum constants;
			/// managed code cannot construct new ones.
			/// </summary>
			internal AnimationStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Method ID of the Java getValue, cached after the first read of Value.
			/// </summary>
			static IntPtr id_getValue;
			/// <summary>
			/// The int associated with the constant, as reported by the Java enum's getValue
			/// method.
			/// </summary>
			public int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// There is no virtual/nonvirtual branch here: the class is sealed, so no
					// managed override can exist and a plain virtual call cannot recurse.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='BLINK']"
			[Register ("BLINK")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle Blink {
				get {
					// Each constant property resolves its static field ID once and then reads the
					// field on every access.
					if (BLINK_jfieldId == IntPtr.Zero)
						BLINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BLINK", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					// Reading the static field gives a local reference to the Java constant, which
					// is wrapped and owned by the returned object.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, BLINK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='KITT']"
			[Register ("KITT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle Kitt {
				get {
					// Same pattern as Blink: a cached field ID and then a fresh static-field read
					// on each access.
					if (KITT_jfieldId == IntPtr.Zero)
						KITT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KITT", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, KITT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='PULSE']"
			[Register ("PULSE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle Pulse {
				get {
					// The field signature names the enum's own type, so the field is resolved as
					// an AnimationStyle reference.
					if (PULSE_jfieldId == IntPtr.Zero)
						PULSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULSE", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, PULSE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='PULSE_RANDOM']"
			[Register ("PULSE_RANDOM")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle PulseRandom {
				get {
					// The Java field name PULSE_RANDOM maps to the managed property PulseRandom;
					// the names must match exactly for the lookup to succeed.
					if (PULSE_RANDOM_jfieldId == IntPtr.Zero)
						PULSE_RANDOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULSE_RANDOM", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, PULSE_RANDOM_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='RESIZE']"
			[Register ("RESIZE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle Resize {
				get {
					// Cached on first access; later reads of Resize skip the field-ID lookup.
					if (RESIZE_jfieldId == IntPtr.Zero)
						RESIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESIZE", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, RESIZE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='TRAVERSE_MULTI']"
			[Register ("TRAVERSE_MULTI")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle TraverseMulti {
				get {
					// The Java name TRAVERSE_MULTI is used verbatim in the lookup; renaming the
					// Java field would break this access.
					if (TRAVERSE_MULTI_jfieldId == IntPtr.Zero)
						TRAVERSE_MULTI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRAVERSE_MULTI", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, TRAVERSE_MULTI_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/field[@name='TRAVERSE_SINGLE']"
			[Register ("TRAVERSE_SINGLE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle TraverseSingle {
				get {
					// The last of the seven constants; each returned wrapper takes over the local
					// reference from the field read.
					if (TRAVERSE_SINGLE_jfieldId == IntPtr.Zero)
						TRAVERSE_SINGLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRAVERSE_SINGLE", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.GetStaticObjectField (class_ref, TRAVERSE_SINGLE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Method ID of the static Java fromInt, used to turn an int back into a constant.
			/// </summary>
			static IntPtr id_fromInt_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle FromInt (int style)
			{
				// GetStaticMethodID is used because fromInt is static on the enum class; no
				// instance handle is involved.
				if (id_fromInt_I == IntPtr.Zero)
					id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (style);
				// Whichever constant Java returns for the given int is wrapped; how unmatched
				// values are handled is decided by the Java method.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Method ID of the Java enum's static valueOf, which looks up a constant by its
			/// declared name.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
				// The managed name becomes a temporary Java string that this method owns until the
				// finally block runs.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// The name must match a Java constant exactly, for example "PULSE_RANDOM" and
					// not the managed name PulseRandom; for a name that matches no constant,
					// Java's enum valueOf throws.
					global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the temporary Java string on both the success and the exception path.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Method ID of the static values method, which returns every constant in declaration
			/// order.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.AnimationStyle']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$AnimationStyle;");
				// GetArray copies the Java array into a managed AnimationStyle array, taking over
				// the array's local reference.
				return (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.AnimationStyle));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']"
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle", DoNotGenerateAcw=true)]
		public sealed class FeedbackStyle : global::Java.Lang.Enum {
			/// <summary>
			/// Field IDs for the four FeedbackStyle constants, each filled on the first read of its
			/// property.
			/// </summary>
			static IntPtr CONTOUR_POINT_jfieldId;
			static IntPtr CONTOUR_RECT_jfieldId;
			static IntPtr CONTOUR_UNDERLINE_jfieldId;
			static IntPtr RECT_jfieldId;
			/// <summary>
			/// As in AnimationStyle, new hides a same-named inherited member so this class resolves
			/// its own Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// Looks up the nested FeedbackStyle class by its $-separated binary name and
					// caches the result in java_class_handle.
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FeedbackStyle); }
			}

			/// <summary>
			/// Only the runtime and this assembly can wrap Java constants, which keeps the managed
			/// side tied to the Java enum's fixed set.
			/// </summary>
			internal FeedbackStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_getValue;
			/// <summary>
			/// The int attached to the constant, obtained from the Java getValue method.
			/// </summary>
			public int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Always a direct virtual call, as the sealed class leaves no managed subclass
					// to dispatch around.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/field[@name='CONTOUR_POINT']"
			[Register ("CONTOUR_POINT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle ContourPoint {
				get {
					// Field ID for CONTOUR_POINT, resolved once; the returned wrapper owns the
					// local reference from the field read.
					if (CONTOUR_POINT_jfieldId == IntPtr.Zero)
						CONTOUR_POINT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTOUR_POINT", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.GetStaticObjectField (class_ref, CONTOUR_POINT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/field[@name='CONTOUR_RECT']"
			[Register ("CONTOUR_RECT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle ContourRect {
				get {
					// The same static-field pattern applies to CONTOUR_RECT.
					if (CONTOUR_RECT_jfieldId == IntPtr.Zero)
						CONTOUR_RECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTOUR_RECT", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.GetStaticObjectField (class_ref, CONTOUR_RECT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/field[@name='CONTOUR_UNDERLINE']"
			[Register ("CONTOUR_UNDERLINE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle ContourUnderline {
				get {
					// Cached field ID for CONTOUR_UNDERLINE, resolved against the FeedbackStyle
					// class reference.
					if (CONTOUR_UNDERLINE_jfieldId == IntPtr.Zero)
						CONTOUR_UNDERLINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTOUR_UNDERLINE", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.GetStaticObjectField (class_ref, CONTOUR_UNDERLINE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/field[@name='RECT']"
			[Register ("RECT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle Rect {
				get {
					// RECT is resolved the same way, with the enum's own type as the field
					// signature.
					if (RECT_jfieldId == IntPtr.Zero)
						RECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RECT", "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.GetStaticObjectField (class_ref, RECT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Method ID of the static Java fromInt for FeedbackStyle; it is separate from
			/// AnimationStyle's, because each class caches its own.
			/// </summary>
			static IntPtr id_fromInt_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle FromInt (int style)
			{
				if (id_fromInt_I == IntPtr.Zero)
					id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (style);
				// The int is passed to Java and the returned constant is wrapped; the
				// int-to-constant mapping lives entirely in the Java method.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Method ID of the static Java fromString; its signature takes a FeedbackStyle and
			/// returns an int.
			/// </summary>
			static IntPtr id_fromString_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig.FeedbackStyle']]"
			[Register ("fromString", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;)I", "")]
			public static unsafe int FromString (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle style)
			{
				if (id_fromString_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ == IntPtr.Zero)
					id_fromString_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;)I");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (style);
				// Despite its name, this method passes an enum constant rather than a string to
				// Java and returns the int the Java method computes for it.
				return JNIEnv.CallStaticIntMethod (class_ref, id_fromString_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_FeedbackStyle_, __args);
			}

			/// <summary>
			/// Method ID of valueOf for FeedbackStyle, which looks a constant up by its Java name.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
				// Temporary Java string for the name; it is owned here and released in the finally
				// block.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// The name must be a Java constant name such as "CONTOUR_RECT"; for a name
					// that matches no constant, Java's enum valueOf throws.
					global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The temporary string is released whether valueOf returns or throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Method ID of the static values method for FeedbackStyle.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='VisualFeedbackConfig.FeedbackStyle']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig$FeedbackStyle;");
				// The Java array of all four constants is copied into a managed array, and its
				// local reference is released after the copy.
				return (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig.FeedbackStyle));
			}
		}
	}
}
