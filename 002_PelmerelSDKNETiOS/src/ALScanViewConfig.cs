/*
 * Wraps a native scan-view configuration object so managed code can build it, serialize it to JSON
 * and read its camera and flash settings. Instances come from the parameterless init, the
 * camera/flash initializer, the JSON-dictionary initializer, or the static WithCameraConfig,
 * WithJSONDictionary and DefaultScanViewConfig members, which message the class object held in
 * class_ptr. Every instance member chooses between sending to Handle and sending to SuperHandle
 * according to IsDirectBinding, which each constructor sets before any message goes out. Returned
 * native objects and strings pass through Runtime.GetNSObject or CFString.FromHandle, so a nil
 * result reaches the caller as null.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALScanViewConfig : NSObject <ALJSONStringRepresentable>
	[Register ("ALScanViewConfig", true)]
	public class ALScanViewConfig : NSObject, IALJSONStringRepresentable {
		/// <summary>
		/// Handle of the Objective-C class, looked up by name once when the type is initialized; it
		/// receives the class-level messages and backs ClassHandle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanViewConfig");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALScanViewConfig () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the binding assembly itself; for a
			// subclass declared elsewhere it is false, and messages go through objc_msgSendSuper
			// to SuperHandle, so they reach this class's native implementation instead of being
			// dispatched back into a managed override of the same selector.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The selector name is passed along with the returned pointer so that
				// InitializeHandle can name the initializer if no object comes back.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Sends no init message and only records the binding mode, leaving creation of the native
		/// object to the calling subclass.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALScanViewConfig (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, such as one surfaced by Runtime.GetNSObject,
		/// so no init message is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALScanViewConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// -(instancetype _Nonnull)initWithCameraConfig:(ALCameraConfig * _Nonnull)cameraConfig flashConfig:(ALFlashConfig * _Nonnull)flashConfig __attribute__((objc_designated_initializer));
		[Export ("initWithCameraConfig:flashConfig:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALScanViewConfig (ALCameraConfig cameraConfig, ALFlashConfig flashConfig) : base (NSObjectFlag.Empty)
		{
			// GetHandle, unlike the GetNonNullHandle used for the JSON dictionary, does not throw
			// for null, so a null config reaches the native initializer as nil.
			var cameraConfig__handle__ = cameraConfig.GetHandle ();
			var flashConfig__handle__ = flashConfig.GetHandle ();

			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithCameraConfig:flashConfig:"), cameraConfig__handle__, flashConfig__handle__), "initWithCameraConfig:flashConfig:");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithCameraConfig:flashConfig:"), cameraConfig__handle__, flashConfig__handle__), "initWithCameraConfig:flashConfig:");
			}
		}

		// -(instancetype _Nullable)initWithJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary error:(NSError * _Null_unspecified * _Null_unspecified)error;
		[Export ("initWithJSONDictionary:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALScanViewConfig (NSDictionary JSONDictionary, out NSError error) : base (NSObjectFlag.Empty)
		{
			// Throws ArgumentNullException naming JSONDictionary before any native call is made.
			var JSONDictionary__handle__ = JSONDictionary.GetNonNullHandle (nameof (JSONDictionary));
			// Starts at zero so that, when the native initializer writes no error,
			// Runtime.GetNSObject turns it into a null error.
			NativeHandle errorValue = NativeHandle.Zero;

			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDictionary__handle__, ref errorValue), "initWithJSONDictionary:error:");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDictionary__handle__, ref errorValue), "initWithJSONDictionary:error:");
			}
			// Runs only after InitializeHandle returns; any error pointer the native side wrote
			// into errorValue is wrapped here as an NSError.
			error = Runtime.GetNSObject<NSError> (errorValue);
		}

		[Export ("asJSONString")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AsJSONString ()
		{
			if (IsDirectBinding) {
				// The returned NSString pointer is converted to a managed string, and a nil result
				// becomes null.
				return CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("asJSONString")));
			} else {
				return CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("asJSONString")));
			}
		}

		[Export ("asJSONStringPretty:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AsJSONStringPretty (bool isPretty)
		{
			if (IsDirectBinding) {
				return CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("asJSONStringPretty:"), isPretty));
			} else {
				return CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("asJSONStringPretty:"), isPretty));
			}
		}

		[Export ("toJSONString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string ToJSONString (out NSError error)
		{
			// Follows the same error protocol as the JSON initializer: zero means no error, and
			// the out parameter is set after the string has been read.
			NativeHandle errorValue = NativeHandle.Zero;
			string ret;
			if (IsDirectBinding) {
				ret = CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend_ref_NativeHandle (this.Handle, Selector.GetHandle ("toJSONString:"), ref errorValue));
			} else {
				ret = CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("toJSONString:"), ref errorValue));
			}
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		[Export ("toJSONStringPretty:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string ToJSONStringPretty (bool isPretty, out NSError error)
		{
			NativeHandle errorValue = NativeHandle.Zero;
			string ret;
			if (IsDirectBinding) {
				ret = CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool_ref_NativeHandle (this.Handle, Selector.GetHandle ("toJSONStringPretty:error:"), isPretty, ref errorValue));
			} else {
				ret = CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("toJSONStringPretty:error:"), isPretty, ref errorValue));
			}
			// Set on every path from whatever pointer the native call left in errorValue, whether
			// or not a string came back.
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		// +(ALScanViewConfig * _Nonnull)withCameraConfig:(ALCameraConfig * _Nonnull)cameraConfig flashConfig:(ALFlashConfig * _Nonnull)flashConfig;
		[Export ("withCameraConfig:flashConfig:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALScanViewConfig WithCameraConfig (ALCameraConfig cameraConfig, ALFlashConfig flashConfig)
		{
			var cameraConfig__handle__ = cameraConfig.GetHandle ();
			var flashConfig__handle__ = flashConfig.GetHandle ();
			// Class method: the message goes to class_ptr with objc_msgSend and has no
			// IsDirectBinding branch, and Runtime.GetNSObject wraps the result or returns the
			// managed object already paired with it.
			return Runtime.GetNSObject<ALScanViewConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("withCameraConfig:flashConfig:"), cameraConfig__handle__, flashConfig__handle__));
		}

		// +(ALScanViewConfig * _Nullable)withJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary;
		[Export ("withJSONDictionary:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALScanViewConfig WithJSONDictionary (NSDictionary JSONDictionary)
		{
			var JSONDictionary__handle__ = JSONDictionary.GetNonNullHandle (nameof (JSONDictionary));
			// Has no error out parameter, and the native declaration marks the return as nullable,
			// so a dictionary rejected natively shows up only as a null result.
			return Runtime.GetNSObject<ALScanViewConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("withJSONDictionary:"), JSONDictionary__handle__));
		}

		// -(ALCameraConfig * _Nullable)cameraConfig;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALCameraConfig CameraConfig {
			[Export ("cameraConfig")]
			get {
				ALCameraConfig ret;
				if (IsDirectBinding) {
					// Null when the native getter yields nil, which its declaration allows.
					ret = Runtime.GetNSObject<ALCameraConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("cameraConfig")));
				} else {
					ret = Runtime.GetNSObject<ALCameraConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cameraConfig")));
				}
				return ret;
			}
		}

		// +(ALScanViewConfig * _Nonnull)defaultScanViewConfig;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALScanViewConfig DefaultScanViewConfig {
			[Export ("defaultScanViewConfig")]
			get {
				// Each read sends a new class message; whether the same native object is returned
				// every time is decided on the native side.
				ALScanViewConfig ret = Runtime.GetNSObject<ALScanViewConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("defaultScanViewConfig")));
				return ret;
			}
		}

		// -(ALFlashConfig * _Nullable)flashConfig;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALFlashConfig FlashConfig {
			[Export ("flashConfig")]
			get {
				ALFlashConfig ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALFlashConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("flashConfig")));
				} else {
					ret = Runtime.GetNSObject<ALFlashConfig> (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("flashConfig")));
				}
				return ret;
			}
		}
	}
}
