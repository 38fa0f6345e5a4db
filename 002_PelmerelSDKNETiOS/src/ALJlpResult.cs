using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALJlpResult : NSObject
	[BaseType (typeof(NSObject))]
	interface ALJlpResult
	{
		// @property (copy, nonatomic) ALJapaneseLandingPermissionResultField * airport;
		[Export ("airport", ArgumentSemantic.Copy)]
		ALJapaneseLandingPermissionResultField Airport { get; set; }

		// @property (copy, nonatomic) ALJapaneseLandingPermissionResultField * dateOfExpiry;
		[Export ("dateOfExpiry", ArgumentSemantic.Copy)]
		ALJapaneseLandingPermissionResultField DateOfExpiry { get; set; }

		// @property (copy, nonatomic) ALJapaneseLandingPermissionResultField * dateOfIssue;
		[Export ("dateOfIssue", ArgumentSemantic.Copy)]
		ALJapaneseLandingPermissionResultField DateOfIssue { get; set; }

		// @property (copy, nonatomic) ALJapaneseLandingPermissionResultField * duration;
		[Export ("duration", ArgumentSemantic.Copy)]
		ALJapaneseLandingPermissionResultField Duration { get; set; }

		// @property (copy, nonatomic) ALJapaneseLandingPermissionResultField * status;
		[Export ("status", ArgumentSemantic.Copy)]
		ALJapaneseLandingPermissionResultField Status { get; set; }
	}
}
