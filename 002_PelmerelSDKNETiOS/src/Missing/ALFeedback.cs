/*
 * Wraps native ALFeedback objects so they can be passed as typed arguments or results; it exposes
 * no members, only the class lookup and the constructors that the runtime uses.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ApiDefinition.6.cs and declared by no file; only the members called.
	[Register ("ALFeedback", true)]
	public class ALFeedback : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALFeedback");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALFeedback (NSObjectFlag t) : base (t)
		{
			// IsDirectBinding is true only when the runtime type is declared in the binding
			// assembly itself.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALFeedback (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
