/*
 * Managed wrapper for native ALScanCompleter objects, exposing nothing beyond construction; both
 * constructors are protected, so instances only come from the runtime wrapping a handle or from a
 * subclass.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ApiDefinition.6.cs and declared by no file; only the members called.
	[Register ("ALScanCompleter", true)]
	public class ALScanCompleter : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanCompleter");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALScanCompleter (NSObjectFlag t) : base (t)
		{
			// Subclasses declared outside the binding assembly get IsDirectBinding false here.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALScanCompleter (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
