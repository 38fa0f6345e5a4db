/*
 * Wraps a native Objective-C cutout configuration object so managed code can build one from
 * individual layout and colour values or from a JSON dictionary, read each value back, and turn it
 * into JSON text. Every member forwards to the native object by sending an Objective-C selector
 * through the messaging helpers. Returned handles become managed strings through
 * CFString.FromHandle, or managed wrappers through Runtime.GetNSObject. Each instance decides
 * once, in its constructor, whether to message its own handle or go through SuperHandle, and every
 * instance member branches on that flag. The static factories and ClassHandle share one class
 * pointer that is looked up by the native class name.
 */
using ObjCRuntime;
using Foundation;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CoreFoundation;
using AVFoundation;
using CoreGraphics;
using ImageIO;
using CoreMedia;
using CoreVideo;
using UIKit;
using IOSurface;
using StoreKit;
using UniformTypeIdentifiers;
	namespace Pelmerel.SDK.NET.iOS {
		/// <summary>
		/// Maps this managed type to the native class named "ALCutoutConfig"; the true argument
		/// marks it as a wrapper over an existing native class rather than a new class exported to
		/// Objective-C.
		/// </summary>
		[Register("ALCutoutConfig", true)]
		public class ALCutoutConfig : NSObject, IALJSONStringRepresentable {
			/// <summary>
			/// Gives the runtime the native class pointer, so it knows which Objective-C class this
			/// wrapper stands for and can match native instances to this type.
			/// </summary>
			public override NativeHandle ClassHandle { get { return class_ptr; } }
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			[Export ("init")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public ALCutoutConfig () : base (NSObjectFlag.Empty)
			{
				// The flag is true only when the runtime type lives in the same assembly as the
				// messaging helpers, meaning it is this class itself. A subclass from another
				// assembly gets false, so its calls go through SuperHandle to the native
				// implementation; messaging the plain handle would dispatch back into that
				// subclass's own overrides and could recurse.
				IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
				if (IsDirectBinding) {
					// Sends "init" to the freshly allocated native object and adopts whatever
					// pointer it returns; the selector name is passed along to identify the
					// initializer to InitializeHandle.
					InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
				} else {
					InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
				}
			}
			/// <summary>
			/// Lets subclasses skip the native init so they can send a different initializer
			/// themselves; it only sets the dispatch flag and sends no message.
			/// </summary>
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			protected ALCutoutConfig (NSObjectFlag t) : base (t)
			{
				IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			}
			/// <summary>
			/// Used when the runtime wraps a native object that already exists, for example when
			/// Runtime.GetNSObject resolves a handle returned by the static factories; no
			/// initializer is sent.
			/// </summary>
			[EditorBrowsable (EditorBrowsableState.Advanced)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			protected internal ALCutoutConfig (NativeHandle handle) : base (handle)
			{
				IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			}
			[Export ("initWithJSONDictionary:error:")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public ALCutoutConfig (NSDictionary JSONDict, out NSError error) : base (NSObjectFlag.Empty)
			{
				// Checked before JSONDict.Handle is read, so a null dictionary fails with a named
				// argument rather than a null reference inside the call.
				if (JSONDict is null)
					throw new ArgumentNullException ("JSONDict");
				// Starts at zero; the native initializer writes an NSError pointer into it only
				// when it reports a failure.
				NativeHandle errorValue = IntPtr.Zero;
				IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
				if (IsDirectBinding) {
					// The dictionary goes across as its native handle, and errorValue is passed by
					// reference so the native side can fill it.
					InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDict.Handle, ref errorValue), "initWithJSONDictionary:error:");
				} else {
					InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDict.Handle, ref errorValue), "initWithJSONDictionary:error:");
				}
				// Runtime.GetNSObject turns a zero handle into null, so error stays null when the
				// native side reported nothing.
				error = Runtime.GetNSObject<NSError> (errorValue);
			}
			/// <summary>
			/// Marked as the designated initializer, so it is the one every other native
			/// initialization path is expected to end in.
			/// </summary>
			[Export ("initWithAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:")]
			[DesignatedInitializer]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public ALCutoutConfig (ALCutoutAlignment alignment, ALCutoutAnimationStyle animation, CGSize ratioFromSize, CGPoint offset, nint width, nint maxHeightPercent, nint maxWidthPercent, nint cornerRadius, nint strokeWidth, string strokeColor, string feedbackStrokeColor, string outerColor, CGPoint cropOffset, CGSize cropPadding, string image) : base (NSObjectFlag.Empty)
			{
				// Each managed string is copied into a native CFString handle before the message
				// is sent; a null string becomes a zero handle, which the native side receives as
				// nil.
				var native_strokeColor = CFString.CreateNative (strokeColor);
				var native_feedbackStrokeColor = CFString.CreateNative (feedbackStrokeColor);
				var native_outerColor = CFString.CreateNative (outerColor);
				var native_image = CFString.CreateNative (image);
				IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
				if (IsDirectBinding) {
					// The two enums are cast to nuint to match the native unsigned integer
					// parameters; the nint values pass through as native signed integers, and the
					// CGSize and CGPoint structs are passed by value.
					InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (this.Handle, Selector.GetHandle ("initWithAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:"), (nuint) alignment, (nuint) animation, ratioFromSize, offset, width, maxHeightPercent, maxWidthPercent, cornerRadius, strokeWidth, native_strokeColor, native_feedbackStrokeColor, native_outerColor, cropOffset, cropPadding, native_image), "initWithAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:");
				} else {
					InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:"), (nuint) alignment, (nuint) animation, ratioFromSize, offset, width, maxHeightPercent, maxWidthPercent, cornerRadius, strokeWidth, native_strokeColor, native_feedbackStrokeColor, native_outerColor, cropOffset, cropPadding, native_image), "initWithAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:");
				}
				// The four native strings are released only after InitializeHandle returns,
				// because the native initializer reads them during the call; releasing them
				// earlier would hand it freed memory.
				CFString.ReleaseNative (native_strokeColor);
				CFString.ReleaseNative (native_feedbackStrokeColor);
				CFString.ReleaseNative (native_outerColor);
				CFString.ReleaseNative (native_image);
			}
			/// <summary>
			/// Takes no error out-parameter, so a failure on the native side can only show as a
			/// null string, which CFString.FromHandle returns for a zero handle.
			/// </summary>
			[Export ("asJSONString")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string AsJSONString ()
			{
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("asJSONString")));
				} else {
					return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("asJSONString")));
				}
			}
			/// <summary>
			/// Same as AsJSONString but forwards isPretty as a native boolean argument, choosing
			/// between formatted and compact output on the native side.
			/// </summary>
			[Export ("asJSONStringPretty:")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string AsJSONStringPretty (bool isPretty)
			{
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("asJSONStringPretty:"), isPretty));
				} else {
					return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("asJSONStringPretty:"), isPretty));
				}
			}
			/// <summary>
			/// Follows the same error pattern as the JSON-dictionary constructor: errorValue starts
			/// at zero, is passed by reference, and becomes null when untouched.
			/// </summary>
			[Export ("toJSONString:")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string ToJSONString (out NSError error)
			{
				NativeHandle errorValue = IntPtr.Zero;
				string ret;
				if (IsDirectBinding) {
					// The returned string handle is converted before error is read, so both the
					// text and any reported error come from this one message.
					ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_ref_NativeHandle (this.Handle, Selector.GetHandle ("toJSONString:"), ref errorValue));
				} else {
					ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("toJSONString:"), ref errorValue));
				}
				error = Runtime.GetNSObject<NSError> (errorValue);
				return ret;
			}
			/// <summary>
			/// Combines the pretty flag with the error out-parameter; the boolean is passed before
			/// the error reference, matching the order of the selector's two arguments.
			/// </summary>
			[Export ("toJSONStringPretty:error:")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string ToJSONStringPretty (bool isPretty, out NSError error)
			{
				NativeHandle errorValue = IntPtr.Zero;
				string ret;
				if (IsDirectBinding) {
					ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool_ref_NativeHandle (this.Handle, Selector.GetHandle ("toJSONStringPretty:error:"), isPretty, ref errorValue));
				} else {
					ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("toJSONStringPretty:error:"), isPretty, ref errorValue));
				}
				error = Runtime.GetNSObject<NSError> (errorValue);
				return ret;
			}
			/// <summary>
			/// Static factory with the same arguments as the designated initializer. The message
			/// goes to the class pointer rather than an instance, so there is no IsDirectBinding
			/// branch here.
			/// </summary>
			[Export ("withAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public static ALCutoutConfig WithAlignment (ALCutoutAlignment alignment, ALCutoutAnimationStyle animation, CGSize ratioFromSize, CGPoint offset, nint width, nint maxHeightPercent, nint maxWidthPercent, nint cornerRadius, nint strokeWidth, string strokeColor, string feedbackStrokeColor, string outerColor, CGPoint cropOffset, CGSize cropPadding, string image)
			{
				var native_strokeColor = CFString.CreateNative (strokeColor);
				var native_feedbackStrokeColor = CFString.CreateNative (feedbackStrokeColor);
				var native_outerColor = CFString.CreateNative (outerColor);
				var native_image = CFString.CreateNative (image);
				// The native result is wrapped through Runtime.GetNSObject, which reuses an
				// existing managed wrapper for that handle or creates one through the handle
				// constructor.
				ALCutoutConfig __ret = Runtime.GetNSObject<ALCutoutConfig> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (class_ptr, Selector.GetHandle ("withAlignment:animation:ratioFromSize:offset:width:maxHeightPercent:maxWidthPercent:cornerRadius:strokeWidth:strokeColor:feedbackStrokeColor:outerColor:cropOffset:cropPadding:image:"), (nuint) alignment, (nuint) animation, ratioFromSize, offset, width, maxHeightPercent, maxWidthPercent, cornerRadius, strokeWidth, native_strokeColor, native_feedbackStrokeColor, native_outerColor, cropOffset, cropPadding, native_image));
				// As in the constructor, the native strings are released only after the message
				// has returned and its result has been wrapped.
				CFString.ReleaseNative (native_strokeColor);
				CFString.ReleaseNative (native_feedbackStrokeColor);
				CFString.ReleaseNative (native_outerColor);
				CFString.ReleaseNative (native_image);
				return __ret;
			}
			/// <summary>
			/// Unlike the constructor that takes an error out-parameter, this factory reports no
			/// error; a nil native result simply comes back as null.
			/// </summary>
			[Export ("withJSONDictionary:")]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public static ALCutoutConfig WithJSONDictionary (NSDictionary JSONDict)
			{
				if (JSONDict is null)
					throw new ArgumentNullException ("JSONDict");
				return Runtime.GetNSObject<ALCutoutConfig> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("withJSONDictionary:"), JSONDict.Handle));
			}
			/// <summary>
			/// Alignment is read as a native unsigned integer and cast to the enum; a C# enum cast
			/// keeps any number, so a value outside the named members passes through unchanged.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual ALCutoutAlignment Alignment {
				[Export ("alignment")]
				get {
					if (IsDirectBinding) {
						{
							return (ALCutoutAlignment) global::ApiDefinition.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("alignment"));
						}
					} else {
						{
							return (ALCutoutAlignment) global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("alignment"));
						}
					}
				}
			}
			/// <summary>
			/// Returns the native string form of the alignment; a zero handle from the native side
			/// becomes null.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string AlignmentString {
				[Export ("alignmentString")]
				get {
					if (IsDirectBinding) {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("alignmentString")));
					} else {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("alignmentString")));
					}
				}
			}
			/// <summary>
			/// Read as a native unsigned integer and cast to the enum in the same way as Alignment,
			/// so unknown values also pass through.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual ALCutoutAnimationStyle Animation {
				[Export ("animation")]
				get {
					if (IsDirectBinding) {
						{
							return (ALCutoutAnimationStyle) global::ApiDefinition.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("animation"));
						}
					} else {
						{
							return (ALCutoutAnimationStyle) global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("animation"));
						}
					}
				}
			}
			/// <summary>
			/// String form of the animation style, converted through CFString.FromHandle like the
			/// other string getters.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string AnimationString {
				[Export ("animationString")]
				get {
					if (IsDirectBinding) {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("animationString")));
					} else {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("animationString")));
					}
				}
			}
			/// <summary>
			/// Native signed integer, returned as nint with no conversion or range check; like
			/// every property here it has only a getter.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual nint CornerRadius {
				[Export ("cornerRadius")]
				get {
					if (IsDirectBinding) {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("cornerRadius"));
					} else {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cornerRadius"));
					}
				}
			}
			/// <summary>
			/// Struct-returning getter. On ARM64 and any 64-bit process the CGPoint comes back as
			/// an ordinary return value. On a 32-bit device the _stret variant is used, which
			/// writes the struct through the out parameter. The remaining 32-bit case, the
			/// simulator, uses the plain return again.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual CGPoint CropOffset {
				[Export ("cropOffset")]
				get {
					CGPoint retval;
					// Same branch order for the direct path: ARM64 first, then 8-byte pointers,
					// then 32-bit device, then the fallback.
					if (IsDirectBinding) {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, Selector.GetHandle ("cropOffset"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, Selector.GetHandle ("cropOffset"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGPoint_objc_msgSend_stret (out retval, this.Handle, Selector.GetHandle ("cropOffset"));
						} else {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, Selector.GetHandle ("cropOffset"));
						}
					} else {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cropOffset"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cropOffset"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper_stret (out retval, this.SuperHandle, Selector.GetHandle ("cropOffset"));
						} else {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cropOffset"));
						}
					}
					return retval;
				}
			}
			/// <summary>
			/// Same calling-convention dispatch as CropOffset, applied to a CGSize return value.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual CGSize CropPadding {
				[Export ("cropPadding")]
				get {
					CGSize retval;
					if (IsDirectBinding) {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("cropPadding"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("cropPadding"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGSize_objc_msgSend_stret (out retval, this.Handle, Selector.GetHandle ("cropPadding"));
						} else {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("cropPadding"));
						}
					} else {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cropPadding"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cropPadding"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper_stret (out retval, this.SuperHandle, Selector.GetHandle ("cropPadding"));
						} else {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cropPadding"));
						}
					}
					return retval;
				}
			}
			/// <summary>
			/// Static getter that sends "defaultCutoutConfig" to the class on every read; nothing
			/// is cached on the managed side, and the handle is wrapped through
			/// Runtime.GetNSObject.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public static ALCutoutConfig DefaultCutoutConfig {
				[Export ("defaultCutoutConfig")]
				get {
					ALCutoutConfig __ret = Runtime.GetNSObject<ALCutoutConfig> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("defaultCutoutConfig")));
					return __ret;
				}
			}
			/// <summary>
			/// String getter; a zero handle from the native side becomes null.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string FeedbackStrokeColor {
				[Export ("feedbackStrokeColor")]
				get {
					if (IsDirectBinding) {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("feedbackStrokeColor")));
					} else {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("feedbackStrokeColor")));
					}
				}
			}
			/// <summary>
			/// Returns the image value as a string exactly as the native side stores it.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string Image {
				[Export ("image")]
				get {
					if (IsDirectBinding) {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("image")));
					} else {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("image")));
					}
				}
			}
			/// <summary>
			/// Native signed integer returned unchanged; no range is enforced here.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual nint MaxHeightPercent {
				[Export ("maxHeightPercent")]
				get {
					if (IsDirectBinding) {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("maxHeightPercent"));
					} else {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxHeightPercent"));
					}
				}
			}
			/// <summary>
			/// Native signed integer returned unchanged, like MaxHeightPercent.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual nint MaxWidthPercent {
				[Export ("maxWidthPercent")]
				get {
					if (IsDirectBinding) {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("maxWidthPercent"));
					} else {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxWidthPercent"));
					}
				}
			}
			/// <summary>
			/// Same calling-convention dispatch as CropOffset, for the offset point.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual CGPoint Offset {
				[Export ("offset")]
				get {
					CGPoint retval;
					if (IsDirectBinding) {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, Selector.GetHandle ("offset"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, Selector.GetHandle ("offset"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGPoint_objc_msgSend_stret (out retval, this.Handle, Selector.GetHandle ("offset"));
						} else {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, Selector.GetHandle ("offset"));
						}
					} else {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("offset"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("offset"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper_stret (out retval, this.SuperHandle, Selector.GetHandle ("offset"));
						} else {
							retval = global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("offset"));
						}
					}
					return retval;
				}
			}
			/// <summary>
			/// String getter following the same CFString conversion as StrokeColor.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string OuterColor {
				[Export ("outerColor")]
				get {
					if (IsDirectBinding) {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("outerColor")));
					} else {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("outerColor")));
					}
				}
			}
			/// <summary>
			/// Same calling-convention dispatch as CropPadding, for the ratio size.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual CGSize RatioFromSize {
				[Export ("ratioFromSize")]
				get {
					CGSize retval;
					if (IsDirectBinding) {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("ratioFromSize"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("ratioFromSize"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGSize_objc_msgSend_stret (out retval, this.Handle, Selector.GetHandle ("ratioFromSize"));
						} else {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("ratioFromSize"));
						}
					} else {
						if (Runtime.IsARM64CallingConvention) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("ratioFromSize"));
						} else if (IntPtr.Size == 8) {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("ratioFromSize"));
						} else if (Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
							global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper_stret (out retval, this.SuperHandle, Selector.GetHandle ("ratioFromSize"));
						} else {
							retval = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("ratioFromSize"));
						}
					}
					return retval;
				}
			}
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual string StrokeColor {
				[Export ("strokeColor")]
				get {
					if (IsDirectBinding) {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("strokeColor")));
					} else {
						return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("strokeColor")));
					}
				}
			}
			/// <summary>
			/// Native signed integer returned as nint.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual nint StrokeWidth {
				[Export ("strokeWidth")]
				get {
					if (IsDirectBinding) {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("strokeWidth"));
					} else {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("strokeWidth"));
					}
				}
			}
			/// <summary>
			/// Native signed integer returned as nint, with no conversion.
			/// </summary>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public virtual nint Width {
				[Export ("width")]
				get {
					if (IsDirectBinding) {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("width"));
					} else {
						return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("width"));
					}
				}
			}
			/// <summary>
			/// Resolved once by native class name when the type is first initialized, then shared
			/// by ClassHandle, the static factories and DefaultCutoutConfig.
			/// </summary>
			static readonly NativeHandle class_ptr = Class.GetHandle ("ALCutoutConfig");
		}
	}
