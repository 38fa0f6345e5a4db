/*
 * Wraps native Objective-C classes for an NFC detector and its delegate protocol, a multi-image
 * event and an MRZ scan option, so C# code can create and call them. Each wrapper looks up its
 * native class handle once in a static field. Instance members send their selector through
 * objc_msgSend, or through objc_msgSendSuper when the runtime type is a subclass declared outside
 * this binding assembly. Managed strings and arrays become native objects just before a call and
 * are released or disposed right after it. The delegate's callbacks are handled in managed code by
 * subclassing the abstract delegate class and overriding its exported methods.
 */
#nullable enable

using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS;

/// <summary>Wrapper class for the Objective-C class <c>ALNFCDetector</c>.</summary>
[Register("ALNFCDetector", true)]
public unsafe class ALNFCDetector : NSObject {
	/// <summary>The handle that identifies the ObjectiveC object.</summary>
	public override ObjCRuntime.NativeHandle ClassHandle => class_ptr;

	/// <summary>
	/// Creates a new native instance with plain init. The direct/super choice made here is kept in
	/// IsDirectBinding, and every later instance call on this object uses it.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	[Export ("init")]
	public ALNFCDetector ()
		: base (NSObjectFlag.Empty)
	{
		// This is true only when the object's exact type is ALNFCDetector itself, from the binding
		// assembly. For a user subclass in another assembly it is false, and messages go to the
		// native superclass implementation through SuperHandle.
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		if (IsDirectBinding) {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
		} else {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
		}
	}

	/// <summary>
	/// Runs no native initializer and creates no handle, so a derived constructor can call its own
	/// init selector. It still records which dispatch path later calls must take.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected ALNFCDetector (NSObjectFlag t)
		: base (t)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
	}

	/// <summary>
	/// Wraps a native object that already exists under the given handle; nothing is allocated or
	/// initialized natively here.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected internal ALNFCDetector (ObjCRuntime.NativeHandle handle)
		: base (handle)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
	}

	/// <summary>
	/// Creates the detector bound to a delegate object. The native initializer reports a failure
	/// through an out NSError pointer, which is turned into a managed NSError after the call.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("initWithDelegate:error:")]
	public ALNFCDetector (NSObject @delegate, out NSError error)
		: base (NSObjectFlag.Empty)
	{
		// Throws ArgumentNullException for a null delegate before any native call is made, so a
		// null delegate never reaches the initializer.
		var @delegate__handle = @delegate.GetNonNullHandle (nameof (@delegate));
		// Starts at zero so that an untouched pointer means no error. A zero handle gives null
		// from GetNSObject, so error is null in that case even though its declared type is
		// non-nullable.
		NativeHandle error_ptr = IntPtr.Zero;
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		if (IsDirectBinding) {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithDelegate:error:"), @delegate__handle, ref error_ptr), "initWithDelegate:error:");
		} else {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithDelegate:error:"), @delegate__handle, ref error_ptr), "initWithDelegate:error:");
		}
		// Runs after InitializeHandle, so error is assigned only once the initializer has
		// returned.
		error = Runtime.GetNSObject<NSError> (error_ptr)!;
	}

	/// <summary>
	/// Passes the passport number and both dates to the native detector in a single message. A null
	/// argument is rejected before the native string is created.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("startNfcDetectionWithPassportNumber:dateOfBirth:expirationDate:")]
	public virtual void StartNfcDetectionWithPassportNumber (string passportNumber, NSDate dateOfBirth, NSDate expirationDate)
	{
		// The string is checked by hand because it is converted by CFString.CreateNative rather
		// than through GetNonNullHandle like the two dates.
		if (passportNumber is null)
			throw new System.ArgumentNullException ("passportNumber");
		var dateOfBirth__handle = dateOfBirth.GetNonNullHandle (nameof (dateOfBirth));
		var expirationDate__handle = expirationDate.GetNonNullHandle (nameof (expirationDate));
		// Allocates a native string copy of the passport number. It has to outlive the message
		// send and is released only after the call.
		var nsstring = CoreFoundation.CFString.CreateNative (passportNumber);
		if (IsDirectBinding) {
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("startNfcDetectionWithPassportNumber:dateOfBirth:expirationDate:"), nsstring, dateOfBirth__handle, expirationDate__handle);
		} else {
			ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("startNfcDetectionWithPassportNumber:dateOfBirth:expirationDate:"), nsstring, dateOfBirth__handle, expirationDate__handle);
		}
		CoreFoundation.CFString.ReleaseNative (nsstring);
	}

	/// <summary>
	/// A class-level query. It is sent to the class object itself, so it needs no instance and
	/// takes no direct/super branch.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static bool ReadingAvailable {
		[Export ("readingAvailable")]
		get {
			return ApiDefinition.Messaging.bool_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("readingAvailable"));
		}
	}

	/// <summary>
	/// Resolved once when the type is initialized. ClassHandle and the static members use it, and
	/// its name has to match the Register attribute.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("ALNFCDetector");
}

/// <summary>Events raised by implementers of the <see cref="T:Pelmerel.SDK.NET.iOS.IALNFCDetectorDelegate" /> protocol.</summary>
public static class ALNFCDetectorDelegate_Extensions {
	/// <summary>
	/// Extension methods for protocol members that IALNFCDetectorDelegate does not declare
	/// directly. Each one checks its argument for null and then sends the selector straight to the
	/// object behind This.Handle.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static void NfcSucceededWithDataGroup1 (this IALNFCDetectorDelegate This, ALDataGroup1 dataGroup1)
	{
		var dataGroup1__handle = dataGroup1.GetNonNullHandle (nameof (dataGroup1));
		ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (This.Handle, ObjCRuntime.Selector.GetHandle ("nfcSucceededWithDataGroup1:"), dataGroup1__handle);
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static void NfcSucceededWithDataGroup2 (this IALNFCDetectorDelegate This, ALDataGroup2 dataGroup2)
	{
		var dataGroup2__handle = dataGroup2.GetNonNullHandle (nameof (dataGroup2));
		ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (This.Handle, ObjCRuntime.Selector.GetHandle ("nfcSucceededWithDataGroup2:"), dataGroup2__handle);
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static void NfcSucceededWithSOD (this IALNFCDetectorDelegate This, ALSOD sod)
	{
		var sod__handle = sod.GetNonNullHandle (nameof (sod));
		ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (This.Handle, ObjCRuntime.Selector.GetHandle ("nfcSucceededWithSOD:"), sod__handle);
	}
}

/// <summary>Protocol for callbacks raised by the class <see cref="T:Pelmerel.SDK.NET.iOS.ALNFCDetector" />.</summary>
internal unsafe sealed class ALNFCDetectorDelegateWrapper : BaseWrapper, IALNFCDetectorDelegate {
	/// <summary>
	/// Used to wrap a native object that conforms to the protocol but has no managed class of its
	/// own. The owns flag is passed on to BaseWrapper. The conditional Preserve keeps this
	/// constructor whenever the linker keeps the type.
	/// </summary>
	[Preserve (Conditional = true)]
	public ALNFCDetectorDelegateWrapper (ObjCRuntime.NativeHandle handle, bool owns)
		: base (handle, owns)
	{
	}

	/// <summary>
	/// Forwards the success callback to the wrapped native object with a plain objc_msgSend. There
	/// is no super path here, because a wrapper is never subclassed.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcSucceededWithResult:")]
	unsafe public void NfcSucceededWithResult (ALNFCResult nfcResult)
	{
		var nfcResult__handle = nfcResult.GetNonNullHandle (nameof (nfcResult));
		ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("nfcSucceededWithResult:"), nfcResult__handle);
	}

	/// <summary>
	/// Sends the error object to the native implementation of the failure selector; a null error
	/// throws before any message is sent.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcFailedWithError:")]
	unsafe public void NfcFailedWithError (NSError error)
	{
		var error__handle = error.GetNonNullHandle (nameof (error));
		ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("nfcFailedWithError:"), error__handle);
	}
}

/// <summary>Protocol for callbacks raised by the class <see cref="T:Pelmerel.SDK.NET.iOS.ALNFCDetector" />.</summary>
[Protocol]
[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALNFCDetectorDelegate", false)]
[Model]
public unsafe abstract class ALNFCDetectorDelegate : NSObject, IALNFCDetectorDelegate {
	/// <summary>
	/// Instances of a managed subclass are registered under the generated native name given in the
	/// Register attribute, so init always goes through the superclass.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	[Export ("init")]
	protected ALNFCDetectorDelegate ()
		: base (NSObjectFlag.Empty)
	{
		// Always false: this type is a model that must be subclassed, so direct messaging to its
		// own generated class is never used.
		IsDirectBinding = false;
		InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected ALNFCDetectorDelegate (NSObjectFlag t)
		: base (t)
	{
		// Skips native initialization, like the matching constructor on ALNFCDetector, but
		// dispatch is still fixed to the super path.
		IsDirectBinding = false;
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected internal ALNFCDetectorDelegate (ObjCRuntime.NativeHandle handle)
		: base (handle)
	{
		IsDirectBinding = false;
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcSucceededWithResult:")]
	unsafe public virtual void NfcSucceededWithResult (ALNFCResult nfcResult)
	{
		// The base method exists only to export the selector. Overrides must not call base,
		// because doing so throws this exception.
		throw new You_Should_Not_Call_base_In_This_Method ();
	}
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcFailedWithError:")]
	unsafe public virtual void NfcFailedWithError (NSError error)
	{
		throw new You_Should_Not_Call_base_In_This_Method ();
	}
	/// <summary>
	/// The three data-group and SOD callbacks follow the same pattern: export the selector and
	/// throw if base is reached, so a subclass implements only the ones it overrides.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcSucceededWithDataGroup1:")]
	unsafe public virtual void NfcSucceededWithDataGroup1 (ALDataGroup1 dataGroup1)
	{
		throw new You_Should_Not_Call_base_In_This_Method ();
	}
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcSucceededWithDataGroup2:")]
	unsafe public virtual void NfcSucceededWithDataGroup2 (ALDataGroup2 dataGroup2)
	{
		throw new You_Should_Not_Call_base_In_This_Method ();
	}
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("nfcSucceededWithSOD:")]
	unsafe public virtual void NfcSucceededWithSOD (ALSOD sod)
	{
		throw new You_Should_Not_Call_base_In_This_Method ();
	}
}

/// <summary>Wrapper class for the Objective-C class <c>ALMultiImageEvent</c>.</summary>
[Register("ALMultiImageEvent", true)]
public unsafe class ALMultiImageEvent : ALEvent {
	/// <summary>The handle that identifies the ObjectiveC object.</summary>
	public override ObjCRuntime.NativeHandle ClassHandle => class_ptr;

	/// <summary>
	/// Plain init, using the same direct-versus-super rule as the other wrapper classes in this
	/// file.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	[Export ("init")]
	public ALMultiImageEvent ()
		: base (NSObjectFlag.Empty)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		if (IsDirectBinding) {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
		} else {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected ALMultiImageEvent (NSObjectFlag t)
		: base (t)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected internal ALMultiImageEvent (ObjCRuntime.NativeHandle handle)
		: base (handle)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
	}

	/// <summary>
	/// Static factory sent to the class object. It returns null when the native side returns nil,
	/// and reports problems through the out error.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("withJSONObject:images:error:")]
	public static ALMultiImageEvent? WithJSONObject (NSObject JSONObj, ALImage[] images, out NSError? error)
	{
		// Both inputs are checked before any native array is built, so a null argument leaves
		// nothing to dispose.
		var JSONObj__handle = JSONObj.GetNonNullHandle (nameof (JSONObj));
		if (images is null)
			throw new System.ArgumentNullException ("images");
		NativeHandle error_ptr = IntPtr.Zero;
		// Copies the managed images into a temporary NSArray whose handle is passed to the native
		// call.
		var sourceArray0 = NSArray.FromNSObjects<Pelmerel.SDK.NET.iOS.ALImage> (images);
		var retval = Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALMultiImageEvent> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_ref_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("withJSONObject:images:error:"), JSONObj__handle, sourceArray0.Handle, ref error_ptr));
		// The temporary array is disposed after the call, once it is no longer needed for the
		// message send.
		sourceArray0.Dispose ();
		// Null when the native side leaves the pointer at zero. The result has to be checked
		// separately, because a null return and a null error can occur together.
		error = Runtime.GetNSObject<NSError> (error_ptr);
		return retval;
	}
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	unsafe public virtual ALImage[] Images {
		[Export ("images", ArgumentSemantic.Strong)]
		get {
			Pelmerel.SDK.NET.iOS.ALImage[] ret;
			if (IsDirectBinding) {
				// Builds a new managed array from the native array on each read, so changing the
				// returned array does not change the event. The ! silences the nullable warning,
				// but a nil native array still gives null.
				ret = CoreFoundation.CFArray.ArrayFromHandle<Pelmerel.SDK.NET.iOS.ALImage>(ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("images")))!;
			} else {
				ret = CoreFoundation.CFArray.ArrayFromHandle<Pelmerel.SDK.NET.iOS.ALImage>(ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("images")))!;
			}
			return ret;
		}
		[Export ("setImages:", ArgumentSemantic.Strong)]
		set {
			// Null is rejected, so clearing the images is not possible through this setter; an
			// empty array is accepted.
			if (value is null)
				throw new System.ArgumentNullException ("value");
			// A temporary NSArray is built for the call and disposed at the end of the setter,
			// after the native setter has run.
			var sourceArray0 = NSArray.FromNSObjects<Pelmerel.SDK.NET.iOS.ALImage> (value);
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setImages:"), sourceArray0.Handle);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setImages:"), sourceArray0.Handle);
			}
			sourceArray0.Dispose ();
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("ALMultiImageEvent");
}

/// <summary>Wrapper class for the 'ALMrzScanOption' Objective-C class.</summary>
[Register("ALMrzScanOption", true)]
public unsafe class ALMrzScanOption : NSObject {
	/// <summary>The handle that identifies the ObjectiveC object.</summary>
	public override ObjCRuntime.NativeHandle ClassHandle => class_ptr;

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	[Export ("init")]
	public ALMrzScanOption ()
		: base (NSObjectFlag.Empty)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		if (IsDirectBinding) {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
		} else {
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected ALMrzScanOption (NSObjectFlag t)
		: base (t)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected internal ALMrzScanOption (ObjCRuntime.NativeHandle handle)
		: base (handle)
	{
		IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
	}

	/// <summary>
	/// Sends the string to the class factory. The native copy is released after the call, and the
	/// returned option can be null.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	[Export ("withValue:")]
	public static ALMrzScanOption? WithValue (string value)
	{
		if (value is null)
			throw new System.ArgumentNullException ("value");
		// The native string is released only after the returned object has been wrapped by
		// GetNSObject.
		var nsstring = CoreFoundation.CFString.CreateNative (value);
		var retval = Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALMrzScanOption> (ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("withValue:"), nsstring));
		CoreFoundation.CFString.ReleaseNative (nsstring);
		return retval;
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static ALMrzScanOption? Disabled {
		[Export ("disabled")]
		get {
			ALMrzScanOption? ret = Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALMrzScanOption> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("disabled")));
			return ret;
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static ALMrzScanOption? Mandatory {
		[Export ("mandatory")]
		get {
			ALMrzScanOption? ret = Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALMrzScanOption> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("mandatory")));
			return ret;
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static ALMrzScanOption? MrzScanOptionDefault {
		[Export ("mrzScanOptionDefault")]
		get {
			ALMrzScanOption? ret = Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALMrzScanOption> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("mrzScanOptionDefault")));
			return ret;
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static ALMrzScanOption? Optional {
		[Export ("optional")]
		get {
			ALMrzScanOption? ret = Runtime.GetNSObject<Pelmerel.SDK.NET.iOS.ALMrzScanOption> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("optional")));
			return ret;
		}
	}

	/// <summary>
	/// Reads the option's string through the direct or super path. CFString.FromHandle returns null
	/// when the native value is nil.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public virtual string? Value {
		[Export ("value")]
		get {
			if (IsDirectBinding) {
				return CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("value")));
			} else {
				return CoreFoundation.CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("value")));
			}
		}
	}

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("ALMrzScanOption");
}
