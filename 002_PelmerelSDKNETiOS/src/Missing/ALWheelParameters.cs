/*
 * Binds the Objective-C class ALWheelParameters to a managed NSObject type with no members of its
 * own, so native objects of it can be held by handle.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ApiDefinition.6.cs and declared by no file; only the members called.
	[Register ("ALWheelParameters", true)]
	public class ALWheelParameters : NSObject {
		/// <summary>
		/// Fetched once by class name on first use; ClassHandle hands back this value for every
		/// instance.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALWheelParameters");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALWheelParameters (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALWheelParameters (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
