using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using Foundation;
using ObjCRuntime;

using CoreFoundation;
using CoreGraphics;


namespace Pelmerel.SDK.NET.iOS {
	// @interface ALMrzFieldScanOptions : NSObject
	[BaseType (typeof(NSObject))]
	interface ALMrzFieldScanOptions {
		// -(ALMrzScanOption * _Nullable)checkDigitDateOfBirth NS_SWIFT_NAME(checkDigitDateOfBirth());
		[Export ("checkDigitDateOfBirth", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption CheckDigitDateOfBirth { get; }

		// -(ALMrzScanOption * _Nullable)checkDigitDateOfExpiry NS_SWIFT_NAME(checkDigitDateOfExpiry());
		[Export ("checkDigitDateOfExpiry", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption CheckDigitDateOfExpiry { get; }

		// -(ALMrzScanOption * _Nullable)checkDigitDocumentNumber NS_SWIFT_NAME(checkDigitDocumentNumber());
		[Export ("checkDigitDocumentNumber", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption CheckDigitDocumentNumber { get; }

		// -(ALMrzScanOption * _Nullable)checkDigitFinal NS_SWIFT_NAME(checkDigitFinal());
		[Export ("checkDigitFinal", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption CheckDigitFinal { get; }

		// -(ALMrzScanOption * _Nullable)checkDigitPersonalNumber NS_SWIFT_NAME(checkDigitPersonalNumber());
		[Export ("checkDigitPersonalNumber", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption CheckDigitPersonalNumber { get; }

		// -(ALMrzScanOption * _Nullable)dateOfBirth NS_SWIFT_NAME(dateOfBirth());
		[Export ("dateOfBirth", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption DateOfBirth { get; }

		// -(ALMrzScanOption * _Nullable)dateOfExpiry NS_SWIFT_NAME(dateOfExpiry());
		[Export ("dateOfExpiry", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption DateOfExpiry { get; }

		// -(ALMrzScanOption * _Nullable)documentNumber NS_SWIFT_NAME(documentNumber());
		[Export ("documentNumber", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption DocumentNumber { get; }

		// -(ALMrzScanOption * _Nullable)documentType NS_SWIFT_NAME(documentType());
		[Export ("documentType", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption DocumentType { get; }

		// -(ALMrzScanOption * _Nullable)givenNames NS_SWIFT_NAME(givenNames());
		[Export ("givenNames", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption GivenNames { get; }

		// -(ALMrzScanOption * _Nullable)issuingCountryCode NS_SWIFT_NAME(issuingCountryCode());
		[Export ("issuingCountryCode", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption IssuingCountryCode { get; }

		// -(ALMrzScanOption * _Nullable)mrzString NS_SWIFT_NAME(mrzString());
		[Export ("mrzString", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption MrzString { get; }

		// -(ALMrzScanOption * _Nullable)nationalityCountryCode NS_SWIFT_NAME(nationalityCountryCode());
		[Export ("nationalityCountryCode", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption NationalityCountryCode { get; }

		// -(ALMrzScanOption * _Nullable)optionalData NS_SWIFT_NAME(optionalData());
		[Export ("optionalData", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption OptionalData { get; }

		// -(ALMrzScanOption * _Nullable)personalNumber NS_SWIFT_NAME(personalNumber());
		[Export ("personalNumber", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption PersonalNumber { get; }

		// -(ALMrzScanOption * _Nullable)sex NS_SWIFT_NAME(sex());
		[Export ("sex", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption Sex { get; }

		// -(ALMrzScanOption * _Nullable)surname NS_SWIFT_NAME(surname());
		[Export ("surname", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption Surname { get; }

		// -(ALMrzScanOption * _Nullable)vizAddress NS_SWIFT_NAME(vizAddress());
		[Export ("vizAddress", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption VizAddress { get; }

		// -(ALMrzScanOption * _Nullable)vizDateOfBirth NS_SWIFT_NAME(vizDateOfBirth());
		[Export ("vizDateOfBirth", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption VizDateOfBirth { get; }

		// -(ALMrzScanOption * _Nullable)vizDateOfExpiry NS_SWIFT_NAME(vizDateOfExpiry());
		[Export ("vizDateOfExpiry", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption VizDateOfExpiry { get; }

		// -(ALMrzScanOption * _Nullable)vizDateOfIssue NS_SWIFT_NAME(vizDateOfIssue());
		[Export ("vizDateOfIssue", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption VizDateOfIssue { get; }

		// -(ALMrzScanOption * _Nullable)vizGivenNames NS_SWIFT_NAME(vizGivenNames());
		[Export ("vizGivenNames", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption VizGivenNames { get; }

		// -(ALMrzScanOption * _Nullable)vizSurname NS_SWIFT_NAME(vizSurname());
		[Export ("vizSurname", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALMrzScanOption VizSurname { get; }
	}
}
