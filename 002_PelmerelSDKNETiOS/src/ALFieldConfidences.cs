using Foundation;
using ObjCRuntime;
using CoreGraphics;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALFieldConfidences : NSObject
	[BaseType(typeof(NSObject))]
	interface ALFieldConfidences
	{
		// @property (retain, nonatomic) NSNumber * checkDigitDateOfBirth;
		[Export("checkDigitDateOfBirth", ArgumentSemantic.Retain)]
		NSNumber CheckDigitDateOfBirth { get; set; }

		// @property (retain, nonatomic) NSNumber * checkDigitDateOfExpiry;
		[Export("checkDigitDateOfExpiry", ArgumentSemantic.Retain)]
		NSNumber CheckDigitDateOfExpiry { get; set; }

		// @property (retain, nonatomic) NSNumber * checkDigitDocumentNumber;
		[Export("checkDigitDocumentNumber", ArgumentSemantic.Retain)]
		NSNumber CheckDigitDocumentNumber { get; set; }

		// @property (retain, nonatomic) NSNumber * checkDigitFinal;
		[Export("checkDigitFinal", ArgumentSemantic.Retain)]
		NSNumber CheckDigitFinal { get; set; }

		// @property (retain, nonatomic) NSNumber * checkDigitPersonalNumber;
		[Export("checkDigitPersonalNumber", ArgumentSemantic.Retain)]
		NSNumber CheckDigitPersonalNumber { get; set; }

		// @property (retain, nonatomic) NSNumber * dateOfBirth;
		[Export("dateOfBirth", ArgumentSemantic.Retain)]
		NSNumber DateOfBirth { get; set; }

		// @property (retain, nonatomic) NSNumber * dateOfExpiry;
		[Export("dateOfExpiry", ArgumentSemantic.Retain)]
		NSNumber DateOfExpiry { get; set; }

		// @property (retain, nonatomic) NSNumber * documentNumber;
		[Export("documentNumber", ArgumentSemantic.Retain)]
		NSNumber DocumentNumber { get; set; }

		// @property (retain, nonatomic) NSNumber * documentType;
		[Export("documentType", ArgumentSemantic.Retain)]
		NSNumber DocumentType { get; set; }

		// @property (retain, nonatomic) NSNumber * givenNames;
		[Export("givenNames", ArgumentSemantic.Retain)]
		NSNumber GivenNames { get; set; }

		// @property (retain, nonatomic) NSNumber * issuingCountryCode;
		[Export("issuingCountryCode", ArgumentSemantic.Retain)]
		NSNumber IssuingCountryCode { get; set; }

		// @property (retain, nonatomic) NSNumber * mrzString;
		[Export("mrzString", ArgumentSemantic.Retain)]
		NSNumber MrzString { get; set; }

		// @property (retain, nonatomic) NSNumber * nationalityCountryCode;
		[Export("nationalityCountryCode", ArgumentSemantic.Retain)]
		NSNumber NationalityCountryCode { get; set; }

		// @property (retain, nonatomic) NSNumber * optionalData;
		[Export("optionalData", ArgumentSemantic.Retain)]
		NSNumber OptionalData { get; set; }

		// @property (retain, nonatomic) NSNumber * personalNumber;
		[Export("personalNumber", ArgumentSemantic.Retain)]
		NSNumber PersonalNumber { get; set; }

		// @property (retain, nonatomic) NSNumber * sex;
		[Export("sex", ArgumentSemantic.Retain)]
		NSNumber Sex { get; set; }

		// @property (retain, nonatomic) NSNumber * surname;
		[Export("surname", ArgumentSemantic.Retain)]
		NSNumber Surname { get; set; }

		// @property (retain, nonatomic) NSNumber * vizAddress;
		[Export("vizAddress", ArgumentSemantic.Retain)]
		NSNumber VizAddress { get; set; }

		// @property (retain, nonatomic) NSNumber * vizDateOfBirth;
		[Export("vizDateOfBirth", ArgumentSemantic.Retain)]
		NSNumber VizDateOfBirth { get; set; }

		// @property (retain, nonatomic) NSNumber * vizDateOfExpiry;
		[Export("vizDateOfExpiry", ArgumentSemantic.Retain)]
		NSNumber VizDateOfExpiry { get; set; }

		// @property (retain, nonatomic) NSNumber * vizDateOfIssue;
		[Export("vizDateOfIssue", ArgumentSemantic.Retain)]
		NSNumber VizDateOfIssue { get; set; }

		// @property (retain, nonatomic) NSNumber * vizGivenNames;
		[Export("vizGivenNames", ArgumentSemantic.Retain)]
		NSNumber VizGivenNames { get; set; }

		// @property (retain, nonatomic) NSNumber * vizSurname;
		[Export("vizSurname", ArgumentSemantic.Retain)]
		NSNumber VizSurname { get; set; }
	}
}
