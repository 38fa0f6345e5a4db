/*
 * Typed managed handle for native ALDataGroup2 objects, with nothing callable beyond construction;
 * the class handle is resolved once by name and reported through ClassHandle so the runtime ties
 * wrappers to the right native class.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by Pelmerel.SDK.NET.iOS.5.cs and .7 and declared by no file; only the members called.
	[Register ("ALDataGroup2", true)]
	public class ALDataGroup2 : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALDataGroup2");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALDataGroup2 (NSObjectFlag t) : base (t)
		{
			// The flag is set once here and lasts for the object's life: true for this exact type,
			// false for subclasses built in other assemblies.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALDataGroup2 (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
