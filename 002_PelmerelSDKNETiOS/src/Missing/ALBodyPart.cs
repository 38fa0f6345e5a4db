using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class for the input in ALBodyPart.cs (left out), which ALAamva.cs uses as a class; only the members called.
	[Register ("ALBodyPart", true)]
	public class ALBodyPart : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALBodyPart");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALBodyPart (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALBodyPart (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
