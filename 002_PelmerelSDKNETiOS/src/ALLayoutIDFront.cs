using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	/// <summary>Binding for the native <c>ALLayoutIDFront</c> class, which holds the fields read from the front side of an identity document.</summary>
	[Register ("ALLayoutIDFront", true)]
	public unsafe class ALLayoutIDFront : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALLayoutIDFront");

		/// <summary>The class pointer of the native class.</summary>
		/// <value>A <see cref="ObjCRuntime.NativeHandle" /> that points to the native class definition for objective-c.</value>
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>Constructs a <see cref="ALLayoutIDFront" /> which is the C# representation of the objective-c class.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export("init")]
		public ALLayoutIDFront () : base (NSObjectFlag.Empty) {
			// A subclass defined in another assembly makes this comparison false. That subclass
			// may override exported members in Objective-C, so every call below goes through the
			// superclass instead of dispatching on the instance, which could land back in managed
			// code and recurse.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			// This branch runs only when the object is exactly this bound type, so a plain send to
			// the instance reaches the native implementation directly.
			if (IsDirectBinding) {
				// The base constructor was given NSObjectFlag.Empty, so no native object exists
				// yet. The handle returned by init is adopted here, and the selector name is
				// passed so a failed init can be reported against it.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For managed subclasses, init is sent to the superclass part of the allocated
				// object, so a subclass override of init is not re-entered while the object is
				// still being built.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>Used internally by the bindings infrastructure to construct a C# instance from a native instance.</summary>
		/// <param name="t">Marks the constructor for internal bindings use.</param>
		/// <remarks>This constructor should not be used directly by user code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected ALLayoutIDFront (NSObjectFlag t) : base (t) {
			// This constructor must set the flag itself because it bypasses the init path above. A
			// derived binding that chains through NSObjectFlag is expected to create the native
			// object on its own.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>Used internally by the bindings infrastructure to construct a C# instance from a native instance.</summary>
		/// <param name="handle">The native object instance to wrap.</param>
		/// <remarks>This constructor should not be used directly by user code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal ALLayoutIDFront (NativeHandle handle) : base (handle) {
			// Wrapping an existing native instance only records the dispatch mode. No init is
			// sent, because the native object is already initialised and belongs to whoever
			// created it.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>Gets or sets the value of the native property "additionalInformation".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("additionalInformation", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField AdditionalInformation {
			// Every getter below follows the same pattern: choose direct or super dispatch, then
			// wrap the returned native pointer as an ALUniversalIDField. Keep the selector string
			// identical to the name in Export, or the native lookup fails at runtime rather than
			// at compile time.
			get {
				ALUniversalIDField ret;
				// The branch must mirror the constructors' choice. Mixing direct and super sends
				// on one instance would skip or double a subclass override.
				if (IsDirectBinding) {
					// GetNSObject reuses an existing managed wrapper for the same native pointer
					// when one is alive. Repeated reads of the same field then give back the same
					// managed object as long as the native side keeps returning the same instance.
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("additionalInformation")));
				} else {
					// SuperHandle is used here for the same reason as in the constructor: a
					// managed subclass overriding this property must not receive its own call
					// back.
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("additionalInformation")));
				}
				// A missing field on the scanned side comes back as a null reference, not as an
				// empty field, so callers need to check for null before reading it.
				return ret;
			} set {
				// Setters use the same dispatch rule as the getters, so a subclass that overrides
				// the setter is never called recursively through the native side.
				if (IsDirectBinding) {
					// The setter selector is built as set plus the capitalised property name plus
					// a colon. Renaming the Export attribute without renaming this string leaves
					// the getter and setter pointing at different native members.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAdditionalInformation:"), value.GetHandle ());
				} else {
					// Only the handle crosses into native code, so the managed wrapper given as
					// value is not itself stored by this class.
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAdditionalInformation:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "additionalInformation1".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("additionalInformation1", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField AdditionalInformation1 {
			// This getter has the same shape and rules as AdditionalInformation. Only the selector
			// differs, and it must match the Export name exactly, including the trailing digit.
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("additionalInformation1")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("additionalInformation1")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					// The trailing 1 is part of the native name. setAdditionalInformation: and
					// setAdditionalInformation1: are separate native properties, not overloads.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAdditionalInformation1:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAdditionalInformation1:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "address".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("address", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Address {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("address")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("address")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAddress:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAddress:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "age".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("age", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Age {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("age")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("age")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAge:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAge:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "authority".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("authority", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Authority {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("authority")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("authority")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAuthority:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAuthority:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "cardAccessNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("cardAccessNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField CardAccessNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("cardAccessNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cardAccessNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCardAccessNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCardAccessNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "citizenship".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("citizenship", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Citizenship {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("citizenship")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("citizenship")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCitizenship:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCitizenship:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "cityNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("cityNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField CityNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("cityNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cityNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCityNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCityNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "dateOfBirth".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("dateOfBirth", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField DateOfBirth {
			// Dates are exposed as ALUniversalIDField like every other field, not as a DateTime.
			// Any parsing of the read text into a date has to happen in calling code.
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dateOfBirth")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dateOfBirth")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDateOfBirth:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDateOfBirth:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "dateOfExpiry".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("dateOfExpiry", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField DateOfExpiry {
			// The expiry date is returned as scanned. This binding does no comparison against the
			// current date.
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dateOfExpiry")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dateOfExpiry")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDateOfExpiry:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDateOfExpiry:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "dateOfIssue".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("dateOfIssue", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField DateOfIssue {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dateOfIssue")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dateOfIssue")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDateOfIssue:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDateOfIssue:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "dateOfRegistration".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("dateOfRegistration", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField DateOfRegistration {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dateOfRegistration")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dateOfRegistration")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDateOfRegistration:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDateOfRegistration:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "divisionNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("divisionNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField DivisionNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("divisionNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("divisionNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDivisionNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDivisionNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "documentNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("documentNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField DocumentNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("documentNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("documentNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDocumentNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDocumentNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "familyName".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("familyName", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField FamilyName {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("familyName")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("familyName")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setFamilyName:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setFamilyName:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "fathersName".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("fathersName", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField FathersName {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("fathersName")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("fathersName")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setFathersName:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setFathersName:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "firstName".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("firstName", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField FirstName {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("firstName")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("firstName")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setFirstName:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setFirstName:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "folio".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("folio", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Folio {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("folio")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("folio")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setFolio:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setFolio:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "fullName".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("fullName", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField FullName {
			// FullName, FirstName, GivenNames, LastName, FamilyName and Surname are distinct
			// native properties. Each is read separately, and none is derived here from the
			// others.
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("fullName")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("fullName")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setFullName:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setFullName:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "givenNames".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("givenNames", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField GivenNames {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("givenNames")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("givenNames")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setGivenNames:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setGivenNames:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "height".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("height", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Height {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("height")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("height")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setHeight:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setHeight:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "lastName".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("lastName", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField LastName {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("lastName")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("lastName")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLastName:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setLastName:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "licenseClass".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("licenseClass", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField LicenseClass {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("licenseClass")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("licenseClass")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLicenseClass:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setLicenseClass:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "licenseType".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("licenseType", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField LicenseType {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("licenseType")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("licenseType")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLicenseType:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setLicenseType:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "municipalityNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("municipalityNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField MunicipalityNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("municipalityNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("municipalityNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setMunicipalityNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setMunicipalityNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "nationalID".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("nationalID", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField NationalID {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("nationalID")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("nationalID")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setNationalID:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setNationalID:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "nationality".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("nationality", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Nationality {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("nationality")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("nationality")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setNationality:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setNationality:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "parentsGivenName".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("parentsGivenName", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField ParentsGivenName {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("parentsGivenName")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("parentsGivenName")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setParentsGivenName:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setParentsGivenName:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "personalNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("personalNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField PersonalNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("personalNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("personalNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPersonalNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPersonalNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "placeAndDateOfBirth".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("placeAndDateOfBirth", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField PlaceAndDateOfBirth {
			// PlaceAndDateOfBirth is its own native field. It is not built from PlaceOfBirth and
			// DateOfBirth in this class, so the three can be set independently and may disagree.
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("placeAndDateOfBirth")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("placeAndDateOfBirth")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPlaceAndDateOfBirth:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPlaceAndDateOfBirth:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "placeOfBirth".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("placeOfBirth", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField PlaceOfBirth {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("placeOfBirth")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("placeOfBirth")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPlaceOfBirth:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPlaceOfBirth:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "sex".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("sex", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Sex {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("sex")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("sex")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setSex:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setSex:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "stateNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("stateNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField StateNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("stateNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("stateNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setStateNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setStateNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "supportNumber".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("supportNumber", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField SupportNumber {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("supportNumber")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("supportNumber")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setSupportNumber:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setSupportNumber:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "surname".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("surname", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField Surname {
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("surname")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("surname")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setSurname:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setSurname:"), value.GetHandle ());
				}
			}
		}

		/// <summary>Gets or sets the value of the native property "voterID".</summary>
		/// <value>A null reference if there is no available value.</value>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("voterID", ArgumentSemantic.Retain)]
		public virtual ALUniversalIDField VoterID {
			// This is the last property, and it follows the same pattern as all others. A new
			// field needs a matching Export name, getter selector and set-prefixed selector with a
			// colon, plus both the direct and super branches.
			get {
				ALUniversalIDField ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("voterID")));
				} else {
					ret = Runtime.GetNSObject<ALUniversalIDField> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("voterID")));
				}
				return ret;
			} set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setVoterID:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setVoterID:"), value.GetHandle ());
				}
			}
		}
	}
}
