using System;

using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALLatin : NSObject
	[BaseType (typeof(NSObject))]
	interface ALLatin
	{
		// @property NSInteger confidence;
		[Export ("confidence")]
		nint Confidence { get; set; }

		// @property NSString * text;
		[Export ("text")]
		string Text { get; set; }
	}
}
