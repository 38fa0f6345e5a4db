using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by Pelmerel.SDK.NET.iOS.cs (its inputs, ALAssetUpdateDelegate.cs and .7, are left out) and declared by no file; only the members called.
	[Register ("ALAssetUpdateDelegate", true)]
	public class ALAssetUpdateDelegate : NSObject, IALAssetUpdateDelegate {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALAssetUpdateDelegate");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALAssetUpdateDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALAssetUpdateDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
