using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

#nullable enable

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALLayoutMrz : NSObject
	[BaseType (typeof(NSObject))]
	interface ALLayoutMrz
	{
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

		// -(ALUniversalIDField * _Nonnull)vizAddress __attribute__((warn_unused_result("")));
		// -(void)setVizAddress:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull vizAddress;
		[Export ("vizAddress", ArgumentSemantic.Strong)]
		ALUniversalIDField VizAddress { get; set; }

		// -(ALUniversalIDField * _Nonnull)vizDateOfBirth __attribute__((warn_unused_result("")));
		// -(void)setVizDateOfBirth:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull vizDateOfBirth;
		[Export ("vizDateOfBirth", ArgumentSemantic.Strong)]
		ALUniversalIDField VizDateOfBirth { get; set; }

		// -(ALUniversalIDField * _Nonnull)vizDateOfExpiry __attribute__((warn_unused_result("")));
		// -(void)setVizDateOfExpiry:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull vizDateOfExpiry;
		[Export ("vizDateOfExpiry", ArgumentSemantic.Strong)]
		ALUniversalIDField VizDateOfExpiry { get; set; }

		// -(ALUniversalIDField * _Nonnull)vizDateOfIssue __attribute__((warn_unused_result("")));
		// -(void)setVizDateOfIssue:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull vizDateOfIssue;
		[Export ("vizDateOfIssue", ArgumentSemantic.Strong)]
		ALUniversalIDField VizDateOfIssue { get; set; }

		// -(ALUniversalIDField * _Nonnull)vizGivenNames __attribute__((warn_unused_result("")));
		// -(void)setVizGivenNames:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull vizGivenNames;
		[Export ("vizGivenNames", ArgumentSemantic.Strong)]
		ALUniversalIDField VizGivenNames { get; set; }

		// -(ALUniversalIDField * _Nonnull)vizSurname __attribute__((warn_unused_result("")));
		// -(void)setVizSurname:(ALUniversalIDField * _Nonnull)value;
		// @property (nonatomic, strong) ALUniversalIDField * _Nonnull vizSurname;
		[Export ("vizSurname", ArgumentSemantic.Strong)]
		ALUniversalIDField VizSurname { get; set; }
	}
}
