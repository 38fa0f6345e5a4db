/*
 * Binds the native ALArabic class with a read-write integer confidence and a read-write, non-null
 * text. Its constructors set IsDirectBinding from the runtime type's assembly, as the other bound
 * classes do. Each accessor then sends its selector either to Handle or, for a managed subclass,
 * to SuperHandle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

using Pelmerel.SDK.NET.iOS;
namespace Pelmerel.SDK.NET.iOS {
	[Register ("ALArabic", true)]
	public class ALArabic : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALArabic () : base (NSObjectFlag.Empty)
		{
			// False for a managed subclass, which then routes init to the native superclass rather
			// than to its own exported init.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALArabic (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALArabic (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// @property (nonatomic) NSInteger confidence;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint Confidence {
			[Export ("confidence")]
			get {
				if (IsDirectBinding) {
					// NSInteger is pointer-sized, so the value comes back through the IntPtr send
					// and converts to nint.
					return ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("confidence"));
				} else {
					return ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("confidence"));
				}
			}
			[Export ("setConfidence:")]
			set {
				if (IsDirectBinding) {
					// The nint is passed as a pointer-sized integer, matching the native NSInteger
					// parameter.
					ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, ObjCRuntime.Selector.GetHandle ("setConfidence:"), value);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setConfidence:"), value);
				}
			}
		}

		// @property (copy, nonatomic) NSString * _Nonnull text;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Text {
			[Export ("text")]
			get {
				if (IsDirectBinding) {
					// CFString.FromHandle copies the native string into a managed string.
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("text")));
				} else {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("text")));
				}
			}
			[Export ("setText:")]
			set {
				// Null is rejected before any native string is made, since the native property is
				// declared non-null.
				if (value == null)
					throw new ArgumentNullException ("value");
				// The native copy of the text is owned here.
				IntPtr nsvalue = CFString.CreateNative (value);
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setText:"), nsvalue);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setText:"), nsvalue);
				}
				// Released after both branches, so the native string stays valid through whichever
				// send ran.
				CFString.ReleaseNative (nsvalue);
			}
		}
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALArabic");
	}
}
