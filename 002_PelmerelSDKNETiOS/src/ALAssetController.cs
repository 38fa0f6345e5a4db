/*
 * Wraps the native ALAssetController class so managed code can create a controller, drive its
 * asset operations and read its state, with every call forwarded as an Objective-C message. A
 * controller is built from an ALAssetContext, optionally with an ALAssetDelegate, either through
 * the constructors or through SetupAssetUpdateWithContext on an existing instance. The methods and
 * properties keep no managed state, except AssetContext, whose value is cached in a private field
 * and cleared on disposal. Each member picks between a direct send and a send to the superclass,
 * based on IsDirectBinding, which every constructor sets before any message is sent.
 */
using ObjCRuntime;
using CoreFoundation;
using Foundation;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// The true flag marks this as a wrapper of an existing native class named ALAssetController,
	/// not a class the registrar creates.
	/// </summary>
	[Register ("ALAssetController", true)]
	public class ALAssetController : NSObject {
		/// <summary>
		/// The native class handle is looked up once, when the type is initialized. ClassHandle
		/// returns it so the runtime knows which native class this wrapper stands for.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALAssetController");

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// The base call with NSObjectFlag.Empty only builds the managed side. The native object
		/// exists only after InitializeHandle stores the handle returned by init.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALAssetController () : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding is true only when the instance's type is declared in the binding
			// assembly itself. A managed subclass lives in another assembly, so it gets false.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// A managed subclass is registered as its own native class, so sending init to
				// self could land in that subclass's exported override. Sending to the superclass
				// reaches the native implementation directly and avoids that loop. Every member
				// below makes the same choice.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// No native object is created here: a subclass that calls this constructor must set up the
		/// handle itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALAssetController (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, for example one handed back through
		/// Runtime.GetNSObject, so no init message is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALAssetController (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithContext:delegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALAssetController (ALAssetContext context, ALAssetDelegate @delegate) : base (NSObjectFlag.Empty)
		{
			// A null context or delegate throws ArgumentNullException, with the parameter name,
			// before initWithContext:delegate: is sent, so no native object is created for bad
			// arguments.
			var native_context = context.GetNonNullHandle (nameof (context));
			var native_delegate = @delegate.GetNonNullHandle (nameof (@delegate));
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithContext:delegate:"), native_context, native_delegate), "initWithContext:delegate:");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithContext:delegate:"), native_context, native_delegate), "initWithContext:delegate:");
			}
		}

		[Export ("initWithContext:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ALAssetController (ALAssetContext context) : base (NSObjectFlag.Empty)
		{
			// Same as the two-argument constructor but without a delegate: a null context throws
			// before initWithContext: is sent.
			var native_context = context.GetNonNullHandle (nameof (context));
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithContext:"), native_context), "initWithContext:");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithContext:"), native_context), "initWithContext:");
			}
		}

		/// <summary>
		/// This and the other void methods below take no arguments and return nothing; each sends
		/// one selector to the native controller.
		/// </summary>
		[Export ("cancel")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Cancel ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("cancel"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cancel"));
			}
		}

		[Export ("checkForUpdates")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void CheckForUpdates ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("checkForUpdates"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("checkForUpdates"));
			}
		}

		[Export ("createBackup")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void CreateBackup ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("createBackup"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("createBackup"));
			}
		}

		[Export ("deleteBackup")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DeleteBackup ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("deleteBackup"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("deleteBackup"));
			}
		}

		[Export ("deleteLocalAssets")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DeleteLocalAssets ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("deleteLocalAssets"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("deleteLocalAssets"));
			}
		}

		[Export ("resetAssetUpdate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ResetAssetUpdate ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("resetAssetUpdate"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resetAssetUpdate"));
			}
		}

		[Export ("restoreFromBackup")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void RestoreFromBackup ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("restoreFromBackup"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("restoreFromBackup"));
			}
		}

		[Export ("setupAssetUpdateWithContext:delegate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetupAssetUpdateWithContext (ALAssetContext context, ALAssetDelegate? @delegate)
		{
			// The context is required and throws on null. The delegate may be null: GetHandle
			// turns null into a zero handle, so the native side receives nil.
			var native_context = context.GetNonNullHandle (nameof (context));
			var native_delegate = @delegate.GetHandle ();
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setupAssetUpdateWithContext:delegate:"), native_context, native_delegate);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setupAssetUpdateWithContext:delegate:"), native_context, native_delegate);
			}
		}

		[Export ("updateAssets")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateAssets ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("updateAssets"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("updateAssets"));
			}
		}

		/// <summary>
		/// Boolean state is not cached. Every read sends the getter selector again, so the value
		/// can differ between reads.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AreLocalAssetsAvailable {
			[Export ("areLocalAssetsAvailable")]
			get {
				if (IsDirectBinding) {
					return ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("areLocalAssetsAvailable"));
				} else {
					return ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("areLocalAssetsAvailable"));
				}
			}
		}

		/// <summary>
		/// The native property uses assign semantics and does not retain the context. The managed
		/// field keeps the context object reachable for as long as this controller holds it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALAssetContext? AssetContext {
			[Export ("assetContext", ArgumentSemantic.Assign)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALAssetContext ret;
				if (IsDirectBinding) {
					// GetNSObject returns the managed wrapper already tied to the returned handle,
					// or creates one. A nil handle yields null, which is then cached as well.
					ret = Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetContext> (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("assetContext")))!;
				} else {
					ret = Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALAssetContext> (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("assetContext")))!;
				}
				// MarkDirty records that this wrapper now carries managed state (the cached
				// context), so that state stays tied to the native object.
				MarkDirty ();
				__mt_AssetContext_var = ret;
				return ret;
			}
			[Export ("setAssetContext:", ArgumentSemantic.Assign)]
			set {
				// Although the property is declared nullable, assigning null throws
				// ArgumentNullException before setAssetContext: is sent.
				var native_value = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAssetContext:"), native_value);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAssetContext:"), native_value);
				}
				MarkDirty ();
				__mt_AssetContext_var = value;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? AssetID {
			// CFString.FromHandle copies the returned native string into a new managed string on
			// each read. A nil result becomes null.
			[Export ("assetID")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("assetID")));
				} else {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("assetID")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsActive {
			[Export ("isActive")]
			get {
				if (IsDirectBinding) {
					return ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isActive"));
				} else {
					return ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isActive"));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsAssetUpdateCanceled {
			[Export ("isAssetUpdateCanceled")]
			get {
				if (IsDirectBinding) {
					return ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isAssetUpdateCanceled"));
				} else {
					return ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isAssetUpdateCanceled"));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Path {
			[Export ("path")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("path")));
				} else {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("path")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? ProjectID {
			[Export ("projectID")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("projectID")));
				} else {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("projectID")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? ReportingValues {
			[Export ("reportingValues")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("reportingValues")));
				} else {
					return CFString.FromHandle (ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("reportingValues")));
				}
			}
		}

		/// <summary>
		/// Holds the last context read or written through AssetContext. It exists only to keep that
		/// object alive, and no member reads it back.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object? __mt_AssetContext_var;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			// The cached context is dropped only once base disposal has cleared the native handle,
			// so the field lives no longer than the native object.
			if (this.Handle == IntPtr.Zero) {
				__mt_AssetContext_var = default;
			}
		}
	}
}
