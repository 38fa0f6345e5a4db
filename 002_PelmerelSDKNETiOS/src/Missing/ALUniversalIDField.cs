/*
 * Gives the Objective-C class ALUniversalIDField a managed NSObject type with no members of its
 * own, so native instances of it can be carried as typed objects.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by the ALLayout* files and declared by no file; only the members called.
	[Register ("ALUniversalIDField", true)]
	public class ALUniversalIDField : NSObject {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALUniversalIDField");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALUniversalIDField (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists; Runtime.GetNSObject uses this constructor
		/// when it hands back an ALUniversalIDField.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALUniversalIDField (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
