/*
 * Binds a native Objective-C composite scan plugin to C#, where each constructor, method and
 * property forwards to one native selector and converts handles, strings, arrays and errors into
 * managed objects. A composite is built in one of two ways: from a JSON dictionary, or from an ID,
 * a processing mode and an array of child plugins. It is then driven with StartWithError and Stop,
 * while the getters read its native state. Results and errors come back through a delegate object,
 * set either as the weakly held WeakDelegate or as the typed Delegate. The
 * ALViewPluginCompositeDelegate model class and its extension methods describe that delegate's two
 * callbacks.
 */
using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {

	/// <summary>
	/// The true flag maps this type onto the existing native class of the same name, so native
	/// objects of that class surface as instances of this type.
	/// </summary>
	[Register ("ALViewPluginComposite", true)]
	public unsafe class ALViewPluginComposite : ALScanViewPluginBase {
		/// <summary>
		/// The native class pointer is looked up once by name, and ClassHandle returns it so the
		/// runtime knows which Objective-C class backs this type.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALViewPluginComposite");

		/// <summary>
		/// Holds a managed reference to the current delegate. The native delegate property is weak,
		/// so without this field nothing on the managed side would keep the delegate alive while
		/// the composite uses it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object __mt_WeakDelegate_var;

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALViewPluginComposite () : base (NSObjectFlag.Empty)
		{
			// This is true only when the object's runtime type is defined in the binding's own
			// assembly. A subclass defined elsewhere gets false, so init goes to the superclass
			// implementation through objc_msgSendSuper instead of re-entering the subclass's own
			// overrides.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass skip native initialization here and call InitializeHandle itself later.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALViewPluginComposite (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an already existing native object, so no init message is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALViewPluginComposite (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithJSONDictionary:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALViewPluginComposite (NSDictionary JSONDictionary, out NSError error) : base (NSObjectFlag.Empty)
		{
			// A null dictionary throws ArgumentNullException, naming JSONDictionary, before any
			// native call is made.
			var JSONDictionary_handle = JSONDictionary.GetNonNullHandle (nameof (JSONDictionary));
			// Starts at zero, so if the native initializer writes no NSError the out parameter
			// ends up null.
			NativeHandle error_ptr = NativeHandle.Zero;

			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDictionary_handle, ref error_ptr), "initWithJSONDictionary:error:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithJSONDictionary:error:"), JSONDictionary_handle, ref error_ptr), "initWithJSONDictionary:error:");
			}
			// The error is set after the native call has returned, and it is null when error_ptr
			// stayed zero.
			error = Runtime.GetNSObject<NSError> (error_ptr);
		}

		[Export ("initWithID:mode:children:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe ALViewPluginComposite (string ID, ALCompositeProcessingMode mode, ALScanViewPluginBase [] children, out NSError error) : base (NSObjectFlag.Empty)
		{
			// Both null checks run before any native string or array is created, so a throw here
			// leaks nothing.
			if (ID is null)
				throw new ArgumentNullException ("ID");
			if (children is null)
				throw new ArgumentNullException ("children");
			NativeHandle error_ptr = NativeHandle.Zero;
			// The native copies of the ID and the children array exist only for this call.
			var ID_handle = CoreFoundation.CFString.CreateNative (ID);
			var children_handle = NSArray.FromNSObjects (children);

			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The mode is widened through ulong to nuint to match the enum's native unsigned
				// size, so NAndOne is passed as 1.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_UIntPtr_NativeHandle_ref_NativeHandle (this.Handle, Selector.GetHandle ("initWithID:mode:children:error:"), ID_handle, (nuint) (ulong) mode, children_handle.Handle, ref error_ptr), "initWithID:mode:children:error:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_UIntPtr_NativeHandle_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithID:mode:children:error:"), ID_handle, (nuint) (ulong) mode, children_handle.Handle, ref error_ptr), "initWithID:mode:children:error:");
			}
			// The temporary string and array are released only after InitializeHandle has
			// returned, because the native initializer reads them during the call.
			CoreFoundation.CFString.ReleaseNative (ID_handle);
			children_handle.Dispose ();
			error = Runtime.GetNSObject<NSError> (error_ptr);
		}

		/// <summary>
		/// Finds a plugin by its ID through the native pluginWithID: selector. A null ID throws
		/// before the native string is created, and that string is released once the result has
		/// been wrapped.
		/// </summary>
		[Export ("pluginWithID:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALScanViewPluginBase PluginWithID (string pluginID)
		{
			if (pluginID is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (pluginID));

			var pluginID_handle = CoreFoundation.CFString.CreateNative (pluginID);
			ALScanViewPluginBase __ret;
			if (IsDirectBinding) {
				__ret = Runtime.GetNSObject<ALScanViewPluginBase> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("pluginWithID:"), pluginID_handle));
			} else {
				__ret = Runtime.GetNSObject<ALScanViewPluginBase> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("pluginWithID:"), pluginID_handle));
			}
			CoreFoundation.CFString.ReleaseNative (pluginID_handle);
			return __ret;
		}

		/// <summary>
		/// The returned bool and the error are separate outputs of the native call, and this
		/// wrapper does not tie one to the other, so callers should check both.
		/// </summary>
		[Export ("startWithError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool StartWithError (out NSError error)
		{
			NativeHandle error_ptr = NativeHandle.Zero;

			bool __ret;
			if (IsDirectBinding) {
				__ret = global::ApiDefinition.Messaging.bool_objc_msgSend_ref_NativeHandle (this.Handle, Selector.GetHandle ("startWithError:"), ref error_ptr);
			} else {
				__ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_ref_NativeHandle (this.SuperHandle, Selector.GetHandle ("startWithError:"), ref error_ptr);
			}
			error = Runtime.GetNSObject<NSError> (error_ptr);
			return __ret;
		}

		/// <summary>
		/// Sends stop with no arguments and no result, so any failure here is not reported back.
		/// </summary>
		[Export ("stop")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Stop ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("stop"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("stop"));
			}
		}

		/// <summary>
		/// Typed as ALScanViewPlugin, unlike the base type that Children uses. GetNSObject gives
		/// null when the native getter returns nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALScanViewPlugin ActiveChild {
			[Export ("activeChild")]
			get {
				ALScanViewPlugin __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<ALScanViewPlugin> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("activeChild")));
				} else {
					__ret = Runtime.GetNSObject<ALScanViewPlugin> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("activeChild")));
				}
				return __ret;
			}
		}

		/// <summary>
		/// Each read copies the native array into a new managed array, so changes to the returned
		/// array do not reach the composite.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALScanViewPluginBase [] Children {
			[Export ("children")]
			get {
				ALScanViewPluginBase [] __ret;
				if (IsDirectBinding) {
					__ret = CoreFoundation.CFArray.ArrayFromHandle<ALScanViewPluginBase> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("children")));
				} else {
					__ret = CoreFoundation.CFArray.ArrayFromHandle<ALScanViewPluginBase> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("children")));
				}
				return __ret;
			}
		}

		/// <summary>
		/// A typed view over WeakDelegate. Reading returns null when the current delegate is not an
		/// ALViewPluginCompositeDelegate. Assigning rejects any object that does not derive from
		/// NSObject, and assigning null clears the delegate.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALViewPluginCompositeDelegate Delegate {
			get {
				return WeakDelegate as ALViewPluginCompositeDelegate;
			}
			set {
				var nsobjValue = value as NSObject;
				if (value is not null && nsobjValue is null)
					throw new ArgumentException ("The object passed of type " + value.GetType ()?.ToString () + " does not derive from NSObject");

				WeakDelegate = nsobjValue;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsStarted {
			[Export ("isStarted")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isStarted"));
				} else {
					return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isStarted"));
				}
			}
		}

		/// <summary>
		/// Each read wraps whatever dictionary the native getter returns at that moment.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary JSONDictionary {
			[Export ("JSONDictionary")]
			get {
				NSDictionary __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSDictionary> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("JSONDictionary")));
				} else {
					__ret = Runtime.GetNSObject<NSDictionary> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("JSONDictionary")));
				}
				return __ret;
			}
		}

		/// <summary>
		/// Keys are NSString values, and each maps to an ALScanViewPluginConfig.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, ALScanViewPluginConfig> PluginConfigs {
			[Export ("pluginConfigs")]
			get {
				NSDictionary<NSString, ALScanViewPluginConfig> __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSDictionary<NSString, ALScanViewPluginConfig>> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("pluginConfigs")));
				} else {
					__ret = Runtime.GetNSObject<NSDictionary<NSString, ALScanViewPluginConfig>> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("pluginConfigs")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string PluginID {
			[Export ("pluginID")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("pluginID")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("pluginID")));
				}
			}
		}

		/// <summary>
		/// The native unsigned value is cast straight to the enum, so a number outside the declared
		/// members would pass through unchanged.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALCompositeProcessingMode ProcessingMode {
			[Export ("processingMode")]
			get {
				ALCompositeProcessingMode __ret;
				if (IsDirectBinding) {
					__ret = (ALCompositeProcessingMode) global::ApiDefinition.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("processingMode"));
				} else {
					__ret = (ALCompositeProcessingMode) global::ApiDefinition.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("processingMode"));
				}
				return __ret;
			}
		}

		/// <summary>
		/// Both the getter and the setter store the value in __mt_WeakDelegate_var, so the last
		/// delegate seen by managed code stays referenced. MarkDirty flags this object as holding
		/// managed state that the runtime keeps with it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject WeakDelegate {
			[Export ("delegate", ArgumentSemantic.Weak)]
			get {
				NSObject __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("delegate")));
				} else {
					__ret = Runtime.GetNSObject (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("delegate")));
				}
				MarkDirty ();
				__mt_WeakDelegate_var = __ret;
				return __ret;
			}
			[Export ("setDelegate:", ArgumentSemantic.Weak)]
			set {
				// A null value yields a zero handle, which clears the native delegate.
				NativeHandle valueValue = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDelegate:"), valueValue);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDelegate:"), valueValue);
				}
				MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}

		/// <summary>
		/// The delegate reference is dropped only once the base dispose has cleared the native
		/// handle, so an object that is still live keeps its delegate.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_WeakDelegate_var = null;
			}
		}
	}

	/// <summary>
	/// These extensions let code that holds only the interface send the two callbacks directly to
	/// the native object's Handle. Both arguments must be non-null, or ArgumentNullException is
	/// thrown before the message is sent.
	/// </summary>
	public unsafe static class ALViewPluginCompositeDelegate_Extensions {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void AllResultsReceived (this IALViewPluginCompositeDelegate This, ALViewPluginComposite viewPluginComposite, ALScanResult[] scanResults)
		{
			if (viewPluginComposite is null)
				throw new ArgumentNullException ("viewPluginComposite");
			var viewPluginComposite_handle = viewPluginComposite.GetNonNullHandle ("viewPluginComposite");

			if (scanResults is null)
				throw new ArgumentNullException ("scanResults");
			// The temporary NSArray lives only for the send and is disposed right after it.
			var scanResults_handle = NSArray.FromNSObjects (scanResults);
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("viewPluginComposite:allResultsReceived:"), viewPluginComposite_handle, scanResults_handle.Handle);
			scanResults_handle.Dispose ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void ErrorFound (this IALViewPluginCompositeDelegate This, ALViewPluginComposite viewPluginComposite, NSError error)
		{
			if (viewPluginComposite is null)
				throw new ArgumentNullException ("viewPluginComposite");
			var viewPluginComposite_handle = viewPluginComposite.GetNonNullHandle ("viewPluginComposite");

			if (error is null)
				throw new ArgumentNullException ("error");
			var error_handle = error.GetNonNullHandle ("error");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("viewPluginComposite:errorFound:"), viewPluginComposite_handle, error_handle);
		}
	}

	/// <summary>
	/// Presents a native object that conforms to the protocol as IALViewPluginCompositeDelegate.
	/// The conditional Preserve keeps this constructor whenever the type itself is kept.
	/// </summary>
	internal sealed unsafe class ALViewPluginCompositeDelegateWrapper : BaseWrapper, IALViewPluginCompositeDelegate {
		[Preserve (Conditional = true)]
		public ALViewPluginCompositeDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) {}
	}

	/// <summary>
	/// The false flag registers a new Objective-C class for this managed type. Model and Protocol
	/// mark it as the class that subclasses override to receive the protocol's callbacks.
	/// </summary>
	[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALViewPluginCompositeDelegate", false)]
	[Model]
	[Protocol]
	public unsafe class ALViewPluginCompositeDelegate : NSObject, IALViewPluginCompositeDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALViewPluginCompositeDelegate () : base (NSObjectFlag.Empty)
		{
			// This is always false, because this model class defines its own native class, so init
			// always goes to the superclass implementation.
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALViewPluginCompositeDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALViewPluginCompositeDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		/// <summary>
		/// Subclasses override this to receive the scan results, and calling base throws, so an
		/// override must not chain to it.
		/// </summary>
		[Export ("viewPluginComposite:allResultsReceived:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AllResultsReceived (ALViewPluginComposite viewPluginComposite, ALScanResult [] scanResults)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// This throws if called as base, just like AllResultsReceived, so an override handles the
		/// error entirely on its own.
		/// </summary>
		[Export ("viewPluginComposite:errorFound:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ErrorFound (ALViewPluginComposite viewPluginComposite, NSError error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
