/*
 * Exposes a native driving-license result object to managed code as an NSObject wrapper, and every
 * property on it is an ALUniversalIDField that lives on the native side. Each constructor computes
 * IsDirectBinding once per instance, and every getter and setter branches on that flag. When it is
 * true, messages go straight to the object through objc_msgSend; when it is false, they go to the
 * native superclass through objc_msgSendSuper. Getters send the field's selector and turn the
 * returned pointer into a managed wrapper with Runtime.GetNSObject. Setters send the matching
 * set…: selector with the value's handle. The only managed state is the shared class handle and
 * the per-instance flag, so every read and write reaches the native object.
 */
using System;
using System.ComponentModel;
using Foundation;
using UIKit;
using Photos;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	/// <summary>
	/// The true argument marks this class as a wrapper for an existing native class with the same
	/// name. The registrar therefore binds to that class instead of generating a new Objective-C
	/// class for it.
	/// </summary>
	[Register("ALLayoutDrivingLicense", true)]
	public class ALLayoutDrivingLicense : NSObject
	{
		/// <summary>
		/// Resolved by name once for the type and shared by all instances, so no per-instance
		/// lookup of the native class happens.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle("ALLayoutDrivingLicense");

		/// <summary>
		/// Tells the runtime which native class backs this wrapper, so instances are allocated and
		/// identified as ALLayoutDrivingLicense rather than as a plain NSObject.
		/// </summary>
		public override NativeHandle ClassHandle
		{
			get
			{
				return class_ptr;
			}
		}

		/// <summary>
		/// Creates a fresh native instance. The NSObjectFlag.Empty base call leaves initialization
		/// to this body, which sends init and adopts the pointer it returns.
		/// </summary>
		[Export("init")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ALLayoutDrivingLicense() : base(NSObjectFlag.Empty)
		{
			// Direct binding holds only when the runtime type is declared in the binding assembly
			// itself. A subclass compiled in another assembly gets false, so its calls go to the
			// native superclass implementation instead of looping back into its own exported
			// overrides.
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding)
			{
				// Objective-C init may return a different pointer than the one it was sent to.
				// That is why the result is handed to InitializeHandle instead of keeping the
				// current Handle.
				InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
			}
			else
			{
				// For a subclass, init is sent to the super implementation, so the native
				// ALLayoutDrivingLicense initializer runs on the subclass's allocation.
				InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass skip the default init message and run its own initializer chain. This
		/// constructor only records the binding mode.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected ALLayoutDrivingLicense(NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native instance that already exists, such as one returned from native code. No
		/// message is sent here, so the object must already be initialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal ALLayoutDrivingLicense(NativeHandle handle) : base(handle)
		{
			// Recomputed here because this path bypasses the public constructor, and every
			// accessor below reads the flag before choosing a send function.
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Backed by the selector pair additionalInformation and setAdditionalInformation:. The
		/// setter name is built as "set", then the getter name with its first letter capitalized,
		/// then a trailing colon. The export declares assign semantics and the setter keeps no
		/// managed reference, so callers must keep the assigned field object alive for as long as
		/// the native object points to it.
		/// </summary>
		[Export("additionalInformation", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField AdditionalInformation
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					// Runtime.GetNSObject maps the returned pointer to a managed
					// ALUniversalIDField. Nothing is cached here, so each read asks the native
					// object again and sees any change made on the native side.
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("additionalInformation")));
				}
				else
				{
					// This is the same read routed to the superclass implementation. It is taken
					// only when the runtime type is a subclass from another assembly.
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("additionalInformation")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					// Only the native handle of value crosses to native code, and this instance
					// stores nothing about the assigned wrapper.
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setAdditionalInformation:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setAdditionalInformation:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// This is a separate native property from AdditionalInformation. Its selectors are
		/// additionalInformation1 and setAdditionalInformation1:, so writing one of the two never
		/// changes the other.
		/// </summary>
		[Export("additionalInformation1", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField AdditionalInformation1
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("additionalInformation1")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("additionalInformation1")));
				}
				return __retval;
			}
			// The set path mirrors the get path: the same IsDirectBinding test picks objc_msgSend
			// on Handle or objc_msgSendSuper on SuperHandle.
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setAdditionalInformation1:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setAdditionalInformation1:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Reads address and writes setAddress:. As with every field here, the value is a whole
		/// ALUniversalIDField object, not a string, so callers reach the text through that type.
		/// </summary>
		[Export("address", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Address
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("address")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("address")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setAddress:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setAddress:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses audit and setAudit:. The branch below calls the NativeHandle-returning send
		/// function, because the selector returns an object pointer rather than a scalar.
		/// </summary>
		[Export("audit", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Audit
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("audit")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("audit")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setAudit:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setAudit:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses authority and setAuthority:. A subclass that overrides this virtual property and
		/// calls base still reaches native code through SuperHandle, because its IsDirectBinding is
		/// false.
		/// </summary>
		[Export("authority", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Authority
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("authority")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("authority")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setAuthority:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setAuthority:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses cardNumber and setCardNumber:. The wrapper does no validation or formatting of the
		/// field; whatever the native object holds comes back unchanged as an ALUniversalIDField.
		/// </summary>
		[Export("cardNumber", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField CardNumber
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("cardNumber")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("cardNumber")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCardNumber:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCardNumber:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses categories and setCategories:. The result is a single ALUniversalIDField, not a
		/// collection, so any splitting of several entries is left to that type or to the caller.
		/// </summary>
		[Export("categories", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Categories
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("categories")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("categories")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCategories:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCategories:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses conditions and setConditions:. Because nothing is cached, a getter call right after
		/// a setter call returns whatever the native object now reports.
		/// </summary>
		[Export("conditions", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Conditions
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("conditions")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("conditions")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setConditions:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setConditions:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses dateOfBirth and setDateOfBirth:. No conversion to a managed date type happens here,
		/// so any parsing of the field's content must be done by the caller.
		/// </summary>
		[Export("dateOfBirth", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField DateOfBirth
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dateOfBirth")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dateOfBirth")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDateOfBirth:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDateOfBirth:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses dateOfExpiry and setDateOfExpiry:. Like the other date fields, it is passed through
		/// as an ALUniversalIDField with no managed date handling.
		/// </summary>
		[Export("dateOfExpiry", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField DateOfExpiry
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dateOfExpiry")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dateOfExpiry")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDateOfExpiry:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDateOfExpiry:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses dateOfIssue and setDateOfIssue:. It is independent of FirstIssued, which has its
		/// own selector pair further down.
		/// </summary>
		[Export("dateOfIssue", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField DateOfIssue
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dateOfIssue")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dateOfIssue")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDateOfIssue:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDateOfIssue:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses documentDiscriminator and setDocumentDiscriminator:. In the trace for a direct
		/// instance, the getter sends documentDiscriminator to Handle, receives a pointer, and
		/// wraps it with GetNSObject.
		/// </summary>
		[Export("documentDiscriminator", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField DocumentDiscriminator
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("documentDiscriminator")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("documentDiscriminator")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDocumentDiscriminator:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDocumentDiscriminator:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses documentNumber and setDocumentNumber:. It is kept apart from CardNumber,
		/// LicenceNumber, LicenseNumber and PersonalNumber, each of which sends its own selector.
		/// </summary>
		[Export("documentNumber", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField DocumentNumber
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("documentNumber")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("documentNumber")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDocumentNumber:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDocumentNumber:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses duplicate and setDuplicate:. Despite the name, no copying takes place; reading it
		/// returns the native field object like any other property.
		/// </summary>
		[Export("duplicate", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Duplicate
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("duplicate")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("duplicate")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDuplicate:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDuplicate:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses duration and setDuration:. The value stays an ALUniversalIDField, so no numeric
		/// interpretation is applied by this wrapper.
		/// </summary>
		[Export("duration", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Duration
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("duration")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("duration")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDuration:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDuration:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses endorsements and setEndorsements:. Setting it sends one message whose argument is
		/// the handle of the supplied field object.
		/// </summary>
		[Export("endorsements", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Endorsements
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("endorsements")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("endorsements")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setEndorsements:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setEndorsements:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses eyes and setEyes:. Like every accessor here, it resolves the selector through
		/// Selector.GetHandle on each call, not through a cached field.
		/// </summary>
		[Export("eyes", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Eyes
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("eyes")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("eyes")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setEyes:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setEyes:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses firstIssued and setFirstIssued:. This is a distinct native property from
		/// DateOfIssue, so both can hold different values at once.
		/// </summary>
		[Export("firstIssued", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField FirstIssued
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("firstIssued")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("firstIssued")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setFirstIssued:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setFirstIssued:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses firstName and setFirstName:. None of the name properties in this class is computed
		/// from the others; FullName, Name, GivenNames, Surname and LastName each read their own
		/// selector.
		/// </summary>
		[Export("firstName", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField FirstName
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("firstName")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("firstName")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setFirstName:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setFirstName:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses fullName and setFullName:. Writing firstName or lastName does not touch this
		/// property on the managed side, since no managed code links them.
		/// </summary>
		[Export("fullName", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField FullName
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("fullName")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("fullName")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setFullName:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setFullName:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses givenNames and setGivenNames:. It is separate from FirstName, so code that needs a
		/// given name may have to check both properties.
		/// </summary>
		[Export("givenNames", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField GivenNames
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("givenNames")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("givenNames")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setGivenNames:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setGivenNames:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses hair and setHair:. The native instance addressed is always Handle or SuperHandle of
		/// this wrapper, chosen by the flag set at construction.
		/// </summary>
		[Export("hair", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Hair
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("hair")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("hair")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setHair:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setHair:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses height and setHeight:. It is an ALUniversalIDField rather than a number, so no unit
		/// handling takes place in this wrapper.
		/// </summary>
		[Export("height", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Height
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("height")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("height")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setHeight:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setHeight:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses lastName and setLastName:. This is distinct from Surname, which maps to the surname
		/// selector, so the two can differ on the same object.
		/// </summary>
		[Export("lastName", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField LastName
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("lastName")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("lastName")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setLastName:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setLastName:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses licenceNumber and setLicenceNumber:. This spelling is a different selector from
		/// licenseNumber below, and the wrapper does not merge the two values.
		/// </summary>
		[Export("licenceNumber", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField LicenceNumber
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("licenceNumber")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("licenceNumber")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setLicenceNumber:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setLicenceNumber:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses licenseClass and setLicenseClass:. For a subclass instance from another assembly,
		/// the getter's message goes to SuperHandle so the native implementation answers.
		/// </summary>
		[Export("licenseClass", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField LicenseClass
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("licenseClass")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("licenseClass")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setLicenseClass:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setLicenseClass:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses licenseNumber and setLicenseNumber:. This is a separate native property from
		/// LicenceNumber, so a caller reading only one spelling may miss a value stored under the
		/// other.
		/// </summary>
		[Export("licenseNumber", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField LicenseNumber
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("licenseNumber")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("licenseNumber")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setLicenseNumber:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setLicenseNumber:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses name and setName:. It is not tied to FullName or to the name parts in managed code.
		/// </summary>
		[Export("name", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Name
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("name")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("name")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setName:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setName:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses office and setOffice:. The setter sends setOffice: with a single handle argument
		/// through the void-returning send function.
		/// </summary>
		[Export("office", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Office
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("office")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("office")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setOffice:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setOffice:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses parish and setParish:. Like the other fields, the value is read live from the
		/// native object on every access.
		/// </summary>
		[Export("parish", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Parish
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("parish")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("parish")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setParish:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setParish:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses personalNumber and setPersonalNumber:. It is kept apart from DocumentNumber and the
		/// licence numbers by its own selector pair.
		/// </summary>
		[Export("personalNumber", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField PersonalNumber
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("personalNumber")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("personalNumber")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setPersonalNumber:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setPersonalNumber:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses placeOfBirth and setPlaceOfBirth:. The getter returns exactly what GetNSObject
		/// builds from the native pointer, with no further checks.
		/// </summary>
		[Export("placeOfBirth", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField PlaceOfBirth
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("placeOfBirth")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("placeOfBirth")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setPlaceOfBirth:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setPlaceOfBirth:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses previousType and setPreviousType:. It has no link to the Type property below, which
		/// sends the type selector.
		/// </summary>
		[Export("previousType", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField PreviousType
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("previousType")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("previousType")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setPreviousType:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setPreviousType:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses restrictions and setRestrictions:. Because the export uses assign semantics, the
		/// native object does not keep the assigned field alive.
		/// </summary>
		[Export("restrictions", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Restrictions
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("restrictions")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("restrictions")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setRestrictions:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setRestrictions:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses revoked and setRevoked:. This is an ALUniversalIDField, not a bool, so callers must
		/// read its content to learn anything from it.
		/// </summary>
		[Export("revoked", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Revoked
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("revoked")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("revoked")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setRevoked:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setRevoked:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses sex and setSex:. The branch structure matches every other property, so changing the
		/// dispatch rule means changing all of them together.
		/// </summary>
		[Export("sex", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Sex
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("sex")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("sex")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setSex:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setSex:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses surname and setSurname:. It is distinct from LastName, so the two selectors can
		/// report different values.
		/// </summary>
		[Export("surname", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Surname
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("surname")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("surname")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setSurname:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setSurname:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses type and setType:. Inside this class, the simple name Type in an expression now
		/// resolves to this property, so System.Type must be written out in full there.
		/// </summary>
		[Export("type", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Type
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("type")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("type")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setType:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setType:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses version and setVersion:. It is an ordinary field of the license object, read and
		/// written like every other property.
		/// </summary>
		[Export("version", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Version
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("version")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("version")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setVersion:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setVersion:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses verticalNumber and setVerticalNumber:. The getter trace is the same as for the
		/// others: send the selector, then wrap the returned pointer as ALUniversalIDField.
		/// </summary>
		[Export("verticalNumber", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField VerticalNumber
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("verticalNumber")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("verticalNumber")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setVerticalNumber:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setVerticalNumber:"), value.GetHandle());
				}
			}
		}

		/// <summary>
		/// Uses weight and setWeight:. As with Height, no numeric conversion happens, and the value
		/// passes through as a field object.
		/// </summary>
		[Export("weight", ArgumentSemantic.Assign)]
		public virtual ALUniversalIDField Weight
		{
			get
			{
				ALUniversalIDField __retval;
				if (IsDirectBinding)
				{
					// This is the last direct-binding read in the class; like the others, it sends
					// the getter selector to this instance's own Handle.
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("weight")));
				}
				else
				{
					__retval = Runtime.GetNSObject<ALUniversalIDField>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("weight")));
				}
				return __retval;
			}
			set
			{
				if (IsDirectBinding)
				{
					// The setter branch sends setWeight: with value's handle, and it keeps no
					// managed reference to the field object that was passed in.
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setWeight:"), value.GetHandle());
				}
				else
				{
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setWeight:"), value.GetHandle());
				}
			}
		}
	}
}
