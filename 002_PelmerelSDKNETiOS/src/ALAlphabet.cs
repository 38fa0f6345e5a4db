/*
 * Binds the native ALAlphabet class: a read-only string value, a factory that builds an instance
 * from a string, and three class-level accessors for predefined alphabets. Each constructor sets
 * IsDirectBinding to whether the runtime type is declared in the binding assembly itself. Instance
 * calls then go straight to Handle for that type and through SuperHandle for a managed subclass,
 * so the message reaches the native implementation. Static members send their selectors to a class
 * handle looked up once by name.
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
	[Register ("ALAlphabet", true)]
	public class ALAlphabet : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALAlphabet () : base (NSObjectFlag.Empty)
		{
			// A user subclass lives in another assembly, so for it this is false and init goes to
			// the native superclass instead of an init the subclass may export.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALAlphabet (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALAlphabet (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// @property (copy, nonatomic) NSString * _Nonnull value;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Value {
			[Export ("value")]
			get {
				if (IsDirectBinding) {
					// CFString.FromHandle copies the native string into a new managed string.
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("value")));
				} else {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("value")));
				}
			}
		}

		// +(Pelmerel_SDK_NET_iOS_ALAlphabet * _Nonnull)withValue:(NSString * _Nonnull)value;
		[Export ("withValue:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALAlphabet WithValue (string value)
		{
			// Checked before any native string is created, since the native method declares its
			// argument non-null.
			if (value == null)
				throw new ArgumentNullException ("value");
			// CreateNative returns a native string this method owns; it is released only after the
			// message returns, so it stays valid for the whole call.
			IntPtr nsvalue = CFString.CreateNative (value);
			ALAlphabet ret = Runtime.GetNSObject<ALAlphabet> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("withValue:"), nsvalue));
			CFString.ReleaseNative (nsvalue);
			return ret;
		}

		// +(Pelmerel_SDK_NET_iOS_ALArabic * _Nonnull)arabic;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALAlphabet Arabic {
			[Export ("arabic")]
			get {
				// Each read sends the selector again; nothing is cached on the managed side.
				ALAlphabet ret = Runtime.GetNSObject<ALAlphabet> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("arabic")));
				return ret;
			}
		}

		// +(Pelmerel_SDK_NET_iOS_ALCyrillic * _Nonnull)cyrillic;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALAlphabet Cyrillic {
			[Export ("cyrillic")]
			get {
				ALAlphabet ret = Runtime.GetNSObject<ALAlphabet> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("cyrillic")));
				return ret;
			}
		}

		// +(Pelmerel_SDK_NET_iOS_ALLatin * _Nonnull)latin;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALAlphabet Latin {
			[Export ("latin")]
			get {
				ALAlphabet ret = Runtime.GetNSObject<ALAlphabet> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("latin")));
				return ret;
			}
		}
		/// <summary>
		/// Tells the runtime which native class this managed type maps to.
		/// </summary>
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALAlphabet");
	}
}
