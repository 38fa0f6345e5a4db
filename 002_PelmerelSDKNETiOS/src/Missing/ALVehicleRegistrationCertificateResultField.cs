/*
 * Binds the Objective-C class ALVehicleRegistrationCertificateResultField to a managed NSObject
 * type without methods or properties, so native instances can be held and handed on.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by objc_ALVrcResult.cs and declared by no file; only the members called.
	[Register ("ALVehicleRegistrationCertificateResultField", true)]
	public class ALVehicleRegistrationCertificateResultField : NSObject {
		/// <summary>
		/// Looked up a single time by class name when the type is first touched.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALVehicleRegistrationCertificateResultField");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Lets subclasses chain to NSObject without creating a native object here; they allocate
		/// it themselves.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALVehicleRegistrationCertificateResultField (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALVehicleRegistrationCertificateResultField (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
