/*
 * Exposes a Java scanning view class to C# so managed code can read and write its protected
 * fields, call its methods and override them in subclasses. Each field accessor and wrapped method
 * looks up its JNI field or method ID by name and signature on first use, caches it in a static,
 * and then works on the Java object held in Handle. Method calls go virtual when the runtime type
 * is exactly this class and nonvirtual against this class's Java code otherwise, so a managed
 * override that calls base reaches Java instead of looping back into itself. The static n_
 * methods, reached through cached delegates, handle the other direction: Java calls them when a
 * managed subclass overrides a method, and they find the managed instance and forward the call. A
 * nested enum wrapper reads three brightness states from static fields of the Java enum.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules
{
	/// <summary>
	/// <para>PelmerelBaseModuleView is a base class for views that are used with pelmerel modules.<br></br>
	/// It provides methods to display information to the user and manage the video feed and image processing.<br></br>
	/// Most of the time, you will not need to subclass <see cref="T:AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView" /> yourself, but use a ready-made view from the 
	/// <java-name>
	/// at/zalnelix/pelmerel/modules for when using the prebuild modules.<br></br>
	/// If you are building your own modules, you extend from PelmerelBaseModuleView to get all the functionality needed to get live video and display information to the user.<br></br>
	/// To parse the result and provide a more semantic API, set a specific result listener using <see cref="M:AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.SetModuleListener(AT.Zalnelix.Pelmerel.Modules.PelmerelModuleResultListener)" /> on the supplied module specific view type.<br></br>
	/// The setter uses a type safe listener depending on the prebuild module this view is designed for.<br></br>
	/// If you specfy a module specific result listener, the PelmerelModuleResultListener will only get called if the module specific listener returns ScanResult.RESULT_NOT_CONSUMED.<br></br></para>
	/// </summary>
	/// <remarks>
	/// <para>PelmerelBaseModuleView is a base class for views that are used with pelmerel modules.<br></br>
	/// It provides methods to display information to the user and manage the video feed and image processing.<br></br>
	/// Most of the time, you will not need to subclass <see cref="T:AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView" /> yourself, but use a ready-made view from the 
	/// <java-name>
	/// at/zalnelix/pelmerel/modules for when using the prebuild modules.<br></br>
	/// If you are building your own modules, you extend from PelmerelBaseModuleView to get all the functionality needed to get live video and display information to the user.<br></br>
	/// To parse the result and provide a more semantic API, set a specific result listener using <see cref="M:AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.SetModuleListener(AT.Zalnelix.Pelmerel.Modules.PelmerelModuleResultListener)" /> on the supplied module specific view type.<br></br>
	/// The setter uses a type safe listener depending on the prebuild module this view is designed for.<br></br>
	/// If you specfy a module specific result listener, the PelmerelModuleResultListener will only get called if the module specific listener returns ScanResult.RESULT_NOT_CONSUMED.<br></br></para>
	/// </remarks>
	[global::Android.Runtime.Register("at/zalnelix/pelmerel/modules/PelmerelBaseModuleView", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends at.zalnelix.pelmerel.modules.PelmerelModuleResultListener"})]
	public abstract class PelmerelBaseModuleView : global::AT.Zalnelix.Pelmerel.Camera.PelmerelView, global::AT.Zalnelix.Pelmerel.Modules.IPelmerelModule {
		/// <summary>
		/// <para>1 Sec in MS<br></br></para>
		/// </summary>
		[Register ("RESET_CUTOUT_COLOR_THRESHOLD")]
		protected const int ResetCutoutColorThreshold = (int) 600;
		/// <summary>
		/// <para>Beep sound played on Result<br></br></para>
		/// </summary>
		[Register ("SOUND_BEEP")]
		protected const string SoundBeep = (string) "pelmerel/sounds/beep.wav";
		// Cached JNI field ID for the boolean field behind IsBeepOnResult. It stays IntPtr.Zero
		// until the first get or set looks it up by name with the "Z" (boolean) signature. One
		// static serves every instance because JNI field IDs belong to the class, not to an
		// object.
		static IntPtr isBeepOnResult_jfieldId;

		/// <summary>
		/// <para>Determines if the Pelmerel View will play the Beep Sound on Result<br></br></para>
		/// </summary>
		[Register ("isBeepOnResult")]
		protected bool IsBeepOnResult {
			get {
				if (isBeepOnResult_jfieldId == IntPtr.Zero)
					isBeepOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isBeepOnResult", "Z");
				// Reads straight from the Java object on every access, so no value is held on the
				// managed side and a change made by Java code is seen at once.
				return JNIEnv.GetBooleanField (Handle, isBeepOnResult_jfieldId);
			}
			set {
				if (isBeepOnResult_jfieldId == IntPtr.Zero)
					isBeepOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isBeepOnResult", "Z");
				// Writes the Java field directly and does not call the Java setBeepOnResult method
				// that SetBeepOnResult further down invokes, so only the field itself changes.
				JNIEnv.SetField (Handle, isBeepOnResult_jfieldId, value);
			}
		}

		// Separate cached field ID for the blink flag. Each Java field has its own ID, so the IDs
		// cannot be shared even though all five flags use the same "Z" signature.
		static IntPtr isBlinkOnResult_jfieldId;

		/// <summary>
		/// <para>Determines if the Camera Preview will blink on Result<br></br></para>
		/// </summary>
		[Register ("isBlinkOnResult")]
		protected bool IsBlinkOnResult {
			get {
				if (isBlinkOnResult_jfieldId == IntPtr.Zero)
					isBlinkOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isBlinkOnResult", "Z");
				// Returns the current Java value each time, with the same direct read as the other
				// boolean flags.
				return JNIEnv.GetBooleanField (Handle, isBlinkOnResult_jfieldId);
			}
			set {
				if (isBlinkOnResult_jfieldId == IntPtr.Zero)
					isBlinkOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isBlinkOnResult", "Z");
				JNIEnv.SetField (Handle, isBlinkOnResult_jfieldId, value);
			}
		}

		// Field ID for the flag that the Java view consults after a result. The property below
		// reads and writes it without going through setCancelOnResult.
		static IntPtr isCancelOnResult_jfieldId;

		/// <summary>
		/// <para>Determines if the Pelmerel View will stop scanning after a result has been found<br></br></para>
		/// </summary>
		[Register ("isCancelOnResult")]
		protected bool IsCancelOnResult {
			get {
				if (isCancelOnResult_jfieldId == IntPtr.Zero)
					isCancelOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isCancelOnResult", "Z");
				return JNIEnv.GetBooleanField (Handle, isCancelOnResult_jfieldId);
			}
			set {
				if (isCancelOnResult_jfieldId == IntPtr.Zero)
					isCancelOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isCancelOnResult", "Z");
				JNIEnv.SetField (Handle, isCancelOnResult_jfieldId, value);
			}
		}

		// Field ID for the debug flag, looked up lazily like the other flag fields. Writing
		// IsDebug changes only the field, while SetDebug goes through the Java method.
		static IntPtr isDebug_jfieldId;

		/// <summary>
		/// <para>Determines if the Pelmerel View will show Debug Information<br></br></para>
		/// </summary>
		[Register ("isDebug")]
		protected bool IsDebug {
			get {
				if (isDebug_jfieldId == IntPtr.Zero)
					isDebug_jfieldId = JNIEnv.GetFieldID (class_ref, "isDebug", "Z");
				return JNIEnv.GetBooleanField (Handle, isDebug_jfieldId);
			}
			set {
				if (isDebug_jfieldId == IntPtr.Zero)
					isDebug_jfieldId = JNIEnv.GetFieldID (class_ref, "isDebug", "Z");
				JNIEnv.SetField (Handle, isDebug_jfieldId, value);
			}
		}

		// Field ID for the vibrate flag. It is resolved against class_ref, which names this Java
		// class, so the field must be declared on that class or inherited by it.
		static IntPtr isVibrateOnResult_jfieldId;

		/// <summary>
		/// <para>Determine if the devicee will vibrate on Result<br></br></para>
		/// </summary>
		[Register ("isVibrateOnResult")]
		protected bool IsVibrateOnResult {
			get {
				if (isVibrateOnResult_jfieldId == IntPtr.Zero)
					isVibrateOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isVibrateOnResult", "Z");
				return JNIEnv.GetBooleanField (Handle, isVibrateOnResult_jfieldId);
			}
			set {
				if (isVibrateOnResult_jfieldId == IntPtr.Zero)
					isVibrateOnResult_jfieldId = JNIEnv.GetFieldID (class_ref, "isVibrateOnResult", "Z");
				JNIEnv.SetField (Handle, isVibrateOnResult_jfieldId, value);
			}
		}

		// Field ID for the object field used as a lock. Its signature "Ljava/lang/Object;" makes
		// it an object field, so reads and writes go through object references rather than
		// primitive values.
		static IntPtr lock_jfieldId;

		/// <summary>
		/// <para>Lock to ensure exclusive access<br></br></para>
		/// </summary>
		[Register ("lock")]
		protected Java.Lang.Object Lock {
			get {
				if (lock_jfieldId == IntPtr.Zero)
					lock_jfieldId = JNIEnv.GetFieldID (class_ref, "lock", "Ljava/lang/Object;");
				// GetObjectField returns a new local reference, and TransferLocalRef gives it to
				// the returned wrapper, which releases it. Repeated reads therefore do not pile up
				// local references.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.GetObjectField (Handle, lock_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (lock_jfieldId == IntPtr.Zero)
					lock_jfieldId = JNIEnv.GetFieldID (class_ref, "lock", "Ljava/lang/Object;");
				// ToLocalJniHandle creates a local reference to the value that lasts only as long
				// as SetField needs it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, lock_jfieldId, native_value);
				} finally {
					// The delete sits in finally so the local reference is released even if
					// SetField throws. The Java field keeps its own reference, so the stored
					// object stays reachable afterwards.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for the plugin field, typed by its Java class signature. The ScanPlugin
		// property uses it to store the plugin directly, while SetScanPlugin calls the Java
		// method.
		static IntPtr scanPlugin_jfieldId;

		/// <summary>
		/// <para>Plugin/Behaveiour which responds to events and controls the view<br></br></para>
		/// </summary>
		[Register ("scanPlugin")]
		protected global::IO.Pelmerel.Plugin.AbstractScanPlugin ScanPlugin {
			get {
				if (scanPlugin_jfieldId == IntPtr.Zero)
					scanPlugin_jfieldId = JNIEnv.GetFieldID (class_ref, "scanPlugin", "Lio/pelmerel/plugin/AbstractScanPlugin;");
				// The same ownership handoff as the lock getter: the local reference from
				// GetObjectField passes to the wrapper of the requested plugin type.
				return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.AbstractScanPlugin> (JNIEnv.GetObjectField (Handle, scanPlugin_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (scanPlugin_jfieldId == IntPtr.Zero)
					scanPlugin_jfieldId = JNIEnv.GetFieldID (class_ref, "scanPlugin", "Lio/pelmerel/plugin/AbstractScanPlugin;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, scanPlugin_jfieldId, native_value);
				} finally {
					// Released in finally because SetField has already copied the reference into
					// the Java field.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Cached global handle to this Java class, filled by FindClass through the ref parameter.
		// The new modifier hides the inherited member so this type resolves its own Java class and
		// not its base's.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass searches only while java_class_handle is zero and reuses the stored
				// handle after that. Every field and method lookup in this class starts from it.
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/PelmerelBaseModuleView", ref java_class_handle);
			}
		}

		// Java class used for nonvirtual calls. When a managed subclass is running, calls are
		// pinned to this class's Java implementation rather than the subclass's Java peer.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Compared with GetType() in each wrapped method. An exact match means no managed subclass
		// sits in between, so an ordinary virtual Java call cannot loop back into managed code.
		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelBaseModuleView); }
		}

		// Wraps a Java object that already exists. The transfer argument says whether the wrapper
		// takes over javaReference and must release it.
		protected PelmerelBaseModuleView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached ID of the (Context, AttributeSet) Java constructor. It is filled only on the path
		// where the instance is exactly this type.
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PelmerelBaseModuleView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer is already bound, for example when Java created
			// the object first. Building a second Java object here would leave two peers for one
			// managed instance.
			if (Handle != IntPtr.Zero)
				return;

			var __o = new JValue (context);
			var __a = new JValue (attrs);
			// The arguments live on the stack only for this call, and their order must match the
			// constructor signature: context first, then attrs.
			var __args = stackalloc JValue [2];
			__args [0] = __o;
			__args [1] = __a;
			// A managed subclass needs the Java type registered for that subclass, so the
			// constructor is resolved from GetType() and the signature string. That Java peer is
			// the one whose overrides call back into managed code.
			if (GetType () != typeof (PelmerelBaseModuleView)) {
				// StartCreateInstance allocates the Java object, and SetHandle binds it before
				// FinishCreateInstance runs the Java constructor. A callback made during
				// construction can then find this managed instance.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is cached once and used against this class's own
			// Java class.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		// Cached ID of the three-argument Java constructor, which adds defStyleAttr. It is
		// separate from the two-argument ID because JNI method IDs differ per signature.
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PelmerelBaseModuleView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the two-argument constructor: an instance whose Java peer is already
			// bound creates nothing.
			if (Handle != IntPtr.Zero)
				return;

			var __o = new JValue (context);
			var __a = new JValue (attrs);
			// defStyleAttr is passed as a JNI int, matching the trailing "I" in the constructor
			// signature.
			var __b = new JValue (defStyleAttr);
			var __args = stackalloc JValue [3];
			__args [0] = __o;
			__args [1] = __a;
			__args [2] = __b;
			// Subclass path; it follows the same start, bind, finish order as the two-argument
			// constructor.
			if (GetType () != typeof (PelmerelBaseModuleView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		// Delegate cached in a static, so it is created once and stays reachable while Java holds
		// the native entry point that calls it.
		static Delegate cb_isRunning;
#pragma warning disable 0169
		// Named as the handler in the Register attribute on IsRunning. The runtime calls it when
		// it binds the Java callback for a managed subclass that overrides the property.
		static Delegate GetIsRunningHandler ()
		{
			if (cb_isRunning == null)
				cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
			return cb_isRunning;
		}

		static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the Java caller and the wrapper must
			// not delete it.
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override supplies the value returned to
			// Java.
			return __this.IsRunning;
		}
#pragma warning restore 0169

		static IntPtr id_isRunning;
		public virtual bool IsRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='PelmerelBaseModuleView']/method[@name='isRunning' and count(parameter)=0]"
			[Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get {
				if (id_isRunning == IntPtr.Zero)
					id_isRunning = JNIEnv.GetMethodID (class_ref, "isRunning", "()Z");
				// Exact type: a virtual call reaches the Java implementation. For a subclass, the
				// nonvirtual branch looks up the method ID on ThresholdClass on each call instead
				// of using the cached one.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRunning);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRunning", "()Z"));
			}
		}

		// Callback delegate for calculateBrightnessCount; it is built on first request and kept
		// for reuse.
		static Delegate cb_calculateBrightnessCount_D;
#pragma warning disable 0169
		static Delegate GetCalculateBrightnessCount_DHandler ()
		{
			if (cb_calculateBrightnessCount_D == null)
				cb_calculateBrightnessCount_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_CalculateBrightnessCount_D);
			return cb_calculateBrightnessCount_D;
		}

		// Java passes the double unchanged, so it needs no conversion before the managed override
		// receives it.
		static void n_CalculateBrightnessCount_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CalculateBrightnessCount (p0);
		}
#pragma warning restore 0169

		static IntPtr id_calculateBrightnessCount_D;
		[Register ("calculateBrightnessCount", "(D)V", "GetCalculateBrightnessCount_DHandler")]
		protected virtual unsafe void CalculateBrightnessCount (double p0)
		{
			if (id_calculateBrightnessCount_D == IntPtr.Zero)
				id_calculateBrightnessCount_D = JNIEnv.GetMethodID (class_ref, "calculateBrightnessCount", "(D)V");
			// One stack slot holds the double. "(D)V" means the method takes one double and
			// returns nothing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_calculateBrightnessCount_D, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateBrightnessCount", "(D)V"), __args);
		}

		// Cached delegate for cancelFeedback, which takes only the receiver and returns nothing.
		static Delegate cb_cancelFeedback;
#pragma warning disable 0169
		static Delegate GetCancelFeedbackHandler ()
		{
			if (cb_cancelFeedback == null)
				cb_cancelFeedback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelFeedback);
			return cb_cancelFeedback;
		}

		static void n_CancelFeedback (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelFeedback ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelFeedback;
		[Register ("cancelFeedback", "()V", "GetCancelFeedbackHandler")]
		protected virtual void CancelFeedback ()
		{
			if (id_cancelFeedback == IntPtr.Zero)
				id_cancelFeedback = JNIEnv.GetMethodID (class_ref, "cancelFeedback", "()V");
			// Exact-type check: a managed subclass that overrides CancelFeedback and calls base
			// lands in the nonvirtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelFeedback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelFeedback", "()V"));
		}

		// Delegate for cancelScanning. The method is public, unlike the feedback methods, so code
		// outside subclasses can stop scanning through it.
		static Delegate cb_cancelScanning;
#pragma warning disable 0169
		static Delegate GetCancelScanningHandler ()
		{
			if (cb_cancelScanning == null)
				cb_cancelScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelScanning);
			return cb_cancelScanning;
		}

		static void n_CancelScanning (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelScanning ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelScanning;
		[Register ("cancelScanning", "()V", "GetCancelScanningHandler")]
		public virtual void CancelScanning ()
		{
			if (id_cancelScanning == IntPtr.Zero)
				id_cancelScanning = JNIEnv.GetMethodID (class_ref, "cancelScanning", "()V");
			// As with the other no-argument methods, no JValue buffer is built, and the call
			// passes only the receiver and the method ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelScanning);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelScanning", "()V"));
		}

		// Cached delegate for clearDrawing, a protected method a subclass may override.
		static Delegate cb_clearDrawing;
#pragma warning disable 0169
		static Delegate GetClearDrawingHandler ()
		{
			if (cb_clearDrawing == null)
				cb_clearDrawing = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearDrawing);
			return cb_clearDrawing;
		}

		static void n_ClearDrawing (IntPtr jnienv, IntPtr native__this)
		{
			// The managed wrapper for the Java receiver, fetched without taking ownership so its
			// reference stays with Java.
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearDrawing ();
		}
#pragma warning restore 0169

		static IntPtr id_clearDrawing;
		[Register ("clearDrawing", "()V", "GetClearDrawingHandler")]
		protected virtual void ClearDrawing ()
		{
			if (id_clearDrawing == IntPtr.Zero)
				id_clearDrawing = JNIEnv.GetMethodID (class_ref, "clearDrawing", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearDrawing);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearDrawing", "()V"));
		}

		// Cached delegate for clearFeedback, which is distinct from cancelFeedback and has its own
		// Java method.
		static Delegate cb_clearFeedback;
#pragma warning disable 0169
		static Delegate GetClearFeedbackHandler ()
		{
			if (cb_clearFeedback == null)
				cb_clearFeedback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearFeedback);
			return cb_clearFeedback;
		}

		static void n_ClearFeedback (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearFeedback ();
		}
#pragma warning restore 0169

		// Method ID for clearFeedback with signature "()V", resolved lazily against this class.
		static IntPtr id_clearFeedback;
		[Register ("clearFeedback", "()V", "GetClearFeedbackHandler")]
		protected virtual void ClearFeedback ()
		{
			if (id_clearFeedback == IntPtr.Zero)
				id_clearFeedback = JNIEnv.GetMethodID (class_ref, "clearFeedback", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearFeedback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearFeedback", "()V"));
		}

		// Cached delegate for commonOnFinishedAction.
		static Delegate cb_commonOnFinishedAction;
#pragma warning disable 0169
		static Delegate GetCommonOnFinishedActionHandler ()
		{
			if (cb_commonOnFinishedAction == null)
				cb_commonOnFinishedAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CommonOnFinishedAction);
			return cb_commonOnFinishedAction;
		}

		static void n_CommonOnFinishedAction (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CommonOnFinishedAction ();
		}
#pragma warning restore 0169

		static IntPtr id_commonOnFinishedAction;
		[Register ("commonOnFinishedAction", "()V", "GetCommonOnFinishedActionHandler")]
		protected virtual void CommonOnFinishedAction ()
		{
			if (id_commonOnFinishedAction == IntPtr.Zero)
				id_commonOnFinishedAction = JNIEnv.GetMethodID (class_ref, "commonOnFinishedAction", "()V");
			// Virtual or nonvirtual dispatch follows the same rule as the other wrapped methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_commonOnFinishedAction);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "commonOnFinishedAction", "()V"));
		}

		// Cached delegate for drawFeedback, which receives one Java object argument.
		static Delegate cb_drawFeedback_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetDrawFeedback_Ljava_lang_Object_Handler ()
		{
			if (cb_drawFeedback_Ljava_lang_Object_ == null)
				cb_drawFeedback_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawFeedback_Ljava_lang_Object_);
			return cb_drawFeedback_Ljava_lang_Object_;
		}

		static void n_DrawFeedback_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawObject)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as a plain Java.Lang.Object without ownership. An override
			// must cast it to whatever type it expects.
			global::Java.Lang.Object drawObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_drawObject, JniHandleOwnership.DoNotTransfer);
			__this.DrawFeedback (drawObject);
		}
#pragma warning restore 0169

		static IntPtr id_drawFeedback_Ljava_lang_Object_;
		[Register ("drawFeedback", "(Ljava/lang/Object;)V", "GetDrawFeedback_Ljava_lang_Object_Handler")]
		public virtual unsafe void DrawFeedback (global::Java.Lang.Object drawObject)
		{
			if (id_drawFeedback_Ljava_lang_Object_ == IntPtr.Zero)
				id_drawFeedback_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "drawFeedback", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue takes the object's existing handle, so no new local reference is made and
			// there is nothing to delete. Compare the string and list overloads, which use
			// finally.
			__args [0] = new JValue (drawObject);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_drawFeedback_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawFeedback", "(Ljava/lang/Object;)V"), __args);
		}

		// Cached delegate for the drawShape overload that takes a point list and four ints. Each
		// overload has its own delegate and method ID because JNI tells them apart by signature.
		static Delegate cb_drawShape_Ljava_util_List_IIII;
#pragma warning disable 0169
		static Delegate GetDrawShape_Ljava_util_List_IIIIHandler ()
		{
			if (cb_drawShape_Ljava_util_List_IIII == null)
				cb_drawShape_Ljava_util_List_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_DrawShape_Ljava_util_List_IIII);
			return cb_drawShape_Ljava_util_List_IIII;
		}

		static void n_DrawShape_Ljava_util_List_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as an IList of PointF without taking ownership of the
			// list reference.
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p0 = JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DrawShape (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		static IntPtr id_drawShape_Ljava_util_List_IIII;
		[Register ("drawShape", "(Ljava/util/List;IIII)V", "GetDrawShape_Ljava_util_List_IIIIHandler")]
		protected virtual unsafe void DrawShape (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p0, int p1, int p2, int p3, int p4)
		{
			if (id_drawShape_Ljava_util_List_IIII == IntPtr.Zero)
				id_drawShape_Ljava_util_List_IIII = JNIEnv.GetMethodID (class_ref, "drawShape", "(Ljava/util/List;IIII)V");
			// Converts the managed point list into a Java list reference that the call can pass as
			// its first argument.
			IntPtr native_p0 = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p0);
			try {
				// Five slots in signature order: the list, then p1 to p4 as ints.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_drawShape_Ljava_util_List_IIII, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawShape", "(Ljava/util/List;IIII)V"), __args);
			} finally {
				// Frees the list's local reference whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Delegate for the drawShape overload that takes an outline and a color string. It is
		// public, while the four-int overload is protected.
		static Delegate cb_drawShape_Ljava_util_List_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDrawShape_Ljava_util_List_Ljava_lang_String_Handler ()
		{
			if (cb_drawShape_Ljava_util_List_Ljava_lang_String_ == null)
				cb_drawShape_Ljava_util_List_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DrawShape_Ljava_util_List_Ljava_lang_String_);
			return cb_drawShape_Ljava_util_List_Ljava_lang_String_;
		}

		static void n_DrawShape_Ljava_util_List_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outline, IntPtr native_color)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outline = JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_outline, JniHandleOwnership.DoNotTransfer);
			// Converts the Java color string into a managed string before the override sees it.
			string color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.DrawShape (outline, color);
		}
#pragma warning restore 0169

		static IntPtr id_drawShape_Ljava_util_List_Ljava_lang_String_;
		[Register ("drawShape", "(Ljava/util/List;Ljava/lang/String;)V", "GetDrawShape_Ljava_util_List_Ljava_lang_String_Handler")]
		public virtual unsafe void DrawShape (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outline, string color)
		{
			if (id_drawShape_Ljava_util_List_Ljava_lang_String_ == IntPtr.Zero)
				id_drawShape_Ljava_util_List_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "drawShape", "(Ljava/util/List;Ljava/lang/String;)V");
			IntPtr native_outline = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (outline);
			// Creates a Java string local reference from color, so two local references are open
			// until finally.
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_outline);
				__args [1] = new JValue (native_color);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_drawShape_Ljava_util_List_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawShape", "(Ljava/util/List;Ljava/lang/String;)V"), __args);
			} finally {
				// Both references are deleted after the call: first the outline list, then the
				// color string.
				JNIEnv.DeleteLocalRef (native_outline);
				JNIEnv.DeleteLocalRef (native_color);
			}
		}

		// Cached delegate for getBrightnessFeedback, which returns an object reference to Java.
		static Delegate cb_getBrightnessFeedback;
#pragma warning disable 0169
		static Delegate GetGetBrightnessFeedbackHandler ()
		{
			if (cb_getBrightnessFeedback == null)
				cb_getBrightnessFeedback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBrightnessFeedback);
			return cb_getBrightnessFeedback;
		}

		static IntPtr n_GetBrightnessFeedback (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed enum wrapper into a new local reference, which
			// Java receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.GetBrightnessFeedback ());
		}
#pragma warning restore 0169

		static IntPtr id_getBrightnessFeedback;
		[Register ("getBrightnessFeedback", "()Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;", "GetGetBrightnessFeedbackHandler")]
		public virtual PelmerelBaseModuleView.BrightnessFeedback GetBrightnessFeedback ()
		{
			if (id_getBrightnessFeedback == IntPtr.Zero)
				id_getBrightnessFeedback = JNIEnv.GetMethodID (class_ref, "getBrightnessFeedback", "()Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;");
			// The returned enum reference is a fresh local reference, and TransferLocalRef hands
			// it to the BrightnessFeedback wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback> (JNIEnv.CallObjectMethod  (Handle, id_getBrightnessFeedback), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBrightnessFeedback", "()Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;")), JniHandleOwnership.TransferLocalRef);
		}

		// Delegate for the method that turns a cutout-relative object into a list of view-relative
		// points.
		static Delegate cb_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_Handler ()
		{
			if (cb_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_ == null)
				cb_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_);
			return cb_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_;
		}

		static IntPtr n_GetViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result list is converted back into a Java list reference for the Java
			// caller.
			return JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (__this.GetViewRelativePointListFromCutoutRelativeObject (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_;
		[Register ("getViewRelativePointListFromCutoutRelativeObject", "(Ljava/lang/Object;)Ljava/util/List;", "GetGetViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Android.Graphics.PointF> GetViewRelativePointListFromCutoutRelativeObject (global::Java.Lang.Object p0)
		{
			// Method ID for "(Ljava/lang/Object;)Ljava/util/List;": one object in, one list out.
			if (id_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_ == IntPtr.Zero)
				id_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getViewRelativePointListFromCutoutRelativeObject", "(Ljava/lang/Object;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JavaList<global::Android.Graphics.PointF>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getViewRelativePointListFromCutoutRelativeObject_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return JavaList<global::Android.Graphics.PointF>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewRelativePointListFromCutoutRelativeObject", "(Ljava/lang/Object;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// Delegate for initPelmerel. Java calls it with a string and a listener, which the
		// callback forwards to the managed override.
		static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_;
#pragma warning disable 0169
		static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_Handler ()
		{
			if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ == null)
				cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_);
			return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_;
		}

		static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_moduleSpecificListener)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			// The listener arrives as a plain Java.Lang.Object even though the Java signature
			// names the module result listener interface.
			global::Java.Lang.Object moduleSpecificListener = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_moduleSpecificListener, JniHandleOwnership.DoNotTransfer);
			__this.InitPelmerel (licenseKey, moduleSpecificListener);
		}
#pragma warning restore 0169

		static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_;
		[Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/PelmerelModuleResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_Handler")]
		public virtual unsafe void InitPelmerel (string licenseKey, global::Java.Lang.Object moduleSpecificListener)
		{
			if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ == IntPtr.Zero)
				id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/PelmerelModuleResultListener;)V");
			// Two local references are created here, one for the key string and one for the
			// listener, and both are released in finally.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			IntPtr native_moduleSpecificListener = JNIEnv.ToLocalJniHandle (moduleSpecificListener);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_licenseKey);
				// The C# parameter is typed as Java.Lang.Object, so the compiler does not check
				// that the listener implements the interface in the Java signature. The caller
				// must pass such an object.
				__args [1] = new JValue (native_moduleSpecificListener);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/PelmerelModuleResultListener;)V"), __args);
			} finally {
				// Deleted in the same finally, which releases both references even when
				// initialization in Java throws.
				JNIEnv.DeleteLocalRef (native_licenseKey);
				JNIEnv.DeleteLocalRef (native_moduleSpecificListener);
			}
		}

		// Delegate for the boolean check that takes a variable name as a Java string.
		static Delegate cb_isVariableAllowedForDebugReporting_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsVariableAllowedForDebugReporting_Ljava_lang_String_Handler ()
		{
			if (cb_isVariableAllowedForDebugReporting_Ljava_lang_String_ == null)
				cb_isVariableAllowedForDebugReporting_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsVariableAllowedForDebugReporting_Ljava_lang_String_);
			return cb_isVariableAllowedForDebugReporting_Ljava_lang_String_;
		}

		static bool n_IsVariableAllowedForDebugReporting_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's bool becomes the JNI boolean that Java receives.
			return __this.IsVariableAllowedForDebugReporting (p0);
		}
#pragma warning restore 0169

		static IntPtr id_isVariableAllowedForDebugReporting_Ljava_lang_String_;
		[Register ("isVariableAllowedForDebugReporting", "(Ljava/lang/String;)Z", "GetIsVariableAllowedForDebugReporting_Ljava_lang_String_Handler")]
		protected virtual unsafe bool IsVariableAllowedForDebugReporting (string p0)
		{
			if (id_isVariableAllowedForDebugReporting_Ljava_lang_String_ == IntPtr.Zero)
				id_isVariableAllowedForDebugReporting_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isVariableAllowedForDebugReporting", "(Ljava/lang/String;)Z");
			// The name is turned into a Java string local reference before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The return sits inside try, so finally still deletes the string after Java has
				// produced its result.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isVariableAllowedForDebugReporting_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVariableAllowedForDebugReporting", "(Ljava/lang/String;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Delegate for reportDebugVariable, which receives a name and a value object.
		static Delegate cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_);
			return cb_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_;
		}

		static void n_ReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ReportDebugVariable (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_;
		[Register ("reportDebugVariable", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetReportDebugVariable_Ljava_lang_String_Ljava_lang_Object_Handler")]
		protected virtual unsafe void ReportDebugVariable (string p0, global::Java.Lang.Object p1)
		{
			if (id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
				id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "reportDebugVariable", "(Ljava/lang/String;Ljava/lang/Object;)V");
			// Only the name needs a new local reference. The value p1 is passed through its
			// existing handle, so finally deletes only native_p0.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_reportDebugVariable_Ljava_lang_String_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportDebugVariable", "(Ljava/lang/String;Ljava/lang/Object;)V"), __args);
			} finally {
				// Releases the name string once the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Cached delegate for resetLightLevelCounter, a protected method with no arguments.
		static Delegate cb_resetLightLevelCounter;
#pragma warning disable 0169
		static Delegate GetResetLightLevelCounterHandler ()
		{
			if (cb_resetLightLevelCounter == null)
				cb_resetLightLevelCounter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetLightLevelCounter);
			return cb_resetLightLevelCounter;
		}

		static void n_ResetLightLevelCounter (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetLightLevelCounter ();
		}
#pragma warning restore 0169

		static IntPtr id_resetLightLevelCounter;
		[Register ("resetLightLevelCounter", "()V", "GetResetLightLevelCounterHandler")]
		protected virtual void ResetLightLevelCounter ()
		{
			if (id_resetLightLevelCounter == IntPtr.Zero)
				id_resetLightLevelCounter = JNIEnv.GetMethodID (class_ref, "resetLightLevelCounter", "()V");
			// Dispatch chosen as elsewhere: virtual for the exact type, nonvirtual against this
			// class for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resetLightLevelCounter);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetLightLevelCounter", "()V"));
		}

		// Delegate for setBeepOnResult. This route runs the Java setter, whereas the
		// IsBeepOnResult property writes the field.
		static Delegate cb_setBeepOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetBeepOnResult_ZHandler ()
		{
			if (cb_setBeepOnResult_Z == null)
				cb_setBeepOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBeepOnResult_Z);
			return cb_setBeepOnResult_Z;
		}

		static void n_SetBeepOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isBeepOnResult)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBeepOnResult (isBeepOnResult);
		}
#pragma warning restore 0169

		static IntPtr id_setBeepOnResult_Z;
		[Register ("setBeepOnResult", "(Z)V", "GetSetBeepOnResult_ZHandler")]
		public virtual unsafe void SetBeepOnResult (bool isBeepOnResult)
		{
			if (id_setBeepOnResult_Z == IntPtr.Zero)
				id_setBeepOnResult_Z = JNIEnv.GetMethodID (class_ref, "setBeepOnResult", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool goes in a one-slot buffer to match "(Z)V".
			__args [0] = new JValue (isBeepOnResult);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBeepOnResult_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBeepOnResult", "(Z)V"), __args);
		}

		// Delegate for setBlinkOnResult, the method counterpart of the IsBlinkOnResult field
		// property.
		static Delegate cb_setBlinkOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetBlinkOnResult_ZHandler ()
		{
			if (cb_setBlinkOnResult_Z == null)
				cb_setBlinkOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBlinkOnResult_Z);
			return cb_setBlinkOnResult_Z;
		}

		static void n_SetBlinkOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isBlinkOnResult)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBlinkOnResult (isBlinkOnResult);
		}
#pragma warning restore 0169

		static IntPtr id_setBlinkOnResult_Z;
		[Register ("setBlinkOnResult", "(Z)V", "GetSetBlinkOnResult_ZHandler")]
		public virtual unsafe void SetBlinkOnResult (bool isBlinkOnResult)
		{
			if (id_setBlinkOnResult_Z == IntPtr.Zero)
				id_setBlinkOnResult_Z = JNIEnv.GetMethodID (class_ref, "setBlinkOnResult", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isBlinkOnResult);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBlinkOnResult_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBlinkOnResult", "(Z)V"), __args);
		}

		// Delegate for setCancelOnResult, the method counterpart of IsCancelOnResult.
		static Delegate cb_setCancelOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetCancelOnResult_ZHandler ()
		{
			if (cb_setCancelOnResult_Z == null)
				cb_setCancelOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCancelOnResult_Z);
			return cb_setCancelOnResult_Z;
		}

		static void n_SetCancelOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isCancelOnResult)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelOnResult (isCancelOnResult);
		}
#pragma warning restore 0169

		static IntPtr id_setCancelOnResult_Z;
		[Register ("setCancelOnResult", "(Z)V", "GetSetCancelOnResult_ZHandler")]
		public virtual unsafe void SetCancelOnResult (bool isCancelOnResult)
		{
			if (id_setCancelOnResult_Z == IntPtr.Zero)
				id_setCancelOnResult_Z = JNIEnv.GetMethodID (class_ref, "setCancelOnResult", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isCancelOnResult);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCancelOnResult_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelOnResult", "(Z)V"), __args);
		}

		// Delegate for setCountsForAutoFlash, which takes four ints.
		static Delegate cb_setCountsForAutoFlash_IIII;
#pragma warning disable 0169
		static Delegate GetSetCountsForAutoFlash_IIIIHandler ()
		{
			if (cb_setCountsForAutoFlash_IIII == null)
				cb_setCountsForAutoFlash_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetCountsForAutoFlash_IIII);
			return cb_setCountsForAutoFlash_IIII;
		}

		static void n_SetCountsForAutoFlash_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCountsForAutoFlash (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_setCountsForAutoFlash_IIII;
		[Register ("setCountsForAutoFlash", "(IIII)V", "GetSetCountsForAutoFlash_IIIIHandler")]
		protected virtual unsafe void SetCountsForAutoFlash (int p0, int p1, int p2, int p3)
		{
			if (id_setCountsForAutoFlash_IIII == IntPtr.Zero)
				id_setCountsForAutoFlash_IIII = JNIEnv.GetMethodID (class_ref, "setCountsForAutoFlash", "(IIII)V");
			// Four slots filled p0 to p3 in order; swapping them would pass values to the wrong
			// Java parameters because "(IIII)V" only gives positions.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCountsForAutoFlash_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCountsForAutoFlash", "(IIII)V"), __args);
		}

		// Delegate for setDebug, the method route for the flag that IsDebug writes directly.
		static Delegate cb_setDebug_Z;
#pragma warning disable 0169
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool isDebug)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (isDebug);
		}
#pragma warning restore 0169

		static IntPtr id_setDebug_Z;
		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public virtual unsafe void SetDebug (bool isDebug)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetMethodID (class_ref, "setDebug", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isDebug);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDebug_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDebug", "(Z)V"), __args);
		}

		// Delegate for setLevelsForAutoFlash. It has the same "(IIII)V" shape as the counts method
		// but a different Java name, so it needs its own ID and handler.
		static Delegate cb_setLevelsForAutoFlash_IIII;
#pragma warning disable 0169
		static Delegate GetSetLevelsForAutoFlash_IIIIHandler ()
		{
			if (cb_setLevelsForAutoFlash_IIII == null)
				cb_setLevelsForAutoFlash_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetLevelsForAutoFlash_IIII);
			return cb_setLevelsForAutoFlash_IIII;
		}

		static void n_SetLevelsForAutoFlash_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLevelsForAutoFlash (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_setLevelsForAutoFlash_IIII;
		[Register ("setLevelsForAutoFlash", "(IIII)V", "GetSetLevelsForAutoFlash_IIIIHandler")]
		protected virtual unsafe void SetLevelsForAutoFlash (int p0, int p1, int p2, int p3)
		{
			if (id_setLevelsForAutoFlash_IIII == IntPtr.Zero)
				id_setLevelsForAutoFlash_IIII = JNIEnv.GetMethodID (class_ref, "setLevelsForAutoFlash", "(IIII)V");
			// Same four-int layout as setCountsForAutoFlash, again in positional order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLevelsForAutoFlash_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLevelsForAutoFlash", "(IIII)V"), __args);
		}

		// Delegate for setScale, which takes one float.
		static Delegate cb_setScale_F;
#pragma warning disable 0169
		static Delegate GetSetScale_FHandler ()
		{
			if (cb_setScale_F == null)
				cb_setScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetScale_F);
			return cb_setScale_F;
		}

		static void n_SetScale_F (IntPtr jnienv, IntPtr native__this, float scale)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScale (scale);
		}
#pragma warning restore 0169

		static IntPtr id_setScale_F;
		[Register ("setScale", "(F)V", "GetSetScale_FHandler")]
		public virtual unsafe void SetScale (float scale)
		{
			if (id_setScale_F == IntPtr.Zero)
				id_setScale_F = JNIEnv.GetMethodID (class_ref, "setScale", "(F)V");
			JValue* __args = stackalloc JValue [1];
			// The scale is passed as a JNI float, matching "(F)V"; no range is checked on the
			// managed side.
			__args [0] = new JValue (scale);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScale_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScale", "(F)V"), __args);
		}

		// Delegate for setScanPlugin, the method route for the plugin that the ScanPlugin property
		// stores directly in the field.
		static Delegate cb_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_;
#pragma warning disable 0169
		static Delegate GetSetScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_Handler ()
		{
			if (cb_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_ == null)
				cb_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_);
			return cb_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_;
		}

		static void n_SetScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The plugin is wrapped as the abstract plugin type without ownership, so Java's
			// reference stays valid.
			global::IO.Pelmerel.Plugin.AbstractScanPlugin p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.AbstractScanPlugin> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetScanPlugin (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_;
		[Register ("setScanPlugin", "(Lio/pelmerel/plugin/AbstractScanPlugin;)V", "GetSetScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_Handler")]
		protected virtual unsafe void SetScanPlugin (global::IO.Pelmerel.Plugin.AbstractScanPlugin p0)
		{
			if (id_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_ == IntPtr.Zero)
				id_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_ = JNIEnv.GetMethodID (class_ref, "setScanPlugin", "(Lio/pelmerel/plugin/AbstractScanPlugin;)V");
			JValue* __args = stackalloc JValue [1];
			// The plugin's existing handle is passed, so no local reference needs cleanup.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScanPlugin_Lio_pelmerel_plugin_AbstractScanPlugin_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanPlugin", "(Lio/pelmerel/plugin/AbstractScanPlugin;)V"), __args);
		}

		// Delegate for setVibrateOnResult, the method counterpart of IsVibrateOnResult.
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
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVibrateOnResult (isVibrateOnResult);
		}
#pragma warning restore 0169

		static IntPtr id_setVibrateOnResult_Z;
		[Register ("setVibrateOnResult", "(Z)V", "GetSetVibrateOnResult_ZHandler")]
		public virtual unsafe void SetVibrateOnResult (bool isVibrateOnResult)
		{
			if (id_setVibrateOnResult_Z == IntPtr.Zero)
				id_setVibrateOnResult_Z = JNIEnv.GetMethodID (class_ref, "setVibrateOnResult", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isVibrateOnResult);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setVibrateOnResult_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateOnResult", "(Z)V"), __args);
		}

		// Delegate for startScanning, which is public like cancelScanning.
		static Delegate cb_startScanning;
#pragma warning disable 0169
		static Delegate GetStartScanningHandler ()
		{
			if (cb_startScanning == null)
				cb_startScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartScanning);
			return cb_startScanning;
		}

		static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelBaseModuleView __this = global::Java.Lang.Object.GetObject<PelmerelBaseModuleView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScanning ();
		}
#pragma warning restore 0169

		static IntPtr id_startScanning;
		[Register ("startScanning", "()V", "GetStartScanningHandler")]
		public virtual void StartScanning ()
		{
			if (id_startScanning == IntPtr.Zero)
				id_startScanning = JNIEnv.GetMethodID (class_ref, "startScanning", "()V");
			// Exact-type instances call startScanning virtually. For subclasses, the Java method
			// is resolved on ThresholdClass on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startScanning);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startScanning", "()V"));
		}

		/// <since version="2.0.0" />
		/// <java-name>
		/// at/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback
		/// </java-name>
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback", DoNotGenerateAcw=true)]
		public sealed class BrightnessFeedback : global::Java.Lang.Enum {
			/// <summary>
			/// Static field ID for the OK enum constant. It is looked up with GetStaticFieldID on
			/// the nested class's class_ref, not the outer view's.
			/// </summary>
			static IntPtr OK_jfieldId;

			/// <since version="2.0.0" />
			[Register ("OK")]
			public static global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback Ok {
				get {
					if (OK_jfieldId == IntPtr.Zero)
						OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OK", "Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;");
					// Each read fetches the constant from the Java static field, and the wrapper
					// takes the returned local reference.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback> (JNIEnv.GetStaticObjectField (class_ref, OK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static field ID for TOO_BRIGHT, cached separately from the other constants.
			/// </summary>
			static IntPtr TOO_BRIGHT_jfieldId;

			/// <since version="2.0.0" />
			[Register ("TOO_BRIGHT")]
			public static global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback TooBright {
				get {
					if (TOO_BRIGHT_jfieldId == IntPtr.Zero)
						TOO_BRIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_BRIGHT", "Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback> (JNIEnv.GetStaticObjectField (class_ref, TOO_BRIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static field ID for TOO_DARK; same lazy lookup and signature as the other two
			/// constants.
			/// </summary>
			static IntPtr TOO_DARK_jfieldId;

			/// <since version="2.0.0" />
			[Register ("TOO_DARK")]
			public static global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback TooDark {
				get {
					if (TOO_DARK_jfieldId == IntPtr.Zero)
						TOO_DARK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_DARK", "Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback> (JNIEnv.GetStaticObjectField (class_ref, TOO_DARK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// The nested enum's own cached class handle. The new modifier hides the inherited
			/// member so lookups resolve the Java nested class, whose JNI name joins outer and
			/// inner with $.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BrightnessFeedback); }
			}

			/// <summary>
			/// Internal constructor: code outside this assembly cannot create values and obtains
			/// them only through the static properties, ValueOf or Values.
			/// </summary>
			internal BrightnessFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='PelmerelBaseModuleView.BrightnessFeedback']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback ValueOf (string name)
			{
				// Static method ID for the Java enum's valueOf, which matches the exact constant
				// name; for example "TOO_DARK" yields the constant behind TooDark. A name that
				// matches no constant makes Java throw.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;");
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// The result is a local reference that the BrightnessFeedback wrapper takes
					// over through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// The name string is released in finally, including when valueOf throws for an
					// unknown name.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID for the Java enum's values.
			/// </summary>
			static IntPtr id_values;

			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='PelmerelBaseModuleView.BrightnessFeedback']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/PelmerelBaseModuleView$BrightnessFeedback;");
				// GetArray turns the returned Java array into a managed BrightnessFeedback array,
				// and TransferLocalRef releases the array reference afterwards.
				return (global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView.BrightnessFeedback));
			}
		}
	}
}
