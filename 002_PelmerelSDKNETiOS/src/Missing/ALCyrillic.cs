/*
 * Empty managed wrapper for native ALCyrillic objects: both constructors are protected, so only
 * the runtime or a subclass can create instances and managed code can't allocate one directly.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ApiDefinitions.ALTextValidation.cs and declared by no file; only the members called.
	[Register ("ALCyrillic", true)]
	public class ALCyrillic : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALCyrillic");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALCyrillic (NSObjectFlag t) : base (t)
		{
			// This path is for subclasses that create the native side themselves; the assembly
			// check marks subclasses from other assemblies as indirect.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALCyrillic (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
