using CoreGraphics;

using Foundation;

using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALLayoutVehicleRegistrationCertificate : NSObject
	[BaseType (typeof(NSObject), Name = "ALLayoutVehicleRegistrationCertificate")]
	interface ALLayoutVehicleRegistrationCertificate {
		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * address;
		[Export ("address", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField Address { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * brand;
		[Export ("brand", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField Brand { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * displacement;
		[Export ("displacement", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField Displacement { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * documentNumber;
		[Export ("documentNumber", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField DocumentNumber { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * firstIssued;
		[Export ("firstIssued", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField FirstIssued { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * firstName;
		[Export ("firstName", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField FirstName { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * lastName;
		[Export ("lastName", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField LastName { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * licensePlate;
		[Export ("licensePlate", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField LicensePlate { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * manufacturerCode;
		[Export ("manufacturerCode", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField ManufacturerCode { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * tire;
		[Export ("tire", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField Tire { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * vehicleIdentificationNumber;
		[Export ("vehicleIdentificationNumber", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField VehicleIdentificationNumber { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * vehicleType;
		[Export ("vehicleType", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField VehicleType { get; set; }

		// @property (nonatomic, strong) ALVehicleRegistrationCertificateField * vehicleTypeCode;
		[Export ("vehicleTypeCode", ArgumentSemantic.Strong)]
		ALVehicleRegistrationCertificateField VehicleTypeCode { get; set; }
	}
}
