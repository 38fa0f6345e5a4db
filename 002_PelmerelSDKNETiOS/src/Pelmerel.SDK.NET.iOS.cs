/*
 * Binds three Objective-C classes as managed NSObject subclasses: an asset update task, a factory
 * that builds such tasks, and a barcode result. Each member forwards to a native selector through
 * the ApiDefinition.Messaging send functions. Each wrapper looks up its native class once and
 * decides at construction whether it is a direct instance of this assembly's type. That choice
 * then routes each native send through objc_msgSend on Handle or objc_msgSendSuper on SuperHandle.
 * Managed arguments become native handles before the send, and native results become wrappers or
 * strings afterwards. The task's delegate is the one piece of shared state: the native side holds
 * it weakly, so the wrapper also keeps a managed reference to it until disposal.
 */
using System;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// Wraps the native ALAssetUpdateTask; the Register name must match the Objective-C class name
	/// so the runtime can pair native instances with this managed type.
	/// </summary>
	[global::Foundation.Register ("ALAssetUpdateTask", true)]
	public class ALAssetUpdateTask : global::Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALAssetUpdateTask");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		object? __mt_WeakAssetUpdateDelegate_var;

		/// <summary>
		/// Default constructor: the base call with NSObjectFlag.Empty creates no native object, so
		/// the body must send init itself and hand the result to InitializeHandle.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public ALAssetUpdateTask () : base (global::Foundation.NSObjectFlag.Empty)
		{
			// True only when the runtime type comes from this binding's assembly, e.g. new
			// ALAssetUpdateTask(); a subclass such as MyTask declared in an application assembly
			// gets false here.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// A direct instance sends init to its own handle; InitializeHandle also receives
				// the selector name so a failed init can be reported by name.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				// A subclass sends to the superclass implementation, so the call reaches the bound
				// native class instead of re-entering methods the subclass exports under the same
				// selector.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Used by subclasses that create the native object themselves; no init is sent here, and
		/// only the binding mode is recorded.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALAssetUpdateTask (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists; Runtime.GetNSObject uses this path when a
		/// native call returns an object that has no managed wrapper yet.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALAssetUpdateTask (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Three-argument initializer: the context and delegate must be non-null, while the
		/// controller factory is passed on without a null check.
		/// </summary>
		[global::Foundation.Export ("initWithAssetContext:assetUpdateDelegate:assetControllerFactory:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public ALAssetUpdateTask (global::Pelmerel.SDK.NET.iOS.ALAssetContext assetContext, global::Pelmerel.SDK.NET.iOS.ALAssetUpdateDelegate assetUpdateDelegate, global::Pelmerel.SDK.NET.iOS.ALAssetControllerFactory assetControllerFactory) : base (global::Foundation.NSObjectFlag.Empty)
		{
			// The null checks run before any native handle is read or any message is sent, so a
			// bad argument leaves no half-initialized native object.
			if (assetContext is null)
				throw new global::System.ArgumentNullException ("assetContext");
			if (assetUpdateDelegate is null)
				throw new global::System.ArgumentNullException ("assetUpdateDelegate");
			// Handles are taken up front so both dispatch branches pass the same three native
			// pointers in the selector's argument order.
			var nativeassetContext = assetContext.GetHandle ();
			var nativeassetUpdateDelegate = assetUpdateDelegate.GetHandle ();
			var nativeassetControllerFactory = assetControllerFactory.GetHandle ();
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithAssetContext:assetUpdateDelegate:assetControllerFactory:"), nativeassetContext, nativeassetUpdateDelegate, nativeassetControllerFactory), "initWithAssetContext:assetUpdateDelegate:assetControllerFactory:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithAssetContext:assetUpdateDelegate:assetControllerFactory:"), nativeassetContext, nativeassetUpdateDelegate, nativeassetControllerFactory), "initWithAssetContext:assetUpdateDelegate:assetControllerFactory:");
			}
		}

		/// <summary>
		/// Same flow as the three-argument constructor, but it uses the shorter selector that takes
		/// no controller factory.
		/// </summary>
		[global::Foundation.Export ("initWithAssetContext:assetUpdateDelegate:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public ALAssetUpdateTask (global::Pelmerel.SDK.NET.iOS.ALAssetContext assetContext, global::Pelmerel.SDK.NET.iOS.ALAssetUpdateDelegate assetUpdateDelegate) : base (global::Foundation.NSObjectFlag.Empty)
		{
			if (assetContext is null)
				throw new global::System.ArgumentNullException ("assetContext");
			if (assetUpdateDelegate is null)
				throw new global::System.ArgumentNullException ("assetUpdateDelegate");
			var nativeassetContext = assetContext.GetHandle ();
			var nativeassetUpdateDelegate = assetUpdateDelegate.GetHandle ();
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithAssetContext:assetUpdateDelegate:"), nativeassetContext, nativeassetUpdateDelegate), "initWithAssetContext:assetUpdateDelegate:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithAssetContext:assetUpdateDelegate:"), nativeassetContext, nativeassetUpdateDelegate), "initWithAssetContext:assetUpdateDelegate:");
			}
		}

		/// <summary>
		/// Forwards cancel to the native task; like the other void calls, it returns nothing and
		/// reports no outcome to managed code.
		/// </summary>
		[global::Foundation.Export ("cancel")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void Cancel ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("cancel"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("cancel"));
			}
		}

		/// <summary>
		/// The flag is passed to the native checkForUpdates: selector unchanged; what true triggers
		/// (such as a download when assets are outdated) is decided on the native side.
		/// </summary>
		[global::Foundation.Export ("checkForUpdates:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void CheckForUpdates (bool downloadIfOutdated)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("checkForUpdates:"), downloadIfOutdated);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("checkForUpdates:"), downloadIfOutdated);
			}
		}

		/// <summary>
		/// Sends downloadAssets with no arguments; progress or results are not returned here, so
		/// any reporting must come through the update delegate.
		/// </summary>
		[global::Foundation.Export ("downloadAssets")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void DownloadAssets ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("downloadAssets"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("downloadAssets"));
			}
		}

		/// <summary>
		/// Sends removeDownloads; after this call, HasLocalAssets reflects whatever state the
		/// native side holds.
		/// </summary>
		[global::Foundation.Export ("removeDownloads")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void RemoveDownloads ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("removeDownloads"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("removeDownloads"));
			}
		}

		/// <summary>
		/// Getter: Runtime.GetNSObject reuses the managed wrapper already tied to the returned
		/// handle, or builds one through the handle constructor.
		/// </summary>
		[global::Foundation.Export ("assetContext", ArgumentSemantic.Retain)]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALAssetContext AssetContext {
			get {
				global::Pelmerel.SDK.NET.iOS.ALAssetContext ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetContext> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetContext")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetContext> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("assetContext")));
				}
				return ret;
			}
			set {
				// Only this setter rejects null up front; the AssetControllerFactory setter below
				// sends whatever handle GetHandle gives.
				if (value is null)
					throw new global::System.ArgumentNullException ("value");
				var nativevalue = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAssetContext:"), nativevalue);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAssetContext:"), nativevalue);
				}
			}
		}

		/// <summary>
		/// Read-only: there is no setter selector, so the controller can only come from the native
		/// task, for example one built from the factory passed to the constructor.
		/// </summary>
		[global::Foundation.Export ("assetController", ArgumentSemantic.Retain)]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALAssetController AssetController {
			get {
				global::Pelmerel.SDK.NET.iOS.ALAssetController ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetController> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetController")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetController> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("assetController")));
				}
				return ret;
			}
		}

		[global::Foundation.Export ("assetControllerFactory", ArgumentSemantic.Retain)]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALAssetControllerFactory AssetControllerFactory {
			get {
				global::Pelmerel.SDK.NET.iOS.ALAssetControllerFactory ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetControllerFactory> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetControllerFactory")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetControllerFactory> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("assetControllerFactory")));
				}
				return ret;
			}
			set {
				// There is no null check before GetHandle, unlike the AssetContext setter above.
				var nativevalue = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAssetControllerFactory:"), nativevalue);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAssetControllerFactory:"), nativevalue);
				}
			}
		}

		/// <summary>
		/// Typed view over WeakAssetUpdateDelegate; it has no selector of its own, and both of its
		/// accessors go through the weak property.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public global::Pelmerel.SDK.NET.iOS.ALAssetUpdateDelegate AssetUpdateDelegate {
			get {
				// The as cast yields null when the native delegate's wrapper is some other
				// NSObject type, rather than throwing.
				return WeakAssetUpdateDelegate as global::Pelmerel.SDK.NET.iOS.ALAssetUpdateDelegate;
			}
			set {
				// Null passes through and clears the delegate; a non-null value that is not an
				// NSObject cannot supply a native handle, so it is rejected on the next line.
				var objectValue = value as global::Foundation.NSObject;
				if (value is not null && objectValue is null)
					throw new global::System.ArgumentException ("The object passed of type " + value.GetType ()?.ToString () + " does not derive from NSObject");
				WeakAssetUpdateDelegate = objectValue;
			}
		}

		[global::Foundation.Export ("hasLocalAssets")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool HasLocalAssets {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("hasLocalAssets"));
				} else {
					return global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("hasLocalAssets"));
				}
			}
		}

		[global::Foundation.Export ("id")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Id {
			get {
				if (IsDirectBinding) {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("id")));
				} else {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("id")));
				}
			}
		}

		/// <summary>
		/// Native weak property: setting it does not retain the object natively, which is why the
		/// getter and setter also store the value in the managed field.
		/// </summary>
		[global::Foundation.Export ("assetUpdateDelegate", ArgumentSemantic.Weak)]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Foundation.NSObject? WeakAssetUpdateDelegate {
			get {
				global::Foundation.NSObject? ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateDelegate")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("assetUpdateDelegate")));
				}
				// MarkDirty flags this wrapper as holding managed state, so the runtime keeps it,
				// and the cached delegate with it, instead of discarding and later recreating it.
				MarkDirty ();
				// Caching what the getter read keeps a delegate wrapper that the native side
				// handed back alive as long as this task wrapper.
				__mt_WeakAssetUpdateDelegate_var = ret;
				return ret;
			}
			set {
				if (IsDirectBinding) {
					// The handle is taken inline from value, so setting null sends a null handle
					// and, after the cache update below, clears the managed reference too.
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAssetUpdateDelegate:"), value.GetHandle ());
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAssetUpdateDelegate:"), value.GetHandle ());
				}
				MarkDirty ();
				// The value is stored after the native send, so the field mirrors what was last
				// passed to setAssetUpdateDelegate:.
				__mt_WeakAssetUpdateDelegate_var = value;
			}
		}

		/// <summary>
		/// Drops the cached delegate once the native object is gone, so a disposed task no longer
		/// keeps its delegate reachable.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			// Base disposal runs first; the cache is cleared only if that left Handle at zero, so
			// a wrapper whose native object is still live keeps its delegate.
			if (Handle == IntPtr.Zero) {
				__mt_WeakAssetUpdateDelegate_var = null;
			}
		}
	}
	/// <summary>
	/// Wraps the native factory class; its only native method builds ALAssetUpdateTask instances
	/// and returns them as managed wrappers.
	/// </summary>
	[global::Foundation.Register ("ALAssetUpdateTaskFactory", true)]
	public class ALAssetUpdateTaskFactory : global::Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALAssetUpdateTaskFactory");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Default constructor: as with the task, the native object is created by sending init
		/// after a base call that allocates nothing.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public ALAssetUpdateTaskFactory () : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALAssetUpdateTaskFactory (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALAssetUpdateTaskFactory (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Takes the same two required arguments as the two-argument task constructor, but the
		/// native factory creates and initializes the task.
		/// </summary>
		[global::Foundation.Export ("makeAssetUpdateTaskWithAssetContext:assetUpdateDelegate:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALAssetUpdateTask MakeAssetUpdateTaskWithAssetContext (global::Pelmerel.SDK.NET.iOS.ALAssetContext assetContext, global::Pelmerel.SDK.NET.iOS.ALAssetUpdateDelegate assetUpdateDelegate)
		{
			if (assetContext is null)
				throw new global::System.ArgumentNullException ("assetContext");
			if (assetUpdateDelegate is null)
				throw new global::System.ArgumentNullException ("assetUpdateDelegate");
			var nativeassetContext = assetContext.GetHandle ();
			var nativeassetUpdateDelegate = assetUpdateDelegate.GetHandle ();
			// The binding mode was fixed at construction, so a subclass of the factory still
			// reaches the native factory method through the superclass send.
			if (IsDirectBinding) {
				// The returned handle is wrapped, or matched to an existing wrapper, as
				// ALAssetUpdateTask; the trailing ! only silences the nullable warning and adds no
				// runtime check.
				return global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetUpdateTask> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("makeAssetUpdateTaskWithAssetContext:assetUpdateDelegate:"), nativeassetContext, nativeassetUpdateDelegate))!;
			} else {
				return global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetUpdateTask> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("makeAssetUpdateTaskWithAssetContext:assetUpdateDelegate:"), nativeassetContext, nativeassetUpdateDelegate))!;
			}
		}
	}
	/// <summary>
	/// Wraps the native barcode result: an AAMVA sub-object, string fields and a coordinate array,
	/// each read and written through its own selector.
	/// </summary>
	[global::Foundation.Register ("ALBarcode", true)]
	public class ALBarcode : global::Foundation.NSObject {
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALBarcode");
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public ALBarcode () : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALBarcode (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALBarcode (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Retain semantics: the native barcode keeps the assigned AAMVA object alive, so the
		/// managed side holds no extra reference to it.
		/// </summary>
		[global::Foundation.Export ("aamva", ArgumentSemantic.Retain)]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALAamva Aamva {
			get {
				global::Pelmerel.SDK.NET.iOS.ALAamva ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAamva> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("aamva")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAamva> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("aamva")));
				}
				return ret;
			}
			set {
				// No null check precedes GetHandle here, unlike the Format and Value setters.
				var nativevalue = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setAamva:"), nativevalue);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setAamva:"), nativevalue);
				}
			}
		}

		/// <summary>
		/// Getter converts the returned native string to a managed string with CFString.FromHandle
		/// on each read; nothing is cached.
		/// </summary>
		[global::Foundation.Export ("base64Value")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Base64Value {
			get {
				if (IsDirectBinding) {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("base64Value")));
				} else {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("base64Value")));
				}
			}

			set {
				// A native string is created for the call and released after the send on the next
				// lines; the native setter must keep its own reference if it needs the value
				// longer.
				var arg_ptr = global::CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setBase64Value:"), arg_ptr);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setBase64Value:"), arg_ptr);
				}
				// Release comes after the send, so the temporary native string stays valid for the
				// whole call.
				global::CoreFoundation.CFString.ReleaseNative (arg_ptr);
			}
		}

		/// <summary>
		/// Copy semantics: the native side stores its own copy of the array, so later changes to a
		/// managed array passed in do not reach the barcode.
		/// </summary>
		[global::Foundation.Export ("coordinates", ArgumentSemantic.Copy)]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Foundation.NSNumber? []? Coordinates {
			get {
				global::Foundation.NSNumber? []? arr;
				if (IsDirectBinding) {
					// Each read builds a fresh NSNumber array from the returned native array, so
					// two reads do not share one managed array instance.
					arr = global::CoreFoundation.CFArray.ArrayFromHandle<global::Foundation.NSNumber> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("coordinates")));
				} else {
					arr = global::CoreFoundation.CFArray.ArrayFromHandle<global::Foundation.NSNumber> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("coordinates")));
				}
				return arr;
			}
			set {
				// Builds a temporary native NSArray; for example, two NSNumber items give an
				// NSArray of count 2, while null skips the array and sends a null handle to clear
				// the coordinates.
				var nsa_value = value is null ? null : global::Foundation.NSArray.FromNSObjects<global::Foundation.NSNumber> ((global::Foundation.NSNumber [])value);
				if (IsDirectBinding) {
					// GetHandle is called on the possibly null temporary array; a null value
					// therefore arrives natively as a null handle.
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setCoordinates:"), nsa_value.GetHandle ());
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setCoordinates:"), nsa_value.GetHandle ());
				}
				// The temporary array is disposed once the native setter has copied it; the null
				// check covers the case where no array was built.
				if (nsa_value is not null)
					nsa_value.Dispose ();
			}
		}

		/// <summary>
		/// Unlike Base64Value, this setter rejects null before creating the native string.
		/// </summary>
		[global::Foundation.Export ("format")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Format {
			get {
				if (IsDirectBinding) {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("format")));
				} else {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("format")));
				}
			}

			set {
				// Throws before any native string is created, so a rejected call allocates and
				// releases nothing.
				if (value is null)
					throw new global::System.ArgumentNullException ("value");
				var arg_ptr = global::CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setFormat:"), arg_ptr);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setFormat:"), arg_ptr);
				}
				global::CoreFoundation.CFString.ReleaseNative (arg_ptr);
			}
		}

		/// <summary>
		/// Same string round trip as Format: null is rejected, a temporary native string is sent to
		/// setValue:, then released.
		/// </summary>
		[global::Foundation.Export ("value")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Value {
			get {
				if (IsDirectBinding) {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("value")));
				} else {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("value")));
				}
			}

			set {
				if (value is null)
					throw new global::System.ArgumentNullException ("value");
				var arg_ptr = global::CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setValue:"), arg_ptr);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setValue:"), arg_ptr);
				}
				global::CoreFoundation.CFString.ReleaseNative (arg_ptr);
			}
		}
	}
}
