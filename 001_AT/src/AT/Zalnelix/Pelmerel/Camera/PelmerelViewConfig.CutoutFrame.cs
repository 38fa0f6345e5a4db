/*
 * Exposes a Java-side camera view configuration object to C# as a set of cutout-frame properties
 * (offsets, colours, colour strings, ratio, stroke width, size) plus a default lens-facing
 * callback. Each property works in two directions. Its getter and setter call the matching Java
 * accessor through JNI on the object's Handle. A static handler method builds and caches a
 * delegate for an n_ callback, through which Java invokes the C# property on the managed peer, so
 * a C# subclass can override behaviour that Java then sees. Every accessor resolves its JNI method
 * ID lazily and caches it in a static id_ field before the first call.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Graphics;

namespace AT.Zalnelix.Pelmerel.Camera
{
    public partial class PelmerelViewConfig
    {

		/// <summary>
		/// Callback entered from Java for setCutoutOffsetX. The int arrives unchanged and is routed
		/// through the C# property, so a subclass override of the CutoutOffsetX setter runs even
		/// when Java makes the call.
		/// </summary>
		static void n_SetCutoutOffsetX_I (IntPtr jnienv, IntPtr native__this, int cutoutOffsetX)
		{
			// DoNotTransfer keeps the incoming reference owned by the JNI caller, so this lookup
			// only finds the existing managed peer and must not release the handle.
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutOffsetX = cutoutOffsetX;
		}

		/// <summary>
		/// Registered as the Java pair getCutoutOffsetX/setCutoutOffsetX. The third Register
		/// argument names the static method that supplies the callback delegate, which lets Java
		/// dispatch reach this virtual property.
		/// </summary>
		public virtual unsafe int CutoutOffsetX {
			[Register ("getCutoutOffsetX", "()I", "GetGetCutoutOffsetXHandler")]
			get {
				// The method ID depends only on class_ref and the signature, so it is looked up
				// once and cached. Later calls skip the GetMethodID lookup while the field is
				// non-zero.
				if (id_getCutoutOffsetX == IntPtr.Zero)
					id_getCutoutOffsetX = JNIEnv.GetMethodID (class_ref, "getCutoutOffsetX", "()I");
				// An exact match with ThresholdType means the object is the bound type itself, so
				// an ordinary virtual Java call is correct. For a C# subclass the call falls
				// through to the nonvirtual branch below.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCutoutOffsetX);
				// A nonvirtual call runs the Java implementation on ThresholdClass directly. A
				// virtual call here from a subclass override calling base would go to Java, which
				// would dispatch back into the override and recurse without end. This method ID is
				// looked up on every call rather than cached.
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutOffsetX", "()I"));
			}
			[Register ("setCutoutOffsetX", "(I)V", "GetSetCutoutOffsetX_IHandler")]
			set {
				if (id_setCutoutOffsetX_I == IntPtr.Zero)
					id_setCutoutOffsetX_I = JNIEnv.GetMethodID (class_ref, "setCutoutOffsetX", "(I)V");
				// One JValue on the stack carries the single int argument that the (I)V signature
				// expects. It needs no heap allocation or cleanup, which is why the property is
				// marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same routing rule as the getter: a virtual call for the exact bound type,
				// otherwise a nonvirtual call so that base setter calls from an override cannot
				// loop back through Java.
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutOffsetX_I, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutOffsetX", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Creates the delegate that Java uses to call the CutoutOffsetY getter, once, and stores
		/// it in cb_getCutoutOffsetY. Every later request returns the same cached instance.
		/// </summary>
		static Delegate GetGetCutoutOffsetYHandler ()
		{
			if (cb_getCutoutOffsetY == null)
				cb_getCutoutOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutOffsetY);
			return cb_getCutoutOffsetY;
		}

		/// <summary>
		/// Receives the JNI environment and the Java this reference, finds the managed peer, and
		/// returns the value of its CutoutOffsetY property. An override in a C# subclass therefore
		/// supplies the value Java sees.
		/// </summary>
		static int n_GetCutoutOffsetY (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutOffsetY;
		}

		static Delegate GetSetCutoutOffsetY_IHandler ()
		{
			if (cb_setCutoutOffsetY_I == null)
				cb_setCutoutOffsetY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutOffsetY_I);
			return cb_setCutoutOffsetY_I;
		}

		/// <summary>
		/// The Java int argument maps directly to a C# int with no conversion. The value is
		/// assigned through the property so that overrides take part.
		/// </summary>
		static void n_SetCutoutOffsetY_I (IntPtr jnienv, IntPtr native__this, int cutoutOffsetY)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutOffsetY = cutoutOffsetY;
		}

		public virtual unsafe int CutoutOffsetY {
			[Register ("getCutoutOffsetY", "()I", "GetGetCutoutOffsetYHandler")]
			get {
				if (id_getCutoutOffsetY == IntPtr.Zero)
					id_getCutoutOffsetY = JNIEnv.GetMethodID (class_ref, "getCutoutOffsetY", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCutoutOffsetY);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutOffsetY", "()I"));
			}
			[Register ("setCutoutOffsetY", "(I)V", "GetSetCutoutOffsetY_IHandler")]
			set {
				if (id_setCutoutOffsetY_I == IntPtr.Zero)
					id_setCutoutOffsetY_I = JNIEnv.GetMethodID (class_ref, "setCutoutOffsetY", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutOffsetY_I, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutOffsetY", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Lazily wraps n_GetCutoutOuterColor in a Func taking the JNI env pointer and the this
		/// pointer and returning an int. The result is cached so Java keeps getting one stable
		/// delegate.
		/// </summary>
		static Delegate GetGetCutoutOuterColorHandler ()
		{
			if (cb_getCutoutOuterColor == null)
				cb_getCutoutOuterColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutOuterColor);
			return cb_getCutoutOuterColor;
		}

		/// <summary>
		/// The colour travels as a plain int, exactly as returned by the managed CutoutOuterColor
		/// property, and the bridge does no interpretation of it.
		/// </summary>
		static int n_GetCutoutOuterColor (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutOuterColor;
		}

		static Delegate GetSetCutoutOuterColor_IHandler ()
		{
			if (cb_setCutoutOuterColor_I == null)
				cb_setCutoutOuterColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutOuterColor_I);
			return cb_setCutoutOuterColor_I;
		}

		static void n_SetCutoutOuterColor_I (IntPtr jnienv, IntPtr native__this, int cutoutOuterColor)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutOuterColor = cutoutOuterColor;
		}

		/// <summary>
		/// Int-typed colour accessor: the getter returns whatever Java's getCutoutOuterColor
		/// yields, and the setter passes the int through as one JValue.
		/// </summary>
		public virtual unsafe int CutoutOuterColor {
			[Register ("getCutoutOuterColor", "()I", "GetGetCutoutOuterColorHandler")]
			get {
				if (id_getCutoutOuterColor == IntPtr.Zero)
					id_getCutoutOuterColor = JNIEnv.GetMethodID (class_ref, "getCutoutOuterColor", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCutoutOuterColor);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutOuterColor", "()I"));
			}
			[Register ("setCutoutOuterColor", "(I)V", "GetSetCutoutOuterColor_IHandler")]
			set {
				if (id_setCutoutOuterColor_I == IntPtr.Zero)
					id_setCutoutOuterColor_I = JNIEnv.GetMethodID (class_ref, "setCutoutOuterColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutOuterColor_I, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutOuterColor", "(I)V"), __args);
			}
		}

		/// <summary>
		/// The string getter callback has an IntPtr return type because Java receives a
		/// java.lang.String reference, not a C# string.
		/// </summary>
		static Delegate GetGetCutoutOuterColorStringHandler ()
		{
			if (cb_getCutoutOuterColorString == null)
				cb_getCutoutOuterColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutOuterColorString);
			return cb_getCutoutOuterColorString;
		}

		/// <summary>
		/// Converts the managed string into a new Java string and hands that reference back to Java
		/// as the return value of getCutoutOuterColorString.
		/// </summary>
		static IntPtr n_GetCutoutOuterColorString (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CutoutOuterColorString);
		}

		static Delegate GetSetCutoutOuterColorString_Ljava_lang_String_Handler ()
		{
			if (cb_setCutoutOuterColorString_Ljava_lang_String_ == null)
				cb_setCutoutOuterColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutOuterColorString_Ljava_lang_String_);
			return cb_setCutoutOuterColorString_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the string as a raw reference. It is converted to a C# string before being
		/// assigned through the property.
		/// </summary>
		static void n_SetCutoutOuterColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutOuterColorString)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the argument reference belongs to the JNI call frame.
			// GetString reads it without deleting it.
			string cutoutOuterColorString = JNIEnv.GetString (native_cutoutOuterColorString, JniHandleOwnership.DoNotTransfer);
			__this.CutoutOuterColorString = cutoutOuterColorString;
		}

		/// <summary>
		/// A Java String property: the getter turns the returned reference into a C# string, and
		/// the setter builds a Java string from the C# value for the call.
		/// </summary>
		public virtual unsafe string CutoutOuterColorString {
			[Register ("getCutoutOuterColorString", "()Ljava/lang/String;", "GetGetCutoutOuterColorStringHandler")]
			get {
				if (id_getCutoutOuterColorString == IntPtr.Zero)
					id_getCutoutOuterColorString = JNIEnv.GetMethodID (class_ref, "getCutoutOuterColorString", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCutoutOuterColorString), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutOuterColorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCutoutOuterColorString", "(Ljava/lang/String;)V", "GetSetCutoutOuterColorString_Ljava_lang_String_Handler")]
			set {
				if (id_setCutoutOuterColorString_Ljava_lang_String_ == IntPtr.Zero)
					id_setCutoutOuterColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCutoutOuterColorString", "(Ljava/lang/String;)V");
				// A new Java string is created before the call, so the setter must release it
				// itself. The try block that follows exists only for that release.
				IntPtr native_value = JNIEnv.NewString (value);
				// The JValue wraps the Java string reference, matching the (Ljava/lang/String;)V
				// signature of setCutoutOuterColorString.
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType) {
						JNIEnv.CallVoidMethod (Handle, id_setCutoutOuterColorString_Ljava_lang_String_, __args);
						return;
					}
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutOuterColorString", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs on every exit path, both the early return after the virtual call and an
					// exception thrown from either call, so the local reference created above is
					// always deleted.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches a delegate typed to return float, because getCutoutRatio uses the ()F signature
		/// and Java expects a float result.
		/// </summary>
		static Delegate GetGetCutoutRatioHandler ()
		{
			if (cb_getCutoutRatio == null)
				cb_getCutoutRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCutoutRatio);
			return cb_getCutoutRatio;
		}

		/// <summary>
		/// Returns the managed peer's CutoutRatio as a float, without conversion or range checking.
		/// </summary>
		static float n_GetCutoutRatio (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutRatio;
		}

		static Delegate GetSetCutoutRatio_FHandler ()
		{
			if (cb_setCutoutRatio_F == null)
				cb_setCutoutRatio_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCutoutRatio_F);
			return cb_setCutoutRatio_F;
		}

		static void n_SetCutoutRatio_F (IntPtr jnienv, IntPtr native__this, float cutoutRatio)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutRatio = cutoutRatio;
		}

		/// <summary>
		/// The F in ()F and (F)V selects float. The getter therefore uses CallFloatMethod and its
		/// nonvirtual counterpart instead of the int variants.
		/// </summary>
		public virtual unsafe float CutoutRatio {
			[Register ("getCutoutRatio", "()F", "GetGetCutoutRatioHandler")]
			get {
				if (id_getCutoutRatio == IntPtr.Zero)
					id_getCutoutRatio = JNIEnv.GetMethodID (class_ref, "getCutoutRatio", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getCutoutRatio);
				return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutRatio", "()F"));
			}
			[Register ("setCutoutRatio", "(F)V", "GetSetCutoutRatio_FHandler")]
			set {
				if (id_setCutoutRatio_F == IntPtr.Zero)
					id_setCutoutRatio_F = JNIEnv.GetMethodID (class_ref, "setCutoutRatio", "(F)V");
				JValue* __args = stackalloc JValue [1];
				// JValue(float) fills the float slot of the argument. Passing the value as an int
				// instead would not match the (F)V signature Java resolves.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutRatio_F, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutRatio", "(F)V"), __args);
			}
		}

		/// <summary>
		/// Delegate factory for the CutoutStrokeColor getter, created once and kept in
		/// cb_getCutoutStrokeColor for every later request.
		/// </summary>
		static Delegate GetGetCutoutStrokeColorHandler ()
		{
			if (cb_getCutoutStrokeColor == null)
				cb_getCutoutStrokeColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutStrokeColor);
			return cb_getCutoutStrokeColor;
		}

		static int n_GetCutoutStrokeColor (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutStrokeColor;
		}

		static Delegate GetSetCutoutStrokeColor_IHandler ()
		{
			if (cb_setCutoutStrokeColor_I == null)
				cb_setCutoutStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutStrokeColor_I);
			return cb_setCutoutStrokeColor_I;
		}

		static void n_SetCutoutStrokeColor_I (IntPtr jnienv, IntPtr native__this, int cutoutStrokeColor)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutStrokeColor = cutoutStrokeColor;
		}

		/// <summary>
		/// Int-valued stroke colour. It is a separate property from CutoutStrokeColorString, and
		/// the code here does not connect the two.
		/// </summary>
		public virtual unsafe int CutoutStrokeColor {
			[Register ("getCutoutStrokeColor", "()I", "GetGetCutoutStrokeColorHandler")]
			get {
				if (id_getCutoutStrokeColor == IntPtr.Zero)
					id_getCutoutStrokeColor = JNIEnv.GetMethodID (class_ref, "getCutoutStrokeColor", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCutoutStrokeColor);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStrokeColor", "()I"));
			}
			[Register ("setCutoutStrokeColor", "(I)V", "GetSetCutoutStrokeColor_IHandler")]
			set {
				if (id_setCutoutStrokeColor_I == IntPtr.Zero)
					id_setCutoutStrokeColor_I = JNIEnv.GetMethodID (class_ref, "setCutoutStrokeColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutStrokeColor_I, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutStrokeColor", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Builds and caches the delegate through which Java reads CutoutStrokeColorString from the
		/// managed peer.
		/// </summary>
		static Delegate GetGetCutoutStrokeColorStringHandler ()
		{
			if (cb_getCutoutStrokeColorString == null)
				cb_getCutoutStrokeColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutStrokeColorString);
			return cb_getCutoutStrokeColorString;
		}

		static IntPtr n_GetCutoutStrokeColorString (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string reference and returns it to Java
			// as the result of getCutoutStrokeColorString.
			return JNIEnv.NewString (__this.CutoutStrokeColorString);
		}

		static Delegate GetSetCutoutStrokeColorString_Ljava_lang_String_Handler ()
		{
			if (cb_setCutoutStrokeColorString_Ljava_lang_String_ == null)
				cb_setCutoutStrokeColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutStrokeColorString_Ljava_lang_String_);
			return cb_setCutoutStrokeColorString_Ljava_lang_String_;
		}

		static void n_SetCutoutStrokeColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutStrokeColorString)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string is read into a C# string before assignment, and its
			// reference is left to the caller's frame.
			string cutoutStrokeColorString = JNIEnv.GetString (native_cutoutStrokeColorString, JniHandleOwnership.DoNotTransfer);
			__this.CutoutStrokeColorString = cutoutStrokeColorString;
		}

		/// <summary>
		/// Mirrors CutoutOuterColorString: the getter takes ownership of the returned local
		/// reference, and the setter creates and releases its own Java string.
		/// </summary>
		public virtual unsafe string CutoutStrokeColorString {
			[Register ("getCutoutStrokeColorString", "()Ljava/lang/String;", "GetGetCutoutStrokeColorStringHandler")]
			get {
				if (id_getCutoutStrokeColorString == IntPtr.Zero)
					id_getCutoutStrokeColorString = JNIEnv.GetMethodID (class_ref, "getCutoutStrokeColorString", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCutoutStrokeColorString), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStrokeColorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCutoutStrokeColorString", "(Ljava/lang/String;)V", "GetSetCutoutStrokeColorString_Ljava_lang_String_Handler")]
			set {
				if (id_setCutoutStrokeColorString_Ljava_lang_String_ == IntPtr.Zero)
					id_setCutoutStrokeColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCutoutStrokeColorString", "(Ljava/lang/String;)V");
				// The local reference made here must be deleted before the setter returns. The
				// finally block below does that on both the virtual and the nonvirtual path.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType) {
						JNIEnv.CallVoidMethod (Handle, id_setCutoutStrokeColorString_Ljava_lang_String_, __args);
						return;
					}
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutStrokeColorString", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the delegate that lets Java call the CutoutStrokeWidthInDp getter, reusing it
		/// once created.
		/// </summary>
		static Delegate GetGetCutoutStrokeWidthInDpHandler ()
		{
			if (cb_getCutoutStrokeWidthInDp == null)
				cb_getCutoutStrokeWidthInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutStrokeWidthInDp);
			return cb_getCutoutStrokeWidthInDp;
		}

		static int n_GetCutoutStrokeWidthInDp (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutStrokeWidthInDp;
		}

		static Delegate GetSetCutoutStrokeWidthInDp_IHandler ()
		{
			if (cb_setCutoutStrokeWidthInDp_I == null)
				cb_setCutoutStrokeWidthInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutStrokeWidthInDp_I);
			return cb_setCutoutStrokeWidthInDp_I;
		}

		static void n_SetCutoutStrokeWidthInDp_I (IntPtr jnienv, IntPtr native__this, int cutoutStrokeWidthInDp)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutStrokeWidthInDp = cutoutStrokeWidthInDp;
		}

		/// <summary>
		/// Passes the stroke width across as an int exactly as given. The bridge applies no unit
		/// conversion and no range check to it.
		/// </summary>
		public virtual unsafe int CutoutStrokeWidthInDp {
			[Register ("getCutoutStrokeWidthInDp", "()I", "GetGetCutoutStrokeWidthInDpHandler")]
			get {
				if (id_getCutoutStrokeWidthInDp == IntPtr.Zero)
					id_getCutoutStrokeWidthInDp = JNIEnv.GetMethodID (class_ref, "getCutoutStrokeWidthInDp", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCutoutStrokeWidthInDp);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStrokeWidthInDp", "()I"));
			}
			[Register ("setCutoutStrokeWidthInDp", "(I)V", "GetSetCutoutStrokeWidthInDp_IHandler")]
			set {
				if (id_setCutoutStrokeWidthInDp_I == IntPtr.Zero)
					id_setCutoutStrokeWidthInDp_I = JNIEnv.GetMethodID (class_ref, "setCutoutStrokeWidthInDp", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutStrokeWidthInDp_I, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutStrokeWidthInDp", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate factory for the CutoutWidth getter, using the same create-once, reuse-after
		/// pattern as the other handlers.
		/// </summary>
		static Delegate GetGetCutoutWidthHandler ()
		{
			if (cb_getCutoutWidth == null)
				cb_getCutoutWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutWidth);
			return cb_getCutoutWidth;
		}

		static int n_GetCutoutWidth (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutWidth;
		}

		static Delegate GetSetCutoutWidth_IHandler ()
		{
			if (cb_setCutoutWidth_I == null)
				cb_setCutoutWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutWidth_I);
			return cb_setCutoutWidth_I;
		}

		static void n_SetCutoutWidth_I (IntPtr jnienv, IntPtr native__this, int cutoutWidth)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutWidth = cutoutWidth;
		}

		public virtual unsafe int CutoutWidth {
			[Register ("getCutoutWidth", "()I", "GetGetCutoutWidthHandler")]
			get {
				if (id_getCutoutWidth == IntPtr.Zero)
					id_getCutoutWidth = JNIEnv.GetMethodID (class_ref, "getCutoutWidth", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCutoutWidth);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutWidth", "()I"));
			}
			[Register ("setCutoutWidth", "(I)V", "GetSetCutoutWidth_IHandler")]
			set {
				if (id_setCutoutWidth_I == IntPtr.Zero)
					id_setCutoutWidth_I = JNIEnv.GetMethodID (class_ref, "setCutoutWidth", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutWidth_I, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutWidth", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Its delegate returns IntPtr because the lens-facing value crosses to Java as an object
		/// reference, not a primitive.
		/// </summary>
		static Delegate GetGetDefaultLensFacingHandler ()
		{
			if (cb_getDefaultLensFacing == null)
				cb_getDefaultLensFacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultLensFacing);
			return cb_getDefaultLensFacing;
		}

		/// <summary>
		/// Reads the managed peer's DefaultLensFacing object and returns a handle to its Java
		/// counterpart.
		/// </summary>
		static IntPtr n_GetDefaultLensFacing (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle supplies a local reference for the managed object, which becomes
			// the return value of the Java call.
			return JNIEnv.ToLocalJniHandle (__this.DefaultLensFacing);
		}

		/// <summary>
		/// Caches the delegate for the setter callback that takes a CameraFeatures.LensFacing
		/// reference from Java.
		/// </summary>
		static Delegate GetSetDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_Handler ()
		{
			if (cb_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == null)
				cb_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_);
			return cb_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		}

		/// <summary>
		/// Java supplies two references, one for the config object and one for the lens-facing
		/// value, and both are resolved to managed peers before the assignment.
		/// </summary>
		static void n_SetDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultLensFacing)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The lens-facing argument is also looked up with DoNotTransfer, since the reference
			// stays owned by the JNI caller, and is then assigned through the DefaultLensFacing
			// property.
			CameraFeatures.LensFacing defaultLensFacing = global::Java.Lang.Object.GetObject<CameraFeatures.LensFacing> (native_defaultLensFacing, JniHandleOwnership.DoNotTransfer);
			__this.DefaultLensFacing = defaultLensFacing;
		}
    }
}
