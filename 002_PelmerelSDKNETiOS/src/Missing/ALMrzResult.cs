/*
 * Wraps native ALMrzResult objects and exposes fourteen read-only string properties, each reading
 * one native property by its selector name. Every getter follows the same two-branch pattern: it
 * sends the selector to the object, or through SuperHandle when the instance is a subclass from
 * another assembly, then turns the returned NSString handle into a managed string. Nothing is
 * stored on the managed side, so each read crosses into native code again and reflects the native
 * object's current value.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ALPluginResult.g.cs and 004 and declared by no file; only the members 004 reads.
	[Register ("ALMrzResult", true)]
	public class ALMrzResult : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALMrzResult");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALMrzResult (NSObjectFlag t) : base (t)
		{
			// IsDirectBinding is fixed here for the lifetime of the object: true only when the
			// runtime type is declared in the binding assembly itself.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALMrzResult (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native instance by its handle; no native init is sent, so the
			// native object must already be set up.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string CheckDigitDateOfBirth {
			[Export ("checkDigitDateOfBirth")]
			get {
				// The branch matters for subclasses: sending the plain selector to a subclass
				// instance would reach its own override again, so an indirect instance dispatches
				// through SuperHandle to reach the native implementation instead.
				if (IsDirectBinding) {
					// Selector.GetHandle resolves the selector name on each call;
					// CFString.FromHandle turns the returned NSString handle into a managed
					// string, and a nil handle into null.
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("checkDigitDateOfBirth")));
				} else {
					// SuperHandle carries the receiver together with the bound class as the place
					// where lookup starts, so the native getter runs even when a subclass has
					// replaced it.
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkDigitDateOfBirth")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string CheckDigitDateOfExpiry {
			[Export ("checkDigitDateOfExpiry")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("checkDigitDateOfExpiry")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkDigitDateOfExpiry")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string CheckDigitDocumentNumber {
			[Export ("checkDigitDocumentNumber")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("checkDigitDocumentNumber")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkDigitDocumentNumber")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string CheckDigitFinal {
			[Export ("checkDigitFinal")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("checkDigitFinal")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkDigitFinal")));
				}
			}
		}

		/// <summary>
		/// Returned as the raw native string; no date parsing or format check happens here, so
		/// callers convert it themselves.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string DateOfBirth {
			[Export ("dateOfBirth")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dateOfBirth")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dateOfBirth")));
				}
			}
		}

		/// <summary>
		/// Like DateOfBirth, a plain string with no parsing on the managed side.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string DateOfExpiry {
			[Export ("dateOfExpiry")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dateOfExpiry")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dateOfExpiry")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string DocumentNumber {
			[Export ("documentNumber")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("documentNumber")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("documentNumber")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string DocumentType {
			[Export ("documentType")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("documentType")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("documentType")));
				}
			}
		}

		/// <summary>
		/// GivenNames and Surname are separate native reads, so fetching both costs two message
		/// sends.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string GivenNames {
			[Export ("givenNames")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("givenNames")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("givenNames")));
				}
			}
		}

		/// <summary>
		/// Country codes come back as strings with no validation or lookup in this wrapper.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string IssuingCountryCode {
			[Export ("issuingCountryCode")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("issuingCountryCode")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("issuingCountryCode")));
				}
			}
		}

		/// <summary>
		/// The whole string arrives in one read; this wrapper doesn't split it into the fields that
		/// the other getters return.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string MrzString {
			[Export ("mrzString")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("mrzString")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("mrzString")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string NationalityCountryCode {
			[Export ("nationalityCountryCode")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("nationalityCountryCode")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("nationalityCountryCode")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Sex {
			// Passed through unchanged as a string; no mapping to an enum or a fixed set of values
			// takes place here.
			[Export ("sex")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("sex")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("sex")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Surname {
			[Export ("surname")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("surname")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("surname")));
				}
			}
		}
	}
}
