/*
 * Exposes the Java class PelmerelViewConfig to managed code as properties whose values live in the
 * Java object, not in managed fields. Each getter or setter looks up a JNI method ID once, caches
 * it in a static id_ field, and calls across JNI. When the instance is a managed subclass, it
 * calls the Java implementation non-virtually through ThresholdClass instead. In the other
 * direction, the static Get…Handler methods build and cache delegates to the n_ callbacks on first
 * use, and Java calls these so that a managed override answers Java callers. Ints pass as JValue
 * arguments, while Drawable and string values cross as JNI references whose ownership each path
 * handles explicitly.
 */
using Android.Runtime;
using System;
using Android.Graphics.Drawables;
using Java.Interop;

namespace AT.Zalnelix.Pelmerel.Camera
{
	public partial class PelmerelViewConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// Reads and writes an int stored by the Java object. Nothing is kept on the managed side,
		/// so each access is a JNI round trip, and a value set from Java is visible here at once.
		/// </summary>
		public unsafe virtual int CutoutCropOffsetX {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutCropOffsetX' and count(parameter)=0]"
			[Register ("getCutoutCropOffsetX", "()I", "GetGetCutoutCropOffsetXHandler")]
			get {
				// A zero ID means the lookup has not happened yet. The first access resolves
				// getCutoutCropOffsetX with signature "()I" (no arguments, returns int) against
				// class_ref, and later accesses reuse the stored ID. If the lookup throws, the
				// field stays zero and the next access tries again.
				if (id_getCutoutCropOffsetX == IntPtr.Zero) {
					id_getCutoutCropOffsetX = JNIEnv.GetMethodID (class_ref, "getCutoutCropOffsetX", "()I");
				}
				// ThresholdType is the exact bound type. A match means no managed subclass is
				// involved, so an ordinary virtual call lets Java dispatch to whatever the Java
				// object's class defines.
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutCropOffsetX);
				} else {
					// For a managed subclass, a virtual call could reach the subclass's Java peer
					// and route back into the managed override, so a base call from that override
					// would loop. Binding the call non-virtually to ThresholdClass runs the Java
					// implementation instead; this method ID is looked up on every such call
					// rather than cached.
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropOffsetX", "()I"));
				}
				
			}
			// "(I)V" describes a Java method taking one int and returning void. The third Register
			// argument names the static method that supplies the native callback when a managed
			// subclass overrides this setter.
			[Register ("setCutoutCropOffsetX", "(I)V", "GetSetCutoutCropOffsetX_IHandler")]
			set {
				if (id_setCutoutCropOffsetX_I == IntPtr.Zero) {
					id_setCutoutCropOffsetX_I = JNIEnv.GetMethodID (class_ref, "setCutoutCropOffsetX", "(I)V");
				}
				// A one-slot argument array on the stack holds the int only for this call, which
				// is enough because the JNI call finishes before the setter returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutCropOffsetX_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutCropOffsetX", "(I)V"), __args);
				}
				
			}
		}

		/// <summary>
		/// Builds the delegate for n_GetCutoutCropOffsetY on first request and caches it in
		/// cb_getCutoutCropOffsetY. Later requests get the same instance, and the static field
		/// keeps it referenced for as long as Java may call it.
		/// </summary>
		static Delegate GetGetCutoutCropOffsetYHandler ()
		{
			if (cb_getCutoutCropOffsetY == null)
				cb_getCutoutCropOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropOffsetY);
			return cb_getCutoutCropOffsetY;
		}

		/// <summary>
		/// Entry point Java calls for getCutoutCropOffsetY on an object backed by a managed
		/// subclass; jnienv and native__this come from that JNI call.
		/// </summary>
		static int n_GetCutoutCropOffsetY (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java reference back to its managed peer. DoNotTransfer leaves the reference
			// owned by the JNI caller, so it is not released here.
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property dispatches to any managed override. For example, if a
			// subclass returns 12 from CutoutCropOffsetY, Java callers of getCutoutCropOffsetY get
			// 12 through this line.
			return __this.CutoutCropOffsetY;
		}

		/// <summary>
		/// Same caching on first use as the getter handler, here for the int setter callback typed
		/// as Action&lt;IntPtr, IntPtr, int&gt;.
		/// </summary>
		static Delegate GetSetCutoutCropOffsetY_IHandler ()
		{
			if (cb_setCutoutCropOffsetY_I == null)
				cb_setCutoutCropOffsetY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutCropOffsetY_I);
			return cb_setCutoutCropOffsetY_I;
		}

		static void n_SetCutoutCropOffsetY_I (IntPtr jnienv, IntPtr native__this, int cutoutCropOffsetY)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs a managed override if one exists, so
			// Java writes can be intercepted in managed code.
			__this.CutoutCropOffsetY = cutoutCropOffsetY;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutCropOffsetY' and count(parameter)=0]"
		public unsafe virtual int CutoutCropOffsetY {
			// Getter half of CutoutCropOffsetY, following the same cache-then-dispatch steps as
			// CutoutCropOffsetX.
			[Register ("getCutoutCropOffsetY", "()I", "GetGetCutoutCropOffsetYHandler")]
			get {
				// The getCutoutCropOffsetY ID is resolved against class_ref once and kept in its
				// own static field.
				if (id_getCutoutCropOffsetY == IntPtr.Zero) {
					id_getCutoutCropOffsetY = JNIEnv.GetMethodID (class_ref, "getCutoutCropOffsetY", "()I");
				}
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutCropOffsetY);
				} else {
					// Subclass instances take the non-virtual path, so a base call from a managed
					// override reaches the Java implementation instead of re-entering the
					// override.
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropOffsetY", "()I"));
				}
			}
			// Setter registered as setCutoutCropOffsetY taking one int.
			[Register ("setCutoutCropOffsetY", "(I)V", "GetSetCutoutCropOffsetY_IHandler")]
			set {
				if (id_setCutoutCropOffsetY_I == IntPtr.Zero) {
					id_setCutoutCropOffsetY_I = JNIEnv.GetMethodID (class_ref, "setCutoutCropOffsetY", "(I)V");
				}
				// The int is wrapped in a JValue because the JNI call functions take an argument
				// array rather than typed parameters.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutCropOffsetY_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutCropOffsetY", "(I)V"), __args);
				}

			}
		}

		/// <summary>
		/// Handler for getCutoutCropPaddingX, created on first use with the Func&lt;IntPtr, IntPtr,
		/// int&gt; shape that matches a JNI method returning int.
		/// </summary>
		static Delegate GetGetCutoutCropPaddingXHandler ()
		{
			if (cb_getCutoutCropPaddingX == null)
				cb_getCutoutCropPaddingX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropPaddingX);
			return cb_getCutoutCropPaddingX;
		}

		/// <summary>
		/// Java-to-managed path for the padding X getter. The result goes back to Java as a plain
		/// int, with no reference to manage.
		/// </summary>
		static int n_GetCutoutCropPaddingX (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutCropPaddingX;
		}

		/// <summary>
		/// Creates the setter callback delegate for padding X on first use and caches it.
		/// </summary>
		static Delegate GetSetCutoutCropPaddingX_IHandler ()
		{
			if (cb_setCutoutCropPaddingX_I == null)
				cb_setCutoutCropPaddingX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutCropPaddingX_I);
			return cb_setCutoutCropPaddingX_I;
		}

		static void n_SetCutoutCropPaddingX_I (IntPtr jnienv, IntPtr native__this, int cutoutCropPaddingX)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes an int written by Java into the managed property, where an override can
			// intercept it.
			__this.CutoutCropPaddingX = cutoutCropPaddingX;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutCropPaddingX' and count(parameter)=0]"
		public unsafe virtual int CutoutCropPaddingX {
			// Getter for the X padding, read from the Java object on every access.
			[Register ("getCutoutCropPaddingX", "()I", "GetGetCutoutCropPaddingXHandler")]
			get {
				if (id_getCutoutCropPaddingX == IntPtr.Zero) {
					id_getCutoutCropPaddingX = JNIEnv.GetMethodID (class_ref, "getCutoutCropPaddingX", "()I");
				}
				// The exact-type check picks between the cached virtual call and the non-virtual
				// call on ThresholdClass.
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutCropPaddingX);
				} else {
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropPaddingX", "()I"));
				}
			}
			// Setter for the X padding; the value is passed to Java unchanged, with no range check
			// on this side.
			[Register ("setCutoutCropPaddingX", "(I)V", "GetSetCutoutCropPaddingX_IHandler")]
			set {
				if (id_setCutoutCropPaddingX_I == IntPtr.Zero) {
					id_setCutoutCropPaddingX_I = JNIEnv.GetMethodID (class_ref, "setCutoutCropPaddingX", "(I)V");
				}
				// One stack slot carries the int argument for the JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutCropPaddingX_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutCropPaddingX", "(I)V"), __args);
				}

			}
		}

		/// <summary>
		/// Handler for the getCutoutCropPaddingY callback, cached in cb_getCutoutCropPaddingY after
		/// the first call.
		/// </summary>
		static Delegate GetGetCutoutCropPaddingYHandler ()
		{
			if (cb_getCutoutCropPaddingY == null)
				cb_getCutoutCropPaddingY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropPaddingY);
			return cb_getCutoutCropPaddingY;
		}

		/// <summary>
		/// Called from Java for getCutoutCropPaddingY on a managed-subclass instance.
		/// </summary>
		static int n_GetCutoutCropPaddingY (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property, which may be an override's value.
			return __this.CutoutCropPaddingY;
		}

		/// <summary>
		/// Handler for the Y padding setter callback, cached after the first request.
		/// </summary>
		static Delegate GetSetCutoutCropPaddingY_IHandler ()
		{
			if (cb_setCutoutCropPaddingY_I == null)
				cb_setCutoutCropPaddingY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutCropPaddingY_I);
			return cb_setCutoutCropPaddingY_I;
		}

		static void n_SetCutoutCropPaddingY_I (IntPtr jnienv, IntPtr native__this, int cutoutCropPaddingY)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int from Java into the managed property setter.
			__this.CutoutCropPaddingY = cutoutCropPaddingY;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutCropPaddingY' and count(parameter)=0]"
		public unsafe virtual int CutoutCropPaddingY {
			// Getter for the Y padding, using its own cached method ID.
			[Register ("getCutoutCropPaddingY", "()I", "GetGetCutoutCropPaddingYHandler")]
			get {
				if (id_getCutoutCropPaddingY == IntPtr.Zero) {
					id_getCutoutCropPaddingY = JNIEnv.GetMethodID (class_ref, "getCutoutCropPaddingY", "()I");
				}
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutCropPaddingY);
				} else {
					// For subclasses, the ID against ThresholdClass is fetched again on each
					// access.
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropPaddingY", "()I"));
				}
			}
			[Register ("setCutoutCropPaddingY", "(I)V", "GetSetCutoutCropPaddingY_IHandler")]
			set {
				if (id_setCutoutCropPaddingY_I == IntPtr.Zero) {
					id_setCutoutCropPaddingY_I = JNIEnv.GetMethodID (class_ref, "setCutoutCropPaddingY", "(I)V");
				}
				// The int argument is packed into a single JValue.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutCropPaddingY_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutCropPaddingY", "(I)V"), __args);
				}

			}
		}

		/// <summary>
		/// The delegate returns IntPtr because a Drawable crosses JNI as an object reference, not a
		/// value.
		/// </summary>
		static Delegate GetGetCutoutDrawableHandler ()
		{
			if (cb_getCutoutDrawable == null)
				cb_getCutoutDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutDrawable);
			return cb_getCutoutDrawable;
		}

		/// <summary>
		/// Java-to-managed getter for the cutout drawable.
		/// </summary>
		static IntPtr n_GetCutoutDrawable (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the managed Drawable's Java
			// peer, which belongs to the JNI frame once this returns.
			return JNIEnv.ToLocalJniHandle (__this.CutoutDrawable);
		}

		/// <summary>
		/// Handler for setCutoutDrawable. The long name encodes the JNI parameter type
		/// android/graphics/drawable/Drawable.
		/// </summary>
		static Delegate GetSetCutoutDrawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setCutoutDrawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setCutoutDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutDrawable_Landroid_graphics_drawable_Drawable_);
			return cb_setCutoutDrawable_Landroid_graphics_drawable_Drawable_;
		}

		static void n_SetCutoutDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutDrawable)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed Drawable for the incoming reference. DoNotTransfer is
			// used because the caller's local reference stays owned by the JNI frame.
			global::Android.Graphics.Drawables.Drawable cutoutDrawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_cutoutDrawable, JniHandleOwnership.DoNotTransfer);
			__this.CutoutDrawable = cutoutDrawable;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutDrawable' and count(parameter)=0]"
		public unsafe virtual global::Android.Graphics.Drawables.Drawable CutoutDrawable {
			// Getter for the Drawable held by the Java object, with signature
			// "()Landroid/graphics/drawable/Drawable;".
			[Register ("getCutoutDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetCutoutDrawableHandler")]
			get {
				if (id_getCutoutDrawable == IntPtr.Zero) {
					id_getCutoutDrawable = JNIEnv.GetMethodID (class_ref, "getCutoutDrawable", "()Landroid/graphics/drawable/Drawable;");
				}
				if (this.GetType () == ThresholdType) {
					// CallObjectMethod yields a new local reference. TransferLocalRef hands it to
					// GetObject, which takes ownership, so each access leaves no stray local
					// reference behind.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod (Handle, id_getCutoutDrawable), JniHandleOwnership.TransferLocalRef);
				} else {
					// Same ownership hand-off on the non-virtual path used for subclasses.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutDrawable", "()Landroid/graphics/drawable/Drawable;")), JniHandleOwnership.TransferLocalRef);
				}
			}
			[Register ("setCutoutDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetCutoutDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			set {
				if (id_setCutoutDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero) {
					id_setCutoutDrawable_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setCutoutDrawable", "(Landroid/graphics/drawable/Drawable;)V");
				}
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the Drawable's Java handle. That handle stays owned by the
				// Drawable wrapper, so nothing is released after the call, unlike the string
				// setter.
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutDrawable_Landroid_graphics_drawable_Drawable_, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutDrawable", "(Landroid/graphics/drawable/Drawable;)V"), __args);
				}

			}
		}

		/// <summary>
		/// Handler for the int stroke colour getter callback.
		/// </summary>
		static Delegate GetGetCutoutFeedbackStrokeColorHandler ()
		{
			if (cb_getCutoutFeedbackStrokeColor == null)
				cb_getCutoutFeedbackStrokeColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutFeedbackStrokeColor);
			return cb_getCutoutFeedbackStrokeColor;
		}

		static int n_GetCutoutFeedbackStrokeColor (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed, possibly overridden, stroke colour to Java.
			return __this.CutoutFeedbackStrokeColor;
		}

		static Delegate GetSetCutoutFeedbackStrokeColor_IHandler ()
		{
			if (cb_setCutoutFeedbackStrokeColor_I == null)
				cb_setCutoutFeedbackStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutFeedbackStrokeColor_I);
			return cb_setCutoutFeedbackStrokeColor_I;
		}

		/// <summary>
		/// Java-to-managed setter path for the int stroke colour.
		/// </summary>
		static void n_SetCutoutFeedbackStrokeColor_I (IntPtr jnienv, IntPtr native__this, int cutoutFeedbackStrokeColor)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutFeedbackStrokeColor = cutoutFeedbackStrokeColor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutFeedbackStrokeColor' and count(parameter)=0]"
		public unsafe virtual int CutoutFeedbackStrokeColor {
			// Stroke colour as an int; the managed side passes it through unchanged.
			[Register ("getCutoutFeedbackStrokeColor", "()I", "GetGetCutoutFeedbackStrokeColorHandler")]
			get {
				if (id_getCutoutFeedbackStrokeColor == IntPtr.Zero) {
					id_getCutoutFeedbackStrokeColor = JNIEnv.GetMethodID (class_ref, "getCutoutFeedbackStrokeColor", "()I");
				}
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutFeedbackStrokeColor);
				} else {
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutFeedbackStrokeColor", "()I"));
				}
			}
			[Register ("setCutoutFeedbackStrokeColor", "(I)V", "GetSetCutoutFeedbackStrokeColor_IHandler")]
			set {
				if (id_setCutoutFeedbackStrokeColor_I == IntPtr.Zero) {
					id_setCutoutFeedbackStrokeColor_I = JNIEnv.GetMethodID (class_ref, "setCutoutFeedbackStrokeColor", "(I)V");
				}
				// The colour int is packed into one JValue for setCutoutFeedbackStrokeColor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutFeedbackStrokeColor_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutFeedbackStrokeColor", "(I)V"), __args);
				}

			}
		}

		/// <summary>
		/// Handler for the string form of the stroke colour. It returns IntPtr because the string
		/// crosses as a Java string reference.
		/// </summary>
		static Delegate GetGetCutoutFeedbackStrokeColorStringHandler ()
		{
			if (cb_getCutoutFeedbackStrokeColorString == null)
				cb_getCutoutFeedbackStrokeColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutFeedbackStrokeColorString);
			return cb_getCutoutFeedbackStrokeColorString;
		}

		static IntPtr n_GetCutoutFeedbackStrokeColorString (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a fresh Java string from the managed value and returns it as a
			// local reference for Java to own.
			return JNIEnv.NewString (__this.CutoutFeedbackStrokeColorString);
		}

		/// <summary>
		/// Handler for the string setter callback, whose name encodes the java/lang/String
		/// parameter.
		/// </summary>
		static Delegate GetSetCutoutFeedbackStrokeColorString_Ljava_lang_String_Handler ()
		{
			if (cb_setCutoutFeedbackStrokeColorString_Ljava_lang_String_ == null)
				cb_setCutoutFeedbackStrokeColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutFeedbackStrokeColorString_Ljava_lang_String_);
			return cb_setCutoutFeedbackStrokeColorString_Ljava_lang_String_;
		}

		static void n_SetCutoutFeedbackStrokeColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutFeedbackStrokeColorString)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// caller's reference untouched.
			string cutoutFeedbackStrokeColorString = JNIEnv.GetString (native_cutoutFeedbackStrokeColorString, JniHandleOwnership.DoNotTransfer);
			__this.CutoutFeedbackStrokeColorString = cutoutFeedbackStrokeColorString;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutFeedbackStrokeColorString' and count(parameter)=0]"
		public unsafe virtual string CutoutFeedbackStrokeColorString {
			// Getter returning the Java string as a managed string.
			[Register ("getCutoutFeedbackStrokeColorString", "()Ljava/lang/String;", "GetGetCutoutFeedbackStrokeColorStringHandler")]
			get {
				if (id_getCutoutFeedbackStrokeColorString == IntPtr.Zero) {
					id_getCutoutFeedbackStrokeColorString = JNIEnv.GetMethodID (class_ref, "getCutoutFeedbackStrokeColorString", "()Ljava/lang/String;");
				}
				if (this.GetType () == ThresholdType) {
					// TransferLocalRef lets GetString release the local reference from
					// CallObjectMethod after copying the characters.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCutoutFeedbackStrokeColorString), JniHandleOwnership.TransferLocalRef);
				} else {
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutFeedbackStrokeColorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}
			// Setter taking a managed string, sent as a java/lang/String.
			[Register ("setCutoutFeedbackStrokeColorString", "(Ljava/lang/String;)V", "GetSetCutoutFeedbackStrokeColorString_Ljava_lang_String_Handler")]
			set {
				if (id_setCutoutFeedbackStrokeColorString_Ljava_lang_String_ == IntPtr.Zero) {
					id_setCutoutFeedbackStrokeColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCutoutFeedbackStrokeColorString", "(Ljava/lang/String;)V");
				}
				// The managed string is copied into a new Java string whose local reference this
				// setter owns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (this.GetType () == ThresholdType) {
						JNIEnv.CallVoidMethod (Handle, id_setCutoutFeedbackStrokeColorString_Ljava_lang_String_, __args);
					} else {
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutFeedbackStrokeColorString", "(Ljava/lang/String;)V"), __args);
					}
				} finally {
					// Deleting in finally releases the reference even when the Java call throws.
					// Without it, each assignment would hold a local reference until the thread
					// returns to Java.
					JNIEnv.DeleteLocalRef (native_value);
				}

			}
		}

		/// <summary>
		/// Handler for the maximum height percent getter callback.
		/// </summary>
		static Delegate GetGetCutoutMaxHeightPercentHandler ()
		{
			if (cb_getCutoutMaxHeightPercent == null)
				cb_getCutoutMaxHeightPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutMaxHeightPercent);
			return cb_getCutoutMaxHeightPercent;
		}

		static int n_GetCutoutMaxHeightPercent (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed value of CutoutMaxHeightPercent to Java.
			return __this.CutoutMaxHeightPercent;
		}

		static Delegate GetSetCutoutMaxHeightPercent_IHandler ()
		{
			if (cb_setCutoutMaxHeightPercent_I == null)
				cb_setCutoutMaxHeightPercent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutMaxHeightPercent_I);
			return cb_setCutoutMaxHeightPercent_I;
		}

		/// <summary>
		/// Java-to-managed setter for the maximum height percent.
		/// </summary>
		static void n_SetCutoutMaxHeightPercent_I (IntPtr jnienv, IntPtr native__this, int cutoutMaxHeightPercent)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutMaxHeightPercent = cutoutMaxHeightPercent;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutMaxHeightPercent' and count(parameter)=0]"
		public unsafe virtual int CutoutMaxHeightPercent {
			// The managed side enforces no range here: any int, including negatives or values
			// above 100, goes to and from Java unchanged.
			[Register ("getCutoutMaxHeightPercent", "()I", "GetGetCutoutMaxHeightPercentHandler")]
			get {
				if (id_getCutoutMaxHeightPercent == IntPtr.Zero) {
					id_getCutoutMaxHeightPercent = JNIEnv.GetMethodID (class_ref, "getCutoutMaxHeightPercent", "()I");
				}
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutMaxHeightPercent);
				} else {
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutMaxHeightPercent", "()I"));
				}
			}
			// Setter for the maximum height percent, signature "(I)V".
			[Register ("setCutoutMaxHeightPercent", "(I)V", "GetSetCutoutMaxHeightPercent_IHandler")]
			set {
				if (id_setCutoutMaxHeightPercent_I == IntPtr.Zero) {
					id_setCutoutMaxHeightPercent_I = JNIEnv.GetMethodID (class_ref, "setCutoutMaxHeightPercent", "(I)V");
				}
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutMaxHeightPercent_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutMaxHeightPercent", "(I)V"), __args);
				}

			}
		}

		/// <summary>
		/// Handler for the maximum width percent getter callback.
		/// </summary>
		static Delegate GetGetCutoutMaxWidthPercentHandler ()
		{
			if (cb_getCutoutMaxWidthPercent == null)
				cb_getCutoutMaxWidthPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutMaxWidthPercent);
			return cb_getCutoutMaxWidthPercent;
		}

		static int n_GetCutoutMaxWidthPercent (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed, possibly overridden, width percent.
			return __this.CutoutMaxWidthPercent;
		}

		static Delegate GetSetCutoutMaxWidthPercent_IHandler ()
		{
			if (cb_setCutoutMaxWidthPercent_I == null)
				cb_setCutoutMaxWidthPercent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutMaxWidthPercent_I);
			return cb_setCutoutMaxWidthPercent_I;
		}

		/// <summary>
		/// Java-to-managed setter for the maximum width percent.
		/// </summary>
		static void n_SetCutoutMaxWidthPercent_I (IntPtr jnienv, IntPtr native__this, int cutoutMaxWidthPercent)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutoutMaxWidthPercent = cutoutMaxWidthPercent;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutMaxWidthPercent' and count(parameter)=0]"
		public unsafe virtual int CutoutMaxWidthPercent {
			// As with the height, no range is checked before the value reaches Java.
			[Register ("getCutoutMaxWidthPercent", "()I", "GetGetCutoutMaxWidthPercentHandler")]
			get {
				if (id_getCutoutMaxWidthPercent == IntPtr.Zero) {
					id_getCutoutMaxWidthPercent = JNIEnv.GetMethodID (class_ref, "getCutoutMaxWidthPercent", "()I");
				}
				if (this.GetType () == ThresholdType) {
					return JNIEnv.CallIntMethod (Handle, id_getCutoutMaxWidthPercent);
				} else {
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutMaxWidthPercent", "()I"));
				}
			}
			[Register ("setCutoutMaxWidthPercent", "(I)V", "GetSetCutoutMaxWidthPercent_IHandler")]
			set {
				if (id_setCutoutMaxWidthPercent_I == IntPtr.Zero) {
					id_setCutoutMaxWidthPercent_I = JNIEnv.GetMethodID (class_ref, "setCutoutMaxWidthPercent", "(I)V");
				}
				// One JValue carries the width percent argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (this.GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setCutoutMaxWidthPercent_I, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutMaxWidthPercent", "(I)V"), __args);
				}

			}
		}

		/// <summary>
		/// Handler for the getCutoutOffsetX callback, cached after its first creation.
		/// </summary>
		static Delegate GetGetCutoutOffsetXHandler ()
		{
			if (cb_getCutoutOffsetX == null)
				cb_getCutoutOffsetX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutOffsetX);
			return cb_getCutoutOffsetX;
		}

		/// <summary>
		/// Returns the managed CutoutOffsetX value to a Java caller.
		/// </summary>
		static int n_GetCutoutOffsetX (IntPtr jnienv, IntPtr native__this)
		{
			AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutoutOffsetX;
		}

		/// <summary>
		/// Handler for the cutout offset X setter callback, cached in cb_setCutoutOffsetX_I after
		/// the first call.
		/// </summary>
		static Delegate GetSetCutoutOffsetX_IHandler ()
		{
			if (cb_setCutoutOffsetX_I == null)
				cb_setCutoutOffsetX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCutoutOffsetX_I);
			return cb_setCutoutOffsetX_I;
		}
	}
}
