/*
 * Wraps native ALScanViewPlugin objects as a subclass of ALScanViewPluginBase, so it inherits
 * StartWithError and Stop, while ClassHandle reports its own native class.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class for the ALScanViewPlugin input of ApiDefinition.5.cs (left out); only the members called.
	[Register ("ALScanViewPlugin", true)]
	public class ALScanViewPlugin : ALScanViewPluginBase {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALScanViewPlugin");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALScanViewPlugin (NSObjectFlag t) : base (t)
		{
			// Reassigns the flag after the base constructor has already set it by the same
			// assembly check.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALScanViewPlugin (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
