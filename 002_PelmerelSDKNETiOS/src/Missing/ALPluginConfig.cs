/*
 * Wraps native ALPluginConfig objects so they can be handed between managed and native calls as a
 * typed value; it has no settings of its own to read or write, only the class lookup and the
 * runtime's constructors.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ALScanViewPluginConfig.cs and ApiDefinition.4.cs and declared by no file; only the members called.
	[Register ("ALPluginConfig", true)]
	public class ALPluginConfig : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALPluginConfig");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALPluginConfig (NSObjectFlag t) : base (t)
		{
			// The assembly comparison decides whether later calls send to Handle directly or go
			// through SuperHandle.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALPluginConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
