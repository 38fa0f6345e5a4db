using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
        // @interface ALBodyPart : NSObject
        [BaseType(typeof(NSObject))]
        interface ALBodyPart
        {
                // @property (retain) NSString *customerIDNumber;
                [Export("customerIDNumber", ArgumentSemantic.Retain)]
                string CustomerIDNumber { get; set; }

                // @property (nonatomic, retain) NSString *firstName;
                [Export("firstName", ArgumentSemantic.Retain)]
                string FirstName { get; set; }

                // @property (nonatomic, retain) NSString *lastName;
                [Export("lastName", ArgumentSemantic.Retain)]
                string LastName { get; set; }

                // @property (nonatomic, retain) NSString *eyes;
                [Export("eyes", ArgumentSemantic.Retain)]
                string Eyes { get; set; }

                // @property (nonatomic, retain) NSString *hair;
                [Export("hair", ArgumentSemantic.Retain)]
                string Hair { get; set; }

                // @property (nonatomic, retain) NSString *height;
                [Export("height", ArgumentSemantic.Retain)]
                string Height { get; set; }

                // @property (nonatomic, retain) NSString *sex;
                [Export("sex", ArgumentSemantic.Retain)]
                string Sex { get; set; }

                // @property (nonatomic, retain) NSString *city;
                [Export("city", ArgumentSemantic.Retain)]
                string City { get; set; }

                // @property (nonatomic, retain) NSString *street;
                [Export("street", ArgumentSemantic.Retain)]
                string Street { get; set; }

                // @property (retain) NSString *postalCode;
                [Export("postalCode", ArgumentSemantic.Retain)]
                string PostalCode { get; set; }

                // @property (nonatomic, retain) NSString *dateOfExpiry;
                [Export("dateOfExpiry", ArgumentSemantic.Retain)]
                string DateOfExpiry { get; set; }

                // @property (nonatomic, retain) NSString *dateOfBirth;
                [Export("dateOfBirth", ArgumentSemantic.Retain)]
                string DateOfBirth { get; set; }

                // @property (nonatomic, retain) NSString *dateOfIssue;
                [Export("dateOfIssue", ArgumentSemantic.Retain)]
                string DateOfIssue { get; set; }

                // @property (nonatomic, retain) NSString *complianceType;
                [Export("complianceType", ArgumentSemantic.Retain)]
                string ComplianceType { get; set; }

                // @property (nonatomic, retain) NSString *auditInformation;
                [Export("auditInformation", ArgumentSemantic.Retain)]
                string AuditInformation { get; set; }

                // @property (nonatomic, retain) NSString *jurisdictionCode;
                [Export("jurisdictionCode", ArgumentSemantic.Retain)]
                string JurisdictionCode { get; set; }

                // @property (nonatomic, retain) NSString *countryID;
                [Export("countryID", ArgumentSemantic.Retain)]
                string CountryID { get; set; }

                // @property (nonatomic, retain) NSString *inventoryControlNumber;
                [Export("inventoryControlNumber", ArgumentSemantic.Retain)]
                string InventoryControlNumber { get; set; }

                // @property (retain) NSString *documentDiscriminator;
                [Export("documentDiscriminator", ArgumentSemantic.Retain)]
                string DocumentDiscriminator { get; set; }

                // @property (retain) NSString *licenseClass;
                [Export("licenseClass", ArgumentSemantic.Retain)]
                string LicenseClass { get; set; }

                // @property (retain) NSString *endorsementCode;
                [Export("endorsementCode", ArgumentSemantic.Retain)]
                string EndorsementCode { get; set; }

                // @property (nonatomic, retain) NSString *drivingPrivilege;
                [Export("drivingPrivilege", ArgumentSemantic.Retain)]
                string DrivingPrivilege { get; set; }

                // @property (nonatomic, retain) NSString *firstNameTruncated;
                [Export("firstNameTruncated", ArgumentSemantic.Retain)]
                string FirstNameTruncated { get; set; }

                // @property (nonatomic, retain) NSString *middleName;
                [Export("middleName", ArgumentSemantic.Retain)]
                string MiddleName { get; set; }

                // @property (nonatomic, retain) NSString *middleNameTruncated;
                [Export("middleNameTruncated", ArgumentSemantic.Retain)]
                string MiddleNameTruncated { get; set; }

                // @property (nonatomic, retain) NSString *lastNameTruncated;
                [Export("lastNameTruncated", ArgumentSemantic.Retain)]
                string LastNameTruncated { get; set; }

                // @property (retain) NSString *cardRevisionDate;
                [Export("cardRevisionDate", ArgumentSemantic.Retain)]
                string CardRevisionDate { get; set; }
        }
}
