/*
 * Exposes a Java class and its nested enums and listener interface to C# through JNI. Each managed
 * call fills a JValue array and invokes a Java method whose ID is looked up once and cached in a
 * static field. Calls coming from Java arrive through static n_ methods, which find the managed
 * peer and run its virtual method. The listener interface works in both directions: an invoker
 * wraps a Java implementation for C# callers, and an implementor wraps a C# EventHandler so Java
 * can call it. Every JNI local reference created here is either handed to a wrapper or deleted.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is emitted for this type, because the
	/// Java class it binds already exists under the registered name.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/view/LightLevelHelper", DoNotGenerateAcw=true)]
	public class LightLevelHelper : global::Java.Lang.Object {

		/// <summary>
		/// Holds the class reference that JNIEnv.FindClass resolves on first use; later reads of
		/// class_ref pass it back by ref and reuse it instead of looking the class up again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/LightLevelHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the call sites below which Java class and managed
		/// type count as "this exact binding". A managed subclass reports a different GetType() and
		/// so takes the nonvirtual path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LightLevelHelper); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance; transfer states whether this
		/// wrapper now owns the JNI reference it is given.
		/// </summary>
		protected LightLevelHelper (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, filled on the first direct construction and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lio_pelmerel_view_LightLevelHelper_LightLevelListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper']/constructor[@name='LightLevelHelper' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.LightLevelHelper.LightLevelListener']]"
		[Register (".ctor", "(Lio/pelmerel/view/LightLevelHelper$LightLevelListener;)V", "")]
		public unsafe LightLevelHelper (LightLevelHelper.ILightLevelListener listener)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound, for example when Java
			// created the object and activated this peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// One slot matching the single listener parameter of the "(L...LightLevelListener;)V"
			// signature; JValue turns the managed listener into its Java reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// For a managed subclass the Java object must be an instance of that subclass's own
			// Java type, so creation goes by GetType() rather than by the cached base class and
			// constructor ID.
			if (GetType () != typeof (LightLevelHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/view/LightLevelHelper$LightLevelListener;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/view/LightLevelHelper$LightLevelListener;)V", __args);
				return;
			}

			// Exact-type path: resolve the constructor ID once, create the Java object, and have
			// SetHandle take ownership of the returned local reference before FinishCreateInstance
			// runs the constructor with the same arguments.
			if (id_ctor_Lio_pelmerel_view_LightLevelHelper_LightLevelListener_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_view_LightLevelHelper_LightLevelListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/view/LightLevelHelper$LightLevelListener;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_view_LightLevelHelper_LightLevelListener_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_view_LightLevelHelper_LightLevelListener_, __args);
		}

		/// <summary>
		/// Caches the delegate built from n_SetAmbientLightThreshold_III so that registering the
		/// native method reuses one wrapper each time.
		/// </summary>
		static Delegate cb_setAmbientLightThreshold_III;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute below; the runtime calls it to get the
		/// delegate it binds to the Java method when a managed subclass overrides
		/// SetAmbientLightThreshold.
		/// </summary>
		static Delegate GetSetAmbientLightThreshold_IIIHandler ()
		{
			if (cb_setAmbientLightThreshold_III == null)
				cb_setAmbientLightThreshold_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetAmbientLightThreshold_III);
			return cb_setAmbientLightThreshold_III;
		}

		/// <summary>
		/// Entry point for a call arriving from Java. GetObject with DoNotTransfer finds the
		/// managed peer without taking ownership of native__this, which still belongs to the JNI
		/// caller, and the call then goes through the virtual method so a C# override runs.
		/// </summary>
		static void n_SetAmbientLightThreshold_III (IntPtr jnienv, IntPtr native__this, int low, int high, int duration)
		{
			LightLevelHelper __this = global::Java.Lang.Object.GetObject<LightLevelHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAmbientLightThreshold (low, high, duration);
		}
#pragma warning restore 0169

		static IntPtr id_setAmbientLightThreshold_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper']/method[@name='setAmbientLightThreshold' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setAmbientLightThreshold", "(III)V", "GetSetAmbientLightThreshold_IIIHandler")]
		public virtual unsafe void SetAmbientLightThreshold (int low, int high, int duration)
		{
			// Method ID lookup runs once per process; after that the cached ID is used directly.
			if (id_setAmbientLightThreshold_III == IntPtr.Zero)
				id_setAmbientLightThreshold_III = JNIEnv.GetMethodID (class_ref, "setAmbientLightThreshold", "(III)V");

			// Argument order must follow the "(III)V" signature: with low=10, high=200 and
			// duration=500, slot 0 holds 10, slot 1 holds 200 and slot 2 holds 500.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (low);
			__args [1] = new JValue (high);
			__args [2] = new JValue (duration);

			// On the exact binding type a normal virtual call is made. For a managed subclass,
			// calling Java virtually would dispatch back into the override through
			// n_SetAmbientLightThreshold_III and loop, so the Java base implementation is called
			// nonvirtually instead.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAmbientLightThreshold_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAmbientLightThreshold", "(III)V"), __args);
		}

		static Delegate cb_setBrightnessThreshold_III;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setBrightnessThreshold; it works like the ambient-light connector above
		/// and differs only in the Java method it serves.
		/// </summary>
		static Delegate GetSetBrightnessThreshold_IIIHandler ()
		{
			if (cb_setBrightnessThreshold_III == null)
				cb_setBrightnessThreshold_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetBrightnessThreshold_III);
			return cb_setBrightnessThreshold_III;
		}

		/// <summary>
		/// Java-to-managed entry for setBrightnessThreshold; the peer is looked up without taking
		/// ownership and the virtual C# method runs.
		/// </summary>
		static void n_SetBrightnessThreshold_III (IntPtr jnienv, IntPtr native__this, int low, int high, int duration)
		{
			LightLevelHelper __this = global::Java.Lang.Object.GetObject<LightLevelHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBrightnessThreshold (low, high, duration);
		}
#pragma warning restore 0169

		static IntPtr id_setBrightnessThreshold_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper']/method[@name='setBrightnessThreshold' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setBrightnessThreshold", "(III)V", "GetSetBrightnessThreshold_IIIHandler")]
		public virtual unsafe void SetBrightnessThreshold (int low, int high, int duration)
		{
			// The cached ID is resolved against class_ref on first use only.
			if (id_setBrightnessThreshold_III == IntPtr.Zero)
				id_setBrightnessThreshold_III = JNIEnv.GetMethodID (class_ref, "setBrightnessThreshold", "(III)V");

			// Slots follow "(III)V": low, then high, then duration.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (low);
			__args [1] = new JValue (high);
			__args [2] = new JValue (duration);

			// Same virtual-or-nonvirtual choice as in SetAmbientLightThreshold, which keeps a C#
			// override from recursing into itself through Java.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setBrightnessThreshold_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBrightnessThreshold", "(III)V"), __args);
		}

		static Delegate cb_setCurrentBrightness_D;
#pragma warning disable 0169
		/// <summary>
		/// Connector returning the cached delegate for setCurrentBrightness, which takes one
		/// double.
		/// </summary>
		static Delegate GetSetCurrentBrightness_DHandler ()
		{
			if (cb_setCurrentBrightness_D == null)
				cb_setCurrentBrightness_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetCurrentBrightness_D);
			return cb_setCurrentBrightness_D;
		}

		/// <summary>
		/// Java-to-managed entry for setCurrentBrightness; the double arrives as is and goes to the
		/// virtual method.
		/// </summary>
		static void n_SetCurrentBrightness_D (IntPtr jnienv, IntPtr native__this, double brightness)
		{
			LightLevelHelper __this = global::Java.Lang.Object.GetObject<LightLevelHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentBrightness (brightness);
		}
#pragma warning restore 0169

		static IntPtr id_setCurrentBrightness_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper']/method[@name='setCurrentBrightness' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setCurrentBrightness", "(D)V", "GetSetCurrentBrightness_DHandler")]
		public virtual unsafe void SetCurrentBrightness (double brightness)
		{
			// The "(D)V" signature must match the Java method exactly, or GetMethodID fails to
			// find it.
			if (id_setCurrentBrightness_D == IntPtr.Zero)
				id_setCurrentBrightness_D = JNIEnv.GetMethodID (class_ref, "setCurrentBrightness", "(D)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (brightness);

			// Exact type calls Java virtually; a subclass calls the Java base implementation
			// nonvirtually so its own override is not reached again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCurrentBrightness_D, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentBrightness", "(D)V"), __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper.AmbientLightLevel']"
		[Register ("io/pelmerel/view/LightLevelHelper$AmbientLightLevel", DoNotGenerateAcw=true)]
		public sealed class AmbientLightLevel : global::Java.Lang.Enum {

			/// <summary>
			/// Field ID of the Java enum constant HIGH, looked up on first access. Each getter
			/// reads the static field on every call rather than keeping the wrapper object.
			/// </summary>
			static IntPtr HIGH_jfieldId;
			[Register ("HIGH")]
			public static LightLevelHelper.AmbientLightLevel High {
				get {
					if (HIGH_jfieldId == IntPtr.Zero)
						HIGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIGH", "Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;");
					// GetStaticObjectField returns a local reference, and TransferLocalRef lets
					// GetObject take it over and release it, so repeated reads do not pile up
					// local references.
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel> (JNIEnv.GetStaticObjectField (class_ref, HIGH_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr LOW_jfieldId;
			[Register ("LOW")]
			public static LightLevelHelper.AmbientLightLevel Low {
				get {
					if (LOW_jfieldId == IntPtr.Zero)
						LOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOW", "Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;");
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel> (JNIEnv.GetStaticObjectField (class_ref, LOW_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NONE_jfieldId;
			[Register ("NONE")]
			public static LightLevelHelper.AmbientLightLevel None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;");
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel> (JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr OK_jfieldId;
			[Register ("OK")]
			public static LightLevelHelper.AmbientLightLevel Ok {
				get {
					if (OK_jfieldId == IntPtr.Zero)
						OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OK", "Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;");
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel> (JNIEnv.GetStaticObjectField (class_ref, OK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the nested enum's own class reference. Inside AmbientLightLevel, class_ref
			/// refers to this member and not to the outer class's member of the same name.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/view/LightLevelHelper$AmbientLightLevel", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AmbientLightLevel); }
			}

			/// <summary>
			/// Internal constructor used only when the runtime wraps a Java enum constant; C# code
			/// cannot create new constants.
			/// </summary>
			internal AmbientLightLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper.AmbientLightLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;", "")]
			public static unsafe LightLevelHelper.AmbientLightLevel ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;");
				// NewString creates a JNI local reference for the name, and the finally block
				// deletes it even if the Java call throws. For a Java enum, a name matching no
				// constant makes valueOf throw.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper.AmbientLightLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;", "")]
			public static unsafe LightLevelHelper.AmbientLightLevel[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;");
				// values() returns a Java array; GetArray takes over that local reference and
				// builds a managed array of wrappers, one element per constant in Java order.
				return (LightLevelHelper.AmbientLightLevel[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (LightLevelHelper.AmbientLightLevel));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper.BrightnessLevel']"
		[Register ("io/pelmerel/view/LightLevelHelper$BrightnessLevel", DoNotGenerateAcw=true)]
		public sealed class BrightnessLevel : global::Java.Lang.Enum {


			/// <summary>
			/// Same pattern as AmbientLightLevel.High, but for BrightnessLevel, which has no NONE
			/// constant among its bound fields.
			/// </summary>
			static IntPtr HIGH_jfieldId;
			[Register ("HIGH")]
			public static LightLevelHelper.BrightnessLevel High {
				get {
					if (HIGH_jfieldId == IntPtr.Zero)
						HIGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIGH", "Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;");
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.BrightnessLevel> (JNIEnv.GetStaticObjectField (class_ref, HIGH_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr LOW_jfieldId;
			[Register ("LOW")]
			public static LightLevelHelper.BrightnessLevel Low {
				get {
					if (LOW_jfieldId == IntPtr.Zero)
						LOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOW", "Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;");
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.BrightnessLevel> (JNIEnv.GetStaticObjectField (class_ref, LOW_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr OK_jfieldId;
			[Register ("OK")]
			public static LightLevelHelper.BrightnessLevel Ok {
				get {
					if (OK_jfieldId == IntPtr.Zero)
						OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OK", "Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;");
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.BrightnessLevel> (JNIEnv.GetStaticObjectField (class_ref, OK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Resolves the BrightnessLevel class itself and caches it separately from the outer
			/// class and from AmbientLightLevel.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/view/LightLevelHelper$BrightnessLevel", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BrightnessLevel); }
			}

			/// <summary>
			/// Only the runtime creates these wrappers, around existing Java constants.
			/// </summary>
			internal BrightnessLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper.BrightnessLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;", "")]
			public static unsafe LightLevelHelper.BrightnessLevel ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;");
				// The local string reference is freed in finally whether or not valueOf succeeds.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.LightLevelHelper.BrightnessLevel> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='LightLevelHelper.BrightnessLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;", "")]
			public static unsafe LightLevelHelper.BrightnessLevel[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;");
				// Java array result converted to a managed BrightnessLevel array; the local array
				// reference is handed over with TransferLocalRef.
				return (LightLevelHelper.BrightnessLevel[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (LightLevelHelper.BrightnessLevel));
			}

		}

		/// <summary>
		/// Wraps a Java object that implements LightLevelListener but has no managed peer, so C#
		/// code can call it through ILightLevelListener.
		/// </summary>
		[global::Android.Runtime.Register ("io/pelmerel/view/LightLevelHelper$LightLevelListener", DoNotGenerateAcw=true)]
		internal class ILightLevelListenerInvoker : global::Java.Lang.Object, ILightLevelListener {
			/// <summary>
			/// Global reference to the wrapped object's actual runtime class, kept per instance so
			/// method lookups resolve against the real implementation.
			/// </summary>
			IntPtr class_ref;

			public static ILightLevelListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ILightLevelListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a handle of the wrong Java
			/// type is rejected with InvalidCastException before any wrapper takes ownership of it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.view.LightLevelHelper.LightLevelListener"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance global class reference and clears it, so a second Dispose
			/// does not delete it twice; then the base class releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass gives a local reference; it is promoted to a global one so it
			/// outlives this JNI frame, and the local reference is deleted right away.
			/// </summary>
			public ILightLevelListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// ThresholdClass returns the object's runtime class, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ILightLevelListenerInvoker); }
			}

			static Delegate cb_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the interface's Register attribute; it builds the delegate once
			/// and caches it for every managed implementation of the interface.
			/// </summary>
			static Delegate GetOnLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_Handler ()
			{
				if (cb_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_ == null)
					cb_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_);
				return cb_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_;
			}

			/// <summary>
			/// Called from Java on a managed implementor. Both enum arguments are wrapped with
			/// DoNotTransfer because the JNI caller still owns those references, and then the
			/// managed OnLightLevelChanged runs.
			/// </summary>
			static void n_OnLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_brightnessLevel, IntPtr native_ambientLightLevel)
			{
				global::IO.Pelmerel.View.LightLevelHelper.ILightLevelListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.LightLevelHelper.ILightLevelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Pelmerel.View.LightLevelHelper.BrightnessLevel brightnessLevel = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.LightLevelHelper.BrightnessLevel> (native_brightnessLevel, JniHandleOwnership.DoNotTransfer);
				global::IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel ambientLightLevel = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel> (native_ambientLightLevel, JniHandleOwnership.DoNotTransfer);
				__this.OnLightLevelChanged (brightnessLevel, ambientLightLevel);
			}
#pragma warning restore 0169

			/// <summary>
			/// Instance field, not static, because it is resolved against this instance's
			/// class_ref, and different wrapped objects can have different runtime classes.
			/// </summary>
			IntPtr id_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_;
			public unsafe void OnLightLevelChanged (global::IO.Pelmerel.View.LightLevelHelper.BrightnessLevel brightnessLevel, global::IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel ambientLightLevel)
			{
				if (id_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_ == IntPtr.Zero)
					id_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_ = JNIEnv.GetMethodID (class_ref, "onLightLevelChanged", "(Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;)V");
				// Slot order follows the signature: the BrightnessLevel first, then the
				// AmbientLightLevel.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (brightnessLevel);
				__args [1] = new JValue (ambientLightLevel);
				JNIEnv.CallVoidMethod  (Handle, id_onLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_, __args);
			}

			/// <summary>
			/// Interface class used by Validate; as a static initializer it is resolved before any
			/// static member of the invoker runs.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/view/LightLevelHelper$LightLevelListener");
		}

		/// <summary>
		/// Carries the two levels from one OnLightLevelChanged call to EventHandler subscribers;
		/// both values are fixed when it is built.
		/// </summary>
		public class LightLevelEventArgs : global::System.EventArgs {

			public LightLevelEventArgs (LightLevelHelper.BrightnessLevel brightnessLevel, LightLevelHelper.AmbientLightLevel ambientLightLevel)
			{
				this.brightnessLevel = brightnessLevel;
				this.ambientLightLevel = ambientLightLevel;
			}

			LightLevelHelper.BrightnessLevel brightnessLevel;
			public LightLevelHelper.BrightnessLevel BrightnessLevel {
				get { return brightnessLevel; }
			}

			LightLevelHelper.AmbientLightLevel ambientLightLevel;
			public LightLevelHelper.AmbientLightLevel AmbientLightLevel {
				get { return ambientLightLevel; }
			}
		}

		/// <summary>
		/// Managed body of a Java class in the mono package; Java calls onLightLevelChanged on that
		/// object, and the call is turned into an EventHandler invocation here.
		/// </summary>
		[global::Android.Runtime.Register ("mono/io/pelmerel/view/LightLevelHelper_LightLevelListenerImplementor")]
		internal sealed class ILightLevelListenerImplementor : global::Java.Lang.Object, IJavaObject, ILightLevelListener {
			/// <summary>
			/// Passed unchanged as the sender argument of every raised event.
			/// </summary>
			object sender;

			public ILightLevelListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/view/LightLevelHelper_LightLevelListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// The Java object is started through the base constructor call;
				// FinishCreateInstance then runs its no-argument constructor, and only after that
				// is sender stored.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Subscribers are combined into this one delegate; while it is null, callbacks do
			/// nothing.
			/// </summary>
			public global::System.EventHandler<LightLevelEventArgs> Handler;

			public void OnLightLevelChanged (global::IO.Pelmerel.View.LightLevelHelper.BrightnessLevel brightnessLevel, global::IO.Pelmerel.View.LightLevelHelper.AmbientLightLevel ambientLightLevel)
			{
				// Copying Handler to a local first means a subscriber removed on another thread
				// between the null check and the call cannot cause a NullReferenceException.
				global::System.EventHandler<LightLevelEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new LightLevelEventArgs (brightnessLevel, ambientLightLevel));
			}

			/// <summary>
			/// Returns true once every subscriber has been removed and Handler is null.
			/// </summary>
			internal static bool __IsEmpty (ILightLevelListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// The third Register argument names ILightLevelListenerInvoker as the type used when a
		/// Java object implementing this interface has to be shown to C#.
		/// </summary>
		[global::Android.Runtime.Register ("io/pelmerel/view/LightLevelHelper$LightLevelListener", "", "IO.Pelmerel.View.LightLevelHelper/ILightLevelListenerInvoker")]
		public interface ILightLevelListener : IJavaObject
		{
			/// <summary>
			/// The handler string points at the invoker's connector method in the ZendaVik.Droid
			/// assembly; renaming that method or moving the assembly would break registration of
			/// managed implementations.
			/// </summary>
			[global::Android.Runtime.Register ("onLightLevelChanged", "(Lio/pelmerel/view/LightLevelHelper$BrightnessLevel;Lio/pelmerel/view/LightLevelHelper$AmbientLightLevel;)V", "GetOnLightLevelChanged_Lio_pelmerel_view_LightLevelHelper_BrightnessLevel_Lio_pelmerel_view_LightLevelHelper_AmbientLightLevel_Handler:IO.Pelmerel.View.LightLevelHelper/ILightLevelListenerInvoker, ZendaVik.Droid")]
			void OnLightLevelChanged (LightLevelHelper.BrightnessLevel brightnessLevel, LightLevelHelper.AmbientLightLevel ambientLightLevel);

		}

	}
}
