/*
 * Exposes a native Objective-C view class as a managed UIView subclass. Each constructor, method
 * and property sends an Objective-C message by selector through the Messaging helpers, passing
 * managed objects as native handles and wrapping returned handles with Runtime.GetNSObject. Every
 * instance member checks the IsDirectBinding flag that its constructor set, then sends either to
 * this object's own handle or to its superclass handle. Native errors come back through a by-ref
 * handle that is wrapped as an NSError after the send. The delegate is held both by the native
 * object and in a managed field, and that field is cleared on disposal; static members return
 * appearance proxies.
 */
using System;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// The name ties this managed type to the native class of the same name, and the true argument
	/// marks it as a wrapper of an existing native class rather than a new class to register.
	/// </summary>
	[Register ("ALScanView", true)]
	public class ALScanView : global::UIKit.UIView {
		/// <summary>
		/// Keeps a managed reference to the last delegate read or set, because the native property
		/// holds its delegate only weakly and would not keep the managed peer alive.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		private object __mt_WeakDelegate_var;

		/// <summary>
		/// Returns the class handle looked up once in class_ptr; NSObject uses it to know which
		/// native class to allocate before an init selector is sent.
		/// </summary>
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		// Constructors

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public ALScanView () : base (global::Foundation.NSObjectFlag.Empty)
		{
			// This is true only when the runtime type lives in the same assembly as the Messaging
			// helpers, which means this exact class. A subclass declared in another assembly gets
			// false, so its messages go to SuperHandle and reach the native implementation instead
			// of re-entering its own overrides.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;

			if (IsDirectBinding) {
				// The plain init result becomes this wrapper's native handle; the selector name is
				// passed along so it can be reported if initialization fails.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// The designated initializer for views restored from an archive. coder.Handle is read
		/// directly, so coder must not be null.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("initWithCoder:")]
		public ALScanView (global::Foundation.NSCoder coder) : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;

			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// Lets subclasses chain construction without sending any init message, which leaves them
		/// responsible for initializing the native handle themselves.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALScanView (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, for example when Runtime.GetNSObject meets a
		/// handle that has no managed peer yet.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALScanView (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Builds the view with a plugin and a configuration. The plugin is required, while
		/// scanViewConfig has no null check of its own.
		/// </summary>
		[Export ("initWithFrame:scanViewPlugin:scanViewConfig:error:")]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public ALScanView (global::CoreGraphics.CGRect frame, ALScanViewPluginBase scanViewPlugin, ALScanViewConfig scanViewConfig, out global::Foundation.NSError error) : base (global::Foundation.NSObjectFlag.Empty)
		{
			if (scanViewPlugin is null)
				throw new global::System.ArgumentNullException ("scanViewPlugin");
			var native_scanViewPlugin = scanViewPlugin.GetHandle ();
			var native_scanViewConfig = scanViewConfig.GetHandle ();
			// Starts as a zero handle; it stays zero unless the native initializer writes an error
			// into it.
			global::ObjCRuntime.NativeHandle native_error = global::ObjCRuntime.NativeHandle.Zero;
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;

			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_CGRect_NativeHandle_NativeHandle_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithFrame:scanViewPlugin:scanViewConfig:error:"), frame, native_scanViewPlugin, native_scanViewConfig, ref native_error), "initWithFrame:scanViewPlugin:scanViewConfig:error:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_CGRect_NativeHandle_NativeHandle_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithFrame:scanViewPlugin:scanViewConfig:error:"), frame, native_scanViewPlugin, native_scanViewConfig, ref native_error), "initWithFrame:scanViewPlugin:scanViewConfig:error:");
			}
			// The error is wrapped after either branch has run, so callers must read the out
			// parameter to learn whether the native initializer reported a problem.
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (native_error);
		}

		/// <summary>
		/// Same as the constructor above, but without a configuration argument, so the native side
		/// works without one.
		/// </summary>
		[Export ("initWithFrame:scanViewPlugin:error:")]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public ALScanView (global::CoreGraphics.CGRect frame, ALScanViewPluginBase scanViewPlugin, out global::Foundation.NSError error) : base (global::Foundation.NSObjectFlag.Empty)
		{
			if (scanViewPlugin is null)
				throw new global::System.ArgumentNullException ("scanViewPlugin");
			var native_scanViewPlugin = scanViewPlugin.GetHandle ();
			global::ObjCRuntime.NativeHandle native_error = global::ObjCRuntime.NativeHandle.Zero;
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;

			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_CGRect_NativeHandle_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithFrame:scanViewPlugin:error:"), frame, native_scanViewPlugin, ref native_error), "initWithFrame:scanViewPlugin:error:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_CGRect_NativeHandle_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithFrame:scanViewPlugin:error:"), frame, native_scanViewPlugin, ref native_error), "initWithFrame:scanViewPlugin:error:");
			}
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (native_error);
		}

		// Methods

		[Export ("setScanViewPlugin:error:")]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool SetScanViewPlugin (ALScanViewPluginBase scanViewPlugin, out global::Foundation.NSError error)
		{
			// A null plugin is rejected here before any message is sent, so the native view is
			// never asked to take a nil plugin.
			if (scanViewPlugin is null)
				throw new global::System.ArgumentNullException ("scanViewPlugin");
			var native_scanViewPlugin = scanViewPlugin.GetHandle ();
			global::ObjCRuntime.NativeHandle native_error = global::ObjCRuntime.NativeHandle.Zero;
			bool __ret;
			if (IsDirectBinding) {
				// The native call answers with a boolean, and may also fill in native_error
				// through the by-ref handle.
				__ret = global::ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setScanViewPlugin:error:"), native_scanViewPlugin, ref native_error);
			} else {
				__ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_NativeHandle_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setScanViewPlugin:error:"), native_scanViewPlugin, ref native_error);
			}
			// Callers should read both values: the returned flag says whether the plugin was
			// accepted, and error holds the native reason whenever one was written.
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (native_error);
			return __ret;
		}

		/// <summary>
		/// Sends startCamera with no arguments. Nothing comes back, so any failure is not surfaced
		/// through this call.
		/// </summary>
		[Export ("startCamera")]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void StartCamera ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("startCamera"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("startCamera"));
			}
		}

		/// <summary>
		/// Sends stopCamera; like StartCamera, it returns nothing and reports no outcome to the
		/// caller.
		/// </summary>
		[Export ("stopCamera")]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void StopCamera ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("stopCamera"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("stopCamera"));
			}
		}

		// Properties

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public ALScanViewDelegate Delegate {
			// Read through WeakDelegate with an as-cast, so this yields null both when no delegate
			// is set and when the stored object is not an ALScanViewDelegate.
			get { return WeakDelegate as ALScanViewDelegate; }
			set {
				var v = (NSObject) value;
				if (value is not null && v is null)
					throw new System.ArgumentException ($"The object passed of type {value.GetType ()} does not derive from NSObject");
				// Storing through WeakDelegate updates the native weak property and also the
				// managed field that keeps the delegate alive.
				WeakDelegate = v;
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::CoreGraphics.CGRect FlashButtonFrame {
			[Export ("flashButtonFrame")]
			get {
				global::CoreGraphics.CGRect ret;
				if (IsDirectBinding) {
					// On the ARM64 calling convention a CGRect comes back in registers, so the
					// plain send returns it directly. Every other branch uses the stret variant,
					// which writes the struct through the out parameter instead.
					if (global::ObjCRuntime.Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
					else if (global::System.IntPtr.Size == 8)
						global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (out ret, this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
					else if (global::ObjCRuntime.Runtime.Arch == global::ObjCRuntime.Arch.DEVICE)
						global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (out ret, this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
					else
						global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (out ret, this.Handle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
				} else {
					if (global::ObjCRuntime.Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
					else if (global::System.IntPtr.Size == 8)
						global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (out ret, this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
					else if (global::ObjCRuntime.Runtime.Arch == global::ObjCRuntime.Arch.DEVICE)
						global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (out ret, this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
					else
						global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (out ret, this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("flashButtonFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual ALScanViewConfig ScanViewConfig {
			[Export ("scanViewConfig")]
			get {
				ALScanViewConfig ret;
				if (IsDirectBinding) {
					// GetNSObject reuses an existing managed peer for the returned handle or
					// creates a wrapper, and gives null when the native property is nil.
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALScanViewConfig> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("scanViewConfig")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALScanViewConfig> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("scanViewConfig")));
				}
				return ret;
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual ALScanViewPluginBase ScanViewPlugin {
			[Export ("scanViewPlugin")]
			get {
				ALScanViewPluginBase ret;
				if (IsDirectBinding) {
					// The plugin is read fresh from the native view on each access, so it reflects
					// any change made through SetScanViewPlugin.
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALScanViewPluginBase> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("scanViewPlugin")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<ALScanViewPluginBase> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("scanViewPlugin")));
				}
				return ret;
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string [] SupportedNativeBarcodeFormats {
			[Export ("supportedNativeBarcodeFormats", ArgumentSemantic.Strong)]
			get {
				if (IsDirectBinding) {
					// StringArrayFromHandle converts the returned native array of strings into a
					// managed string array.
					return CFArray.StringArrayFromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("supportedNativeBarcodeFormats")));
				} else {
					return CFArray.StringArrayFromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("supportedNativeBarcodeFormats")));
				}
			}
			[Export ("setSupportedNativeBarcodeFormats:", ArgumentSemantic.Strong)]
			set {
				// A null managed array becomes a null NSArray, whose GetHandle gives a zero
				// handle, so the native property is set to nil.
				var nsa_value = value is null ? null : NSArray.FromStrings (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setSupportedNativeBarcodeFormats:"), nsa_value.GetHandle ());
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setSupportedNativeBarcodeFormats:"), nsa_value.GetHandle ());
				}
				// The temporary NSArray is disposed right after the send. Because the native
				// property has strong semantics, the view keeps its own reference to the array, so
				// this only releases the managed wrapper.
				if (nsa_value is not null)
					nsa_value.Dispose ();
			}
		}

		/// <summary>
		/// The native delegate property is weak, so the native view does not retain it; the managed
		/// field is what keeps the delegate from being collected.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual NSObject WeakDelegate {
			[Export ("delegate", ArgumentSemantic.Weak)]
			get {
				NSObject ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("delegate")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("delegate")));
				}
				// Marks the wrapper as carrying managed state, so the runtime keeps this managed
				// peer, and with it the delegate field, alive alongside the native view.
				this.MarkDirty ();
				// The getter also caches what it read, so a delegate assigned from native code is
				// held as firmly as one set from managed code.
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export ("setDelegate:", ArgumentSemantic.Weak)]
			set {
				// A null value gives a zero handle, which clears the native delegate, and the
				// field below becomes null too.
				var native_value = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDelegate:"), native_value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDelegate:"), native_value);
				}
				this.MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			// The base releases the native object first; the delegate field is dropped only after
			// that has actually left the handle at zero.
			base.Dispose (disposing);

			if (Handle == IntPtr.Zero) {
				__mt_WeakDelegate_var = null;
			}
		}

		// Class members

		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALScanView");

		/// <summary>
		/// Sends appearance to the ALScanView class itself. Proxy settings then apply to every
		/// instance and subclass instance, and each access wraps a new proxy object.
		/// </summary>
		public static ALScanViewAppearance Appearance {
			get {
				return new ALScanViewAppearance (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("appearance")));
			}
		}

		/// <summary>
		/// Sends appearance to T's native class, so settings reach only T and its subclasses, not
		/// plain ALScanView instances.
		/// </summary>
		public static ALScanViewAppearance GetAppearance<T> () where T : ALScanView
		{
			return new ALScanViewAppearance (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (global::ObjCRuntime.Class.GetHandle (typeof (T)), global::ObjCRuntime.Selector.GetHandle ("appearance")));
		}

		/// <summary>
		/// The proxy applies only to views placed inside the given container types, in the order
		/// they are listed.
		/// </summary>
		public static ALScanViewAppearance AppearanceWhenContainedIn (params global::System.Type [] containers)
		{
			return new ALScanViewAppearance (global::UIKit.UIAppearance.GetAppearance (class_ptr, containers));
		}

		/// <summary>
		/// The proxy applies only while a view's trait collection matches traits.
		/// </summary>
		public static ALScanViewAppearance GetAppearance (global::UIKit.UITraitCollection traits)
		{
			return new ALScanViewAppearance (global::UIKit.UIAppearance.GetAppearance (class_ptr, traits));
		}

		/// <summary>
		/// Combines both filters: the trait collection must match and the view must sit inside the
		/// listed containers.
		/// </summary>
		public static ALScanViewAppearance GetAppearance (global::UIKit.UITraitCollection traits, params global::System.Type [] containers)
		{
			return new ALScanViewAppearance (global::UIKit.UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		/// <summary>
		/// Like the traits overload, but scoped to T's class rather than to ALScanView.
		/// </summary>
		public static ALScanViewAppearance GetAppearance<T> (global::UIKit.UITraitCollection traits) where T : ALScanView
		{
			return new ALScanViewAppearance (global::UIKit.UIAppearance.GetAppearance (global::ObjCRuntime.Class.GetHandle (typeof (T)), traits));
		}

		/// <summary>
		/// Applies all three filters at once: T's class, the matching traits and the listed
		/// containers.
		/// </summary>
		public static ALScanViewAppearance GetAppearance<T> (global::UIKit.UITraitCollection traits, params global::System.Type [] containers) where T : ALScanView
		{
			return new ALScanViewAppearance (global::UIKit.UIAppearance.GetAppearance (global::ObjCRuntime.Class.GetHandle (typeof (T)), traits, containers));
		}

		/// <summary>
		/// A typed proxy that adds no members to UIViewAppearance. It exists so the static members
		/// can return an ALScanView-specific type.
		/// </summary>
		public class ALScanViewAppearance : global::UIKit.UIView.UIViewAppearance {
			/// <summary>
			/// Wraps a raw proxy handle; only the static appearance members above create instances.
			/// </summary>
			protected internal ALScanViewAppearance (nint handle) : base (handle)
			{
			}
		}
	}
}
