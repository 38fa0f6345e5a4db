using ObjCRuntime;
using System;
using System.ComponentModel;
using CoreFoundation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>A class that can be used to configure the flash icon shown when the scanner scans with low ambient light.</summary>
	[Register ("ALFlashConfig", true)]
	public unsafe class ALFlashConfig : NSObject, IALJSONStringRepresentable {
		/// <summary>
		/// This returns the native class, so the runtime can map the ALFlashConfig Objective-C type
		/// to this managed wrapper.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		/// <param name="flashMode">the flash mode</param>
		///         <param name="flashAlignment">Flash button alignment in scanner view</param>
		///         <param name="flashImageName">Image of flash button</param>
		///         <param name="flashOffset">Offset from the default position</param>
		///         <summary>Initializes a new flash configuration.</summary>
		///         <returns>the initialized config</returns>
		[DesignatedInitializer]
		[Export ("initWithFlashMode:flashAlignment:flashImageName:flashOffset:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe ALFlashConfig (ALFlashMode flashMode, ALFlashAlignment flashAlignment, string flashImageName, CGPoint flashOffset) : base (NSObjectFlag.Empty)
		{
			// CreateNative allocates a native string that this method owns. It is released once
			// the init call has returned.
			var nsflashImageName = CFString.CreateNative (flashImageName);
			// IsDirectBinding is true only when the runtime type is declared in the binding
			// assembly itself. A managed subclass from another assembly gets false, so calls go
			// through objc_msgSendSuper and reach the native implementation instead of being
			// dispatched back into managed overrides.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The enums are widened through ulong into UIntPtr because the native selector
				// takes pointer-sized unsigned integers.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_UIntPtr_UIntPtr_NativeHandle_CGPoint (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithFlashMode:flashAlignment:flashImageName:flashOffset:"), new UIntPtr ((ulong)flashMode), new UIntPtr ((ulong)flashAlignment), nsflashImageName, flashOffset), "initWithFlashMode:flashAlignment:flashImageName:flashOffset:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_UIntPtr_UIntPtr_NativeHandle_CGPoint (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithFlashMode:flashAlignment:flashImageName:flashOffset:"), new UIntPtr ((ulong)flashMode), new UIntPtr ((ulong)flashAlignment), nsflashImageName, flashOffset), "initWithFlashMode:flashAlignment:flashImageName:flashOffset:");
			}
			// The release happens after the native call returns, so the native side must retain or
			// copy the name if it keeps it. The handle must not be used past this line.
			CFString.ReleaseNative (nsflashImageName);
		}

		#pragma warning disable CS0169
		/// <summary>
		/// The native class handle is looked up once when the type is initialised and is shared by
		/// all static calls.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALFlashConfig");
		#pragma warning restore CS0169

		/// <summary>Default constructor.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public unsafe ALFlashConfig () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// This creates the native object with the plain init selector. Its field values
				// are whatever the native default init assigns.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>For internal use.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALFlashConfig (NSObjectFlag t) : base (t)
		{
			// No native object is created here. A derived constructor is expected to call
			// InitializeHandle afterwards.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>For internal use.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALFlashConfig (NativeHandle handle) : base (handle)
		{
			// This wraps an already existing native object instead of allocating a new one.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <param name="JSONDictionary">The configuration as a JSON dictionary.</param>
		///         <param name="error">If something goes wrong during the generation of the config from the JSON dictionary, this contains the error.</param>
		///         <summary>Generates a config from a JSON configuration.</summary>
		///         <returns>the config from a JSON configuration</returns>
		[Export ("initWithJSONDictionary:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe ALFlashConfig (NSDictionary JSONDictionary, out NSError error) : base (NSObjectFlag.Empty)
		{
			// This throws ArgumentNullException for a null dictionary before any native message is
			// sent.
			NativeHandle JSONDictionary_handle = JSONDictionary.GetNonNullHandle (nameof (JSONDictionary));
			// This starts at zero, and the native side writes an NSError pointer into it only on
			// failure.
			NativeHandle errorValue = IntPtr.Zero;
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDictionary_handle, ref errorValue), "initWithJSONDictionary:error:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDictionary_handle, ref errorValue), "initWithJSONDictionary:error:");
			}
			// A zero handle maps to null, so error is null when parsing succeeded. The object must
			// still be checked when error is non-null.
			error = Runtime.GetNSObject<NSError> (errorValue);
		}

		/// <summary>Provides a JSON string with the config object.</summary>
		///         <returns>The config object serialized into a JSON string.</returns>
		[Export ("asJSONString")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe string AsJSONString ()
		{
			if (IsDirectBinding) {
				// FromHandle returns null for a zero handle, so a nil native result surfaces as a
				// null string.
				return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("asJSONString")));
			} else {
				return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("asJSONString")));
			}
		}

		/// <param name="isPretty">If <c>true</c>, the JSON string is generated in a more readable way, otherwise it is generated for performance.</param>
		///         <summary>Provides a pretty JSON string with the config object.</summary>
		///         <returns>A JSON pretty printed string representation of the Config object.</returns>
		[Export ("asJSONStringPretty:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe string AsJSONStringPretty (bool isPretty)
		{
			if (IsDirectBinding) {
				// The bool is passed straight to the native selector. It only changes the
				// formatting of the output, not its content.
				return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("asJSONStringPretty:"), isPretty));
			} else {
				return CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("asJSONStringPretty:"), isPretty));
			}
		}

		/// <summary>Generates a default config object.</summary>
		///         <returns>A default config object.</returns>
		[Export ("defaultFlashConfig")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static unsafe ALFlashConfig DefaultFlashConfig ()
		{
			// This is a class method, so the class handle is the receiver. Static members have no
			// instance to send to super, so there is no super branch.
			return Runtime.GetNSObject<ALFlashConfig> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("defaultFlashConfig")));
		}

		/// <param name="error">
		///         <para>If there is a problem during creating the JSON string, this returns an NSError.</para>
		///         <para>See <see cref="T:Pelmerel.SDK.NET.iOS.ALErrorCode" /> and <see cref="F:Pelmerel.SDK.NET.iOS.ALSDKErrorDomain" /> for possible error codes.</para>
		///         </param>
		///         <summary>Provides a JSON string with the configuration object, as expected by the native SDKs.</summary>
		///         <returns>the serialized configuration as a JSON string.</returns>
		///         <remarks>This conforms to the <a href="x-source-tag://ALJSONStringRepresentable">IALJSONStringRepresentable</a>.
		///         </remarks>
		[Export ("toJSONString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe string ToJSONString (out NSError error)
		{
			// The zero start lets a successful call leave error as null.
			NativeHandle errorValue = IntPtr.Zero;
			string ret;
			if (IsDirectBinding) {
				ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("toJSONString:"), ref errorValue));
			} else {
				ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("toJSONString:"), ref errorValue));
			}
			// The error is wrapped only after the call, because it is only valid once the native
			// method has written it. A null ret together with a non-null error signals failure.
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		/// <param name="error">
		///         <para>If there is a problem during creating the JSON string, this returns an NSError with error domain 'Pelmerel'.</para>
		///         <para>See <see cref="T:Pelmerel.SDK.NET.iOS.ALErrorCode" /> and <see cref="F:Pelmerel.SDK.NET.iOS.ALSDKErrorDomain" /> for possible error codes.</para>
		///         </param>
		///         <param name="isPretty">If <c>true</c>, the JSON string is generated in a more readable way, otherwise it is generated for performance.</param>
		///         <summary>Provides a JSON string with the configuration object, as expected by the native SDKs.</summary>
		///         <returns>the serialized configuration as a JSON string.</returns>
		///         <remarks>This conforms to the <a href="x-source-tag://ALJSONStringRepresentable">IALJSONStringRepresentable</a>.
		///         </remarks>
		[Export ("toJSONStringPretty:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe string ToJSONStringPretty (bool isPretty, out NSError error)
		{
			// This follows the same zero-initialised out-error rule as ToJSONString.
			NativeHandle errorValue = IntPtr.Zero;
			string ret;
			if (IsDirectBinding) {
				ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_bool_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("toJSONStringPretty:error:"), isPretty, ref errorValue));
			} else {
				ret = CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_bool_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("toJSONStringPretty:error:"), isPretty, ref errorValue));
			}
			// If the native call writes no error, this yields null.
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		/// <param name="flashMode">the flash mode</param>
		///         <param name="flashAlignment">Flash button alignment in scanner view</param>
		///         <param name="flashImageName">Image of flash button</param>
		///         <param name="flashOffset">Offset from the default position</param>
		///         <summary>Returns an initialized flash configuration.</summary>
		///         <returns>the initialized config</returns>
		[Export ("withFlashMode:flashAlignment:flashImageName:flashOffset:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static unsafe ALFlashConfig WithFlashMode (ALFlashMode flashMode, ALFlashAlignment flashAlignment, string flashImageName, CGPoint flashOffset)
		{
			// The native string is owned here and freed after the factory call returns.
			var nsflashImageName = CFString.CreateNative (flashImageName);
			// GetNSObject returns the existing managed wrapper for the handle if there is one. It
			// returns null if the factory returns nil.
			var ret = Runtime.GetNSObject<ALFlashConfig> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_UIntPtr_UIntPtr_NativeHandle_CGPoint (class_ptr, global::ObjCRuntime.Selector.GetHandle ("withFlashMode:flashAlignment:flashImageName:flashOffset:"), new UIntPtr ((ulong)flashMode), new UIntPtr ((ulong)flashAlignment), nsflashImageName, flashOffset));
			CFString.ReleaseNative (nsflashImageName);
			return ret;
		}

		/// <param name="JSONDictionary">Configuration as JSON dictionary.</param>
		///         <summary>Creates a config from a JSON configuration.</summary>
		///         <returns>the config from a JSON configuration</returns>
		[Export ("withJSONDictionary:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static unsafe ALFlashConfig WithJSONDictionary (NSDictionary JSONDictionary)
		{
			// A null dictionary throws here, before any native message is sent.
			NativeHandle JSONDictionary_handle = JSONDictionary.GetNonNullHandle (nameof (JSONDictionary));
			// This returns null if the native factory returns nil for a dictionary it cannot
			// parse. This overload gives no error detail.
			return Runtime.GetNSObject<ALFlashConfig> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, global::ObjCRuntime.Selector.GetHandle ("withJSONDictionary:"), JSONDictionary_handle));
		}

		///<summary>Flash button alignment in scanner view.</summary>
		///          <value>Flash button alignment</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALFlashAlignment FlashAlignment {
			[Export ("flashAlignment")]
			get {
				if (IsDirectBinding) {
					// The pointer-sized native value is cast through ulong into the enum. Values
					// outside the declared members pass through unchecked.
					return (ALFlashAlignment)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashAlignment"));
				} else {
					return (ALFlashAlignment)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashAlignment"));
				}
			}
		}

		///<summary>Image of flash button. May be <c>null</c> if not set.</summary>
		///          <value>Flash button image or <c>null</c></value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIImage FlashImage {
			[Export ("flashImage")]
			get {
				if (IsDirectBinding) {
					// A nil native image becomes null, which matches the "not set" case.
					return Runtime.GetNSObject<UIImage> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashImage")));
				} else {
					return Runtime.GetNSObject<UIImage> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashImage")));
				}
			}
		}

		///<summary>Specifies the mode of the flash.</summary>
		///          <value>
		///             <para>Desired flash mode</para>
		///             <para>See <see cref="T:Pelmerel.SDK.NET.iOS.ALFlashMode" />.</para>
		///             </value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALFlashMode FlashMode {
			[Export ("flashMode")]
			get {
				if (IsDirectBinding) {
					// As with FlashAlignment, this is an unchecked cast from the native unsigned
					// value.
					return (ALFlashMode)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashMode"));
				} else {
					return (ALFlashMode)(ulong)global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashMode"));
				}
			}
		}

		///<summary>Offset of flash button from the default position.</summary>
		///          <value>Offset of flash button from the default position</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe CGPoint FlashOffset {
			[Export ("flashOffset")]
			get {
				if (IsDirectBinding) {
					// On ARM64 a CGPoint comes back in registers, so plain objc_msgSend is used
					// and no stret variant exists for this path.
					if (Runtime.IsARM64CallingConvention)
						return global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
					// On 64-bit x86 a CGPoint of two 8-byte doubles (16 bytes) still fits in
					// return registers, so no stret call is needed.
					if (IntPtr.Size == 8)
						return global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
					// Only 32-bit device builds return the CGPoint through a hidden out-pointer,
					// so the stret variant must be used there. Calling plain objc_msgSend on that
					// target would read garbage.
					if (global::ObjCRuntime.Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
						global::ApiDefinition.Messaging.CGPoint_objc_msgSend_stret (out CGPoint __retval, this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
						return __retval;
					} else {
						// The 32-bit simulator returns this 8-byte struct in registers, unlike the
						// 32-bit device.
						return global::ApiDefinition.Messaging.CGPoint_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
					}
				} else {
					// Same calling-convention split as the direct path, but it is sent to the
					// superclass implementation.
					if (Runtime.IsARM64CallingConvention)
						return global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
					if (IntPtr.Size == 8)
						return global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
					if (global::ObjCRuntime.Runtime.Arch == global::ObjCRuntime.Arch.DEVICE) {
						global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper_stret (out CGPoint __retval, this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
						return __retval;
					} else {
						return global::ApiDefinition.Messaging.CGPoint_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashOffset"));
					}
				}
			}
		}
	}
}
