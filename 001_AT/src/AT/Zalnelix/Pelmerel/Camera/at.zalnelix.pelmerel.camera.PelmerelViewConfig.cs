/*
 * Exposes a Java camera-view configuration object to C# through JNI, so managed code can read and
 * write its preview and picture sizes, minimum preview fps, vibrate flag and visual feedback
 * config, and can query its cutout and flash settings. Each C# member looks up its Java method ID
 * on first use, caches it in a static field, and then calls the method on this object's Handle.
 * Java can also call back into C# overrides. Each Register attribute names a Get...Handler
 * factory, which builds and caches a delegate to a static n_ method. That method finds the managed
 * peer and forwards to the virtual C# member.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
	public partial class PelmerelViewConfig : global::Java.Lang.Object {

		/// <summary>
		/// Minimum preview frame rate held by the Java object. Both accessors call the Java getter
		/// or setter directly; nothing is stored on the C# side.
		/// </summary>
		public unsafe virtual int PreferredMinPreviewFps {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getPreferredMinPreviewFps' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferredMinPreviewFps", "()I", "GetGetPreferredMinPreviewFpsHandler")]
			get {
				// IntPtr.Zero means the ID has not been looked up yet. The "()I" signature is a
				// method with no arguments that returns a Java int. After the first lookup, later
				// reads skip the JNI lookup.
				if (id_getPreferredMinPreviewFps == IntPtr.Zero)
					id_getPreferredMinPreviewFps = JNIEnv.GetMethodID (class_ref, "getPreferredMinPreviewFps", "()I");
				// When the runtime type is exactly the bound type, the cached ID is used with
				// normal virtual dispatch. A C# subclass instead gets a nonvirtual call on
				// ThresholdClass, which runs that class's Java implementation rather than
				// dispatching to an override. The ID for that call is looked up again on every
				// access.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPreferredMinPreviewFps);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredMinPreviewFps", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setPreferredMinPreviewFps' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setPreferredMinPreviewFps", "(I)V", "GetSetPreferredMinPreviewFps_IHandler")]
			set {
				// "(I)V" takes one Java int and returns void. This ID is cached separately from
				// the getter's ID.
				if (id_setPreferredMinPreviewFps_I == IntPtr.Zero)
					id_setPreferredMinPreviewFps_I = JNIEnv.GetMethodID (class_ref, "setPreferredMinPreviewFps", "(I)V");
				// The single argument goes into a stack buffer. The buffer only has to live until
				// the synchronous JNI call below returns, which happens before the setter exits.
				JValue* __args = stackalloc JValue [1];
				// JValue packs the C# int into the JNI argument slot that the "(I)V" signature
				// expects.
				__args [0] = new JValue (value);
				// This uses the same exact-type test as the getter, so subclasses reach the Java
				// setter of ThresholdClass without virtual dispatch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreferredMinPreviewFps_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredMinPreviewFps", "(I)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Java-side registration asks for this handler by the name given in the getter's Register
		/// attribute. The delegate is created once and kept in cb_getPreferredPictureHeight, so
		/// every later request returns the same instance.
		/// </summary>
		static Delegate GetGetPreferredPictureHeightHandler ()
		{
			if (cb_getPreferredPictureHeight == null)
				cb_getPreferredPictureHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredPictureHeight);
			return cb_getPreferredPictureHeight;
		}

		/// <summary>
		/// Entry point when Java calls getPreferredPictureHeight on an object whose peer is a
		/// managed subclass. It resolves the managed peer, then returns the virtual property, so a
		/// C# override's value goes back to Java.
		/// </summary>
		static int n_GetPreferredPictureHeight (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the Java call frame; the
			// wrapper must not release it.
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreferredPictureHeight;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the setter, named in the setter's Register attribute. It lazily builds an
		/// Action delegate taking the JNI env, the object and the new int.
		/// </summary>
		static Delegate GetSetPreferredPictureHeight_IHandler ()
		{
			if (cb_setPreferredPictureHeight_I == null)
				cb_setPreferredPictureHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreferredPictureHeight_I);
			return cb_setPreferredPictureHeight_I;
		}

		/// <summary>
		/// Java passes the int argument straight through. Assigning the virtual property lets a C#
		/// override see the value before or instead of the base Java setter.
		/// </summary>
		static void n_SetPreferredPictureHeight_I (IntPtr jnienv, IntPtr native__this, int preferredPictureHeight)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PreferredPictureHeight = preferredPictureHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Preferred picture height, read and written on the Java object. Its two Register
		/// attributes connect the Java getter and setter to the handler factories above.
		/// </summary>
		public unsafe virtual int PreferredPictureHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getPreferredPictureHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferredPictureHeight", "()I", "GetGetPreferredPictureHeightHandler")]
			get {
				// The getter ID for "getPreferredPictureHeight" is cached on first read.
				if (id_getPreferredPictureHeight == IntPtr.Zero)
					id_getPreferredPictureHeight = JNIEnv.GetMethodID (class_ref, "getPreferredPictureHeight", "()I");
				// A subclass takes the nonvirtual branch. Otherwise a Java-side override backed by
				// n_GetPreferredPictureHeight could call this getter again and recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPreferredPictureHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredPictureHeight", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setPreferredPictureHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setPreferredPictureHeight", "(I)V", "GetSetPreferredPictureHeight_IHandler")]
			set {
				// The setter ID with signature "(I)V" is cached on first write.
				if (id_setPreferredPictureHeight_I == IntPtr.Zero)
					id_setPreferredPictureHeight_I = JNIEnv.GetMethodID (class_ref, "setPreferredPictureHeight", "(I)V");
				// A one-slot stack argument array holds the new height for the call below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The exact-type check picks between the cached virtual call and a nonvirtual call
				// with a freshly looked-up ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreferredPictureHeight_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredPictureHeight", "(I)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for Java calls to getPreferredPictureWidth that must
		/// reach a C# override.
		/// </summary>
		static Delegate GetGetPreferredPictureWidthHandler ()
		{
			if (cb_getPreferredPictureWidth == null)
				cb_getPreferredPictureWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredPictureWidth);
			return cb_getPreferredPictureWidth;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of the reference and returns its
		/// PreferredPictureWidth.
		/// </summary>
		static int n_GetPreferredPictureWidth (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreferredPictureWidth;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for Java calls to setPreferredPictureWidth.
		/// </summary>
		static Delegate GetSetPreferredPictureWidth_IHandler ()
		{
			if (cb_setPreferredPictureWidth_I == null)
				cb_setPreferredPictureWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreferredPictureWidth_I);
			return cb_setPreferredPictureWidth_I;
		}

		/// <summary>
		/// Forwards the Java int to the virtual C# setter on the resolved peer.
		/// </summary>
		static void n_SetPreferredPictureWidth_I (IntPtr jnienv, IntPtr native__this, int preferredPictureWidth)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PreferredPictureWidth = preferredPictureWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Preferred picture width, backed entirely by the Java getter and setter. It follows the
		/// same lookup and dispatch steps as the height property.
		/// </summary>
		public unsafe virtual int PreferredPictureWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getPreferredPictureWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferredPictureWidth", "()I", "GetGetPreferredPictureWidthHandler")]
			get {
				// The ID is fetched only while the static field is still IntPtr.Zero.
				if (id_getPreferredPictureWidth == IntPtr.Zero)
					id_getPreferredPictureWidth = JNIEnv.GetMethodID (class_ref, "getPreferredPictureWidth", "()I");
				// Only an instance whose type is exactly ThresholdType uses the cached ID.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPreferredPictureWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredPictureWidth", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setPreferredPictureWidth' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setPreferredPictureWidth", "(I)V", "GetSetPreferredPictureWidth_IHandler")]
			set {
				// The setter's "(I)V" method ID is cached in its own field.
				if (id_setPreferredPictureWidth_I == IntPtr.Zero)
					id_setPreferredPictureWidth_I = JNIEnv.GetMethodID (class_ref, "setPreferredPictureWidth", "(I)V");
				// Argument storage for the single int parameter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Subclasses reach the ThresholdClass setter through a nonvirtual call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreferredPictureWidth_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredPictureWidth", "(I)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the Func delegate that Java uses to reach n_GetPreferredPreviewHeight.
		/// </summary>
		static Delegate GetGetPreferredPreviewHeightHandler ()
		{
			if (cb_getPreferredPreviewHeight == null)
				cb_getPreferredPreviewHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredPreviewHeight);
			return cb_getPreferredPreviewHeight;
		}

		/// <summary>
		/// Java-to-managed bridge for the preview height getter. It returns whatever the C#
		/// property yields.
		/// </summary>
		static int n_GetPreferredPreviewHeight (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreferredPreviewHeight;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the Action delegate for the preview height setter callback.
		/// </summary>
		static Delegate GetSetPreferredPreviewHeight_IHandler ()
		{
			if (cb_setPreferredPreviewHeight_I == null)
				cb_setPreferredPreviewHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreferredPreviewHeight_I);
			return cb_setPreferredPreviewHeight_I;
		}

		/// <summary>
		/// Pushes the value Java passed in into the managed property on the resolved peer.
		/// </summary>
		static void n_SetPreferredPreviewHeight_I (IntPtr jnienv, IntPtr native__this, int preferredPreviewHeight)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PreferredPreviewHeight = preferredPreviewHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Preferred preview height on the Java object, with the same cached-ID and dispatch rules
		/// as the picture size properties.
		/// </summary>
		public unsafe virtual int PreferredPreviewHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getPreferredPreviewHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferredPreviewHeight", "()I", "GetGetPreferredPreviewHeightHandler")]
			get {
				// The getter ID is cached after the first successful lookup.
				if (id_getPreferredPreviewHeight == IntPtr.Zero)
					id_getPreferredPreviewHeight = JNIEnv.GetMethodID (class_ref, "getPreferredPreviewHeight", "()I");
				// Choosing between virtual and nonvirtual dispatch keeps a subclass from
				// re-entering its own override through Java.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPreferredPreviewHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredPreviewHeight", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setPreferredPreviewHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setPreferredPreviewHeight", "(I)V", "GetSetPreferredPreviewHeight_IHandler")]
			set {
				// The setter ID is cached after the first successful lookup.
				if (id_setPreferredPreviewHeight_I == IntPtr.Zero)
					id_setPreferredPreviewHeight_I = JNIEnv.GetMethodID (class_ref, "setPreferredPreviewHeight", "(I)V");
				// Stack buffer for the one int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Calls the Java setter with the buffer that was just filled.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreferredPreviewHeight_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredPreviewHeight", "(I)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the preview width getter, cached in cb_getPreferredPreviewWidth.
		/// </summary>
		static Delegate GetGetPreferredPreviewWidthHandler ()
		{
			if (cb_getPreferredPreviewWidth == null)
				cb_getPreferredPreviewWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredPreviewWidth);
			return cb_getPreferredPreviewWidth;
		}

		/// <summary>
		/// Resolves the peer and returns its PreferredPreviewWidth to Java.
		/// </summary>
		static int n_GetPreferredPreviewWidth (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreferredPreviewWidth;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the preview width setter, cached in cb_setPreferredPreviewWidth_I.
		/// </summary>
		static Delegate GetSetPreferredPreviewWidth_IHandler ()
		{
			if (cb_setPreferredPreviewWidth_I == null)
				cb_setPreferredPreviewWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreferredPreviewWidth_I);
			return cb_setPreferredPreviewWidth_I;
		}

		/// <summary>
		/// Assigns the Java-supplied width through the virtual C# setter.
		/// </summary>
		static void n_SetPreferredPreviewWidth_I (IntPtr jnienv, IntPtr native__this, int preferredPreviewWidth)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PreferredPreviewWidth = preferredPreviewWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Preferred preview width, stored only on the Java side.
		/// </summary>
		public unsafe virtual int PreferredPreviewWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getPreferredPreviewWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferredPreviewWidth", "()I", "GetGetPreferredPreviewWidthHandler")]
			get {
				// The lookup runs once per process while the cached ID stays set.
				if (id_getPreferredPreviewWidth == IntPtr.Zero)
					id_getPreferredPreviewWidth = JNIEnv.GetMethodID (class_ref, "getPreferredPreviewWidth", "()I");
				// The exact-type path uses the cached ID; the subclass path looks up the ID on
				// ThresholdClass each time.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPreferredPreviewWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredPreviewWidth", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setPreferredPreviewWidth' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setPreferredPreviewWidth", "(I)V", "GetSetPreferredPreviewWidth_IHandler")]
			set {
				// The "(I)V" setter ID is cached on first use.
				if (id_setPreferredPreviewWidth_I == IntPtr.Zero)
					id_setPreferredPreviewWidth_I = JNIEnv.GetMethodID (class_ref, "setPreferredPreviewWidth", "(I)V");
				// One JValue slot holds the width.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch split as every other setter here.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreferredPreviewWidth_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredPreviewWidth", "(I)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the boolean getter. Its Func returns bool instead of int.
		/// </summary>
		static Delegate GetIsVibrateOnResultHandler ()
		{
			if (cb_isVibrateOnResult == null)
				cb_isVibrateOnResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVibrateOnResult);
			return cb_isVibrateOnResult;
		}

		/// <summary>
		/// Returns the managed VibrateOnResult value to a Java caller.
		/// </summary>
		static bool n_IsVibrateOnResult (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VibrateOnResult;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The _Z suffix mirrors the JNI code Z for a boolean parameter. The delegate is cached in
		/// cb_setVibrateOnResult_Z.
		/// </summary>
		static Delegate GetSetVibrateOnResult_ZHandler ()
		{
			if (cb_setVibrateOnResult_Z == null)
				cb_setVibrateOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVibrateOnResult_Z);
			return cb_setVibrateOnResult_Z;
		}

		/// <summary>
		/// Forwards the Java boolean to the virtual C# setter.
		/// </summary>
		static void n_SetVibrateOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isVibrateOnResult)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VibrateOnResult = isVibrateOnResult;
		}
#pragma warning restore 0169

		/// <summary>
		/// Whether to vibrate on a result. The getter maps to Java's isVibrateOnResult, not a
		/// get-prefixed name.
		/// </summary>
		public unsafe virtual bool VibrateOnResult {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='isVibrateOnResult' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isVibrateOnResult", "()Z", "GetIsVibrateOnResultHandler")]
			get {
				// "()Z" is a no-argument method returning a Java boolean.
				if (id_isVibrateOnResult == IntPtr.Zero)
					id_isVibrateOnResult = JNIEnv.GetMethodID (class_ref, "isVibrateOnResult", "()Z");
				// Boolean variants of the JNI call helpers are used, so the result arrives as a C#
				// bool.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isVibrateOnResult);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVibrateOnResult", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setVibrateOnResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setVibrateOnResult", "(Z)V", "GetSetVibrateOnResult_ZHandler")]
			set {
				// "(Z)V" takes a boolean and returns void.
				if (id_setVibrateOnResult_Z == IntPtr.Zero)
					id_setVibrateOnResult_Z = JNIEnv.GetMethodID (class_ref, "setVibrateOnResult", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is packed into the JNI argument slot.
				__args [0] = new JValue (value);
				// Subclasses take the nonvirtual setter path.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVibrateOnResult_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateOnResult", "(Z)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the object-returning getter. The Func returns a raw JNI handle, not
		/// a managed object.
		/// </summary>
		static Delegate GetGetVisualFeedbackConfigHandler ()
		{
			if (cb_getVisualFeedbackConfig == null)
				cb_getVisualFeedbackConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisualFeedbackConfig);
			return cb_getVisualFeedbackConfig;
		}

		/// <summary>
		/// Returns the managed VisualFeedbackConfig to Java as a JNI reference.
		/// </summary>
		static IntPtr n_GetVisualFeedbackConfig (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed wrapper into a local JNI reference that Java can
			// receive as the return value.
			return JNIEnv.ToLocalJniHandle (__this.VisualFeedbackConfig);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the object-taking setter. Its long name encodes the Java parameter
		/// type of the method signature.
		/// </summary>
		static Delegate GetSetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_Handler ()
		{
			if (cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == null)
				cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_);
			return cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
		}

		/// <summary>
		/// Java passes the new config as a raw handle in native_visualFeedbackConfig.
		/// </summary>
		static void n_SetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visualFeedbackConfig)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming handle as a managed VisualFeedbackConfig without taking
			// ownership, since the reference belongs to the Java caller.
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig visualFeedbackConfig = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (native_visualFeedbackConfig, JniHandleOwnership.DoNotTransfer);
			__this.VisualFeedbackConfig = visualFeedbackConfig;
		}
#pragma warning restore 0169

		/// <summary>
		/// Visual feedback settings object held by the Java config. Getting it returns a managed
		/// wrapper around the Java object.
		/// </summary>
		public unsafe virtual global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig VisualFeedbackConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getVisualFeedbackConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVisualFeedbackConfig", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;", "GetGetVisualFeedbackConfigHandler")]
			get {
				// The return descriptor "Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;" must
				// match the Java class exactly, or the lookup fails.
				if (id_getVisualFeedbackConfig == IntPtr.Zero)
					id_getVisualFeedbackConfig = JNIEnv.GetMethodID (class_ref, "getVisualFeedbackConfig", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;");
				// CallObjectMethod yields a new local reference. TransferLocalRef hands it to the
				// returned wrapper, which then owns it, so repeated reads do not pile up local
				// references.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (JNIEnv.CallObjectMethod  (Handle, id_getVisualFeedbackConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisualFeedbackConfig", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='setVisualFeedbackConfig' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig']]"
			[global::Android.Runtime.Register ("setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", "GetSetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_Handler")]
			set {
				// The setter ID for the object-typed signature is cached on first write.
				if (id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == IntPtr.Zero)
					id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNIEnv.GetMethodID (class_ref, "setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue stores the Java reference of the passed wrapper for the call.
				__args [0] = new JValue (value);
				// Dispatches like the primitive setters; only the argument kind differs.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for getCutoutAlignment, cached in cb_getCutoutAlignment.
		/// </summary>
		static Delegate GetGetCutoutAlignmentHandler ()
		{
			if (cb_getCutoutAlignment == null)
				cb_getCutoutAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutAlignment);
			return cb_getCutoutAlignment;
		}

		/// <summary>
		/// Returns the C# GetCutoutAlignment result to Java as a local JNI reference.
		/// </summary>
		static IntPtr n_GetCutoutAlignment (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCutoutAlignment ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutAlignment' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCutoutAlignment", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;", "GetGetCutoutAlignmentHandler")]
		public unsafe virtual global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment GetCutoutAlignment ()
		{
			// The return type is the nested Java type PelmerelViewConfig$CutoutAlignment; the $
			// separates the outer and nested class names.
			if (id_getCutoutAlignment == IntPtr.Zero)
				id_getCutoutAlignment = JNIEnv.GetMethodID (class_ref, "getCutoutAlignment", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
			// Like the VisualFeedbackConfig getter, the result is wrapped with TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.CallObjectMethod  (Handle, id_getCutoutAlignment), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutAlignment", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;")), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the method that takes a Context. Its Func has an extra IntPtr for
		/// that argument.
		/// </summary>
		static Delegate GetGetCutoutCornerRadiusInPix_Landroid_content_Context_Handler ()
		{
			if (cb_getCutoutCornerRadiusInPix_Landroid_content_Context_ == null)
				cb_getCutoutCornerRadiusInPix_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCutoutCornerRadiusInPix_Landroid_content_Context_);
			return cb_getCutoutCornerRadiusInPix_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed bridge for GetCutoutCornerRadiusInPix. It receives the Context as a raw
		/// handle.
		/// </summary>
		static int n_GetCutoutCornerRadiusInPix_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Context without taking ownership before passing it to the virtual C#
			// method.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.GetCutoutCornerRadiusInPix (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutCornerRadiusInPix' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getCutoutCornerRadiusInPix", "(Landroid/content/Context;)I", "GetGetCutoutCornerRadiusInPix_Landroid_content_Context_Handler")]
		public unsafe virtual int GetCutoutCornerRadiusInPix (global::Android.Content.Context context)
		{
			// "(Landroid/content/Context;)I" takes an Android Context and returns a Java int.
			if (id_getCutoutCornerRadiusInPix_Landroid_content_Context_ == IntPtr.Zero)
				id_getCutoutCornerRadiusInPix_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCutoutCornerRadiusInPix", "(Landroid/content/Context;)I");
			// The Context is passed through a one-slot stack argument buffer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// The result is gathered into __ret from whichever dispatch branch runs.
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (Handle, id_getCutoutCornerRadiusInPix_Landroid_content_Context_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCornerRadiusInPix", "(Landroid/content/Context;)I"), __args);
			// Returns the Java int unchanged.
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for GetCutoutStrokeWidthInPix, cached after the first request.
		/// </summary>
		static Delegate GetGetCutoutStrokeWidthInPix_Landroid_content_Context_Handler ()
		{
			if (cb_getCutoutStrokeWidthInPix_Landroid_content_Context_ == null)
				cb_getCutoutStrokeWidthInPix_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCutoutStrokeWidthInPix_Landroid_content_Context_);
			return cb_getCutoutStrokeWidthInPix_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts the Java call into a managed call, wrapping both handles without taking
		/// ownership.
		/// </summary>
		static int n_GetCutoutStrokeWidthInPix_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context wrapper is built before the virtual method is invoked.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.GetCutoutStrokeWidthInPix (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutStrokeWidthInPix' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getCutoutStrokeWidthInPix", "(Landroid/content/Context;)I", "GetGetCutoutStrokeWidthInPix_Landroid_content_Context_Handler")]
		public unsafe virtual int GetCutoutStrokeWidthInPix (global::Android.Content.Context context)
		{
			// Caches the method ID with the Context-taking signature on first use.
			if (id_getCutoutStrokeWidthInPix_Landroid_content_Context_ == IntPtr.Zero)
				id_getCutoutStrokeWidthInPix_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCutoutStrokeWidthInPix", "(Landroid/content/Context;)I");
			// Stack buffer holding the Context argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			int __ret;
			// The exact-type check picks the cached virtual call; subclasses look up the ID on
			// ThresholdClass.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (Handle, id_getCutoutStrokeWidthInPix_Landroid_content_Context_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStrokeWidthInPix", "(Landroid/content/Context;)I"), __args);
			// Returns the Java int from whichever branch ran.
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for getCutoutStyle, cached in cb_getCutoutStyle.
		/// </summary>
		static Delegate GetGetCutoutStyleHandler ()
		{
			if (cb_getCutoutStyle == null)
				cb_getCutoutStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutStyle);
			return cb_getCutoutStyle;
		}

		/// <summary>
		/// Returns the managed CutoutStyle to Java as a local JNI reference.
		/// </summary>
		static IntPtr n_GetCutoutStyle (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCutoutStyle ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='PelmerelViewConfig']/method[@name='getCutoutStyle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCutoutStyle", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;", "GetGetCutoutStyleHandler")]
		public unsafe virtual global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle GetCutoutStyle ()
		{
			// The return descriptor names the nested type PelmerelViewConfig$CutoutStyle.
			if (id_getCutoutStyle == IntPtr.Zero)
				id_getCutoutStyle = JNIEnv.GetMethodID (class_ref, "getCutoutStyle", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
			// The returned local reference is owned by the new CutoutStyle wrapper through
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (JNIEnv.CallObjectMethod  (Handle, id_getCutoutStyle), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStyle", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;")), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory registered under the getFlashAlignment name. It caches its Func in
		/// cb_getFlashAlignment, so every later request returns the same delegate.
		/// </summary>
		static Delegate GetGetFlashAlignmentHandler ()
		{
			if (cb_getFlashAlignment == null)
				cb_getFlashAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFlashAlignment);
			return cb_getFlashAlignment;
		}
#pragma warning restore 0169
	}
}
