/*
 * Wraps the native Objective-C class ALScanFeedbackConfig, which holds the settings for visual,
 * sound and vibration feedback after a scan. Each member sends one Objective-C message and
 * converts the result: enums travel as native unsigned words, strings as CFString handles, and
 * NSError out-parameters as raw handles that are wrapped afterwards. An instance can be built from
 * individual settings, from a JSON dictionary, or as the shared default. After that, its values
 * are read through properties; only RedrawTimeout has a setter. Every instance member first checks
 * IsDirectBinding to choose between sending to Handle and sending to SuperHandle.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
    /// <summary>
    /// The registration maps this managed type to the existing native class of the same name;
    /// passing true marks it as a wrapper around that class rather than a new native class.
    /// </summary>
    [Register("ALScanFeedbackConfig", true)]
    public class ALScanFeedbackConfig : NSObject, IALJSONStringRepresentable, INativeObject, IDisposable
    {
        /// <summary>
        /// The same constant feeds both the Export attribute and the message send below, so the two
        /// cannot drift apart. Its parameter order must match the native initializer's argument
        /// order exactly.
        /// </summary>
        private const string InitWithFeedbackStyleSelector = "initWithFeedbackStyle:animationStyle:animationDuration:strokeWidth:strokeColor:fillColor:cornerRadius:redrawTimeout:beepOnResult:blinkAnimationOnResult:vibrateOnResult:";
        /// <summary>
        /// This is the class-level factory counterpart of the initializer selector above. It takes
        /// the same eleven parameters in the same order.
        /// </summary>
        private const string WithFeedbackStyleSelector = "withFeedbackStyle:animationStyle:animationDuration:strokeWidth:strokeColor:fillColor:cornerRadius:redrawTimeout:beepOnResult:blinkAnimationOnResult:vibrateOnResult:";

        /// <summary>
        /// The native class object is looked up once by name when the type initializes, and it is
        /// reused by ClassHandle and by the static factory members.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private static readonly NativeHandle class_ptr = Class.GetHandle("ALScanFeedbackConfig");

        /// <summary>
        /// The runtime uses this handle to know which native class the managed type stands for.
        /// </summary>
        public override NativeHandle ClassHandle => class_ptr;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public ALScanFeedbackConfig() : base(NSObjectFlag.Empty)
        {
            // IsDirectBinding is true only when the runtime type lives in the same assembly as the
            // messaging helpers. A subclass declared elsewhere gets false, so its messages go
            // through SuperHandle and reach the native implementation instead of re-entering
            // managed overrides.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding)
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
            else
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
        }

        /// <summary>
        /// This constructor is for subclasses that want to run their own native initialization
        /// after the base constructor. It sends no init message itself.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected ALScanFeedbackConfig(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native object that already exists at the given handle. Runtime.GetNSObject
        /// relies on this constructor when the factories below return a handle with no managed peer
        /// yet.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal ALScanFeedbackConfig(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// This constructor builds an instance from a parsed JSON dictionary. Failure is reported
        /// through the error out-parameter rather than by an exception.
        /// </summary>
        [Export("initWithJSONDictionary:error:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public ALScanFeedbackConfig(NSDictionary JSONDictionary, out NSError error) : base(NSObjectFlag.Empty)
        {
            // A null dictionary is rejected here, before any native call, with an exception that
            // names the JSONDictionary parameter.
            NativeHandle dictionaryHandle = JSONDictionary.GetNonNullHandle("JSONDictionary");
            // The error handle starts at zero, so it stays zero unless the native side writes an
            // NSError into it.
            NativeHandle errorHandle = NativeHandle.Zero;
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding)
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle(Handle, Selector.GetHandle("initWithJSONDictionary:error:"), dictionaryHandle, ref errorHandle), "initWithJSONDictionary:error:");
            else
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle(SuperHandle, Selector.GetHandle("initWithJSONDictionary:error:"), dictionaryHandle, ref errorHandle), "initWithJSONDictionary:error:");
            // When errorHandle is still zero, GetNSObject yields null, so a null error means the
            // native side reported nothing.
            error = Runtime.GetNSObject<NSError>(errorHandle);
        }

        /// <summary>
        /// This is the designated initializer, so the other native initializers are expected to
        /// route through it. Colors are passed as strings, and durations, widths, radii and
        /// timeouts as pointer-sized integers.
        /// </summary>
        [Export(InitWithFeedbackStyleSelector)]
        [DesignatedInitializer]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public ALScanFeedbackConfig(ALScanFeedbackStyle feedbackStyle, ALFeedbackAnimationStyle animationStyle, nint animationDuration, nint strokeWidth, string strokeColor, string fillColor, nint cornerRadius, nint redrawTimeout, bool beepOnResult, bool blinkAnimationOnResult, bool vibrateOnResult) : base(NSObjectFlag.Empty)
        {
            // Each color string becomes a native CFString that this constructor owns until it is
            // released below.
            NativeHandle strokeColorHandle = CFString.CreateNative(strokeColor);
            NativeHandle fillColorHandle = CFString.CreateNative(fillColor);
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            // The helper's name spells out the native argument types in order, for example UIntPtr
            // for each enum and NativeHandle for each color string. If the order of the arguments
            // changed without a matching helper, the native side would read its arguments wrong.
            // An enum value of 2 travels as (ulong)2, then (nuint)2.
            if (IsDirectBinding)
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool(Handle, Selector.GetHandle(InitWithFeedbackStyleSelector), (nuint)(ulong)feedbackStyle, (nuint)(ulong)animationStyle, animationDuration, strokeWidth, strokeColorHandle, fillColorHandle, cornerRadius, redrawTimeout, beepOnResult, blinkAnimationOnResult, vibrateOnResult), InitWithFeedbackStyleSelector);
            else
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool(SuperHandle, Selector.GetHandle(InitWithFeedbackStyleSelector), (nuint)(ulong)feedbackStyle, (nuint)(ulong)animationStyle, animationDuration, strokeWidth, strokeColorHandle, fillColorHandle, cornerRadius, redrawTimeout, beepOnResult, blinkAnimationOnResult, vibrateOnResult), InitWithFeedbackStyleSelector);
            // The strings are released only after the init message returns, because releasing them
            // earlier would hand the native side freed memory. Anything the native object keeps is
            // its own responsibility to retain or copy.
            CFString.ReleaseNative(strokeColorHandle);
            CFString.ReleaseNative(fillColorHandle);
        }

        /// <summary>
        /// Serializes the configuration to a JSON string. This variant has no error channel.
        /// </summary>
        [Export("asJSONString")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string AsJSONString()
        {
            if (IsDirectBinding)
                return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("asJSONString")));
            return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("asJSONString")));
        }

        /// <summary>
        /// Like AsJSONString, but the isPretty flag is forwarded to the native side to choose
        /// between compact and formatted output.
        /// </summary>
        [Export("asJSONStringPretty:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string AsJSONStringPretty(bool isPretty)
        {
            if (IsDirectBinding)
                return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool(Handle, Selector.GetHandle("asJSONStringPretty:"), isPretty));
            return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle("asJSONStringPretty:"), isPretty));
        }

        /// <summary>
        /// Serializes like AsJSONString, but also lets the native side report a failure through an
        /// NSError.
        /// </summary>
        [Export("toJSONString:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string ToJSONString(out NSError error)
        {
            // The handle starts at zero so that a call which writes no error leaves error as null.
            NativeHandle errorHandle = NativeHandle.Zero;
            string result;
            if (IsDirectBinding)
                result = CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_ref_NativeHandle(Handle, Selector.GetHandle("toJSONString:"), ref errorHandle));
            else
                result = CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_ref_NativeHandle(SuperHandle, Selector.GetHandle("toJSONString:"), ref errorHandle));
            // The error is wrapped after the string has been read, so a call can return both a
            // string and an error if the native side provides both.
            error = Runtime.GetNSObject<NSError>(errorHandle);
            return result;
        }

        /// <summary>
        /// Combines the isPretty flag of AsJSONStringPretty with the error reporting of
        /// ToJSONString.
        /// </summary>
        [Export("toJSONStringPretty:error:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string ToJSONStringPretty(bool isPretty, out NSError error)
        {
            NativeHandle errorHandle = NativeHandle.Zero;
            string result;
            if (IsDirectBinding)
                result = CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool_ref_NativeHandle(Handle, Selector.GetHandle("toJSONStringPretty:error:"), isPretty, ref errorHandle));
            else
                result = CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool_ref_NativeHandle(SuperHandle, Selector.GetHandle("toJSONStringPretty:error:"), isPretty, ref errorHandle));
            // A zero handle gives a null error here, just as in ToJSONString.
            error = Runtime.GetNSObject<NSError>(errorHandle);
            return result;
        }

        /// <summary>
        /// This static factory is sent to the class object, so it has no IsDirectBinding branch. It
        /// takes the same parameters as the designated initializer.
        /// </summary>
        [Export(WithFeedbackStyleSelector)]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static ALScanFeedbackConfig WithFeedbackStyle(ALScanFeedbackStyle feedbackStyle, ALFeedbackAnimationStyle animationStyle, nint animationDuration, nint strokeWidth, string strokeColor, string fillColor, nint cornerRadius, nint redrawTimeout, bool beepOnResult, bool blinkAnimationOnResult, bool vibrateOnResult)
        {
            NativeHandle strokeColorHandle = CFString.CreateNative(strokeColor);
            NativeHandle fillColorHandle = CFString.CreateNative(fillColor);
            // GetNSObject wraps the returned native object in a managed peer, creating one through
            // the NativeHandle constructor if none exists yet.
            ALScanFeedbackConfig result = Runtime.GetNSObject<ALScanFeedbackConfig>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool(class_ptr, Selector.GetHandle(WithFeedbackStyleSelector), (nuint)(ulong)feedbackStyle, (nuint)(ulong)animationStyle, animationDuration, strokeWidth, strokeColorHandle, fillColorHandle, cornerRadius, redrawTimeout, beepOnResult, blinkAnimationOnResult, vibrateOnResult));
            // The temporary color strings are released only after the factory call has returned.
            CFString.ReleaseNative(strokeColorHandle);
            CFString.ReleaseNative(fillColorHandle);
            return result;
        }

        /// <summary>
        /// This static factory builds an instance from a JSON dictionary but gives no error output.
        /// Unlike the constructor with the same input, a failure can only show up in what the
        /// native call returns.
        /// </summary>
        [Export("withJSONDictionary:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static ALScanFeedbackConfig WithJSONDictionary(NSDictionary JSONDictionary)
        {
            // As in the constructor, a null dictionary throws here before any message is sent.
            NativeHandle dictionaryHandle = JSONDictionary.GetNonNullHandle("JSONDictionary");
            return Runtime.GetNSObject<ALScanFeedbackConfig>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle(class_ptr, Selector.GetHandle("withJSONDictionary:"), dictionaryHandle));
        }

        /// <summary>
        /// This value is read-only, set only through the constructor or a factory. It is returned
        /// as a pointer-sized integer with no unit conversion.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint AnimationDuration
        {
            [Export("animationDuration")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("animationDuration"));
                return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("animationDuration"));
            }
        }

        /// <summary>
        /// The native unsigned word is cast through ulong into the managed enum, which mirrors how
        /// the initializer sends the enum out.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual ALFeedbackAnimationStyle AnimationStyle
        {
            [Export("animationStyle")]
            get
            {
                if (IsDirectBinding)
                    return (ALFeedbackAnimationStyle)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSend(Handle, Selector.GetHandle("animationStyle"));
                return (ALFeedbackAnimationStyle)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("animationStyle"));
            }
        }

        /// <summary>
        /// Returns the native side's string form of the animation style, alongside the numeric
        /// AnimationStyle.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string AnimationStyleStr
        {
            [Export("animationStyleStr")]
            get
            {
                if (IsDirectBinding)
                    return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("animationStyleStr")));
                return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("animationStyleStr")));
            }
        }

        /// <summary>
        /// Read-only flag, fixed when the instance is created.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool BeepOnResult
        {
            [Export("beepOnResult")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("beepOnResult"));
                return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("beepOnResult"));
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool BlinkAnimationOnResult
        {
            [Export("blinkAnimationOnResult")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("blinkAnimationOnResult"));
                return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("blinkAnimationOnResult"));
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint CornerRadius
        {
            [Export("cornerRadius")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("cornerRadius"));
                return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("cornerRadius"));
            }
        }

        /// <summary>
        /// Static getter sent to the class object. Each read sends a new message and wraps whatever
        /// handle comes back.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static ALScanFeedbackConfig DefaultScanFeedbackConfig
        {
            [Export("defaultScanFeedbackConfig")]
            get
            {
                // If the native side returns the same object on every read, GetNSObject hands back
                // its existing managed peer rather than a second wrapper.
                return Runtime.GetNSObject<ALScanFeedbackConfig>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(class_ptr, Selector.GetHandle("defaultScanFeedbackConfig")));
            }
        }

        /// <summary>
        /// Uses the same ulong-to-enum round trip as AnimationStyle, for the other enum passed to
        /// the initializer.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual ALScanFeedbackStyle FeedbackStyle
        {
            [Export("feedbackStyle")]
            get
            {
                if (IsDirectBinding)
                    return (ALScanFeedbackStyle)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSend(Handle, Selector.GetHandle("feedbackStyle"));
                return (ALScanFeedbackStyle)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("feedbackStyle"));
            }
        }

        /// <summary>
        /// Returns the native side's string form of the feedback style, alongside the numeric
        /// FeedbackStyle.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string FeedbackStyleStr
        {
            [Export("feedbackStyleStr")]
            get
            {
                if (IsDirectBinding)
                    return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("feedbackStyleStr")));
                return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("feedbackStyleStr")));
            }
        }

        /// <summary>
        /// The color comes back as the string form stored by the native object, the same kind of
        /// string that the initializer and factory accept.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string FillColor
        {
            [Export("fillColor")]
            get
            {
                if (IsDirectBinding)
                    return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("fillColor")));
                return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("fillColor")));
            }
        }

        /// <summary>
        /// RedrawTimeout is the only property here with a setter, so it is the one setting that can
        /// change after construction.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint RedrawTimeout
        {
            [Export("redrawTimeout")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("redrawTimeout"));
                return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("redrawTimeout"));
            }
            // The new value is sent as a pointer-sized integer through the matching setter
            // selector. Nothing is validated on the managed side.
            [Export("setRedrawTimeout:")]
            set
            {
                // The setter follows the same direct-versus-super dispatch rule as every getter,
                // so a subclass from another assembly still reaches the native setter.
                if (IsDirectBinding)
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setRedrawTimeout:"), value);
                else
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setRedrawTimeout:"), value);
            }
        }

        /// <summary>
        /// Read-only counterpart of the strokeColor string given at construction.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string StrokeColor
        {
            [Export("strokeColor")]
            get
            {
                if (IsDirectBinding)
                    return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("strokeColor")));
                return CFString.FromHandle(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("strokeColor")));
            }
        }

        /// <summary>
        /// Read-only, and a pointer-sized integer like the other numeric settings.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint StrokeWidth
        {
            [Export("strokeWidth")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("strokeWidth"));
                return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("strokeWidth"));
            }
        }

        /// <summary>
        /// Read-only flag that completes the three result-feedback switches, together with
        /// BeepOnResult and BlinkAnimationOnResult.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool VibrateOnResult
        {
            [Export("vibrateOnResult")]
            get
            {
                if (IsDirectBinding)
                    return global::ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("vibrateOnResult"));
                return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("vibrateOnResult"));
            }
        }
    }
}
