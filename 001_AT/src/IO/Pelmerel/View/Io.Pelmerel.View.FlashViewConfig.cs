/*
 * Wraps a Java configuration object so managed code can create it, read and change its settings,
 * and subclass it. Each property getter or setter forwards through JNI to the matching Java
 * method, using a method ID cached on first use. When the object is a managed subclass, the call
 * goes to the Java implementation non-virtually. In the other direction, each Register attribute
 * names a handler that gives Java a delegate to an n_ method. That method finds the managed peer
 * and calls the virtual property, so managed overrides take effect when Java calls them. The
 * nested enum types supply the values of Alignment and Mode.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']"
	[global::Android.Runtime.Register ("io/pelmerel/view/FlashViewConfig", DoNotGenerateAcw=true)]
	public partial class FlashViewConfig : global::Java.Lang.Object {

		/// <summary>
		/// Global reference to the Java class, cached on the first class_ref read. Every method ID
		/// lookup in this class goes through it.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/FlashViewConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// When GetType() differs from ThresholdType, the object is a managed subclass, and the
		/// members below then call the Java methods of ThresholdClass non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FlashViewConfig); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether this instance takes over the
		/// reference. It is protected so that subclasses can pass it on.
		/// </summary>
		protected FlashViewConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up on the first plain
		/// FlashViewConfig creation.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/constructor[@name='FlashViewConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public FlashViewConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor leaves Handle at zero. A non-zero value here means this wrapper
			// is already bound to a Java object, so the body returns rather than create a second
			// one.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java class registered for it, so the instance is
			// created from GetType() and the signature instead of FlashViewConfig's class.
			// Otherwise Java would build a plain FlashViewConfig whose methods never reach the
			// subclass overrides.
			if (GetType () != typeof (FlashViewConfig)) {
				// StartCreateInstance allocates the Java object without running its constructor.
				// Binding it with SetHandle first lets any callback made during the Java
				// constructor find this managed peer, and FinishCreateInstance then runs the ()V
				// constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For a plain FlashViewConfig, the <init> method ID of the no-argument constructor is
			// looked up once and reused for every later instance.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// The constructor runs only after SetHandle, for the same reason as in the subclass
			// branch: Handle already points at the new object when Java code runs.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Method ID of the Java constructor that takes a Context and a JSONObject, cached
		/// separately from the no-argument one.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lorg_json_JSONObject_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/constructor[@name='FlashViewConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
		public unsafe FlashViewConfig (global::Android.Content.Context context, global::Org.Json.JSONObject flashJson)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are packed before the branch because both creation paths pass the
			// same array. The entries carry the Java handles of context and flashJson.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (flashJson);
			// This is the same split as in the no-argument constructor. A managed subclass is
			// created through its own Java class using the signature string, and plain instances
			// through the cached constructor ID.
			if (GetType () != typeof (FlashViewConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/json/JSONObject;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Cached delegate for the Java getAlignment callback. It is created on first request and
		/// then held, so it stays reachable as long as Java can call it.
		/// </summary>
		static Delegate cb_getAlignment;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on the Alignment getter. The
		/// runtime calls it when registering native methods for the Java class of a managed
		/// subclass, and uses the returned delegate as the implementation of getAlignment.
		/// </summary>
		static Delegate GetGetAlignmentHandler ()
		{
			if (cb_getAlignment == null)
				cb_getAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlignment);
			return cb_getAlignment;
		}

		/// <summary>
		/// Entry point when Java calls getAlignment on an object backed by a managed subclass.
		/// native__this belongs to the Java caller, so the wrapper is looked up with DoNotTransfer
		/// and the reference is not released here.
		/// </summary>
		static IntPtr n_GetAlignment (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the managed override. ToLocalJniHandle hands back
			// a new local reference, which the Java side then owns.
			return JNIEnv.ToLocalJniHandle (__this.Alignment);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter counterpart of cb_getAlignment. Its Action takes the environment, the object and
		/// the new value's reference, and returns nothing because setAlignment is void.
		/// </summary>
		static Delegate cb_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_;
#pragma warning disable 0169
		static Delegate GetSetAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_Handler ()
		{
			if (cb_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_ == null)
				cb_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_);
			return cb_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_;
		}

		static void n_SetAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alignment)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming enum reference is also owned by the Java caller, hence DoNotTransfer
			// again. The resulting wrapper is then passed to the virtual setter.
			global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment alignment = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (native_alignment, JniHandleOwnership.DoNotTransfer);
			__this.Alignment = alignment;
		}
#pragma warning restore 0169

		/// <summary>
		/// These method IDs serve the virtual path only. The non-virtual path looks up its ID on
		/// ThresholdClass at each call, so calls on subclasses pay an extra lookup.
		/// </summary>
		static IntPtr id_getAlignment;
		static IntPtr id_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_;
		public virtual unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment Alignment {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getAlignment' and count(parameter)=0]"
			[Register ("getAlignment", "()Lio/pelmerel/view/FlashViewConfig$FlashAlignment;", "GetGetAlignmentHandler")]
			get {
				const string __id = "getAlignment.()Lio/pelmerel/view/FlashViewConfig$FlashAlignment;";
			try {
				if (id_getAlignment == IntPtr.Zero)
					id_getAlignment = JNIEnv.GetMethodID (class_ref, "getAlignment", "()Lio/pelmerel/view/FlashViewConfig$FlashAlignment;");

				// For a plain instance, this makes a virtual JNI call. For a managed subclass,
				// this getter is reached through base.Alignment or the inherited implementation,
				// and a virtual call would go back through Java dispatch into the managed
				// override, recursing without end. The non-virtual call runs FlashViewConfig's own
				// Java method instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.CallObjectMethod  (Handle, id_getAlignment), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashAlignment> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAlignment", "()Lio/pelmerel/view/FlashViewConfig$FlashAlignment;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setAlignment' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.FlashViewConfig.FlashAlignment']]"
			[Register ("setAlignment", "(Lio/pelmerel/view/FlashViewConfig$FlashAlignment;)V", "GetSetAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_Handler")]
			set {
				const string __id = "setAlignment.(Lio/pelmerel/view/FlashViewConfig$FlashAlignment;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_ == IntPtr.Zero)
					id_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_ = JNIEnv.GetMethodID (class_ref, "setAlignment", "(Lio/pelmerel/view/FlashViewConfig$FlashAlignment;)V");

					// The setter makes the same virtual or non-virtual choice as the getter, for
					// the same reason. An override that assigns base.Alignment must reach the Java
					// setter and not loop back into itself.
					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAlignment_Lio_pelmerel_view_FlashViewConfig_FlashAlignment_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlignment", "(Lio/pelmerel/view/FlashViewConfig$FlashAlignment;)V"), __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// ImageAutoId repeats the Alignment pattern with a JNI int in place of an object
		/// reference. No reference ownership is involved on either side.
		/// </summary>
		static Delegate cb_getImageAutoId;
#pragma warning disable 0169
		static Delegate GetGetImageAutoIdHandler ()
		{
			if (cb_getImageAutoId == null)
				cb_getImageAutoId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageAutoId);
			return cb_getImageAutoId;
		}

		/// <summary>
		/// Returns the managed property's value to Java directly as a JNI int. No local reference
		/// is created for a primitive.
		/// </summary>
		static int n_GetImageAutoId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImageAutoId;
		}
#pragma warning restore 0169

		static Delegate cb_setImageAutoId_I;
#pragma warning disable 0169
		static Delegate GetSetImageAutoId_IHandler ()
		{
			if (cb_setImageAutoId_I == null)
				cb_setImageAutoId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetImageAutoId_I);
			return cb_setImageAutoId_I;
		}

		/// <summary>
		/// Java passes the new value as a plain int, so only the target object needs a lookup
		/// before the virtual setter runs.
		/// </summary>
		static void n_SetImageAutoId_I (IntPtr jnienv, IntPtr native__this, int imageAutoId)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ImageAutoId = imageAutoId;
		}
#pragma warning restore 0169

		static IntPtr id_getImageAutoId;
		static IntPtr id_setImageAutoId_I;
		/// <summary>
		/// Ints cross JNI unchanged. A value such as -5 or int.MaxValue set here is exactly what
		/// the Java setter receives, with no range check on this side.
		/// </summary>
		public virtual unsafe int ImageAutoId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getImageAutoId' and count(parameter)=0]"
			[Register ("getImageAutoId", "()I", "GetGetImageAutoIdHandler")]
			get {
				const string __id = "getImageAutoId.()I";
			try {
				if (id_getImageAutoId == IntPtr.Zero)
					id_getImageAutoId = JNIEnv.GetMethodID (class_ref, "getImageAutoId", "()I");

				// CallIntMethod or CallNonvirtualIntMethod is chosen exactly as in Alignment. A
				// Java exception thrown by getImageAutoId is raised from these calls.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getImageAutoId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageAutoId", "()I"));
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setImageAutoId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageAutoId", "(I)V", "GetSetImageAutoId_IHandler")]
			set {
				const string __id = "setImageAutoId.(I)V";
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue holds the int by value, and the argument array lives on this method's
				// stack only for the duration of the call.
				__args [0] = new JValue (value);
				if (id_setImageAutoId_I == IntPtr.Zero)
					id_setImageAutoId_I = JNIEnv.GetMethodID (class_ref, "setImageAutoId", "(I)V");

					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setImageAutoId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageAutoId", "(I)V"), __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// ImageOffId, ImageOnId and the remaining int properties use the same four pieces: a
		/// cached callback delegate, its handler, the n_ entry point and the forwarding property.
		/// </summary>
		static Delegate cb_getImageOffId;
#pragma warning disable 0169
		static Delegate GetGetImageOffIdHandler ()
		{
			if (cb_getImageOffId == null)
				cb_getImageOffId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageOffId);
			return cb_getImageOffId;
		}

		static int n_GetImageOffId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImageOffId;
		}
#pragma warning restore 0169

		static Delegate cb_setImageOffId_I;
#pragma warning disable 0169
		static Delegate GetSetImageOffId_IHandler ()
		{
			if (cb_setImageOffId_I == null)
				cb_setImageOffId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetImageOffId_I);
			return cb_setImageOffId_I;
		}

		static void n_SetImageOffId_I (IntPtr jnienv, IntPtr native__this, int imageOffId)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ImageOffId = imageOffId;
		}
#pragma warning restore 0169

		static IntPtr id_getImageOffId;
		static IntPtr id_setImageOffId_I;
		/// <summary>
		/// Each int property caches two method IDs of its own. The Java names and descriptors in
		/// its lookups must stay in step with the Register attributes above them, since both refer
		/// to the same Java methods.
		/// </summary>
		public virtual unsafe int ImageOffId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getImageOffId' and count(parameter)=0]"
			[Register ("getImageOffId", "()I", "GetGetImageOffIdHandler")]
			get {
				const string __id = "getImageOffId.()I";
			try {
				if (id_getImageOffId == IntPtr.Zero)
					id_getImageOffId = JNIEnv.GetMethodID (class_ref, "getImageOffId", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getImageOffId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageOffId", "()I"));
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setImageOffId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageOffId", "(I)V", "GetSetImageOffId_IHandler")]
			set {
				const string __id = "setImageOffId.(I)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setImageOffId_I == IntPtr.Zero)
					id_setImageOffId_I = JNIEnv.GetMethodID (class_ref, "setImageOffId", "(I)V");

					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setImageOffId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageOffId", "(I)V"), __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// Cache for the getImageOnId callback. Like the others, it stays null until the runtime
		/// asks for the handler.
		/// </summary>
		static Delegate cb_getImageOnId;
#pragma warning disable 0169
		static Delegate GetGetImageOnIdHandler ()
		{
			if (cb_getImageOnId == null)
				cb_getImageOnId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageOnId);
			return cb_getImageOnId;
		}

		static int n_GetImageOnId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImageOnId;
		}
#pragma warning restore 0169

		static Delegate cb_setImageOnId_I;
#pragma warning disable 0169
		static Delegate GetSetImageOnId_IHandler ()
		{
			if (cb_setImageOnId_I == null)
				cb_setImageOnId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetImageOnId_I);
			return cb_setImageOnId_I;
		}

		static void n_SetImageOnId_I (IntPtr jnienv, IntPtr native__this, int imageOnId)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ImageOnId = imageOnId;
		}
#pragma warning restore 0169

		static IntPtr id_getImageOnId;
		static IntPtr id_setImageOnId_I;
		/// <summary>
		/// A value set through this property is read back from the Java object. No copy is kept on
		/// the managed side.
		/// </summary>
		public virtual unsafe int ImageOnId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getImageOnId' and count(parameter)=0]"
			[Register ("getImageOnId", "()I", "GetGetImageOnIdHandler")]
			get {
				const string __id = "getImageOnId.()I";
			try {
				if (id_getImageOnId == IntPtr.Zero)
					id_getImageOnId = JNIEnv.GetMethodID (class_ref, "getImageOnId", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getImageOnId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageOnId", "()I"));
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setImageOnId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageOnId", "(I)V", "GetSetImageOnId_IHandler")]
			set {
				const string __id = "setImageOnId.(I)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setImageOnId_I == IntPtr.Zero)
					id_setImageOnId_I = JNIEnv.GetMethodID (class_ref, "setImageOnId", "(I)V");

					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setImageOnId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageOnId", "(I)V"), __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// Mode returns to the object-reference pattern used by Alignment, with FlashMode in place
		/// of FlashAlignment.
		/// </summary>
		static Delegate cb_getMode;
#pragma warning disable 0169
		static Delegate GetGetModeHandler ()
		{
			if (cb_getMode == null)
				cb_getMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMode);
			return cb_getMode;
		}

		static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in n_GetAlignment, Java receives a fresh local reference to the mode and becomes
			// its owner.
			return JNIEnv.ToLocalJniHandle (__this.Mode);
		}
#pragma warning restore 0169

		static Delegate cb_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_;
#pragma warning disable 0169
		static Delegate GetSetMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_Handler ()
		{
			if (cb_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_ == null)
				cb_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_);
			return cb_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_;
		}

		static void n_SetMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The mode reference is wrapped without taking ownership, so the Java caller still
			// releases it after this returns.
			global::IO.Pelmerel.View.FlashViewConfig.FlashMode mode = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.Mode = mode;
		}
#pragma warning restore 0169

		static IntPtr id_getMode;
		static IntPtr id_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_;
		/// <summary>
		/// The setter sends only the Java handle of the FlashMode it is given. The getter wraps
		/// whatever the Java getMode returns.
		/// </summary>
		public virtual unsafe global::IO.Pelmerel.View.FlashViewConfig.FlashMode Mode {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getMode' and count(parameter)=0]"
			[Register ("getMode", "()Lio/pelmerel/view/FlashViewConfig$FlashMode;", "GetGetModeHandler")]
			get {
				const string __id = "getMode.()Lio/pelmerel/view/FlashViewConfig$FlashMode;";
			try {
				if (id_getMode == IntPtr.Zero)
					id_getMode = JNIEnv.GetMethodID (class_ref, "getMode", "()Lio/pelmerel/view/FlashViewConfig$FlashMode;");

				// TransferLocalRef is used because the JNI call returns a new local reference,
				// which would otherwise stay alive until the current native frame ends.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (JNIEnv.CallObjectMethod  (Handle, id_getMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig.FlashMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMode", "()Lio/pelmerel/view/FlashViewConfig$FlashMode;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setMode' and count(parameter)=1 and parameter[1][@type='io.pelmerel.view.FlashViewConfig.FlashMode']]"
			[Register ("setMode", "(Lio/pelmerel/view/FlashViewConfig$FlashMode;)V", "GetSetMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_Handler")]
			set {
				const string __id = "setMode.(Lio/pelmerel/view/FlashViewConfig$FlashMode;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_ == IntPtr.Zero)
					id_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_ = JNIEnv.GetMethodID (class_ref, "setMode", "(Lio/pelmerel/view/FlashViewConfig$FlashMode;)V");

					// Plain instances get a virtual call. For managed subclasses, the setMode ID
					// is looked up on ThresholdClass at each call and invoked non-virtually.
					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMode_Lio_pelmerel_view_FlashViewConfig_FlashMode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMode", "(Lio/pelmerel/view/FlashViewConfig$FlashMode;)V"), __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// OffsetXInDp, OffsetYInDp and PaddingInDp are int properties built the same way as
		/// ImageAutoId.
		/// </summary>
		static Delegate cb_getOffsetXInDp;
#pragma warning disable 0169
		static Delegate GetGetOffsetXInDpHandler ()
		{
			if (cb_getOffsetXInDp == null)
				cb_getOffsetXInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetXInDp);
			return cb_getOffsetXInDp;
		}

		static int n_GetOffsetXInDp (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetXInDp;
		}
#pragma warning restore 0169

		static Delegate cb_setOffsetXInDp_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetXInDp_IHandler ()
		{
			if (cb_setOffsetXInDp_I == null)
				cb_setOffsetXInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetXInDp_I);
			return cb_setOffsetXInDp_I;
		}

		static void n_SetOffsetXInDp_I (IntPtr jnienv, IntPtr native__this, int offsetXInDp)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetXInDp = offsetXInDp;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetXInDp;
		static IntPtr id_setOffsetXInDp_I;
		/// <summary>
		/// The value is stored and interpreted entirely by the Java class. This property neither
		/// converts nor validates the number.
		/// </summary>
		public virtual unsafe int OffsetXInDp {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getOffsetXInDp' and count(parameter)=0]"
			[Register ("getOffsetXInDp", "()I", "GetGetOffsetXInDpHandler")]
			get {
				const string __id = "getOffsetXInDp.()I";
			try {
				if (id_getOffsetXInDp == IntPtr.Zero)
					id_getOffsetXInDp = JNIEnv.GetMethodID (class_ref, "getOffsetXInDp", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetXInDp);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetXInDp", "()I"));
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setOffsetXInDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffsetXInDp", "(I)V", "GetSetOffsetXInDp_IHandler")]
			set {
				const string __id = "setOffsetXInDp.(I)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setOffsetXInDp_I == IntPtr.Zero)
					id_setOffsetXInDp_I = JNIEnv.GetMethodID (class_ref, "setOffsetXInDp", "(I)V");

					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOffsetXInDp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetXInDp", "(I)V"), __args);
			} finally {
			}
			}
		}

		static Delegate cb_getOffsetYInDp;
#pragma warning disable 0169
		static Delegate GetGetOffsetYInDpHandler ()
		{
			if (cb_getOffsetYInDp == null)
				cb_getOffsetYInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetYInDp);
			return cb_getOffsetYInDp;
		}

		static int n_GetOffsetYInDp (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetYInDp;
		}
#pragma warning restore 0169

		static Delegate cb_setOffsetYInDp_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetYInDp_IHandler ()
		{
			if (cb_setOffsetYInDp_I == null)
				cb_setOffsetYInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetYInDp_I);
			return cb_setOffsetYInDp_I;
		}

		static void n_SetOffsetYInDp_I (IntPtr jnienv, IntPtr native__this, int offsetYInDp)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetYInDp = offsetYInDp;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetYInDp;
		static IntPtr id_setOffsetYInDp_I;
		/// <summary>
		/// This property is independent of OffsetXInDp, with its own method IDs and callback
		/// delegates. Setting one never touches the other on the managed side.
		/// </summary>
		public virtual unsafe int OffsetYInDp {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getOffsetYInDp' and count(parameter)=0]"
			[Register ("getOffsetYInDp", "()I", "GetGetOffsetYInDpHandler")]
			get {
				const string __id = "getOffsetYInDp.()I";
			try {
				if (id_getOffsetYInDp == IntPtr.Zero)
					id_getOffsetYInDp = JNIEnv.GetMethodID (class_ref, "getOffsetYInDp", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetYInDp);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetYInDp", "()I"));
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setOffsetYInDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffsetYInDp", "(I)V", "GetSetOffsetYInDp_IHandler")]
			set {
				const string __id = "setOffsetYInDp.(I)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setOffsetYInDp_I == IntPtr.Zero)
					id_setOffsetYInDp_I = JNIEnv.GetMethodID (class_ref, "setOffsetYInDp", "(I)V");

					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOffsetYInDp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetYInDp", "(I)V"), __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// The last callback pair in the class, for the Java getPaddingInDp method.
		/// </summary>
		static Delegate cb_getPaddingInDp;
#pragma warning disable 0169
		static Delegate GetGetPaddingInDpHandler ()
		{
			if (cb_getPaddingInDp == null)
				cb_getPaddingInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPaddingInDp);
			return cb_getPaddingInDp;
		}

		static int n_GetPaddingInDp (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PaddingInDp;
		}
#pragma warning restore 0169

		static Delegate cb_setPaddingInDp_I;
#pragma warning disable 0169
		static Delegate GetSetPaddingInDp_IHandler ()
		{
			if (cb_setPaddingInDp_I == null)
				cb_setPaddingInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPaddingInDp_I);
			return cb_setPaddingInDp_I;
		}

		static void n_SetPaddingInDp_I (IntPtr jnienv, IntPtr native__this, int paddingInDp)
		{
			global::IO.Pelmerel.View.FlashViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PaddingInDp = paddingInDp;
		}
#pragma warning restore 0169

		static IntPtr id_getPaddingInDp;
		static IntPtr id_setPaddingInDp_I;
		/// <summary>
		/// Reading PaddingInDp right after setting it returns whatever the Java getter produces.
		/// That equals the stored value only if the Java class keeps it unchanged.
		/// </summary>
		public virtual unsafe int PaddingInDp {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='getPaddingInDp' and count(parameter)=0]"
			[Register ("getPaddingInDp", "()I", "GetGetPaddingInDpHandler")]
			get {
				const string __id = "getPaddingInDp.()I";
			try {
				if (id_getPaddingInDp == IntPtr.Zero)
					id_getPaddingInDp = JNIEnv.GetMethodID (class_ref, "getPaddingInDp", "()I");

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getPaddingInDp);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPaddingInDp", "()I"));
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='FlashViewConfig']/method[@name='setPaddingInDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPaddingInDp", "(I)V", "GetSetPaddingInDp_IHandler")]
			set {
				const string __id = "setPaddingInDp.(I)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (id_setPaddingInDp_I == IntPtr.Zero)
					id_setPaddingInDp_I = JNIEnv.GetMethodID (class_ref, "setPaddingInDp", "(I)V");

					// The final forward to Java. As with every setter here, an exception thrown by
					// setPaddingInDp comes back out of this call.
					if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPaddingInDp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPaddingInDp", "(I)V"), __args);
			} finally {
			}
			}
		}

	}
}
