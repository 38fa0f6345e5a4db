using System;

using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALJapaneseLandingPermissionResultField : NSObject
	[BaseType (typeof(NSObject))]
	interface ALJapaneseLandingPermissionResultField
	{
		// @property NSInteger confidence;
		[Export ("confidence")]
		nint Confidence { get; set; }

		// @property NSString * text;
		[Export ("text")]
		string Text { get; set; }
	}
}
