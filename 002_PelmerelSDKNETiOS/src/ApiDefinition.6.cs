using System;
using Pelmerel.SDK.NET.iOS;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALCalsatraCompleter : ALScanCompleter
	[DisableDefaultCtor]
	[BaseType(typeof(ALScanCompleter))]
	interface ALCalsatraCompleter
	{
		// -(instancetype _Nonnull)initWithParameters:(ALCalsatraParameters * _Nonnull)parameters __attribute__((cold));
		[DesignatedInitializer]
		[Export("initWithParameters:")]
		IntPtr Constructor(ALCalsatraParameters parameters);
	}

	// @interface ALScanFeedback : ALFeedback
	[DisableDefaultCtor]
	[BaseType(typeof(ALFeedback))]
	interface ALScanFeedback
	{

	}

	// @interface ALScanFeedbackPolygon : ALScanFeedback
	[DisableDefaultCtor]
	[BaseType(typeof(ALScanFeedback))]
	interface ALScanFeedbackPolygon
	{

	}

	// @interface ALScanFeedbackLine : ALScanFeedback
	[DisableDefaultCtor]
	[BaseType(typeof(ALScanFeedback))]
	interface ALScanFeedbackLine
	{
		// @property (nonatomic, retain) UIColor * _Null_unspecified normalColor;
		[Export("normalColor", ArgumentSemantic.Retain)]
		UIColor NormalColor { get; set; }

		// @property (nonatomic, retain) UIColor * _Null_unspecified detectedColor;
		[Export("detectedColor", ArgumentSemantic.Retain)]
		UIColor DetectedColor { get; set; }

		// @property (nonatomic) CGFloat lineWidth;
		[Export("lineWidth")]
		nfloat LineWidth { get; set; }
	}

	// @interface ALWheelCompleter : ALScanCompleter
	[DisableDefaultCtor]
	[BaseType(typeof(ALScanCompleter))]
	interface ALWheelCompleter
	{
		// -(instancetype _Nonnull)initWithParameters:(ALWheelParameters * _Nonnull)parameters __attribute__((cold));
		[DesignatedInitializer]
		[Export("initWithParameters:")]
		IntPtr Constructor(ALWheelParameters parameters);
	}
}
