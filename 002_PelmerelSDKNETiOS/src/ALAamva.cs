/*
 * Exposes a native protocol with two strong, nullable properties, a body part and a version
 * number, to .NET in three ways. The empty IALAamva interface carries the protocol name, and the
 * extension methods read or write each property by sending the getter or setter selector straight
 * to the handle of any object that implements it. ALAamvaWrapper is the type the runtime builds,
 * as the WrapperType setting names it, when a native object has to be seen as IALAamva without a
 * managed class of its own. ALAamva is the model base that a managed subclass derives from to
 * implement the protocol by overriding its properties.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

using Pelmerel.SDK.NET.iOS;
namespace Pelmerel.SDK.NET.iOS {
	[Protocol (Name = "ApiDefinition__Pelmerel_SDK_NET_iOS_ALAamva", WrapperType = typeof (ALAamvaWrapper))]
	public partial interface IALAamva : INativeObject, IDisposable {
	}

	public static class ALAamva_Extensions {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static ALBodyPart GetBodyPart (this IALAamva This)
		{
			// Sends the bodyPart getter to the object's handle and maps the returned handle to a
			// managed ALBodyPart; a nil handle comes back as null.
			return global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALBodyPart> (ApiDefinition.Messaging.NativeHandle_objc_msgSend ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("bodyPart")));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetBodyPart (this IALAamva This, ALBodyPart value)
		{
			// GetHandle gives a zero handle for a null value, so passing null clears the native
			// property.
			var arg0 = value.GetHandle ();

			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("setBodyPart:"), arg0);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSNumber GetAamvaVersion (this IALAamva This)
		{
			// Same path as GetBodyPart, with the returned handle wrapped as an NSNumber.
			return global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber> (ApiDefinition.Messaging.NativeHandle_objc_msgSend ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("aamvaVersion")));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetAamvaVersion (this IALAamva This, NSNumber value)
		{
			var arg0 = value.GetHandle ();

			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("setAamvaVersion:"), arg0);
		}
	}

	internal sealed class ALAamvaWrapper : BaseWrapper, IALAamva {
		/// <summary>
		/// Kept whenever the wrapper type is kept, so the runtime can build it from a handle and an
		/// ownership flag.
		/// </summary>
		[Preserve (Conditional = true)]
		public ALAamvaWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}
	}

	[Protocol]
	[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALAamva", false)]
	[Model]
	public class ALAamva : NSObject, IALAamva {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALAamva () : base (NSObjectFlag.Empty)
		{
			// Model objects always message the superclass, so every native call from this type
			// goes through SuperHandle.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALAamva (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALAamva (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @property (nonatomic, strong) NSNumber * _Nullable aamvaVersion;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber AamvaVersion {
			[Export ("aamvaVersion", ArgumentSemantic.Strong)]
			get {
				// The base accessor has no implementation: a subclass must override this property,
				// or any read or write through the base throws.
				throw new ModelNotImplementedException ();
			}
			[Export ("setAamvaVersion:", ArgumentSemantic.Strong)]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		// @property (nonatomic, strong) ALBodyPart * _Nullable bodyPart;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual ALBodyPart BodyPart {
			[Export ("bodyPart", ArgumentSemantic.Strong)]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setBodyPart:", ArgumentSemantic.Strong)]
			set {
				throw new ModelNotImplementedException ();
			}
		}
	}
}
