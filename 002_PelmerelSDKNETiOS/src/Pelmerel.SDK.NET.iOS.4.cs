/*
 * Exposes four native Objective-C classes to C# as NSObject wrappers: a license-plate scan result,
 * a license helper, a meter configuration and the scan-mode values that configuration accepts.
 * Every member becomes an Objective-C message: it looks up a selector, sends it to the native
 * object or class, marshals strings through CFString and objects through their handles, and wraps
 * returned pointers with Runtime.GetNSObject. Each instance sets IsDirectBinding once in its
 * constructor, and every instance member branches on that flag to choose between a direct send and
 * a send through the superclass. Properties with assign semantics also keep the last value in a
 * managed field, and Dispose clears that field.
 */
using System;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// The true argument marks this type as a wrapper around the existing native
	/// ALLicensePlateResult class, so the runtime binds to that class instead of registering a new
	/// one.
	/// </summary>
	[Foundation.RegisterAttribute ("ALLicensePlateResult", true)]
	public class ALLicensePlateResult : Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALLicensePlateResult");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
	
		/// <summary>
		/// Creates a new native object: the base constructor gets NSObjectFlag.Empty so it sends no
		/// initializer itself, and init is sent here instead.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[Foundation.Export ("init")]
		public ALLicensePlateResult () : base (global::Foundation.NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in this binding assembly. A subclass
			// from another assembly gets false, and every member then sends through SuperHandle
			// with objc_msgSendSuper, so the native superclass implementation runs instead of the
			// subclass's own exported override, which could otherwise end up calling itself.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle stores the pointer returned by init as this wrapper's Handle;
				// the selector name travels with it so a failure can be tied to init.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}
	
		/// <summary>
		/// Lets subclasses chain to NSObject without this class sending init, so they can run a
		/// different native initializer.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALLicensePlateResult (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		/// <summary>
		/// Wraps a native object that already exists, such as a pointer turned into a managed
		/// object by Runtime.GetNSObject; no message is sent here.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALLicensePlateResult (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		/// <summary>
		/// Holds the last ALArea read or written. The native property uses assign semantics and
		/// does not retain its value, so this reference is what keeps the managed wrapper alive
		/// while the area is attached.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		object __mt_Area_var;
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual ALArea Area {
			[Foundation.Export ("area", ArgumentSemantic.Assign)]
			get {
				ALArea ret;
				if (IsDirectBinding) {
					// GetNSObject returns the managed object for the returned pointer, or null
					// when the native getter returns nil.
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALArea> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("area")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALArea> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("area")));
				}
				// MarkDirty flags this wrapper to the runtime as holding managed state, namely the
				// cached field set next, so the wrapper is kept together with its native object.
				MarkDirty ();
				// Reads also replace the cache, so the field follows the last value seen from
				// either side.
				__mt_Area_var = ret;
				return ret;
			}
			[Foundation.Export ("setArea:", ArgumentSemantic.Assign)]
			set {
				// A null value is sent as nil, which clears the native area; null is then cached
				// as well.
				global::ObjCRuntime.NativeHandle arg0 = value == null ? global::ObjCRuntime.NativeHandle.Zero : value.Handle;
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setArea:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setArea:"), arg0);
				}
				MarkDirty ();
				__mt_Area_var = value;
			}
		}
	
		/// <summary>
		/// The getter converts the native string with CFString.FromHandle, so a nil country comes
		/// back as null.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual string Country {
			[Foundation.Export ("country")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("country")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("country")));
				}
			}
	
			[Foundation.Export ("setCountry:")]
			set {
				// Null is rejected before any native string is created, so nothing needs releasing
				// on that path.
				if (value is null)
					throw new global::System.ArgumentNullException (nameof (value));
				// CreateNative makes a native string that this setter owns. It is released only
				// after the message returns, because the native side reads it during the call.
				var str0 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setCountry:"), str0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setCountry:"), str0);
				}
				CoreFoundation.CFString.ReleaseNative (str0);
			}
		}
	
		/// <summary>
		/// Same marshalling as Country: plateText is read through FromHandle and written as a
		/// temporary native string that is released after setPlateText: returns.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual string PlateText {
			[Foundation.Export ("plateText")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("plateText")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("plateText")));
				}
			}
	
			[Foundation.Export ("setPlateText:")]
			set {
				if (value is null)
					throw new global::System.ArgumentNullException (nameof (value));
				var str0 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setPlateText:"), str0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setPlateText:"), str0);
				}
				CoreFoundation.CFString.ReleaseNative (str0);
			}
		}

		/// <summary>
		/// Base disposal releases the native object first. The cached area is dropped only if
		/// Handle reads zero afterwards, so the wrapper stops holding it once the native side is
		/// gone.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);

			if (Handle == IntPtr.Zero) {
				__mt_Area_var = null;
			}
		}
	} /* class ALLicensePlateResult */

	/// <summary>
	/// Wraps the native license helper. Its instance members only read license state, and
	/// SharedInstance returns the native shared object.
	/// </summary>
	[Foundation.RegisterAttribute ("ALLicenseUtil", true)]
	public class ALLicenseUtil : Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALLicenseUtil");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
	
		/// <summary>
		/// Same construction pattern as ALLicensePlateResult: init is sent here, either directly or
		/// through the superclass, depending on IsDirectBinding.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[Foundation.Export ("init")]
		public ALLicenseUtil () : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALLicenseUtil (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALLicenseUtil (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Sends scopeEnabledFor: with the name as a temporary native string and returns the native
		/// BOOL. For example, ScopeEnabledFor("x") creates the string, sends it, releases it, then
		/// returns the stored result.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[Foundation.Export ("scopeEnabledFor:")]
		public virtual bool ScopeEnabledFor (string valueName)
		{
			if (valueName is null)
				throw new global::System.ArgumentNullException (nameof (valueName));
			var str0 = CoreFoundation.CFString.CreateNative (valueName);
			// The answer is kept in a local so the native string can be released before the method
			// returns.
			bool result;
			if (IsDirectBinding) {
				result = global::ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("scopeEnabledFor:"), str0);
			} else {
				result = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("scopeEnabledFor:"), str0);
			}
			CoreFoundation.CFString.ReleaseNative (str0);
			return result;
		}
	
		/// <summary>
		/// A class method: the message goes to class_ptr rather than to an instance, so there is no
		/// IsDirectBinding branch. GetNSObject wraps the returned pointer and reuses a live wrapper
		/// for the same native object if one exists.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[Foundation.Export ("sharedInstance")]
		public static ALLicenseUtil SharedInstance ()
		{
			return global::ObjCRuntime.Runtime.GetNSObject<ALLicenseUtil> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("sharedInstance")));
		}
		
		/// <summary>
		/// Read-only. Each access sends isLicenseValid again, so the value reflects the native
		/// state at that moment and is never cached.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual bool IsLicenseValid {
			[Foundation.Export ("isLicenseValid")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("isLicenseValid"));
				} else {
					return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("isLicenseValid"));
				}
			}
		}
	
		/// <summary>
		/// Returned as the native string converted by FromHandle, with nil giving null; no date
		/// parsing happens here.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual string LicenseExpirationDate {
			[Foundation.Export ("licenseExpirationDate")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("licenseExpirationDate")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("licenseExpirationDate")));
				}
			}
		}
	
		/// <summary>
		/// A read-only flag fetched from the native object on every access, like IsLicenseValid.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual bool ShowWatermark {
			[Foundation.Export ("showWatermark")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("showWatermark"));
				} else {
					return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("showWatermark"));
				}
			}
		}
	} /* class ALLicenseUtil */

	/// <summary>
	/// Wraps a native meter-scan configuration. Numeric options travel as NSNumber, the scan mode
	/// as an ALMeterConfigScanMode object and the regex as a string.
	/// </summary>
	[Foundation.RegisterAttribute ("ALMeterConfig", true)]
	public class ALMeterConfig : Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALMeterConfig");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[Foundation.Export ("init")]
		public ALMeterConfig () : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALMeterConfig (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALMeterConfig (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Strong semantics: the native object retains the NSNumber itself, so, unlike Area and
		/// ScanMode, no managed copy is cached.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual Foundation.NSNumber MaxNumDecimalDigits {
			[Foundation.Export ("maxNumDecimalDigits", ArgumentSemantic.Strong)]
			get {
				Foundation.NSNumber ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<Foundation.NSNumber> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("maxNumDecimalDigits")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<Foundation.NSNumber> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("maxNumDecimalDigits")));
				}
				return ret;
			}
	
			[Foundation.Export ("setMaxNumDecimalDigits:", ArgumentSemantic.Strong)]
			set {
				// Null is sent as nil, which clears the native value.
				global::ObjCRuntime.NativeHandle arg0 = value is null ? global::ObjCRuntime.NativeHandle.Zero : value.Handle;
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setMaxNumDecimalDigits:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setMaxNumDecimalDigits:"), arg0);
				}
			}
		}
	
		/// <summary>
		/// Same pattern as MaxNumDecimalDigits: an NSNumber passed by handle, with null sent as nil
		/// and nothing cached on the managed side.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual Foundation.NSNumber MinConfidence {
			[Foundation.Export ("minConfidence", ArgumentSemantic.Strong)]
			get {
				Foundation.NSNumber ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<Foundation.NSNumber> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("minConfidence")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<Foundation.NSNumber> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("minConfidence")));
				}
				return ret;
			}
	
			[Foundation.Export ("setMinConfidence:", ArgumentSemantic.Strong)]
			set {
				global::ObjCRuntime.NativeHandle arg0 = value is null ? global::ObjCRuntime.NativeHandle.Zero : value.Handle;
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setMinConfidence:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setMinConfidence:"), arg0);
				}
			}
		}
	
		/// <summary>
		/// Keeps the last scan mode read or written alive, because the native scanMode property
		/// uses assign semantics and does not retain it; Dispose clears it.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		object __mt_ScanMode_var;
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual ALMeterConfigScanMode ScanMode {
			[Foundation.Export ("scanMode", ArgumentSemantic.Assign)]
			get {
				ALMeterConfigScanMode ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("scanMode")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("scanMode")));
				}
				MarkDirty ();
				__mt_ScanMode_var = ret;
				return ret;
			}
			[Foundation.Export ("setScanMode:", ArgumentSemantic.Assign)]
			set {
				// GetNonNullHandle throws ArgumentNullException for null, so, unlike Area, the
				// scan mode cannot be set to nil through this setter.
				global::ObjCRuntime.NativeHandle arg0 = value.GetNonNullHandle ("value");
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setScanMode:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setScanMode:"), arg0);
				}
				// When GetNonNullHandle throws, these lines are never reached, and the cache keeps
				// its previous value.
				MarkDirty ();
				__mt_ScanMode_var = value;
			}
		}
		
		/// <summary>
		/// The getter converts the native string with FromHandle, so a nil regex reads as null.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual string ValidationRegex {
			[Foundation.Export ("validationRegex")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("validationRegex")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("validationRegex")));
				}
			}
	
			[Foundation.Export ("setValidationRegex:")]
			set {
				// Unlike Country and PlateText, there is no null check here. The value goes
				// straight to CreateNative, and the result is released after the send.
				var str0 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setValidationRegex:"), str0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setValidationRegex:"), str0);
				}
				CoreFoundation.CFString.ReleaseNative (str0);
			}
		}

		/// <summary>
		/// Same disposal rule as ALLicensePlateResult, here dropping the cached scan mode once the
		/// handle reads zero.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);

			if (Handle == IntPtr.Zero) {
				__mt_ScanMode_var = null;
			}
		}
	} /* class ALMeterConfig */

	/// <summary>
	/// Scan modes as objects: instances come from the static properties or from WithValue, and each
	/// carries a string that can be read through Value.
	/// </summary>
	[Foundation.RegisterAttribute ("ALMeterConfigScanMode", true)]
	public class ALMeterConfigScanMode : Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALMeterConfigScanMode");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[Foundation.Export ("init")]
		public ALMeterConfigScanMode () : base (global::Foundation.NSObjectFlag.Empty)
		{
			// Same IsDirectBinding decision and init send as the other constructors in this
			// namespace.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALMeterConfigScanMode (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALMeterConfigScanMode (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		/// <summary>
		/// Class factory: sends withValue: to the native class with the string and wraps the
		/// result. The temporary native string is released only after the object has been wrapped,
		/// and a nil result comes back as null.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[Foundation.Export ("withValue:")]
		public static ALMeterConfigScanMode WithValue (string value)
		{
			if (value is null)
				throw new global::System.ArgumentNullException (nameof (value));
			var str0 = CoreFoundation.CFString.CreateNative (value);
			var ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, global::ObjCRuntime.Selector.GetHandle ("withValue:"), str0));
			CoreFoundation.CFString.ReleaseNative (str0);
			return ret;
		}
	
		/// <summary>
		/// Each static mode property sends its own class message on every access and wraps the
		/// pointer. Nothing is cached here, so ALMeterConfig's cached field is what keeps a mode
		/// alive while that configuration uses it.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public static ALMeterConfigScanMode AutoAnalogDigitalMeter {
			[Foundation.Export ("autoAnalogDigitalMeter")]
			get {
				var ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("autoAnalogDigitalMeter")));
				return ret;
			}
		}
		
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public static ALMeterConfigScanMode DialMeter {
			[Foundation.Export ("dialMeter")]
			get {
				var ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("dialMeter")));
				return ret;
			}
		}
		
		/// <summary>
		/// The property name copies the selector, underscore included.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public static ALMeterConfigScanMode DigitalMeter2_Experimental {
			[Foundation.Export ("digitalMeter2_Experimental")]
			get {
				var ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("digitalMeter2_Experimental")));
				return ret;
			}
		}
		
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public static ALMeterConfigScanMode MultiFieldDigitalMeter {
			[Foundation.Export ("multiFieldDigitalMeter")]
			get {
				var ret = global::ObjCRuntime.Runtime.GetNSObject<ALMeterConfigScanMode> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("multiFieldDigitalMeter")));
				return ret;
			}
		}
		
		/// <summary>
		/// A read-only string carried by the mode, converted with FromHandle, so a nil value yields
		/// null.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		public virtual string Value {
			[Foundation.Export ("value")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("value")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("value")));
				}
			}
		}
	} /* class ALMeterConfigScanMode */
}
