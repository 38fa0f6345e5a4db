/*
 * Wraps native ALCropRect objects: the static class handle is looked up by name once, and
 * ClassHandle returns it so the runtime pairs this managed type with that native class.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ALPluginResult.g.cs and declared by no file; only the members called.
	[Register ("ALCropRect", true)]
	public class ALCropRect : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALCropRect");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALCropRect (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALCropRect (NativeHandle handle) : base (handle)
		{
			// Adopts a handle to a native object that already exists; no init message is sent
			// here.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
