/*
 * Typed wrapper for native ALScanPlugin objects with no callable members; ClassHandle returns the
 * class handle found once by name, which ties wrapped native instances to this managed type.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ApiDefinition.5.cs and 004 and declared by no file; only the members called.
	[Register ("ALScanPlugin", true)]
	public class ALScanPlugin : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanPlugin");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALScanPlugin (NSObjectFlag t) : base (t)
		{
			// Sets direct binding only for types declared in the binding assembly.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALScanPlugin (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
