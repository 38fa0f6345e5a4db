/*
 * Binds the Objective-C class ALVehicleRegistrationCertificateField to a managed NSObject type
 * with no methods or properties, so native instances can be held by handle.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Generated class named by ALLayoutVehicleRegistrationCertificate.cs and declared by no file; only the members called.
	[Register ("ALVehicleRegistrationCertificateField", true)]
	public class ALVehicleRegistrationCertificateField : NSObject {
		/// <summary>
		/// Resolved once by name; every instance reports it through ClassHandle.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("ALVehicleRegistrationCertificateField");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Lets a subclass chain to NSObject without a native object being created here; the
		/// subclass creates it itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected ALVehicleRegistrationCertificateField (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal ALVehicleRegistrationCertificateField (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	}
}
