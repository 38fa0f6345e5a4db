using System;
using CoreGraphics;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using AVFoundation;
using UIKit;
using CoreVideo;
using Foundation;
using CoreMedia;
using CoreFoundation;
using CoreText;
using ImageIO;


namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// Every static getter here returns a key name only, not a scanned value. These names index the
	/// dictionaries returned by GetAllAamvaData, and passing a subset of them in the NSSet limits
	/// which entries come back.
	/// </summary>
	[BaseType (typeof (NSObject))]
	interface ALAamvaIdentificationData {
		// +(NSArray *)getAllAamvaDataKeys;
		[Static]
		[Export ("getAllAamvaDataKeys")]
		NSString [] AllAamvaDataKeys {get;}
		// +(NSString *)firstName;
		[Static]
		[Export ("firstName")]
		string FirstName {get;}

		// +(NSString *)middleName;
		[Static]
		[Export ("middleName")]
		string MiddleName {get;}

		// +(NSString *)lastName;
		[Static]
		[Export ("lastName")]
		string LastName {get;}

		// +(NSString *)dateOfExpiry;
		[Static]
		[Export ("dateOfExpiry")]
		string DateOfExpiry {get;}

		// +(NSString *)dateOfBirth;
		[Static]
		[Export ("dateOfBirth")]
		string DateOfBirth {get;}

		// +(NSString *)serial;
		[Static]
		[Export ("serial")]
		string Serial {get;}

		// +(NSString *)barcodeVersion;
		[Static]
		[Export ("barcodeVersion")]
		string BarcodeVersion {get;}

		// +(NSString *)jurisdictionIdentifier;
		[Static]
		[Export ("jurisdictionIdentifier")]
		string JurisdictionIdentifier {get;}

		// +(NSString *)countryIdentification;
		[Static]
		[Export ("countryIdentification")]
		string CountryIdentification {get;}

		// +(NSString *)dateOfIssue;
		[Static]
		[Export ("dateOfIssue")]
		string DateOfIssue {get;}

		// +(NSString *)documentDiscriminator;
		[Static]
		[Export ("documentDiscriminator")]
		string DocumentDiscriminator {get;}

		// +(NSString *)complianceType;
		[Static]
		[Export ("complianceType")]
		string ComplianceType {get;}

		// +(NSString *)licenseClassification;
		[Static]
		[Export ("licenseClassification")]
		string LicenseClassification {get;}

		// +(NSString *)licenseRestriction;
		[Static]
		[Export ("licenseRestriction")]
		string LicenseRestriction {get;}

		// +(NSString *)licenseEndorsement;
		[Static]
		[Export ("licenseEndorsement")]
		string LicenseEndorsement {get;}

		// +(NSString *)jurisdictionVehicleClass;
		[Static]
		[Export ("jurisdictionVehicleClass")]
		string JurisdictionVehicleClass {get;}

		// +(NSString *)jurisdictionRestrictionCodes;
		[Static]
		[Export ("jurisdictionRestrictionCodes")]
		string JurisdictionRestrictionCodes {get;}

		// +(NSString *)jurisdictionEndorsementCodes;
		[Static]
		[Export ("jurisdictionEndorsementCodes")]
		string JurisdictionEndorsementCodes {get;}

		// +(NSString *)eyeColor;
		[Static]
		[Export ("eyeColor")]
		string EyeColor {get;}

		// +(NSString *)haircolor;
		[Static]
		[Export ("haircolor")]
		string Haircolor {get;}

		// +(NSString *)height;
		[Static]
		[Export ("height")]
		string Height {get;}

		// +(NSString *)weight;
		[Static]
		[Export ("weight")]
		string Weight {get;}

		// +(NSString *)addressStreet1;
		[Static]
		[Export ("addressStreet1")]
		string AddressStreet1 {get;}

		// +(NSString *)addressStreet2;
		[Static]
		[Export ("addressStreet2")]
		string AddressStreet2 {get;}

		// +(NSString *)addressCity;
		[Static]
		[Export ("addressCity")]
		string AddressCity {get;}

		// +(NSString *)addressJurisdictionCode;
		[Static]
		[Export ("addressJurisdictionCode")]
		string AddressJurisdictionCode {get;}

		// +(NSString *)addressPostalCode;
		[Static]
		[Export ("addressPostalCode")]
		string AddressPostalCode {get;}

		// +(NSString *)birthAndSexIndicator;
		[Static]
		[Export ("birthAndSexIndicator")]
		string BirthAndSexIndicator {get;}
		// +(NSDictionary *)getAllAamvaData:(NSSet *)elements;
		[Static]
		[Export ("getAllAamvaData:")]
		NSDictionary GetAllAamvaData(NSSet elements);
		// +(NSDictionary *)getAllAamvaData;
		[Static]
		[Export ("getAllAamvaData")]
		NSDictionary AllAamvaData {get;}
	}

	/// <summary>
	/// Protocol that ALExifMetaDataHandler calls back. AspectRatioUpdated is abstract, so every
	/// implementation has to provide it. It fires after SetExifData changes the orientation or
	/// size, and the handler then reads the new shape.
	/// </summary>
	[BaseType (typeof (NSObject))]
	[Protocol]
	interface ALExifMetaDataHandlerDelegate {
		// -(void)aspectRatioUpdated;
		[Abstract]
		[Export ("aspectRatioUpdated")]
		void AspectRatioUpdated ();
	}

	// @protocol ALExifMetaDataHandlerDelegate<NSObject>
	// @protocol ALExifMetaDataHandlerDelegate <NSObject>

	[BaseType (typeof (NSObject))]
	interface ALExifMetaDataHandler {
		// @property (nonatomic, weak) id<ALExifMetaDataHandlerDelegate> _Nullable delegate;
		[NullAllowed, Export ("delegate", ArgumentSemantic.Weak)]
		ALExifMetaDataHandlerDelegate Delegate {get; set;}

		// -(void)setExifData:(CGImagePropertyOrientation)orientation width:(NSInteger)width height:(NSInteger)height;
		[Export ("setExifData:width:height:")]
		void SetExifData (CGImagePropertyOrientation orientation, nint width, nint height);
	}

	[Static]
	partial interface Constants {
		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVABarcodeVersion;
		[Field ("ALAamvaIdentificationDataAAMVABarcodeVersion", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVABarcodeVersion { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAJurisdictionIdentifier;
		[Field ("ALAamvaIdentificationDataAAMVAJurisdictionIdentifier", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAJurisdictionIdentifier { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVACountryIdentification;
		[Field ("ALAamvaIdentificationDataAAMVACountryIdentification", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVACountryIdentification { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAExpirationDate;
		[Field ("ALAamvaIdentificationDataAAMVAExpirationDate", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAExpirationDate { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVALastName;
		[Field ("ALAamvaIdentificationDataAAMVALastName", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVALastName { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAFirstName;
		[Field ("ALAamvaIdentificationDataAAMVAFirstName", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAFirstName { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVASerialNumber;
		[Field ("ALAamvaIdentificationDataAAMVASerialNumber", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVASerialNumber { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVABirthDate;
		[Field ("ALAamvaIdentificationDataAAMVABirthDate", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVABirthDate { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAMiddleName;
		[Field ("ALAamvaIdentificationDataAAMVAMiddleName", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAMiddleName { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAIssueDate;
		[Field ("ALAamvaIdentificationDataAAMVAIssueDate", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAIssueDate { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVADocumentDiscriminator;
		[Field ("ALAamvaIdentificationDataAAMVADocumentDiscriminator", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVADocumentDiscriminator { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVATypeOfCompliance;
		[Field ("ALAamvaIdentificationDataAAMVATypeOfCompliance", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVATypeOfCompliance { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVALicenseClassification;
		[Field ("ALAamvaIdentificationDataAAMVALicenseClassification", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVALicenseClassification { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVALicenseRestrictionCodes;
		[Field ("ALAamvaIdentificationDataAAMVALicenseRestrictionCodes", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVALicenseRestrictionCodes { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVALicenseEndorsementCodes;
		[Field ("ALAamvaIdentificationDataAAMVALicenseEndorsementCodes", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVALicenseEndorsementCodes { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAJurisdictionVehicleClassCodes;
		[Field ("ALAamvaIdentificationDataAAMVAJurisdictionVehicleClassCodes", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAJurisdictionVehicleClassCodes { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAJurisdictionRestrictionCodes;
		[Field ("ALAamvaIdentificationDataAAMVAJurisdictionRestrictionCodes", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAJurisdictionRestrictionCodes { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAJurisdictionEndorsementCodes;
		[Field ("ALAamvaIdentificationDataAAMVAJurisdictionEndorsementCodes", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAJurisdictionEndorsementCodes { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAEyeColor;
		[Field ("ALAamvaIdentificationDataAAMVAEyeColor", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAEyeColor { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAHairColor;
		[Field ("ALAamvaIdentificationDataAAMVAHairColor", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAHairColor { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAHeight;
		[Field ("ALAamvaIdentificationDataAAMVAHeight", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAHeight { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAWeight;
		[Field ("ALAamvaIdentificationDataAAMVAWeight", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAWeight { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAStreetAddress1;
		[Field ("ALAamvaIdentificationDataAAMVAStreetAddress1", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAStreetAddress1 { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAStreetAddress2;
		[Field ("ALAamvaIdentificationDataAAMVAStreetAddress2", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAStreetAddress2 { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVACity;
		[Field ("ALAamvaIdentificationDataAAMVACity", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVACity { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAJurisdictionCode;
		[Field ("ALAamvaIdentificationDataAAMVAJurisdictionCode", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAJurisdictionCode { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVAPostalCode;
		[Field ("ALAamvaIdentificationDataAAMVAPostalCode", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVAPostalCode { get; }

		// extern NSString *_Nonnull const ALAamvaIdentificationDataAAMVABirthAndSexIndicator;
		[Field ("ALAamvaIdentificationDataAAMVABirthAndSexIndicator", "__Internal")]
		NSString ALAamvaIdentificationDataAAMVABirthAndSexIndicator { get; }
	}

	/// <summary>
	/// Partial interface: it is merged with the generated declaration of ALBarcodeConfig, so every
	/// member has to keep the same selector, type and semantic in both declarations or the binding
	/// generator reports a duplicate or conflicting member.
	/// </summary>
	[BaseType (typeof (NSObject))]
	interface ALBarcodeConfig
	{
		/// <summary>
		/// Strong semantic and no NullAllowed, so the native object retains the array and the
		/// binding does not accept null here; pass an empty array rather than null.
		/// </summary>
		[Export ("barcodeFormats", ArgumentSemantic.Strong)]
		ALBarcodeFormat[] BarcodeFormats { get; set; }

		/// <summary>
		/// Nullable and weak: nil leaves the choice to the native side, and the value set here can
		/// become nil if nothing else retains the NSNumber.
		/// </summary>
		[NullAllowed, Export ("disableAdvancedBarcode", ArgumentSemantic.Weak)]
		NSNumber DisableAdvancedBarcode { get; set; }

		/// <summary>
		/// Holds a boolean flag boxed in an NSNumber; nil is allowed, and the weak semantic means
		/// the caller must keep the NSNumber alive.
		/// </summary>
		[NullAllowed, Export ("parseAAMVA", ArgumentSemantic.Weak)]
		NSNumber ParseAAMVA { get; set; }
		
		/// <summary>
		/// Weak semantic on an NSNumber means the native object holds no reference, so a boxed
		/// value created only for this call may be released and read back as nil; keep a managed
		/// reference to the NSNumber for as long as the config is in use.
		/// </summary>
		[NullAllowed, Export ("consecutiveEqualResults", ArgumentSemantic.Weak)]
		NSNumber ConsecutiveEqualResults { get; set; }

		/// <summary>
		/// Boxed flag with the same weak ownership rule as the other NSNumber properties; nil is
		/// allowed.
		/// </summary>
		[NullAllowed, Export ("multiBarcode", ArgumentSemantic.Weak)]
		NSNumber MultiBarcode { get; set; }
	}

	[BaseType (typeof (NSObject))]
    interface ALMrzConfig
    {
        /// <summary>
        /// Assign semantic on a string property does not copy or retain the native string, so the
        /// value the native side reads depends on the marshalled NSString staying alive. No
        /// NullAllowed is declared, so null is not accepted.
        /// </summary>
        [Export ("ocrModelName", ArgumentSemantic.Assign)]
		string OcrModelName { get; set; }

        /// <summary>
        /// Assign on an object-typed NSNumber keeps no reference, so the caller has to keep the
        /// NSNumber alive while the config is in use.
        /// </summary>
        [Export ("minNumberFramesForStableResult", ArgumentSemantic.Assign)]
        NSNumber MinNumberFramesForStableResult { get; set; }
    }

    /// <summary>
    /// Each entry is a regular-expression pattern string. Copy semantic means later changes to the
    /// caller's array do not reach the native object, and the array must not be null.
    /// </summary>
    [BaseType (typeof (NSObject))]
	interface ALTextConfig {
		// @property (readwrite, copy, nonatomic) NSArray<NSString *> * _Nonnull validationRegex;
		[Export ("validationRegex", ArgumentSemantic.Copy)]
		string [] ValidationRegex {get; set;}
	}

	/// <summary>
	/// Abstract protocol with a single non-null string argument, so implementers must accept any
	/// description and must not expect null.
	/// </summary>
	[BaseType (typeof (NSObject))]
	[Protocol]
	interface ALUnknownErrorReporter {
		// -(void)reportErrorDuringOperation:(NSString * _Nonnull)operationDescription;
		[Abstract]
		[Export ("reportErrorDuringOperation:")]
		void ReportErrorDuringOperation (string operationDescription);
	}
}
