/*
 * Binds the native ALTextValues class, which holds three script-specific objects: Arabic, Cyrillic
 * and Latin. It uses the same dispatch rule as the other bound classes. Instances of this exact
 * type message Handle directly. Subclasses from other assemblies go through SuperHandle. Each
 * property getter wraps the returned handle in the typed managed class. Each setter sends the
 * object's handle.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;
using ApiDefinition;

namespace Pelmerel.SDK.NET.iOS {
	[Register ("ALTextValues", true)]
	public class ALTextValues : NSObject {
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALTextValues");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALTextValues () : base (NSObjectFlag.Empty)
		{
			// Compares assemblies so a subclass from another assembly routes every call through
			// the superclass.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// Super path: the native init runs on the superclass implementation for subclassed
				// instances.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALTextValues (NSObjectFlag t) : base (t)
		{
			// Only records the dispatch mode; the caller is responsible for creating the native
			// object.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALTextValues (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual ALArabic Arabic {
			[Export ("arabic", ArgumentSemantic.Retain)]
			get {
				ALArabic result;
				if (IsDirectBinding) {
					// The generic GetNSObject returns the result typed as ALArabic, reusing an
					// existing managed peer when there is one.
					result = Runtime.GetNSObject<ALArabic> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("arabic")));
				} else {
					result = Runtime.GetNSObject<ALArabic> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("arabic")));
				}
				return result;
			}
			[Export ("setArabic:", ArgumentSemantic.Retain)]
			set {
				// GetHandle yields a zero handle for null, so unlike a null-checking setter this
				// one accepts null and clears the property by sending nil.
				var nativeValue = value.GetHandle ();
				if (IsDirectBinding) {
					// Retain semantics mean the native object keeps its own reference, so the
					// managed object may be collected without affecting the stored value.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setArabic:"), nativeValue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setArabic:"), nativeValue);
				}
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual ALCyrillic Cyrillic {
			[Export ("cyrillic", ArgumentSemantic.Retain)]
			get {
				ALCyrillic result;
				if (IsDirectBinding) {
					// Same typed lookup as Arabic, for the cyrillic selector.
					result = Runtime.GetNSObject<ALCyrillic> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("cyrillic")));
				} else {
					result = Runtime.GetNSObject<ALCyrillic> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cyrillic")));
				}
				return result;
			}
			[Export ("setCyrillic:", ArgumentSemantic.Retain)]
			set {
				// Null is allowed here as well and is sent as nil.
				var nativeValue = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCyrillic:"), nativeValue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCyrillic:"), nativeValue);
				}
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual ALLatin Latin {
			[Export ("latin", ArgumentSemantic.Retain)]
			get {
				ALLatin result;
				if (IsDirectBinding) {
					// Same typed lookup as Arabic, for the latin selector.
					result = Runtime.GetNSObject<ALLatin> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("latin")));
				} else {
					result = Runtime.GetNSObject<ALLatin> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("latin")));
				}
				return result;
			}
			[Export ("setLatin:", ArgumentSemantic.Retain)]
			set {
				// Null is allowed and is sent as nil, just as for the other two scripts.
				var nativeValue = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLatin:"), nativeValue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setLatin:"), nativeValue);
				}
			}
		}
	}
}
