using Pelmerel.SDK.NET.iOS;
using CoreAnimation;
using Foundation;
using ObjCRuntime;
using UIKit;
namespace Pelmerel.SDK.NET.iOS
{
    // @interface ALVrcResult : NSObject
    [BaseType (typeof(NSObject))]
    interface ALVrcResult {
        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * address;
        [Export ("address", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField Address { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * brand;
        [Export ("brand", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField Brand { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * displacement;
        [Export ("displacement", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField Displacement { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * documentCategoryDefinition;
        [Export ("documentCategoryDefinition", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField DocumentCategoryDefinition { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * documentNumber;
        [Export ("documentNumber", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField DocumentNumber { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * documentRegionDefinition;
        [Export ("documentRegionDefinition", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField DocumentRegionDefinition { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * documentSideDefinition;
        [Export ("documentSideDefinition", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField DocumentSideDefinition { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * documentTypeDefinition;
        [Export ("documentTypeDefinition", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField DocumentTypeDefinition { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * documentVersionsDefinition;
        [Export ("documentVersionsDefinition", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField DocumentVersionsDefinition { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * firstIssued;
        [Export ("firstIssued", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField FirstIssued { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * firstName;
        [Export ("firstName", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField FirstName { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * formattedFirstIssued;
        [Export ("formattedFirstIssued", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField FormattedFirstIssued { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * lastName;
        [Export ("lastName", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField LastName { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * licensePlate;
        [Export ("licensePlate", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField LicensePlate { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * manufacturerCode;
        [Export ("manufacturerCode", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField ManufacturerCode { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * tire;
        [Export ("tire", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField Tire { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * vehicleIdentificationNumber;
        [Export ("vehicleIdentificationNumber", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField VehicleIdentificationNumber { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * vehicleType;
        [Export ("vehicleType", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField VehicleType { get; set; }

        // @property (nonatomic, strong) ALVehicleRegistrationCertificateResultField * vehicleTypeCode;
        [Export ("vehicleTypeCode", ArgumentSemantic.Strong)]
        ALVehicleRegistrationCertificateResultField VehicleTypeCode { get; set; }
    }
}
