using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class for the input in ApiDefinition.3.cs (left out), which PelmerelSDK.cs uses as a class; only the members called.
	[Register ("ALCacheConfig", true)]
	public class ALCacheConfig : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALCacheConfig");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALCacheConfig (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALCacheConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
