using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALLayoutInsuranceCard : NSObject
	[BaseType (typeof(NSObject))]
	interface ALLayoutInsuranceCard
	{
		// -(ALUniversalIDField * _Nonnull)authority __attribute__((warn_unused_result("")));
		// -(void)setAuthority:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull authority;
		[Export ("authority", ArgumentSemantic.Strong)]
		ALUniversalIDField Authority { get; set; }

		// -(ALUniversalIDField * _Nonnull)dateOfBirth __attribute__((warn_unused_result("")));
		// -(void)setDateOfBirth:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull dateOfBirth;
		[Export ("dateOfBirth", ArgumentSemantic.Strong)]
		ALUniversalIDField DateOfBirth { get; set; }

		// -(ALUniversalIDField * _Nonnull)dateOfExpiry __attribute__((warn_unused_result("")));
		// -(void)setDateOfExpiry:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull dateOfExpiry;
		[Export ("dateOfExpiry", ArgumentSemantic.Strong)]
		ALUniversalIDField DateOfExpiry { get; set; }

		// -(ALUniversalIDField * _Nonnull)documentNumber __attribute__((warn_unused_result("")));
		// -(void)setDocumentNumber:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull documentNumber;
		[Export ("documentNumber", ArgumentSemantic.Strong)]
		ALUniversalIDField DocumentNumber { get; set; }

		// -(ALUniversalIDField * _Nonnull)firstName __attribute__((warn_unused_result("")));
		// -(void)setFirstName:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull firstName;
		[Export ("firstName", ArgumentSemantic.Strong)]
		ALUniversalIDField FirstName { get; set; }

		// -(ALUniversalIDField * _Nonnull)lastName __attribute__((warn_unused_result("")));
		// -(void)setLastName:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull lastName;
		[Export ("lastName", ArgumentSemantic.Strong)]
		ALUniversalIDField LastName { get; set; }

		// -(ALUniversalIDField * _Nonnull)nationality __attribute__((warn_unused_result("")));
		// -(void)setNationality:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull nationality;
		[Export ("nationality", ArgumentSemantic.Strong)]
		ALUniversalIDField Nationality { get; set; }

		// -(ALUniversalIDField * _Nonnull)personalNumber __attribute__((warn_unused_result("")));
		// -(void)setPersonalNumber:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull personalNumber;
		[Export ("personalNumber", ArgumentSemantic.Strong)]
		ALUniversalIDField PersonalNumber { get; set; }
	}
}
