/*
 * Exposes an Objective-C protocol to .NET in three ways. The extension methods read and write its
 * string properties on any IALSOD by sending selectors straight to the object's native handle.
 * ALSODWrapper gives a bare native handle that IALSOD face. ALSOD is a managed model class that is
 * exported to Objective-C and is meant to be subclassed. Strings flow one way in getters and the
 * other in setters. Getters turn a returned NSString handle into a managed string. Setters build a
 * native string, send it, then release their own reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;


using ObjCRuntime;
using Foundation;
using CoreFoundation;
using UIKit;
using ApiDefinition;

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// Every getter here pairs with a setter that sends the matching "setX:" selector. Both go
	/// through This.Handle, so they work on ALSODWrapper instances and on ALSOD subclasses alike.
	/// </summary>
	public static class ALSOD_Extensions
	{
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetIssuerCountry (this IALSOD This)
		{
			// The selector is sent with no arguments and the resulting NSString handle is
			// converted by CFString.FromHandle; a nil reply becomes a null string.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("issuerCountry")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetIssuerCountry (this IALSOD This, string value)
		{
			// Null is rejected before any native string is created, so a failed call allocates
			// nothing and nil is never sent to the native setter.
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// CreateNative and ReleaseNative form a pair around the send; the trailing colon in
			// "setIssuerCountry:" marks the single argument that nativeValue fills.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setIssuerCountry:"), nativeValue);
			// Drops the reference this method created; nativeValue must not be used after this
			// line, and any copy the receiver keeps is its own business.
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetIssuerCertificationAuthority (this IALSOD This)
		{
			// Same conversion as GetIssuerCountry, for the issuerCertificationAuthority selector.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("issuerCertificationAuthority")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetIssuerCertificationAuthority (this IALSOD This, string value)
		{
			// Same null check as the other setters; an empty string passes and is sent as an empty
			// native string.
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setIssuerCertificationAuthority:"), nativeValue);
			// Release balances the CreateNative above; moving it before the send would hand the
			// receiver a released string.
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetIssuerOrganization (this IALSOD This)
		{
			// Reads issuerOrganization the same way; the result may be null if the native side
			// returns nil.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("issuerOrganization")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetIssuerOrganization (this IALSOD This, string value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// Same create, send, release sequence as SetIssuerCountry.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setIssuerOrganization:"), nativeValue);
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetIssuerOrganizationalUnit (this IALSOD This)
		{
			// Getter for the issuerOrganizationalUnit selector, converted through
			// CFString.FromHandle.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("issuerOrganizationalUnit")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetIssuerOrganizationalUnit (this IALSOD This, string value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// Native string lives only for the duration of the send below.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setIssuerOrganizationalUnit:"), nativeValue);
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetSignatureAlgorithm (this IALSOD This)
		{
			// Returns the signatureAlgorithm value as a managed string.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("signatureAlgorithm")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetSignatureAlgorithm (this IALSOD This, string value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// Same create, send, release sequence as the other setters.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setSignatureAlgorithm:"), nativeValue);
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetLdsHashAlgorithm (this IALSOD This)
		{
			// Returns the ldsHashAlgorithm value as a managed string.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("ldsHashAlgorithm")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetLdsHashAlgorithm (this IALSOD This, string value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// Same create, send, release sequence; null is already ruled out above.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setLdsHashAlgorithm:"), nativeValue);
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetValidFromString (this IALSOD This)
		{
			// The value is passed through as text; nothing here parses it into a date.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("validFromString")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetValidFromString (this IALSOD This, string value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// Stores the text as given, with no format check on the managed side.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setValidFromString:"), nativeValue);
			CFString.ReleaseNative (nativeValue);
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GetValidUntilString (this IALSOD This)
		{
			// Like GetValidFromString, this returns raw text, or null for nil.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("validUntilString")));
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void SetValidUntilString (this IALSOD This, string value)
		{
			if (value is null)
				throw new ArgumentNullException (nameof (value));
			// Last of the setters; same create, send, release order.
			var nativeValue = CFString.CreateNative (value);
			Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("setValidUntilString:"), nativeValue);
			CFString.ReleaseNative (nativeValue);
		}
	}

	/// <summary>
	/// Lets a native object handle be used wherever IALSOD is expected. The owns flag is handed to
	/// BaseWrapper and decides whether the wrapper holds its own reference to the handle.
	/// </summary>
	internal sealed class ALSODWrapper : BaseWrapper, IALSOD {
		/// <summary>
		/// Preserve with Conditional keeps this constructor whenever the type itself survives
		/// linking, because the runtime builds wrappers through it rather than through visible
		/// code.
		/// </summary>
		[Preserve (Conditional = true)]
		public ALSODWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

	}

	/// <summary>
	/// Register with false exports this managed class to Objective-C under the given name instead
	/// of wrapping an existing native class. Its properties all throw ModelNotImplementedException,
	/// so a subclass must override each one that native code may call.
	/// </summary>
	[Protocol]
	[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALSOD", false)]
	[Model]
	public class ALSOD : NSObject, IALSOD {
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALSOD () : base (NSObjectFlag.Empty)
		{
			// Direct binding is off because the native class is generated from this managed type,
			// so init has to go to the superclass through SuperHandle.
			IsDirectBinding = false;
			// The "init" name is passed so a failed initialization can report which selector
			// produced no object.
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALSOD (NSObjectFlag t) : base (t)
		{
			// Used by subclasses that set up the native object themselves; it only marks the
			// instance as not directly bound.
			IsDirectBinding = false;
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALSOD (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native handle, keeping the same non-direct dispatch as the other
			// constructors.
			IsDirectBinding = false;
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string IssuerCertificationAuthority {
			[Export ("issuerCertificationAuthority")]
			get {
				// Both accessors are exported, so a native caller reaching a property that is not
				// overridden gets this exception; overrides must not call base.
				throw new ModelNotImplementedException ();
			}
			[Export ("setIssuerCertificationAuthority:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string IssuerCountry {
			[Export ("issuerCountry")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setIssuerCountry:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string IssuerOrganization {
			[Export ("issuerOrganization")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setIssuerOrganization:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string IssuerOrganizationalUnit {
			[Export ("issuerOrganizationalUnit")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setIssuerOrganizationalUnit:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string LdsHashAlgorithm {
			[Export ("ldsHashAlgorithm")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setLdsHashAlgorithm:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string SignatureAlgorithm {
			[Export ("signatureAlgorithm")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setSignatureAlgorithm:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string ValidFromString {
			[Export ("validFromString")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setValidFromString:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string ValidUntilString {
			[Export ("validUntilString")]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setValidUntilString:")]
			set {
				throw new ModelNotImplementedException ();
			}
		}
	}
}
