/*
 * Exposes a Java OCR configuration class and its two nested Java enums to C# over JNI, so C# code
 * can build, read and change a configuration that lives in the Java heap. Each constructor creates
 * the Java object and binds it to this wrapper. Each property or method then lazily resolves a
 * method id against the class reference, caches it in a static field, and calls into Java with
 * arguments packed as JValues. The n_ methods and their Get…Handler factories run the other way:
 * Java calls them when a C# subclass overrides a member, and they forward into the managed virtual
 * member. Every member call needs the handle set by a constructor, and every id lookup needs
 * class_ref to resolve first.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Ocr
{
    /// <summary>
    /// Maps this managed type onto the existing Java class at the given JNI path; DoNotGenerateAcw
    /// tells the build not to emit a Java callable wrapper for this type itself, only for C#
    /// subclasses of it.
    /// </summary>
    [global::Android.Runtime.Register("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig", DoNotGenerateAcw = true)]
    public class PelmerelOcrConfig : global::Java.Lang.Object
    {
        /// <summary>
        /// Cache slot for the Java class reference: IntPtr.Zero until the first read of class_ref,
        /// after which FindClass stores the resolved reference here and every later read reuses it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method and field id in this class is looked up against this reference, so it must
        /// resolve before any JNI call on an instance or constructor can go ahead.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                // FindClass with a ref argument checks java_class_handle first and only searches
                // the class path when it is still zero, so repeated reads cost a field check
                // rather than a class lookup.
                return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType this tells the member bodies below which Java class holds
        /// the base implementations; the nonvirtual branches call methods on exactly this class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared against GetType() in every member: an exact match means the object is a plain
        /// PelmerelOcrConfig, anything else means a C# subclass whose overrides must not be
        /// re-entered.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(PelmerelOcrConfig); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example one returned
        /// from a Java call; transfer says whether the wrapper takes over the given reference or
        /// copies it.
        /// </summary>
        protected PelmerelOcrConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method id for the JSONObject overload, looked up once on the first plain
        /// construction and reused afterwards.
        /// </summary>
        static IntPtr id_ctor_Lorg_json_JSONObject_;

        /// <summary>
        /// The JNI signature (Lorg/json/JSONObject;)V must match the Java constructor exactly, or
        /// the id lookup below fails at run time.
        /// </summary>
        [Register(".ctor", "(Lorg/json/JSONObject;)V", "")]
        public unsafe PelmerelOcrConfig(global::Org.Json.JSONObject jsonObject) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java side created the object first and the runtime
            // is only attaching this managed peer, so creating a second Java object must be
            // skipped.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            // The argument block lives on the stack, so no managed allocation or pinning is
            // needed; its single slot matches the one JSONObject parameter in the signature.
            global::Android.Runtime.JValue* native_parms = stackalloc global::Android.Runtime.JValue[1];
            // The JValue carries the JNI handle of the Java JSONObject, not a copy of its
            // contents, so the Java constructor reads the same object the caller holds.
            native_parms[0] = new global::Android.Runtime.JValue(jsonObject);

            // A C# subclass has its own Java callable wrapper class, so the object must be created
            // from that class instead of from class_ref; otherwise Java would not route overridden
            // calls back to C#.
            if (((object)(this)).GetType() != typeof(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig))
            {
                // StartCreateInstance allocates the Java object without running its constructor
                // and returns a local reference; SetHandle turns it into a lasting reference and
                // registers this peer before any Java code runs.
                SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(((object)(this)).GetType(), "(Lorg/json/JSONObject;)V", native_parms), JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor only now, after the peer is registered, so a virtual
                // call made from inside the Java constructor can find this managed instance.
                Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "(Lorg/json/JSONObject;)V", native_parms);
            }
            else
            {
                // The id is resolved only on the first plain construction; on later calls the
                // cached value skips GetMethodID.
                if (id_ctor_Lorg_json_JSONObject_ == IntPtr.Zero)
                    id_ctor_Lorg_json_JSONObject_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lorg/json/JSONObject;)V");

                // Same two-step creation as the subclass branch, but against class_ref with the
                // cached constructor id.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lorg_json_JSONObject_, native_parms), JniHandleOwnership.TransferLocalRef);
                // Finishes construction by invoking the Java constructor on the allocated object
                // with the same argument block.
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lorg_json_JSONObject_, native_parms);
            }
        }

        /// <summary>
        /// Constructor method id for the Context plus file name overload, cached after the first
        /// plain construction.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;

        /// <summary>
        /// Takes an Android Context and a file name; both reach the Java constructor, and what it
        /// does with them is decided on the Java side.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe PelmerelOcrConfig(global::Android.Content.Context context, string configFileName) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the runtime is attaching this wrapper to a Java object that
            // already exists, as in the other constructors.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            // The C# string is copied into a new Java string held by a local reference, which this
            // constructor owns and must release.
            IntPtr native_configFileName = JNIEnv.NewString(configFileName);
            // The try block guarantees the string's local reference is deleted even if
            // construction throws, so failed constructions do not fill the bounded local reference
            // table.
            try
            {
                // Two slots in declaration order: index 0 for the Context, index 1 for the file
                // name, matching (Landroid/content/Context;Ljava/lang/String;)V.
                JValue* native_parms = stackalloc JValue[2];
                // The Context is passed by its existing JNI handle; no new reference is created,
                // so nothing needs deleting for it.
                native_parms[0] = new JValue(context);
                // Passes the local reference made above, not the managed string, since JNI calls
                // accept only Java references.
                native_parms[1] = new JValue(native_configFileName);

                // Picks the creation path by runtime type: a C# subclass is created from its own
                // wrapper class, a plain instance from class_ref.
                if (((object)(this)).GetType() != typeof(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig))
                {
                    SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(((object)(this)).GetType(), "(Landroid/content/Context;Ljava/lang/String;)V", native_parms), JniHandleOwnership.TransferLocalRef);
                    Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "(Landroid/content/Context;Ljava/lang/String;)V", native_parms);
                }
                else
                {
                    // Lazily resolves the two-argument constructor id on first plain use; later
                    // constructions reuse it.
                    if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                        id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");

                    // Allocates the object, registers this peer through SetHandle, and only then
                    // runs the constructor below.
                    SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, native_parms), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, native_parms);
                }
            }
            finally
            {
                // Runs on success and on failure alike; the Java constructor has returned by now,
                // so the temporary string reference is no longer needed.
                JNIEnv.DeleteLocalRef(native_configFileName);
            }
        }

        /// <summary>
        /// Method id of the no-argument Java constructor, cached on the first plain construction.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Creates a Java object through its no-argument constructor; what defaults it sets is
        /// decided on the Java side.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public PelmerelOcrConfig() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java-created object is being given this managed peer, so no
            // second Java object is made.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            // Without arguments no JValue block is needed, but the subclass test still decides
            // which Java class gets instantiated.
            if (((object)(this)).GetType() != typeof(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig))
            {
                // Allocates an instance of the subclass's Java wrapper class and binds it before
                // the constructor runs.
                SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(((object)(this)).GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
            }
            else
            {
                // Caches the ()V constructor id so later plain constructions skip the lookup.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");

                // The local reference from allocation is handed to SetHandle, which keeps its own
                // lasting reference to the object.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
        }

        /// <summary>
        /// Cached id of the Java getter; zero until the first read of CharCountX.
        /// </summary>
        static IntPtr id_getCharCountX;
        /// <summary>
        /// Cached id of the Java setter; resolved separately from the getter on the first write.
        /// </summary>
        static IntPtr id_setCharCountX_I;

        /// <summary>
        /// Holds the callback delegate for getCharCountX once created; a static field keeps it from
        /// being collected while native code can still call through it.
        /// </summary>
        static Delegate cb_getCharCountX;

        /// <summary>
        /// Named by the getter's Register attribute; when a C# subclass overrides CharCountX, the
        /// runtime calls this to get the delegate it registers as the Java native method.
        /// </summary>
        static Delegate GetGetCharCountXHandler()
        {
            // Created at most once per process in the normal flow; CreateDelegate wraps
            // n_GetCharCountX so a managed exception is handled at the JNI boundary instead of
            // crossing it unhandled.
            if (cb_getCharCountX == null)
                cb_getCharCountX = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCharCountX);
            return cb_getCharCountX;
        }

        /// <summary>
        /// Entry point Java calls when a subclass's wrapper class forwards getCharCountX to managed
        /// code; jnienv is the calling thread's JNI environment and native__this the Java object.
        /// </summary>
        static int n_GetCharCountX(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference passed into a native call belongs to the calling
            // Java frame and is freed when the call returns; the lookup returns the registered
            // managed peer.
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Reads the managed property, so a C# override of CharCountX answers the Java caller;
            // the int returns to Java as a JNI int.
            return __this.CharCountX;
        }

        /// <summary>
        /// Cached callback delegate for setCharCountX, kept static for the same reason as the
        /// getter's.
        /// </summary>
        static Delegate cb_setCharCountX_I;

        /// <summary>
        /// Referenced by name from the setter's Register attribute; supplies the delegate used when
        /// Java must call back into a C# override of the setter.
        /// </summary>
        static Delegate GetSetCharCountX_IHandler()
        {
            if (cb_setCharCountX_I == null)
                cb_setCharCountX_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetCharCountX_I);
            return cb_setCharCountX_I;
        }

        /// <summary>
        /// Java invokes this when an overridden setCharCountX is called on the Java side; the int
        /// arrives already converted, so no reference handling is needed.
        /// </summary>
        static void n_SetCharCountX_I(IntPtr jnienv, IntPtr native__this, int charCountX)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Assigns through the managed property so a C# override of the setter runs.
            __this.CharCountX = charCountX;
        }

        /// <summary>
        /// Reads and writes go straight to the Java getter and setter each time; nothing is cached
        /// on the managed side, so the value always reflects the Java object's current state.
        /// </summary>
        public virtual unsafe int CharCountX
        {
            [Register("getCharCountX", "()I", "GetGetCharCountXHandler")]
            get
            {
                // Resolves the getter id on first access; class_ref is resolved first if needed.
                if (id_getCharCountX == IntPtr.Zero)
                    id_getCharCountX = JNIEnv.GetMethodID(class_ref, "getCharCountX", "()I");

                // On an exact PelmerelOcrConfig the call is virtual; for a C# subclass, a virtual
                // call would reach the subclass's Java wrapper, call back into the C# override
                // and, if that override calls base, loop forever, so the other branch calls the
                // Java base method nonvirtually.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_getCharCountX);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCharCountX", "()I"));
            }
            // Binds the setter to setCharCountX with signature (I)V.
            [Register("setCharCountX", "(I)V", "GetSetCharCountX_IHandler")]
            set
            {
                // Resolves the setter id on the first write, independently of the getter id.
                if (id_setCharCountX_I == IntPtr.Zero)
                    id_setCharCountX_I = JNIEnv.GetMethodID(class_ref, "setCharCountX", "(I)V");

                // One JValue slot holds the int being written.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Same dispatch choice as the getter: virtual for a plain instance, nonvirtual
                // against ThresholdClass for a subclass, whose method id is looked up on each call
                // rather than cached.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCharCountX_I, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCharCountX", "(I)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for CharCountY, filled on first read.
        /// </summary>
        static IntPtr id_getCharCountY;
        /// <summary>
        /// Setter id for CharCountY, filled on first write.
        /// </summary>
        static IntPtr id_setCharCountY_I;

        /// <summary>
        /// Static holder for the getter's callback delegate, keeping it alive while registered with
        /// Java.
        /// </summary>
        static Delegate cb_getCharCountY;

        /// <summary>
        /// Handler factory named in the getter's Register attribute for Java-to-C# override
        /// dispatch.
        /// </summary>
        static Delegate GetGetCharCountYHandler()
        {
            if (cb_getCharCountY == null)
                cb_getCharCountY = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCharCountY);
            return cb_getCharCountY;
        }

        /// <summary>
        /// Called from Java for an overriding subclass; looks up the managed peer without taking
        /// over the Java frame's reference.
        /// </summary>
        static int n_GetCharCountY(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Routes through the managed property so an override supplies the value Java receives.
            return __this.CharCountY;
        }

        static Delegate cb_setCharCountY_I;

        /// <summary>
        /// Handler factory for the setter callback; creates the wrapped delegate once and returns
        /// the cached one afterwards.
        /// </summary>
        static Delegate GetSetCharCountY_IHandler()
        {
            if (cb_setCharCountY_I == null)
                cb_setCharCountY_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetCharCountY_I);
            return cb_setCharCountY_I;
        }

        /// <summary>
        /// Java-to-managed entry for setCharCountY; the int parameter needs no conversion.
        /// </summary>
        static void n_SetCharCountY_I(IntPtr jnienv, IntPtr native__this, int charCountY)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.CharCountY = charCountY;
        }

        /// <summary>
        /// Mirrors CharCountX for the other axis: every access is a live JNI call on the Java
        /// object.
        /// </summary>
        public virtual unsafe int CharCountY
        {
            [Register("getCharCountY", "()I", "GetGetCharCountYHandler")]
            get
            {
                // First read resolves and caches the getter id.
                if (id_getCharCountY == IntPtr.Zero)
                    id_getCharCountY = JNIEnv.GetMethodID(class_ref, "getCharCountY", "()I");

                // Exact-type check selects virtual dispatch; a subclass falls through to a
                // nonvirtual call on the Java base class to avoid re-entering its own override.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_getCharCountY);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCharCountY", "()I"));
            }
            [Register("setCharCountY", "(I)V", "GetSetCharCountY_IHandler")]
            set
            {
                // First write resolves and caches the setter id.
                if (id_setCharCountY_I == IntPtr.Zero)
                    id_setCharCountY_I = JNIEnv.GetMethodID(class_ref, "setCharCountY", "(I)V");

                // Single stack slot for the int argument.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Subclasses again use the nonvirtual form, with the id fetched from
                // ThresholdClass on each call.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCharCountY_I, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCharCountY", "(I)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for the double-valued CharPaddingXFactor, cached on first read.
        /// </summary>
        static IntPtr id_getCharPaddingXFactor;
        /// <summary>
        /// Setter id for CharPaddingXFactor, cached on first write.
        /// </summary>
        static IntPtr id_setCharPaddingXFactor_D;

        /// <summary>
        /// Keeps the getter's callback delegate reachable while Java holds it.
        /// </summary>
        static Delegate cb_getCharPaddingXFactor;

        /// <summary>
        /// Factory named in the Register attribute; its delegate type Func&lt;IntPtr, IntPtr,
        /// double&gt; must match the JNI return type D.
        /// </summary>
        static Delegate GetGetCharPaddingXFactorHandler()
        {
            if (cb_getCharPaddingXFactor == null)
                cb_getCharPaddingXFactor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double>)n_GetCharPaddingXFactor);
            return cb_getCharPaddingXFactor;
        }

        /// <summary>
        /// Java-side entry for an overridden getCharPaddingXFactor; returns a double straight to
        /// Java.
        /// </summary>
        static double n_GetCharPaddingXFactor(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A C# override of CharPaddingXFactor supplies the value seen by Java callers.
            return __this.CharPaddingXFactor;
        }

        static Delegate cb_setCharPaddingXFactor_D;

        /// <summary>
        /// Supplies the wrapped delegate for the setter callback, created once.
        /// </summary>
        static Delegate GetSetCharPaddingXFactor_DHandler()
        {
            if (cb_setCharPaddingXFactor_D == null)
                cb_setCharPaddingXFactor_D = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, double>)n_SetCharPaddingXFactor_D);
            return cb_setCharPaddingXFactor_D;
        }

        /// <summary>
        /// Receives a Java double as a C# double with no loss, since both are 64-bit IEEE values.
        /// </summary>
        static void n_SetCharPaddingXFactor_D(IntPtr jnienv, IntPtr native__this, double charPaddingXFactor)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.CharPaddingXFactor = charPaddingXFactor;
        }

        /// <summary>
        /// Double-valued property backed entirely by the Java getter and setter; a value such as
        /// 0.25 crosses JNI unchanged in both directions.
        /// </summary>
        public virtual unsafe double CharPaddingXFactor
        {
            [Register("getCharPaddingXFactor", "()D", "GetGetCharPaddingXFactorHandler")]
            get
            {
                // Resolves the ()D getter id once.
                if (id_getCharPaddingXFactor == IntPtr.Zero)
                    id_getCharPaddingXFactor = JNIEnv.GetMethodID(class_ref, "getCharPaddingXFactor", "()D");

                // Uses CallDoubleMethod for a plain instance and the nonvirtual double call for
                // subclasses, so the return type matches the signature.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(((global::Java.Lang.Object)this).Handle, id_getCharPaddingXFactor);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCharPaddingXFactor", "()D"));
            }
            [Register("setCharPaddingXFactor", "(D)V", "GetSetCharPaddingXFactor_DHandler")]
            set
            {
                // Resolves the (D)V setter id once.
                if (id_setCharPaddingXFactor_D == IntPtr.Zero)
                    id_setCharPaddingXFactor_D = JNIEnv.GetMethodID(class_ref, "setCharPaddingXFactor", "(D)V");

                // The JValue slot carries the double as a 64-bit value, matching the D in the
                // signature.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Dispatch rule as elsewhere: exact type calls virtually, a subclass calls the
                // Java base method nonvirtually.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCharPaddingXFactor_D, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCharPaddingXFactor", "(D)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for CharPaddingYFactor, filled on first read.
        /// </summary>
        static IntPtr id_getCharPaddingYFactor;
        /// <summary>
        /// Setter id for CharPaddingYFactor, filled on first write.
        /// </summary>
        static IntPtr id_setCharPaddingYFactor_D;

        static Delegate cb_getCharPaddingYFactor;

        /// <summary>
        /// Handler factory for the getter override path; the delegate's double return matches ()D.
        /// </summary>
        static Delegate GetGetCharPaddingYFactorHandler()
        {
            if (cb_getCharPaddingYFactor == null)
                cb_getCharPaddingYFactor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double>)n_GetCharPaddingYFactor);
            return cb_getCharPaddingYFactor;
        }

        /// <summary>
        /// Entry from Java when a subclass overrides the getter; forwards to the managed property.
        /// </summary>
        static double n_GetCharPaddingYFactor(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.CharPaddingYFactor;
        }

        static Delegate cb_setCharPaddingYFactor_D;

        /// <summary>
        /// Handler factory for the setter override path, caching its wrapped delegate.
        /// </summary>
        static Delegate GetSetCharPaddingYFactor_DHandler()
        {
            if (cb_setCharPaddingYFactor_D == null)
                cb_setCharPaddingYFactor_D = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, double>)n_SetCharPaddingYFactor_D);
            return cb_setCharPaddingYFactor_D;
        }

        /// <summary>
        /// Takes the double from Java and assigns it through the managed property so overrides run.
        /// </summary>
        static void n_SetCharPaddingYFactor_D(IntPtr jnienv, IntPtr native__this, double charPaddingYFactor)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.CharPaddingYFactor = charPaddingYFactor;
        }

        /// <summary>
        /// The Y counterpart of CharPaddingXFactor, with identical marshaling and dispatch.
        /// </summary>
        public virtual unsafe double CharPaddingYFactor
        {
            [Register("getCharPaddingYFactor", "()D", "GetGetCharPaddingYFactorHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getCharPaddingYFactor == IntPtr.Zero)
                    id_getCharPaddingYFactor = JNIEnv.GetMethodID(class_ref, "getCharPaddingYFactor", "()D");

                // Chooses virtual or nonvirtual dispatch by comparing the runtime type with
                // ThresholdType.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(((global::Java.Lang.Object)this).Handle, id_getCharPaddingYFactor);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCharPaddingYFactor", "()D"));
            }
            [Register("setCharPaddingYFactor", "(D)V", "GetSetCharPaddingYFactor_DHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setCharPaddingYFactor_D == IntPtr.Zero)
                    id_setCharPaddingYFactor_D = JNIEnv.GetMethodID(class_ref, "setCharPaddingYFactor", "(D)V");

                // Packs the double into the one argument slot.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes the value on the Java object; subclasses reach the base setter
                // nonvirtually.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCharPaddingYFactor_D, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCharPaddingYFactor", "(D)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for the string property CharWhitelist.
        /// </summary>
        static IntPtr id_getCharWhitelist;
        /// <summary>
        /// Setter id for CharWhitelist.
        /// </summary>
        static IntPtr id_setCharWhitelist_Ljava_lang_String_;

        static Delegate cb_getCharWhitelist;

        /// <summary>
        /// Factory for the getter callback; the delegate returns an IntPtr because strings cross
        /// JNI as object references.
        /// </summary>
        static Delegate GetGetCharWhitelistHandler()
        {
            if (cb_getCharWhitelist == null)
                cb_getCharWhitelist = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCharWhitelist);
            return cb_getCharWhitelist;
        }

        /// <summary>
        /// Called by Java for an overriding subclass; must return a Java string reference, not a
        /// managed string.
        /// </summary>
        static IntPtr n_GetCharWhitelist(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewString copies the managed result into a new Java string; the returned local
            // reference becomes the Java method's return value.
            return JNIEnv.NewString(__this.CharWhitelist);
        }

        static Delegate cb_setCharWhitelist_Ljava_lang_String_;

        /// <summary>
        /// Supplies the wrapped setter callback delegate, created once.
        /// </summary>
        static Delegate GetSetCharWhitelist_Ljava_lang_String_Handler()
        {
            if (cb_setCharWhitelist_Ljava_lang_String_ == null)
                cb_setCharWhitelist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCharWhitelist_Ljava_lang_String_);
            return cb_setCharWhitelist_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string arrives as a reference owned by the Java caller's frame.
        /// </summary>
        static void n_SetCharWhitelist_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_charWhitelist)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string; DoNotTransfer leaves the reference for
            // the Java frame to release.
            string charWhitelist = JNIEnv.GetString(native_charWhitelist, JniHandleOwnership.DoNotTransfer);
            __this.CharWhitelist = charWhitelist;
        }

        /// <summary>
        /// Each read produces a fresh managed string copied from Java; each write copies the
        /// managed string into a fresh Java string.
        /// </summary>
        public virtual unsafe string CharWhitelist
        {
            [Register("getCharWhitelist", "()Ljava/lang/String;", "GetGetCharWhitelistHandler")]
            get
            {
                // Resolves the ()Ljava/lang/String; getter id once.
                if (id_getCharWhitelist == IntPtr.Zero)
                    id_getCharWhitelist = JNIEnv.GetMethodID(class_ref, "getCharWhitelist", "()Ljava/lang/String;");

                // TransferLocalRef lets GetString delete the returned local reference after
                // copying the characters, so reads do not leak local references.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getCharWhitelist), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCharWhitelist", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCharWhitelist", "(Ljava/lang/String;)V", "GetSetCharWhitelist_Ljava_lang_String_Handler")]
            set
            {
                // Resolves the setter id once.
                if (id_setCharWhitelist_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCharWhitelist_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCharWhitelist", "(Ljava/lang/String;)V");

                // Creates a Java copy of the value held by a local reference this setter owns.
                IntPtr native_value = JNIEnv.NewString(value);
                // The try ensures the temporary Java string is released whichever dispatch branch
                // runs and even if the call throws.
                try
                {
                    // One slot carrying the Java string reference.
                    JValue* native_parms = stackalloc JValue[1];
                    native_parms[0] = new JValue(native_value);

                    // Plain instances call setCharWhitelist virtually; subclasses call the base
                    // implementation directly.
                    if (((object)this).GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCharWhitelist_Ljava_lang_String_, native_parms);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCharWhitelist", "(Ljava/lang/String;)V"), native_parms);
                }
                finally
                {
                    // Deletes the temporary reference once Java has returned; the Java object
                    // keeps whatever it stored through its own reference.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter id for CustomCmdFile.
        /// </summary>
        static IntPtr id_getCustomCmdFile;
        /// <summary>
        /// Setter id for CustomCmdFile.
        /// </summary>
        static IntPtr id_setCustomCmdFile_Ljava_lang_String_;

        static Delegate cb_getCustomCmdFile;

        /// <summary>
        /// Factory for the getter callback, returning a delegate whose IntPtr result is a Java
        /// string reference.
        /// </summary>
        static Delegate GetGetCustomCmdFileHandler()
        {
            if (cb_getCustomCmdFile == null)
                cb_getCustomCmdFile = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCustomCmdFile);
            return cb_getCustomCmdFile;
        }

        /// <summary>
        /// Java-side entry for an overridden getCustomCmdFile.
        /// </summary>
        static IntPtr n_GetCustomCmdFile(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the managed override's result into a new Java string that Java receives as
            // the return value.
            return JNIEnv.NewString(__this.CustomCmdFile);
        }

        static Delegate cb_setCustomCmdFile_Ljava_lang_String_;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetCustomCmdFile_Ljava_lang_String_Handler()
        {
            if (cb_setCustomCmdFile_Ljava_lang_String_ == null)
                cb_setCustomCmdFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCustomCmdFile_Ljava_lang_String_);
            return cb_setCustomCmdFile_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the new value as a Java string reference from the calling frame.
        /// </summary>
        static void n_SetCustomCmdFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_customCmdFile)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies it into a managed string without taking ownership of the reference.
            string customCmdFile = JNIEnv.GetString(native_customCmdFile, JniHandleOwnership.DoNotTransfer);
            __this.CustomCmdFile = customCmdFile;
        }

        /// <summary>
        /// Same string marshaling as CharWhitelist: a copy is made on each crossing in either
        /// direction.
        /// </summary>
        public virtual unsafe string CustomCmdFile
        {
            [Register("getCustomCmdFile", "()Ljava/lang/String;", "GetGetCustomCmdFileHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getCustomCmdFile == IntPtr.Zero)
                    id_getCustomCmdFile = JNIEnv.GetMethodID(class_ref, "getCustomCmdFile", "()Ljava/lang/String;");

                // The returned local reference is consumed by GetString, which converts and then
                // deletes it.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getCustomCmdFile), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCustomCmdFile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCustomCmdFile", "(Ljava/lang/String;)V", "GetSetCustomCmdFile_Ljava_lang_String_Handler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setCustomCmdFile_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCustomCmdFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCustomCmdFile", "(Ljava/lang/String;)V");

                // Temporary Java string for the call, released in the finally block below.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* native_parms = stackalloc JValue[1];
                    native_parms[0] = new JValue(native_value);

                    // Dispatch by exact type, as in the other setters.
                    if (((object)this).GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCustomCmdFile_Ljava_lang_String_, native_parms);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCustomCmdFile", "(Ljava/lang/String;)V"), native_parms);
                }
                finally
                {
                    // Frees the temporary reference after the Java setter has returned.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter id for CustomScript.
        /// </summary>
        static IntPtr id_getCustomScript;
        /// <summary>
        /// Setter id for CustomScript.
        /// </summary>
        static IntPtr id_setCustomScript_Ljava_lang_String_;

        static Delegate cb_getCustomScript;

        /// <summary>
        /// Factory for the getter callback used when a subclass overrides getCustomScript.
        /// </summary>
        static Delegate GetGetCustomScriptHandler()
        {
            if (cb_getCustomScript == null)
                cb_getCustomScript = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCustomScript);
            return cb_getCustomScript;
        }

        /// <summary>
        /// Java-to-managed entry point returning a string reference.
        /// </summary>
        static IntPtr n_GetCustomScript(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewString hands Java a fresh local reference holding the override's value.
            return JNIEnv.NewString(__this.CustomScript);
        }

        static Delegate cb_setCustomScript_Ljava_lang_String_;

        /// <summary>
        /// Factory for the setter callback delegate, created once.
        /// </summary>
        static Delegate GetSetCustomScript_Ljava_lang_String_Handler()
        {
            if (cb_setCustomScript_Ljava_lang_String_ == null)
                cb_setCustomScript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCustomScript_Ljava_lang_String_);
            return cb_setCustomScript_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for setCustomScript.
        /// </summary>
        static void n_SetCustomScript_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_customScript)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Managed copy of the Java argument, leaving ownership with the caller.
            string customScript = JNIEnv.GetString(native_customScript, JniHandleOwnership.DoNotTransfer);
            __this.CustomScript = customScript;
        }

        /// <summary>
        /// String property with the same create, call and release sequence as the other string
        /// properties.
        /// </summary>
        public virtual unsafe string CustomScript
        {
            [Register("getCustomScript", "()Ljava/lang/String;", "GetGetCustomScriptHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getCustomScript == IntPtr.Zero)
                    id_getCustomScript = JNIEnv.GetMethodID(class_ref, "getCustomScript", "()Ljava/lang/String;");

                // GetString converts and deletes the local reference Java returned.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getCustomScript), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCustomScript", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCustomScript", "(Ljava/lang/String;)V", "GetSetCustomScript_Ljava_lang_String_Handler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setCustomScript_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCustomScript_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCustomScript", "(Ljava/lang/String;)V");

                // Wraps the value in a Java string for the call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* native_parms = stackalloc JValue[1];
                    native_parms[0] = new JValue(native_value);

                    // Virtual for plain instances, nonvirtual base call for subclasses.
                    if (((object)this).GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setCustomScript_Ljava_lang_String_, native_parms);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCustomScript", "(Ljava/lang/String;)V"), native_parms);
                }
                finally
                {
                    // Releases the temporary string reference on every path out of the setter.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Getter id for the read-only boolean IsAllowLowercase; there is no setter id because the
        /// property has no setter.
        /// </summary>
        static IntPtr id_isAllowLowercase;

        static Delegate cb_isAllowLowercase;

        /// <summary>
        /// Factory for the getter callback; the bool result maps to JNI boolean Z.
        /// </summary>
        static Delegate GetIsAllowLowercaseHandler()
        {
            if (cb_isAllowLowercase == null)
                cb_isAllowLowercase = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsAllowLowercase);
            return cb_isAllowLowercase;
        }

        /// <summary>
        /// Called from Java when a subclass overrides isAllowLowercase.
        /// </summary>
        static bool n_IsAllowLowercase(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the managed property, so the C# override decides the answer.
            return __this.IsAllowLowercase;
        }

        /// <summary>
        /// Read-only: the value can only be changed by code on the Java side, and each read asks
        /// Java again.
        /// </summary>
        public virtual bool IsAllowLowercase
        {
            [Register("isAllowLowercase", "()Z", "GetIsAllowLowercaseHandler")]
            get
            {
                // Resolves the ()Z id once.
                if (id_isAllowLowercase == IntPtr.Zero)
                    id_isAllowLowercase = JNIEnv.GetMethodID(class_ref, "isAllowLowercase", "()Z");

                // CallBooleanMethod converts the JNI boolean to bool; subclasses use the
                // nonvirtual boolean call on the base class.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_isAllowLowercase);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isAllowLowercase", "()Z"));
            }
        }

        /// <summary>
        /// Getter id for IsBrightTextOnDark.
        /// </summary>
        static IntPtr id_isBrightTextOnDark;
        /// <summary>
        /// Setter id, bound to setIsBrightTextOnDark rather than a setter named after the property.
        /// </summary>
        static IntPtr id_setIsBrightTextOnDark_Z;

        static Delegate cb_isBrightTextOnDark;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetIsBrightTextOnDarkHandler()
        {
            if (cb_isBrightTextOnDark == null)
                cb_isBrightTextOnDark = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsBrightTextOnDark);
            return cb_isBrightTextOnDark;
        }

        /// <summary>
        /// Java-to-managed entry for an overridden isBrightTextOnDark.
        /// </summary>
        static bool n_IsBrightTextOnDark(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.IsBrightTextOnDark;
        }

        static Delegate cb_setIsBrightTextOnDark_Z;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetIsBrightTextOnDark_ZHandler()
        {
            if (cb_setIsBrightTextOnDark_Z == null)
                cb_setIsBrightTextOnDark_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetIsBrightTextOnDark_Z);
            return cb_setIsBrightTextOnDark_Z;
        }

        /// <summary>
        /// Receives the flag from Java and assigns it through the managed property.
        /// </summary>
        static void n_SetIsBrightTextOnDark_Z(IntPtr jnienv, IntPtr native__this, bool isBrightTextOnDark)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.IsBrightTextOnDark = isBrightTextOnDark;
        }

        /// <summary>
        /// Boolean property whose getter and setter Java names differ in prefix, isBrightTextOnDark
        /// and setIsBrightTextOnDark, as the Register attributes record.
        /// </summary>
        public virtual unsafe bool IsBrightTextOnDark
        {
            [Register("isBrightTextOnDark", "()Z", "GetIsBrightTextOnDarkHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_isBrightTextOnDark == IntPtr.Zero)
                    id_isBrightTextOnDark = JNIEnv.GetMethodID(class_ref, "isBrightTextOnDark", "()Z");

                // Boolean dispatch chosen by exact type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_isBrightTextOnDark);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isBrightTextOnDark", "()Z"));
            }
            [Register("setIsBrightTextOnDark", "(Z)V", "GetSetIsBrightTextOnDark_ZHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setIsBrightTextOnDark_Z == IntPtr.Zero)
                    id_setIsBrightTextOnDark_Z = JNIEnv.GetMethodID(class_ref, "setIsBrightTextOnDark", "(Z)V");

                // The bool is packed into a JValue as a JNI boolean.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes the flag on the Java object, nonvirtually for subclasses.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setIsBrightTextOnDark_Z, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setIsBrightTextOnDark", "(Z)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for the read-only LanguageFilenamesAsJsonString.
        /// </summary>
        static IntPtr id_getLanguageFilenamesAsJsonString;

        static Delegate cb_getLanguageFilenamesAsJsonString;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetLanguageFilenamesAsJsonStringHandler()
        {
            if (cb_getLanguageFilenamesAsJsonString == null)
                cb_getLanguageFilenamesAsJsonString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguageFilenamesAsJsonString);
            return cb_getLanguageFilenamesAsJsonString;
        }

        /// <summary>
        /// Java-to-managed entry returning a string reference.
        /// </summary>
        static IntPtr n_GetLanguageFilenamesAsJsonString(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the override's string into a new Java string for the return value.
            return JNIEnv.NewString(__this.LanguageFilenamesAsJsonString);
        }

        /// <summary>
        /// Read-only string whose content is produced by Java on each read; this wrapper does not
        /// parse or check it.
        /// </summary>
        public virtual string LanguageFilenamesAsJsonString
        {
            [Register("getLanguageFilenamesAsJsonString", "()Ljava/lang/String;", "GetGetLanguageFilenamesAsJsonStringHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getLanguageFilenamesAsJsonString == IntPtr.Zero)
                    id_getLanguageFilenamesAsJsonString = JNIEnv.GetMethodID(class_ref, "getLanguageFilenamesAsJsonString", "()Ljava/lang/String;");

                // Copies the Java string and deletes its local reference.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguageFilenamesAsJsonString), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguageFilenamesAsJsonString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter id for LanguageNamesAsJsonString.
        /// </summary>
        static IntPtr id_getLanguageNamesAsJsonString;

        static Delegate cb_getLanguageNamesAsJsonString;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetLanguageNamesAsJsonStringHandler()
        {
            if (cb_getLanguageNamesAsJsonString == null)
                cb_getLanguageNamesAsJsonString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguageNamesAsJsonString);
            return cb_getLanguageNamesAsJsonString;
        }

        /// <summary>
        /// Java-to-managed entry for an overridden getter.
        /// </summary>
        static IntPtr n_GetLanguageNamesAsJsonString(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Hands Java a new string built from the managed value.
            return JNIEnv.NewString(__this.LanguageNamesAsJsonString);
        }

        /// <summary>
        /// Read-only string produced by Java; fetched anew on every read.
        /// </summary>
        public virtual string LanguageNamesAsJsonString
        {
            [Register("getLanguageNamesAsJsonString", "()Ljava/lang/String;", "GetGetLanguageNamesAsJsonStringHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getLanguageNamesAsJsonString == IntPtr.Zero)
                    id_getLanguageNamesAsJsonString = JNIEnv.GetMethodID(class_ref, "getLanguageNamesAsJsonString", "()Ljava/lang/String;");

                // Converts the returned Java string and releases the reference.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguageNamesAsJsonString), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguageNamesAsJsonString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter id for LanguageParametersAsJsonString.
        /// </summary>
        static IntPtr id_getLanguageParametersAsJsonString;

        static Delegate cb_getLanguageParametersAsJsonString;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetLanguageParametersAsJsonStringHandler()
        {
            if (cb_getLanguageParametersAsJsonString == null)
                cb_getLanguageParametersAsJsonString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguageParametersAsJsonString);
            return cb_getLanguageParametersAsJsonString;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetLanguageParametersAsJsonString(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns a new Java string built from the managed property.
            return JNIEnv.NewString(__this.LanguageParametersAsJsonString);
        }

        /// <summary>
        /// Read-only string, passed through from Java without parsing.
        /// </summary>
        public virtual string LanguageParametersAsJsonString
        {
            [Register("getLanguageParametersAsJsonString", "()Ljava/lang/String;", "GetGetLanguageParametersAsJsonStringHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getLanguageParametersAsJsonString == IntPtr.Zero)
                    id_getLanguageParametersAsJsonString = JNIEnv.GetMethodID(class_ref, "getLanguageParametersAsJsonString", "()Ljava/lang/String;");

                // Same conversion and release of the returned reference as the other string
                // getters.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguageParametersAsJsonString), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguageParametersAsJsonString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter id for LanguagesAsJsonString.
        /// </summary>
        static IntPtr id_getLanguagesAsJsonString;

        static Delegate cb_getLanguagesAsJsonString;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetLanguagesAsJsonStringHandler()
        {
            if (cb_getLanguagesAsJsonString == null)
                cb_getLanguagesAsJsonString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguagesAsJsonString);
            return cb_getLanguagesAsJsonString;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetLanguagesAsJsonString(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Wraps the managed result in a new Java string.
            return JNIEnv.NewString(__this.LanguagesAsJsonString);
        }

        /// <summary>
        /// Read-only string from Java; compare GetLanguages, which returns the languages as a
        /// string array instead.
        /// </summary>
        public virtual string LanguagesAsJsonString
        {
            [Register("getLanguagesAsJsonString", "()Ljava/lang/String;", "GetGetLanguagesAsJsonStringHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getLanguagesAsJsonString == IntPtr.Zero)
                    id_getLanguagesAsJsonString = JNIEnv.GetMethodID(class_ref, "getLanguagesAsJsonString", "()Ljava/lang/String;");

                // Copies the result and deletes the local reference.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguagesAsJsonString), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguagesAsJsonString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter id for MaxCharHeight.
        /// </summary>
        static IntPtr id_getMaxCharHeight;
        /// <summary>
        /// Setter id for MaxCharHeight.
        /// </summary>
        static IntPtr id_setMaxCharHeight_I;

        static Delegate cb_getMaxCharHeight;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetMaxCharHeightHandler()
        {
            if (cb_getMaxCharHeight == null)
                cb_getMaxCharHeight = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMaxCharHeight);
            return cb_getMaxCharHeight;
        }

        /// <summary>
        /// Java-to-managed entry for an overridden getMaxCharHeight.
        /// </summary>
        static int n_GetMaxCharHeight(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.MaxCharHeight;
        }

        static Delegate cb_setMaxCharHeight_I;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetMaxCharHeight_IHandler()
        {
            if (cb_setMaxCharHeight_I == null)
                cb_setMaxCharHeight_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetMaxCharHeight_I);
            return cb_setMaxCharHeight_I;
        }

        /// <summary>
        /// Receives the int from Java and routes it through the managed setter.
        /// </summary>
        static void n_SetMaxCharHeight_I(IntPtr jnienv, IntPtr native__this, int maxCharHeight)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.MaxCharHeight = maxCharHeight;
        }

        /// <summary>
        /// Int property backed by Java; this wrapper checks no range and no ordering against
        /// MinCharHeight, so any such rule lives in Java.
        /// </summary>
        public virtual unsafe int MaxCharHeight
        {
            [Register("getMaxCharHeight", "()I", "GetGetMaxCharHeightHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getMaxCharHeight == IntPtr.Zero)
                    id_getMaxCharHeight = JNIEnv.GetMethodID(class_ref, "getMaxCharHeight", "()I");

                // Int dispatch chosen by exact type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_getMaxCharHeight);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMaxCharHeight", "()I"));
            }
            [Register("setMaxCharHeight", "(I)V", "GetSetMaxCharHeight_IHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setMaxCharHeight_I == IntPtr.Zero)
                    id_setMaxCharHeight_I = JNIEnv.GetMethodID(class_ref, "setMaxCharHeight", "(I)V");

                // One slot carrying the int.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes on the Java object, nonvirtually for subclasses.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setMaxCharHeight_I, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMaxCharHeight", "(I)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for MinCharHeight.
        /// </summary>
        static IntPtr id_getMinCharHeight;
        /// <summary>
        /// Setter id for MinCharHeight.
        /// </summary>
        static IntPtr id_setMinCharHeight_I;

        static Delegate cb_getMinCharHeight;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetMinCharHeightHandler()
        {
            if (cb_getMinCharHeight == null)
                cb_getMinCharHeight = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMinCharHeight);
            return cb_getMinCharHeight;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static int n_GetMinCharHeight(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.MinCharHeight;
        }

        static Delegate cb_setMinCharHeight_I;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetMinCharHeight_IHandler()
        {
            if (cb_setMinCharHeight_I == null)
                cb_setMinCharHeight_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetMinCharHeight_I);
            return cb_setMinCharHeight_I;
        }

        /// <summary>
        /// Forwards the int from Java to the managed setter.
        /// </summary>
        static void n_SetMinCharHeight_I(IntPtr jnienv, IntPtr native__this, int minCharHeight)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.MinCharHeight = minCharHeight;
        }

        /// <summary>
        /// Int property paired with MaxCharHeight; neither wrapper compares the two values.
        /// </summary>
        public virtual unsafe int MinCharHeight
        {
            [Register("getMinCharHeight", "()I", "GetGetMinCharHeightHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getMinCharHeight == IntPtr.Zero)
                    id_getMinCharHeight = JNIEnv.GetMethodID(class_ref, "getMinCharHeight", "()I");

                // Virtual or nonvirtual int call by runtime type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_getMinCharHeight);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMinCharHeight", "()I"));
            }
            [Register("setMinCharHeight", "(I)V", "GetSetMinCharHeight_IHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setMinCharHeight_I == IntPtr.Zero)
                    id_setMinCharHeight_I = JNIEnv.GetMethodID(class_ref, "setMinCharHeight", "(I)V");

                // One slot carrying the int.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Plain instances dispatch virtually, subclasses reach the base setter directly.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setMinCharHeight_I, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMinCharHeight", "(I)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for MinConfidence.
        /// </summary>
        static IntPtr id_getMinConfidence;
        /// <summary>
        /// Setter id for MinConfidence.
        /// </summary>
        static IntPtr id_setMinConfidence_I;

        static Delegate cb_getMinConfidence;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetMinConfidenceHandler()
        {
            if (cb_getMinConfidence == null)
                cb_getMinConfidence = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMinConfidence);
            return cb_getMinConfidence;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static int n_GetMinConfidence(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.MinConfidence;
        }

        static Delegate cb_setMinConfidence_I;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetMinConfidence_IHandler()
        {
            if (cb_setMinConfidence_I == null)
                cb_setMinConfidence_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetMinConfidence_I);
            return cb_setMinConfidence_I;
        }

        /// <summary>
        /// Forwards the int from Java to the managed setter.
        /// </summary>
        static void n_SetMinConfidence_I(IntPtr jnienv, IntPtr native__this, int minConfidence)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.MinConfidence = minConfidence;
        }

        /// <summary>
        /// Int property passed straight to Java; any accepted range is enforced, if at all, on the
        /// Java side.
        /// </summary>
        public virtual unsafe int MinConfidence
        {
            [Register("getMinConfidence", "()I", "GetGetMinConfidenceHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getMinConfidence == IntPtr.Zero)
                    id_getMinConfidence = JNIEnv.GetMethodID(class_ref, "getMinConfidence", "()I");

                // Dispatch chosen by exact type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_getMinConfidence);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMinConfidence", "()I"));
            }
            [Register("setMinConfidence", "(I)V", "GetSetMinConfidence_IHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setMinConfidence_I == IntPtr.Zero)
                    id_setMinConfidence_I = JNIEnv.GetMethodID(class_ref, "setMinConfidence", "(I)V");

                // One slot carrying the int.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes the value on the Java object.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setMinConfidence_I, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMinConfidence", "(I)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for MinSharpness.
        /// </summary>
        static IntPtr id_getMinSharpness;
        /// <summary>
        /// Setter id for MinSharpness.
        /// </summary>
        static IntPtr id_setMinSharpness_I;

        static Delegate cb_getMinSharpness;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetMinSharpnessHandler()
        {
            if (cb_getMinSharpness == null)
                cb_getMinSharpness = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMinSharpness);
            return cb_getMinSharpness;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static int n_GetMinSharpness(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.MinSharpness;
        }

        static Delegate cb_setMinSharpness_I;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetMinSharpness_IHandler()
        {
            if (cb_setMinSharpness_I == null)
                cb_setMinSharpness_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetMinSharpness_I);
            return cb_setMinSharpness_I;
        }

        /// <summary>
        /// Forwards the int from Java to the managed setter.
        /// </summary>
        static void n_SetMinSharpness_I(IntPtr jnienv, IntPtr native__this, int minSharpness)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.MinSharpness = minSharpness;
        }

        /// <summary>
        /// Int property passed through unchanged in both directions.
        /// </summary>
        public virtual unsafe int MinSharpness
        {
            [Register("getMinSharpness", "()I", "GetGetMinSharpnessHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getMinSharpness == IntPtr.Zero)
                    id_getMinSharpness = JNIEnv.GetMethodID(class_ref, "getMinSharpness", "()I");

                // Virtual for exact type, nonvirtual base call otherwise.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_getMinSharpness);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMinSharpness", "()I"));
            }
            [Register("setMinSharpness", "(I)V", "GetSetMinSharpness_IHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setMinSharpness_I == IntPtr.Zero)
                    id_setMinSharpness_I = JNIEnv.GetMethodID(class_ref, "setMinSharpness", "(I)V");

                // One slot carrying the int.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes the value, nonvirtually for subclasses.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setMinSharpness_I, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMinSharpness", "(I)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for RemoveSmallContours, bound to the Java isRemoveSmallContours.
        /// </summary>
        static IntPtr id_isRemoveSmallContours;
        /// <summary>
        /// Setter id for RemoveSmallContours.
        /// </summary>
        static IntPtr id_setRemoveSmallContours_Z;

        static Delegate cb_isRemoveSmallContours;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetIsRemoveSmallContoursHandler()
        {
            if (cb_isRemoveSmallContours == null)
                cb_isRemoveSmallContours = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsRemoveSmallContours);
            return cb_isRemoveSmallContours;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static bool n_IsRemoveSmallContours(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.RemoveSmallContours;
        }

        static Delegate cb_setRemoveSmallContours_Z;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetRemoveSmallContours_ZHandler()
        {
            if (cb_setRemoveSmallContours_Z == null)
                cb_setRemoveSmallContours_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetRemoveSmallContours_Z);
            return cb_setRemoveSmallContours_Z;
        }

        /// <summary>
        /// Forwards the flag from Java to the managed setter.
        /// </summary>
        static void n_SetRemoveSmallContours_Z(IntPtr jnienv, IntPtr native__this, bool removeSmallContours)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RemoveSmallContours = removeSmallContours;
        }

        /// <summary>
        /// Boolean property whose Java getter uses the is prefix while the C# name drops it.
        /// </summary>
        public virtual unsafe bool RemoveSmallContours
        {
            [Register("isRemoveSmallContours", "()Z", "GetIsRemoveSmallContoursHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_isRemoveSmallContours == IntPtr.Zero)
                    id_isRemoveSmallContours = JNIEnv.GetMethodID(class_ref, "isRemoveSmallContours", "()Z");

                // Boolean dispatch chosen by exact type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_isRemoveSmallContours);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isRemoveSmallContours", "()Z"));
            }
            [Register("setRemoveSmallContours", "(Z)V", "GetSetRemoveSmallContours_ZHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setRemoveSmallContours_Z == IntPtr.Zero)
                    id_setRemoveSmallContours_Z = JNIEnv.GetMethodID(class_ref, "setRemoveSmallContours", "(Z)V");

                // One slot carrying the flag as a JNI boolean.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes the flag on the Java object.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setRemoveSmallContours_Z, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRemoveSmallContours", "(Z)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for RemoveWhitespaces.
        /// </summary>
        static IntPtr id_isRemoveWhitespaces;
        /// <summary>
        /// Setter id for RemoveWhitespaces.
        /// </summary>
        static IntPtr id_setRemoveWhitespaces_Z;

        static Delegate cb_isRemoveWhitespaces;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetIsRemoveWhitespacesHandler()
        {
            if (cb_isRemoveWhitespaces == null)
                cb_isRemoveWhitespaces = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsRemoveWhitespaces);
            return cb_isRemoveWhitespaces;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static bool n_IsRemoveWhitespaces(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.RemoveWhitespaces;
        }

        static Delegate cb_setRemoveWhitespaces_Z;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetRemoveWhitespaces_ZHandler()
        {
            if (cb_setRemoveWhitespaces_Z == null)
                cb_setRemoveWhitespaces_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetRemoveWhitespaces_Z);
            return cb_setRemoveWhitespaces_Z;
        }

        /// <summary>
        /// Forwards the flag from Java to the managed setter.
        /// </summary>
        static void n_SetRemoveWhitespaces_Z(IntPtr jnienv, IntPtr native__this, bool removeWhitespaces)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RemoveWhitespaces = removeWhitespaces;
        }

        /// <summary>
        /// Boolean property with the same is/set naming as RemoveSmallContours.
        /// </summary>
        public virtual unsafe bool RemoveWhitespaces
        {
            [Register("isRemoveWhitespaces", "()Z", "GetIsRemoveWhitespacesHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_isRemoveWhitespaces == IntPtr.Zero)
                    id_isRemoveWhitespaces = JNIEnv.GetMethodID(class_ref, "isRemoveWhitespaces", "()Z");

                // Boolean dispatch chosen by exact type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_isRemoveWhitespaces);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isRemoveWhitespaces", "()Z"));
            }
            [Register("setRemoveWhitespaces", "(Z)V", "GetSetRemoveWhitespaces_ZHandler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setRemoveWhitespaces_Z == IntPtr.Zero)
                    id_setRemoveWhitespaces_Z = JNIEnv.GetMethodID(class_ref, "setRemoveWhitespaces", "(Z)V");

                // One slot carrying the flag.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(value);

                // Writes the flag, nonvirtually for subclasses.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setRemoveWhitespaces_Z, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRemoveWhitespaces", "(Z)V"), native_parms);
            }
        }

        /// <summary>
        /// Getter id for TesseractLanguagesAsJsonString.
        /// </summary>
        static IntPtr id_getTesseractLanguagesAsJsonString;

        static Delegate cb_getTesseractLanguagesAsJsonString;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetTesseractLanguagesAsJsonStringHandler()
        {
            if (cb_getTesseractLanguagesAsJsonString == null)
                cb_getTesseractLanguagesAsJsonString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTesseractLanguagesAsJsonString);
            return cb_getTesseractLanguagesAsJsonString;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetTesseractLanguagesAsJsonString(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Builds the Java return value from the managed string.
            return JNIEnv.NewString(__this.TesseractLanguagesAsJsonString);
        }

        /// <summary>
        /// Read-only string produced by Java on each read; this wrapper passes it through
        /// untouched.
        /// </summary>
        public virtual string TesseractLanguagesAsJsonString
        {
            [Register("getTesseractLanguagesAsJsonString", "()Ljava/lang/String;", "GetGetTesseractLanguagesAsJsonStringHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getTesseractLanguagesAsJsonString == IntPtr.Zero)
                    id_getTesseractLanguagesAsJsonString = JNIEnv.GetMethodID(class_ref, "getTesseractLanguagesAsJsonString", "()Ljava/lang/String;");

                // Copies the result and deletes its local reference.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getTesseractLanguagesAsJsonString), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTesseractLanguagesAsJsonString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter id for TesseractParametersAsJsonString.
        /// </summary>
        static IntPtr id_getTesseractParametersAsJsonString;

        static Delegate cb_getTesseractParametersAsJsonString;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetTesseractParametersAsJsonStringHandler()
        {
            if (cb_getTesseractParametersAsJsonString == null)
                cb_getTesseractParametersAsJsonString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTesseractParametersAsJsonString);
            return cb_getTesseractParametersAsJsonString;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetTesseractParametersAsJsonString(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Builds the Java return value from the managed string.
            return JNIEnv.NewString(__this.TesseractParametersAsJsonString);
        }

        /// <summary>
        /// Read-only string passed through from Java.
        /// </summary>
        public virtual string TesseractParametersAsJsonString
        {
            [Register("getTesseractParametersAsJsonString", "()Ljava/lang/String;", "GetGetTesseractParametersAsJsonStringHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getTesseractParametersAsJsonString == IntPtr.Zero)
                    id_getTesseractParametersAsJsonString = JNIEnv.GetMethodID(class_ref, "getTesseractParametersAsJsonString", "()Ljava/lang/String;");

                // Copies the result and releases the reference.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getTesseractParametersAsJsonString), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTesseractParametersAsJsonString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter id for ValidationRegex.
        /// </summary>
        static IntPtr id_getValidationRegex;
        /// <summary>
        /// Setter id for ValidationRegex.
        /// </summary>
        static IntPtr id_setValidationRegex_Ljava_lang_String_;

        static Delegate cb_getValidationRegex;

        /// <summary>
        /// Factory for the getter callback delegate.
        /// </summary>
        static Delegate GetGetValidationRegexHandler()
        {
            if (cb_getValidationRegex == null)
                cb_getValidationRegex = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetValidationRegex);
            return cb_getValidationRegex;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetValidationRegex(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the managed value to Java as a new string reference.
            return JNIEnv.NewString(__this.ValidationRegex);
        }

        static Delegate cb_setValidationRegex_Ljava_lang_String_;

        /// <summary>
        /// Factory for the setter callback delegate.
        /// </summary>
        static Delegate GetSetValidationRegex_Ljava_lang_String_Handler()
        {
            if (cb_setValidationRegex_Ljava_lang_String_ == null)
                cb_setValidationRegex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetValidationRegex_Ljava_lang_String_);
            return cb_setValidationRegex_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the new pattern as a Java string reference.
        /// </summary>
        static void n_SetValidationRegex_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_validationRegex)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies it without taking over the caller's reference.
            string validationRegex = JNIEnv.GetString(native_validationRegex, JniHandleOwnership.DoNotTransfer);
            __this.ValidationRegex = validationRegex;
        }

        /// <summary>
        /// Stored and returned as plain text: this wrapper neither compiles nor checks the pattern,
        /// so an invalid pattern only shows up wherever Java uses it.
        /// </summary>
        public virtual unsafe string ValidationRegex
        {
            [Register("getValidationRegex", "()Ljava/lang/String;", "GetGetValidationRegexHandler")]
            get
            {
                // Lazily resolves the getter id.
                if (id_getValidationRegex == IntPtr.Zero)
                    id_getValidationRegex = JNIEnv.GetMethodID(class_ref, "getValidationRegex", "()Ljava/lang/String;");

                // Converts the returned Java string and deletes the local reference.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getValidationRegex), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getValidationRegex", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register("setValidationRegex", "(Ljava/lang/String;)V", "GetSetValidationRegex_Ljava_lang_String_Handler")]
            set
            {
                // Lazily resolves the setter id.
                if (id_setValidationRegex_Ljava_lang_String_ == IntPtr.Zero)
                    id_setValidationRegex_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setValidationRegex", "(Ljava/lang/String;)V");

                // Temporary Java copy of the pattern for the call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* native_parms = stackalloc JValue[1];
                    native_parms[0] = new JValue(native_value);

                    // Dispatch chosen by exact type.
                    if (((object)this).GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setValidationRegex_Ljava_lang_String_, native_parms);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setValidationRegex", "(Ljava/lang/String;)V"), native_parms);
                }
                finally
                {
                    // Releases the temporary string after the call returns or throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Method id for addLanguage, cached on first call.
        /// </summary>
        static IntPtr id_addLanguage_Ljava_lang_String_;

        static Delegate cb_addLanguage_Ljava_lang_String_;

        /// <summary>
        /// Factory for the callback used when a subclass overrides addLanguage.
        /// </summary>
        static Delegate GetAddLanguage_Ljava_lang_String_Handler()
        {
            if (cb_addLanguage_Ljava_lang_String_ == null)
                cb_addLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddLanguage_Ljava_lang_String_);
            return cb_addLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry; the path arrives as a Java string reference.
        /// </summary>
        static void n_AddLanguage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_languagePath)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the path into a managed string, leaving the reference with the caller.
            string languagePath = JNIEnv.GetString(native_languagePath, JniHandleOwnership.DoNotTransfer);
            // Calls the managed virtual method so a C# override handles the Java call.
            __this.AddLanguage(languagePath);
        }

        /// <summary>
        /// Adds one language by path on the Java object; compare SetLanguages, which takes several
        /// paths in one call.
        /// </summary>
        [Register("addLanguage", "(Ljava/lang/String;)V", "GetAddLanguage_Ljava_lang_String_Handler")]
        public virtual unsafe void AddLanguage(string languagePath)
        {
            // Lazily resolves the method id.
            if (id_addLanguage_Ljava_lang_String_ == IntPtr.Zero)
                id_addLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "addLanguage", "(Ljava/lang/String;)V");

            // Temporary Java string holding the path, released in finally.
            IntPtr native_languagePath = JNIEnv.NewString(languagePath);
            try
            {
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(native_languagePath);

                // Plain instances dispatch virtually; subclasses call the base Java method
                // directly.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_addLanguage_Ljava_lang_String_, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addLanguage", "(Ljava/lang/String;)V"), native_parms);
            }
            finally
            {
                // Frees the temporary path string on every exit.
                JNIEnv.DeleteLocalRef(native_languagePath);
            }
        }

        /// <summary>
        /// Method id for areAllLanguagesAnyFiles, cached on first call.
        /// </summary>
        static IntPtr id_areAllLanguagesAnyFiles;

        static Delegate cb_areAllLanguagesAnyFiles;

        /// <summary>
        /// Factory for the callback delegate used by overriding subclasses.
        /// </summary>
        static Delegate GetAreAllLanguagesAnyFilesHandler()
        {
            if (cb_areAllLanguagesAnyFiles == null)
                cb_areAllLanguagesAnyFiles = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_AreAllLanguagesAnyFiles);
            return cb_areAllLanguagesAnyFiles;
        }

        /// <summary>
        /// Java-to-managed entry returning a boolean.
        /// </summary>
        static bool n_AreAllLanguagesAnyFiles(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Delegates the answer to the managed virtual method.
            return __this.AreAllLanguagesAnyFiles();
        }

        /// <summary>
        /// Returns whatever boolean the Java method computes; the check itself runs entirely on the
        /// Java side.
        /// </summary>
        [Register("areAllLanguagesAnyFiles", "()Z", "GetAreAllLanguagesAnyFilesHandler")]
        public virtual bool AreAllLanguagesAnyFiles()
        {
            // Lazily resolves the method id.
            if (id_areAllLanguagesAnyFiles == IntPtr.Zero)
                id_areAllLanguagesAnyFiles = JNIEnv.GetMethodID(class_ref, "areAllLanguagesAnyFiles", "()Z");

            // Boolean dispatch chosen by exact type.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_areAllLanguagesAnyFiles);
            else
                return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "areAllLanguagesAnyFiles", "()Z"));
        }

        /// <summary>
        /// Method id for getLanguageFilenames.
        /// </summary>
        static IntPtr id_getLanguageFilenames;

        static Delegate cb_getLanguageFilenames;

        /// <summary>
        /// Factory for the callback delegate; the IntPtr result is a Java String[] reference.
        /// </summary>
        static Delegate GetGetLanguageFilenamesHandler()
        {
            if (cb_getLanguageFilenames == null)
                cb_getLanguageFilenames = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguageFilenames);
            return cb_getLanguageFilenames;
        }

        /// <summary>
        /// Java-to-managed entry point for an overridden getLanguageFilenames.
        /// </summary>
        static IntPtr n_GetLanguageFilenames(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed string array into a new Java String[] returned to Java
            // as a local reference.
            return JNIEnv.NewArray(__this.GetLanguageFilenames());
        }

        /// <summary>
        /// Returns a managed copy of the Java array; changing its elements does not change the Java
        /// object.
        /// </summary>
        [Register("getLanguageFilenames", "()[Ljava/lang/String;", "GetGetLanguageFilenamesHandler")]
        public virtual string[] GetLanguageFilenames()
        {
            // Lazily resolves the method id.
            if (id_getLanguageFilenames == IntPtr.Zero)
                id_getLanguageFilenames = JNIEnv.GetMethodID(class_ref, "getLanguageFilenames", "()[Ljava/lang/String;");

            // GetArray with typeof(string) converts each element into a managed string and deletes
            // the returned local reference.
            if (((object)this).GetType() == ThresholdType)
                return (string[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguageFilenames), JniHandleOwnership.TransferLocalRef, typeof(string));
            else
                return (string[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguageFilenames", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof(string));
        }

        /// <summary>
        /// Method id for getLanguageNames.
        /// </summary>
        static IntPtr id_getLanguageNames;

        static Delegate cb_getLanguageNames;

        /// <summary>
        /// Factory for the callback delegate.
        /// </summary>
        static Delegate GetGetLanguageNamesHandler()
        {
            if (cb_getLanguageNames == null)
                cb_getLanguageNames = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguageNames);
            return cb_getLanguageNames;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetLanguageNames(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the managed result into a new Java String[].
            return JNIEnv.NewArray(__this.GetLanguageNames());
        }

        /// <summary>
        /// Returns a fresh managed array copied from Java on every call.
        /// </summary>
        [Register("getLanguageNames", "()[Ljava/lang/String;", "GetGetLanguageNamesHandler")]
        public virtual string[] GetLanguageNames()
        {
            // Lazily resolves the method id.
            if (id_getLanguageNames == IntPtr.Zero)
                id_getLanguageNames = JNIEnv.GetMethodID(class_ref, "getLanguageNames", "()[Ljava/lang/String;");

            // Converts the Java array to string[] and releases its reference.
            if (((object)this).GetType() == ThresholdType)
                return (string[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguageNames), JniHandleOwnership.TransferLocalRef, typeof(string));
            else
                return (string[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguageNames", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof(string));
        }

        /// <summary>
        /// Method id for getLanguages.
        /// </summary>
        static IntPtr id_getLanguages;

        static Delegate cb_getLanguages;

        /// <summary>
        /// Factory for the callback delegate.
        /// </summary>
        static Delegate GetGetLanguagesHandler()
        {
            if (cb_getLanguages == null)
                cb_getLanguages = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLanguages);
            return cb_getLanguages;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetLanguages(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the managed result into a new Java String[].
            return JNIEnv.NewArray(__this.GetLanguages());
        }

        /// <summary>
        /// Array form of the languages; LanguagesAsJsonString reads them as one string instead.
        /// </summary>
        [Register("getLanguages", "()[Ljava/lang/String;", "GetGetLanguagesHandler")]
        public virtual string[] GetLanguages()
        {
            // Lazily resolves the method id.
            if (id_getLanguages == IntPtr.Zero)
                id_getLanguages = JNIEnv.GetMethodID(class_ref, "getLanguages", "()[Ljava/lang/String;");

            // Copies the Java array into a new string[] and releases the reference.
            if (((object)this).GetType() == ThresholdType)
                return (string[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getLanguages), JniHandleOwnership.TransferLocalRef, typeof(string));
            else
                return (string[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLanguages", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof(string));
        }

        /// <summary>
        /// Method id for getScanMode.
        /// </summary>
        static IntPtr id_getScanMode;

        static Delegate cb_getScanMode;

        /// <summary>
        /// Factory for the callback delegate; the result is a reference to a Java ScanMode
        /// constant.
        /// </summary>
        static Delegate GetGetScanModeHandler()
        {
            if (cb_getScanMode == null)
                cb_getScanMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetScanMode);
            return cb_getScanMode;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetScanMode(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle returns a new local reference to the Java object behind the managed
            // ScanMode, which Java takes as the return value.
            return JNIEnv.ToLocalJniHandle(__this.GetScanMode());
        }

        /// <summary>
        /// The return type is the nested ScanMode wrapper, so callers compare it with
        /// ScanMode.Auto, Grid or Line.
        /// </summary>
        [Register("getScanMode", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;", "GetGetScanModeHandler")]
        public virtual global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode GetScanMode()
        {
            // Lazily resolves the method id, whose signature names the nested Java enum type with
            // a $ separator.
            if (id_getScanMode == IntPtr.Zero)
                id_getScanMode = JNIEnv.GetMethodID(class_ref, "getScanMode", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;");

            // GetObject wraps the returned Java enum constant in a ScanMode peer and takes
            // ownership of the local reference.
            if (((object)this).GetType() == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getScanMode), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getScanMode", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Method id for getTesseractLanguages.
        /// </summary>
        static IntPtr id_getTesseractLanguages;

        static Delegate cb_getTesseractLanguages;

        /// <summary>
        /// Factory for the callback delegate.
        /// </summary>
        static Delegate GetGetTesseractLanguagesHandler()
        {
            if (cb_getTesseractLanguages == null)
                cb_getTesseractLanguages = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTesseractLanguages);
            return cb_getTesseractLanguages;
        }

        /// <summary>
        /// Java-to-managed entry point.
        /// </summary>
        static IntPtr n_GetTesseractLanguages(IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the managed result into a new Java String[].
            return JNIEnv.NewArray(__this.GetTesseractLanguages());
        }

        /// <summary>
        /// Returns a fresh managed copy of the Java array.
        /// </summary>
        [Register("getTesseractLanguages", "()[Ljava/lang/String;", "GetGetTesseractLanguagesHandler")]
        public virtual string[] GetTesseractLanguages()
        {
            // Lazily resolves the method id.
            if (id_getTesseractLanguages == IntPtr.Zero)
                id_getTesseractLanguages = JNIEnv.GetMethodID(class_ref, "getTesseractLanguages", "()[Ljava/lang/String;");

            // Copies and releases as in the other array getters.
            if (((object)this).GetType() == ThresholdType)
                return (string[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getTesseractLanguages), JniHandleOwnership.TransferLocalRef, typeof(string));
            else
                return (string[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTesseractLanguages", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof(string));
        }

        /// <summary>
        /// Method id for setLanguages, cached on first call.
        /// </summary>
        static IntPtr id_setLanguages_arrayLjava_lang_String_;

        static Delegate cb_setLanguages_arrayLjava_lang_String_;

        /// <summary>
        /// Factory for the callback delegate used when a subclass overrides setLanguages.
        /// </summary>
        static Delegate GetSetLanguages_arrayLjava_lang_String_Handler()
        {
            if (cb_setLanguages_arrayLjava_lang_String_ == null)
                cb_setLanguages_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLanguages_arrayLjava_lang_String_);
            return cb_setLanguages_arrayLjava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry; the paths arrive as a Java String[] owned by the caller.
        /// </summary>
        static void n_SetLanguages_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_languagePaths)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a managed string[] without taking the caller's reference.
            string[] languagePaths = (string[])JNIEnv.GetArray(native_languagePaths, JniHandleOwnership.DoNotTransfer, typeof(string));
            // Calls the managed virtual method, which may be a C# override.
            __this.SetLanguages(languagePaths);
            // Copies the managed elements back into the Java array, so changes the override made
            // to elements are visible to the Java caller; a null array has nothing to copy.
            if (languagePaths != null)
                JNIEnv.CopyArray(languagePaths, native_languagePaths);
        }

        /// <summary>
        /// The params form lets callers pass paths directly: SetLanguages("a", "b") arrives as a
        /// two-element array and reaches Java as a String[2].
        /// </summary>
        [Register("setLanguages", "([Ljava/lang/String;)V", "GetSetLanguages_arrayLjava_lang_String_Handler")]
        public virtual unsafe void SetLanguages(params string[] languagePaths)
        {
            // Lazily resolves the method id.
            if (id_setLanguages_arrayLjava_lang_String_ == IntPtr.Zero)
                id_setLanguages_arrayLjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setLanguages", "([Ljava/lang/String;)V");

            // NewArray creates a Java String[] with a copy of each managed element, held by a
            // local reference.
            IntPtr native_languagePaths = JNIEnv.NewArray(languagePaths);
            // The finally below runs after the Java call returns or throws, so the copy-back and
            // release happen on every path.
            try
            {
                // One slot carrying the Java array reference.
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(native_languagePaths);

                // Virtual dispatch for a plain instance, nonvirtual base call for a subclass.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setLanguages_arrayLjava_lang_String_, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLanguages", "([Ljava/lang/String;)V"), native_parms);
            }
            finally
            {
                // The copy-back and release only apply when an array was passed.
                if (languagePaths != null)
                {
                    // Copies the Java array's elements back into the caller's managed array, so
                    // elements the Java method changed in place show up in C#.
                    JNIEnv.CopyArray(native_languagePaths, languagePaths);
                    // Releases the array's local reference after the copy-back has read it.
                    JNIEnv.DeleteLocalRef(native_languagePaths);
                }
            }
        }

        /// <summary>
        /// Method id for setScanMode, cached on first call.
        /// </summary>
        static IntPtr id_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_;

        static Delegate cb_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_;

        /// <summary>
        /// Factory for the callback delegate used by overriding subclasses.
        /// </summary>
        static Delegate GetSetScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_Handler()
        {
            if (cb_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_ == null)
                cb_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_);
            return cb_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_;
        }

        /// <summary>
        /// Java-to-managed entry; the mode arrives as a reference to a Java enum constant.
        /// </summary>
        static void n_SetScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_(IntPtr jnienv, IntPtr native__this, IntPtr native_scanMode)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Finds or creates the managed ScanMode peer for that constant without taking the
            // caller's reference.
            PelmerelOcrConfig.ScanMode scanMode = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(native_scanMode, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed virtual method so a C# override runs.
            __this.SetScanMode(scanMode);
        }

        /// <summary>
        /// Takes a ScanMode wrapper and passes its Java object to the Java setter.
        /// </summary>
        [Register("setScanMode", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;)V", "GetSetScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_Handler")]
        public virtual unsafe void SetScanMode(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode scanMode)
        {
            // Lazily resolves the method id.
            if (id_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_ == IntPtr.Zero)
                id_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_ = JNIEnv.GetMethodID(class_ref, "setScanMode", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;)V");

            JValue* native_parms = stackalloc JValue[1];
            // The JValue carries the JNI handle of the enum constant; no temporary reference is
            // created, so there is nothing to release.
            native_parms[0] = new JValue(scanMode);

            // Dispatch chosen by exact type.
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setScanMode_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ScanMode_, native_parms);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setScanMode", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;)V"), native_parms);
        }

        /// <summary>
        /// Method id for setTesseractLanguages, cached on first call.
        /// </summary>
        static IntPtr id_setTesseractLanguages_arrayLjava_lang_String_;

        static Delegate cb_setTesseractLanguages_arrayLjava_lang_String_;

        /// <summary>
        /// Factory for the callback delegate.
        /// </summary>
        static Delegate GetSetTesseractLanguages_arrayLjava_lang_String_Handler()
        {
            if (cb_setTesseractLanguages_arrayLjava_lang_String_ == null)
                cb_setTesseractLanguages_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTesseractLanguages_arrayLjava_lang_String_);
            return cb_setTesseractLanguages_arrayLjava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry; the array arrives owned by the Java caller.
        /// </summary>
        static void n_SetTesseractLanguages_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_tesseractLanguages)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a managed string[].
            string[] tesseractLanguages = (string[])JNIEnv.GetArray(native_tesseractLanguages, JniHandleOwnership.DoNotTransfer, typeof(string));
            // Calls the managed virtual method.
            __this.SetTesseractLanguages(tesseractLanguages);
            // Writes any changes to the elements back into the caller's Java array.
            if (tesseractLanguages != null)
                JNIEnv.CopyArray(tesseractLanguages, native_tesseractLanguages);
        }

        /// <summary>
        /// Marks the method obsolete and points callers to SetLanguages; it still calls its own
        /// Java method, setTesseractLanguages.
        /// </summary>
        [Obsolete("Deprecated. PelmerelOcrConfig.SetLanguages(String...) should be used instead.")]
        [Register("setTesseractLanguages", "([Ljava/lang/String;)V", "GetSetTesseractLanguages_arrayLjava_lang_String_Handler")]
        public virtual unsafe void SetTesseractLanguages(params string[] tesseractLanguages)
        {
            // Lazily resolves the method id.
            if (id_setTesseractLanguages_arrayLjava_lang_String_ == IntPtr.Zero)
                id_setTesseractLanguages_arrayLjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setTesseractLanguages", "([Ljava/lang/String;)V");

            // Java copy of the managed array for the call.
            IntPtr native_tesseractLanguages = JNIEnv.NewArray(tesseractLanguages);
            try
            {
                JValue* native_parms = stackalloc JValue[1];
                native_parms[0] = new JValue(native_tesseractLanguages);

                // Virtual or nonvirtual dispatch by exact type.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setTesseractLanguages_arrayLjava_lang_String_, native_parms);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTesseractLanguages", "([Ljava/lang/String;)V"), native_parms);
            }
            finally
            {
                // Copy-back and release only for a non-null array.
                if (tesseractLanguages != null)
                {
                    // Copies any element changes from Java back into the managed array.
                    JNIEnv.CopyArray(native_tesseractLanguages, tesseractLanguages);
                    // Releases the temporary array reference once the copy-back is done.
                    JNIEnv.DeleteLocalRef(native_tesseractLanguages);
                }
            }
        }

        /// <summary>
        /// Wraps the Java enum nested in PelmerelOcrConfig, whose JNI name uses a $ separator; no
        /// callable wrapper is emitted for it.
        /// </summary>
        [global::Android.Runtime.Register("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode", DoNotGenerateAcw = true)]
        public sealed class ScanMode : global::Java.Lang.Enum
        {
            /// <summary>
            /// Internal, so outside code obtains instances only through the static constant
            /// properties, ValueOf, Values or GetScanMode, never by wrapping raw handles.
            /// </summary>
            internal ScanMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Class-reference cache for the nested enum, separate from the outer class's cache.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Resolves the Java enum class once and reuses it for every field and method id below.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode", ref java_class_handle);
                }
            }

            /// <summary>
            /// Points dispatch at the Java enum class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// The class is sealed, so GetType() always equals this type.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(PelmerelOcrConfig.ScanMode); }
            }

            /// <summary>
            /// Cached field id of the Java constant AUTO.
            /// </summary>
            static IntPtr AUTO_jfieldId;

            /// <summary>
            /// Binds this property to the Java static field AUTO.
            /// </summary>
            [Register("AUTO")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode Auto
            {
                get
                {
                    // Resolves the static field id on first read; the field's value is still
                    // fetched from Java on every read.
                    if (AUTO_jfieldId == IntPtr.Zero)
                        AUTO_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "AUTO", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;");
                    // Reads the static field as a local reference and wraps it, with GetObject
                    // taking ownership of that reference.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(JNIEnv.GetStaticObjectField(class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant GRID.
            /// </summary>
            static IntPtr GRID_jfieldId;

            [Register("GRID")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode Grid
            {
                get
                {
                    // Resolves the GRID field id once.
                    if (GRID_jfieldId == IntPtr.Zero)
                        GRID_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "GRID", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;");
                    // Fetches the constant and wraps it in a ScanMode peer.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(JNIEnv.GetStaticObjectField(class_ref, GRID_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant LINE.
            /// </summary>
            static IntPtr LINE_jfieldId;

            [Register("LINE")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode Line
            {
                get
                {
                    // Resolves the LINE field id once.
                    if (LINE_jfieldId == IntPtr.Zero)
                        LINE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "LINE", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(JNIEnv.GetStaticObjectField(class_ref, LINE_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Static method id of the enum's valueOf.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;

            /// <summary>
            /// Looks up a constant by its exact Java name, such as "GRID"; a name that matches no
            /// constant makes Java's valueOf throw, and the JNI call raises that as a managed
            /// exception.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode ValueOf(string name)
            {
                // Static method ids come from GetStaticMethodID, not GetMethodID, because valueOf
                // is a class method.
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;");
                // Temporary Java string for the name, released in finally.
                IntPtr native_name = JNIEnv.NewString(name);
                try
                {
                    JValue* native_parms = stackalloc JValue[1];
                    native_parms[0] = new JValue(native_name);
                    // No instance and no dispatch choice: a static call on the enum class, with
                    // the result wrapped and its reference taken over.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, native_parms), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the name string whether valueOf returned or threw.
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            /// <summary>
            /// Static method id of the enum's values.
            /// </summary>
            static IntPtr id_values;

            /// <summary>
            /// Returns every constant in declaration order as a new managed array; for the three
            /// properties above, that is three elements.
            /// </summary>
            [Register("values", "()[Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode[] Values()
            {
                // Lazily resolves the static method id.
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$ScanMode;");
                // Java's values returns a new array each call; GetArray wraps each element and
                // releases the array reference.
                return (global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.ScanMode));
            }
        }
        /// <summary>
        /// Wraps a second Java enum nested in PelmerelOcrConfig; each constant also carries a
        /// pattern and a whitelist read through Regex and WhiteList.
        /// </summary>
        [global::Android.Runtime.Register("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex", DoNotGenerateAcw = true)]
        public sealed class PelmerelOcrRegex : global::Java.Lang.Enum
        {
            /// <summary>
            /// Internal constructor, so instances come only from the static properties, ValueOf or
            /// Values.
            /// </summary>
            internal PelmerelOcrRegex(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Class-reference cache for this enum, separate from ScanMode's.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Resolves the Java enum class once per process.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex", ref java_class_handle);
                }
            }

            /// <summary>
            /// Points dispatch at the Java enum class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Sealed type, so the runtime type always equals this.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(PelmerelOcrConfig.PelmerelOcrRegex); }
            }

            /// <summary>
            /// Cached field id of the Java constant EMAIL.
            /// </summary>
            static IntPtr EMAIL_jfieldId;

            [Register("EMAIL")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex Email
            {
                get
                {
                    // Resolves the EMAIL field id once.
                    if (EMAIL_jfieldId == IntPtr.Zero)
                        EMAIL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "EMAIL", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.GetStaticObjectField(class_ref, EMAIL_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant IMEI.
            /// </summary>
            static IntPtr IMEI_jfieldId;

            [Register("IMEI")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex Imei
            {
                get
                {
                    // Resolves the IMEI field id once.
                    if (IMEI_jfieldId == IntPtr.Zero)
                        IMEI_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "IMEI", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.GetStaticObjectField(class_ref, IMEI_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant ISBN.
            /// </summary>
            static IntPtr ISBN_jfieldId;

            [Register("ISBN")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex Isbn
            {
                get
                {
                    // Resolves the ISBN field id once.
                    if (ISBN_jfieldId == IntPtr.Zero)
                        ISBN_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "ISBN", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.GetStaticObjectField(class_ref, ISBN_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant PRICE.
            /// </summary>
            static IntPtr PRICE_jfieldId;

            [Register("PRICE")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex Price
            {
                get
                {
                    // Resolves the PRICE field id once.
                    if (PRICE_jfieldId == IntPtr.Zero)
                        PRICE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "PRICE", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.GetStaticObjectField(class_ref, PRICE_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant URL.
            /// </summary>
            static IntPtr URL_jfieldId;

            [Register("URL")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex Url
            {
                get
                {
                    // Resolves the URL field id once.
                    if (URL_jfieldId == IntPtr.Zero)
                        URL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "URL", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.GetStaticObjectField(class_ref, URL_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached field id of the Java constant VIN.
            /// </summary>
            static IntPtr VIN_jfieldId;

            [Register("VIN")]
            public static global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex Vin
            {
                get
                {
                    // Resolves the VIN field id once.
                    if (VIN_jfieldId == IntPtr.Zero)
                        VIN_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VIN", "Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                    // Fetches the constant and wraps it.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.GetStaticObjectField(class_ref, VIN_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Method id of the constant's getRegex.
            /// </summary>
            static IntPtr id_getRegex;

            /// <summary>
            /// Returns the pattern text the Java constant holds; the property is not virtual and
            /// the class is sealed, so it always calls virtually with no nonvirtual branch.
            /// </summary>
            public string Regex
            {
                [Register("getRegex", "()Ljava/lang/String;", "GetGetRegexHandler")]
                get
                {
                    // Lazily resolves the getter id.
                    if (id_getRegex == IntPtr.Zero)
                        id_getRegex = JNIEnv.GetMethodID(class_ref, "getRegex", "()Ljava/lang/String;");
                    // Copies the Java string and deletes the local reference.
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getRegex), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Method id of the constant's getWhiteList.
            /// </summary>
            static IntPtr id_getWhiteList;

            /// <summary>
            /// Returns the constant's whitelist string from Java, with the same call path as Regex.
            /// </summary>
            public string WhiteList
            {
                [Register("getWhiteList", "()Ljava/lang/String;", "GetGetWhiteListHandler")]
                get
                {
                    // Lazily resolves the getter id.
                    if (id_getWhiteList == IntPtr.Zero)
                        id_getWhiteList = JNIEnv.GetMethodID(class_ref, "getWhiteList", "()Ljava/lang/String;");
                    // Copies the Java string and releases its reference.
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_getWhiteList), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Static method id of this enum's valueOf, separate from ScanMode's.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;

            /// <summary>
            /// Looks up a constant by exact Java name, such as "VIN"; unknown names make Java
            /// throw, which surfaces as a managed exception.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex ValueOf(string name)
            {
                // Resolves the static method id on first use.
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                // Temporary Java string for the name.
                IntPtr native_name = JNIEnv.NewString(name);
                try
                {
                    JValue* native_parms = stackalloc JValue[1];
                    native_parms[0] = new JValue(native_name);
                    // Static call on the enum class; the returned constant is wrapped and its
                    // reference taken over.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, native_parms), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the name string on every exit.
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            /// <summary>
            /// Static method id of this enum's values.
            /// </summary>
            static IntPtr id_values;

            /// <summary>
            /// Returns all constants in declaration order in a new managed array; for the six
            /// properties above, that is six elements.
            /// </summary>
            [Register("values", "()[Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex[] Values()
            {
                // Lazily resolves the static method id.
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig$PelmerelOcrRegex;");
                // Wraps each element of the fresh Java array and releases the array reference.
                return (global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig.PelmerelOcrRegex));
            }
        }
    }
}
