/*
 * Lets C# code create and use two Java classes, io/pelmerel/view/CutoutRect and DebugUtil, through
 * JNI, with each wrapper holding its Java object's Handle. Class, field and method IDs are looked
 * up on first use and cached in static fields that all instances share, so only the first call
 * pays for the lookup. CutoutRect reads and writes three rectangle fields directly. It calls Java
 * methods virtually, or nonvirtually against ThresholdClass when the instance is a C# subclass.
 * Its n_ callbacks are handed to the runtime by the connector methods named in the Register
 * attributes, so Java calls on a subclass instance reach the C# overrides.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']"
    [global::Android.Runtime.Register ("io/pelmerel/view/CutoutRect", DoNotGenerateAcw=true)]
    public unsafe class CutoutRect : global::Java.Lang.Object
    {

        /// <summary>
        /// Cached JNI field ID for rectOnImage, shared by the getter and the setter. IntPtr.Zero
        /// means it has not been looked up yet, so whichever accessor runs first resolves it once
        /// against class_ref, using the Java type signature of android.graphics.Rect.
        /// </summary>
        static IntPtr rectOnImage_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/field[@name='rectOnImage']"
        [Register ("rectOnImage")]
        public global::Android.Graphics.Rect RectOnImage {
            get {
                if (rectOnImage_jfieldId == IntPtr.Zero)
                    rectOnImage_jfieldId = JNIEnv.GetFieldID (class_ref, "rectOnImage", "Landroid/graphics/Rect;");
                // Reads the Java field as a local reference and gives ownership to the returned
                // wrapper (TransferLocalRef), so no local reference is left behind here.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect>(JNIEnv.GetObjectField (Handle, rectOnImage_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (rectOnImage_jfieldId == IntPtr.Zero)
                    rectOnImage_jfieldId = JNIEnv.GetFieldID (class_ref, "rectOnImage", "Landroid/graphics/Rect;");
                // The value is turned into a fresh JNI local reference that this setter owns.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, rectOnImage_jfieldId, native_value);
                } finally {
                    // Deleting the reference in finally releases it even if SetField throws. The
                    // Java field holds its own reference to the object, so the stored value is
                    // unaffected.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same lazy field-ID pattern as rectOnImage, but the signature names
        /// android.graphics.RectF, the floating-point rectangle, so the wrapper type here is RectF
        /// rather than Rect.
        /// </summary>
        static IntPtr rectOnSurface_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/field[@name='rectOnSurface']"
        [Register ("rectOnSurface")]
        public global::Android.Graphics.RectF RectOnSurface {
            get {
                if (rectOnSurface_jfieldId == IntPtr.Zero)
                    rectOnSurface_jfieldId = JNIEnv.GetFieldID (class_ref, "rectOnSurface", "Landroid/graphics/RectF;");
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF>(JNIEnv.GetObjectField (Handle, rectOnSurface_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (rectOnSurface_jfieldId == IntPtr.Zero)
                    rectOnSurface_jfieldId = JNIEnv.GetFieldID (class_ref, "rectOnSurface", "Landroid/graphics/RectF;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, rectOnSurface_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Third field with the same lazy lookup; its Java type is Rect, like rectOnImage.
        /// </summary>
        static IntPtr rectOnVisibleView_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/field[@name='rectOnVisibleView']"
        [Register ("rectOnVisibleView")]
        public global::Android.Graphics.Rect RectOnVisibleView {
            get {
                if (rectOnVisibleView_jfieldId == IntPtr.Zero)
                    rectOnVisibleView_jfieldId = JNIEnv.GetFieldID (class_ref, "rectOnVisibleView", "Landroid/graphics/Rect;");
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect>(JNIEnv.GetObjectField (Handle, rectOnVisibleView_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (rectOnVisibleView_jfieldId == IntPtr.Zero)
                    rectOnVisibleView_jfieldId = JNIEnv.GetFieldID (class_ref, "rectOnVisibleView", "Landroid/graphics/Rect;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, rectOnVisibleView_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Holds the class reference that FindClass fills in on first use. The new modifier hides
        /// the base member of the same name, so each wrapper resolves its own Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // FindClass looks the class up only while java_class_handle is still zero and
                // stores the result through the ref parameter, so later calls reuse it.
                return JNIEnv.FindClass ("io/pelmerel/view/CutoutRect", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the Java class and C# type that own this wrapper's
        /// methods. The members compare GetType() with ThresholdType to choose between a virtual
        /// and a nonvirtual Java call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get {return typeof (CutoutRect); }
        }

        /// <summary>
        /// Wraps an existing Java object handle; transfer says whether the wrapper takes over the
        /// reference passed in.
        /// </summary>
        protected CutoutRect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_view_CutoutConfig_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/constructor[@name='CutoutRect' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.pelmerel.view.CutoutConfig']]"
        [Register (".ctor", "(Landroid/content/Context;Lio/pelmerel/view/CutoutConfig;)V", "")]
        public unsafe CutoutRect (global::Android.Content.Context context, global::IO.Pelmerel.View.CutoutConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means a Java object is already attached to this instance.
            // Creating another would give it two, so the constructor stops.
            if (Handle != IntPtr.Zero)
                return;

            // The argument array lives on the stack and is valid only during this constructor,
            // which is why every JNI call that reads it happens before the constructor returns.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (config);
            // For a C# subclass, the instance is created from the subclass's own type and the
            // signature. The Java object made is then the one registered for that subclass rather
            // than plain CutoutRect, which is what lets Java-side calls reach the subclass's
            // overrides.
            if (GetType () != typeof (CutoutRect)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/view/CutoutConfig;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/view/CutoutConfig;)V", __args);
                return;
            }

            // The constructor's method ID is looked up once, under the JNI name <init>, and cached
            // for later instances.
            if (id_ctor_Landroid_content_Context_Lio_pelmerel_view_CutoutConfig_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lio_pelmerel_view_CutoutConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/view/CutoutConfig;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_view_CutoutConfig_, __args),
                    JniHandleOwnership.TransferLocalRef);
            // Creation is split into two steps. StartCreateInstance allocates the object and hands
            // its local reference to SetHandle; FinishCreateInstance then runs the Java
            // constructor on that handle with the same arguments.
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_view_CutoutConfig_, __args);
        }

        /// <summary>
        /// Cached delegate returned by the connector below; it is built once and reused for every
        /// registration request.
        /// </summary>
        static Delegate cb_getCutoutConfig;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of CutoutConfig as its connector, so it is reached by
        /// that name rather than by direct calls. That is why the unused-member warning is disabled
        /// around it.
        /// </summary>
        static Delegate GetGetCutoutConfigHandler ()
        {
            if (cb_getCutoutConfig == null)
                cb_getCutoutConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutConfig);
            return cb_getCutoutConfig;
        }

        /// <summary>
        /// Runs when Java calls getCutoutConfig on an object backed by a C# subclass. It finds the
        /// C# wrapper for native__this without taking ownership (DoNotTransfer), reads the
        /// property, which may be overridden, and returns it to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetCutoutConfig (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Pelmerel.View.CutoutRect __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutRect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CutoutConfig);
        }
#pragma warning restore 0169

        static IntPtr id_getCutoutConfig;
        public virtual unsafe global::IO.Pelmerel.View.CutoutConfig CutoutConfig {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/method[@name='getCutoutConfig' and count(parameter)=0]"
            [Register ("getCutoutConfig", "()Lio/pelmerel/view/CutoutConfig;", "GetGetCutoutConfigHandler")]
            get {
                if (id_getCutoutConfig == IntPtr.Zero)
                    id_getCutoutConfig = JNIEnv.GetMethodID (class_ref, "getCutoutConfig", "()Lio/pelmerel/view/CutoutConfig;");
                // When the runtime type is exactly CutoutRect, a normal virtual Java call is
                // correct. For a subclass, a virtual call could land back in the subclass's C#
                // override and loop, so the else branch calls CutoutRect's Java implementation
                // nonvirtually. That branch looks the method ID up on every call instead of using
                // the cache.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (JNIEnv.CallObjectMethod  (Handle, id_getCutoutConfig), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutConfig", "()Lio/pelmerel/view/CutoutConfig;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getCutoutCropOffsetOnViewX;
#pragma warning disable 0169
        static Delegate GetGetCutoutCropOffsetOnViewXHandler ()
        {
            if (cb_getCutoutCropOffsetOnViewX == null)
                cb_getCutoutCropOffsetOnViewX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropOffsetOnViewX);
            return cb_getCutoutCropOffsetOnViewX;
        }

        /// <summary>
        /// Same callback shape as n_GetCutoutConfig, but the int result needs no reference handling
        /// and is returned directly.
        /// </summary>
        static int n_GetCutoutCropOffsetOnViewX (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Pelmerel.View.CutoutRect __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutRect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CutoutCropOffsetOnViewX;
        }
#pragma warning restore 0169

        static IntPtr id_getCutoutCropOffsetOnViewX;
        public virtual unsafe int CutoutCropOffsetOnViewX {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/method[@name='getCutoutCropOffsetOnViewX' and count(parameter)=0]"
            [Register ("getCutoutCropOffsetOnViewX", "()I", "GetGetCutoutCropOffsetOnViewXHandler")]
            get {
                if (id_getCutoutCropOffsetOnViewX == IntPtr.Zero)
                    id_getCutoutCropOffsetOnViewX = JNIEnv.GetMethodID (class_ref, "getCutoutCropOffsetOnViewX", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getCutoutCropOffsetOnViewX);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropOffsetOnViewX", "()I"));
            }
        }

        static Delegate cb_getCutoutCropOffsetOnViewY;
#pragma warning disable 0169
        static Delegate GetGetCutoutCropOffsetOnViewYHandler ()
        {
            if (cb_getCutoutCropOffsetOnViewY == null)
                cb_getCutoutCropOffsetOnViewY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutoutCropOffsetOnViewY);
            return cb_getCutoutCropOffsetOnViewY;
        }

        /// <summary>
        /// Mirror of the X callback for the Y offset.
        /// </summary>
        static int n_GetCutoutCropOffsetOnViewY (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Pelmerel.View.CutoutRect __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutRect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CutoutCropOffsetOnViewY;
        }
#pragma warning restore 0169

        static IntPtr id_getCutoutCropOffsetOnViewY;
        public virtual unsafe int CutoutCropOffsetOnViewY {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/method[@name='getCutoutCropOffsetOnViewY' and count(parameter)=0]"
            [Register ("getCutoutCropOffsetOnViewY", "()I", "GetGetCutoutCropOffsetOnViewYHandler")]
            get {
                if (id_getCutoutCropOffsetOnViewY == IntPtr.Zero)
                    id_getCutoutCropOffsetOnViewY = JNIEnv.GetMethodID (class_ref, "getCutoutCropOffsetOnViewY", "()I");
                // Same pattern as the X offset; only the Java method name differs.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getCutoutCropOffsetOnViewY);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutCropOffsetOnViewY", "()I"));
            }
        }

        /// <summary>
        /// Connector delegate for the five-argument method. Its Action type takes the JNI env,
        /// this, four ints and a float and returns nothing, matching the Java (IIIIF)V signature.
        /// </summary>
        static Delegate cb_calcCutOutAndImageCropBounds_IIIIF;
#pragma warning disable 0169
        static Delegate GetCalcCutOutAndImageCropBounds_IIIIFHandler ()
        {
            if (cb_calcCutOutAndImageCropBounds_IIIIF == null)
                cb_calcCutOutAndImageCropBounds_IIIIF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, float>) n_CalcCutOutAndImageCropBounds_IIIIF);
            return cb_calcCutOutAndImageCropBounds_IIIIF;
        }

        /// <summary>
        /// Java-to-C# path: the five primitive arguments arrive unchanged and are forwarded in the
        /// same order to the overridable C# method.
        /// </summary>
        static void n_CalcCutOutAndImageCropBounds_IIIIF (IntPtr jnienv, IntPtr native__this, int frameWidth, int frameHeight, int viewWidth, int viewHeight, float scale)
        {
            global::IO.Pelmerel.View.CutoutRect __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutRect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CalcCutOutAndImageCropBounds (frameWidth, frameHeight, viewWidth, viewHeight, scale);
        }
#pragma warning restore 0169

        static IntPtr id_calcCutOutAndImageCropBounds_IIIIF;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutRect']/method[@name='calcCutOutAndImageCropBounds' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='float']]"
        [Register ("calcCutOutAndImageCropBounds", "(IIIIF)V", "GetCalcCutOutAndImageCropBounds_IIIIFHandler")]
        public virtual unsafe void CalcCutOutAndImageCropBounds (int frameWidth, int frameHeight, int viewWidth, int viewHeight, float scale)
        {
            if (id_calcCutOutAndImageCropBounds_IIIIF == IntPtr.Zero)
                id_calcCutOutAndImageCropBounds_IIIIF = JNIEnv.GetMethodID (class_ref, "calcCutOutAndImageCropBounds", "(IIIIF)V");
            // Arguments are packed in the exact order of the (IIIIF)V signature: frameWidth,
            // frameHeight, viewWidth, viewHeight, then scale as a float. The first four share one
            // type, so swapping, say, frameWidth and viewWidth would raise no error and would only
            // pass wrong values.
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (frameWidth);
            __args [1] = new JValue (frameHeight);
            __args [2] = new JValue (viewWidth);
            __args [3] = new JValue (viewHeight);
            __args [4] = new JValue (scale);
            // As in the properties, a subclass instance goes through the nonvirtual call, so
            // CutoutRect's Java body runs even when a C# override exists.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_calcCutOutAndImageCropBounds_IIIIF, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calcCutOutAndImageCropBounds", "(IIIIF)V"), __args);
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='DebugUtil']"
    [global::Android.Runtime.Register ("io/pelmerel/view/DebugUtil", DoNotGenerateAcw=true)]
    public unsafe class DebugUtil : global::Java.Lang.Object
    {

        /// <summary>
        /// DebugUtil's own cached class reference, separate from CutoutRect's, resolved by
        /// class_ref below.
        /// </summary>
        internal new static IntPtr java_class_handle;
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("io/pelmerel/view/DebugUtil", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get {return typeof (DebugUtil); }
        }

        /// <summary>
        /// Wraps an existing Java DebugUtil handle, as for CutoutRect.
        /// </summary>
        protected DebugUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='DebugUtil']/constructor[@name='DebugUtil' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public DebugUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the CutoutRect constructor: an already attached handle means no new
            // Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // A subclass is created through its own registered Java type with the no-argument
            // signature ()V, so no argument array is needed.
            if (GetType () != typeof (DebugUtil)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The no-argument constructor's ID is looked up once and cached.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached static method ID. Static methods are looked up with GetStaticMethodID and called
        /// on the class, so there is no virtual/nonvirtual choice here.
        /// </summary>
        static IntPtr id_isVariableAllowedForDebugReporting_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='DebugUtil']/method[@name='isVariableAllowedForDebugReporting' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("isVariableAllowedForDebugReporting", "(Ljava/lang/String;)Z", "")]
        protected static unsafe bool IsVariableAllowedForDebugReporting (string p0)
        {
            if (id_isVariableAllowedForDebugReporting_Ljava_lang_String_ == IntPtr.Zero)
                id_isVariableAllowedForDebugReporting_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isVariableAllowedForDebugReporting", "(Ljava/lang/String;)Z");
            // The C# string is copied into a new Java string local reference that this method
            // owns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // The Java boolean result is returned as a C# bool.
                bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isVariableAllowedForDebugReporting_Ljava_lang_String_, __args);
                return __ret;
            } finally {
                // Released in finally, so the Java string does not remain as a local reference
                // whether or not the call throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

    }
}
