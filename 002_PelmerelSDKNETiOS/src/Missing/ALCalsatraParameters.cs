/*
 * Exposes the Objective-C class ALCalsatraParameters as a managed type with just its class handle
 * and the two wrapping constructors, so none of its properties or methods is reachable here.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ApiDefinition.6.cs and declared by no file; only the members called.
	[Register ("ALCalsatraParameters", true)]
	public class ALCalsatraParameters : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALCalsatraParameters");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALCalsatraParameters (NSObjectFlag t) : base (t)
		{
			// True only when the runtime type is declared in the binding's own assembly, not in a
			// subclass defined elsewhere.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALCalsatraParameters (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
