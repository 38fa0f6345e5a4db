/*
 * Wraps native ALJapaneseLandingPermissionResult objects as a typed managed class with no readable
 * members; the static handle ties this type to the native class of that name, and the protected
 * constructors leave creation to the runtime or a subclass.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ALPluginResult.g.cs and declared by no file; only the members called.
	[Register ("ALJapaneseLandingPermissionResult", true)]
	public class ALJapaneseLandingPermissionResult : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALJapaneseLandingPermissionResult");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALJapaneseLandingPermissionResult (NSObjectFlag t) : base (t)
		{
			// Marks the instance as direct only when its type comes from the binding assembly.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALJapaneseLandingPermissionResult (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
