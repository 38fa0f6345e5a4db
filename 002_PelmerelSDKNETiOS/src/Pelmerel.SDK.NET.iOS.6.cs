using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALOcrConfig : NSObject
	[BaseType (typeof(NSObject))]
	interface ALOcrConfig {
		// -(NSArray * _Nonnull)models;
		[Export ("models", ArgumentSemantic.Copy)]
		string [] Models { get; set; }

		// -(ALOcrConfigScanMode * _Nonnull)scanMode;
		[Export ("scanMode", ArgumentSemantic.Assign)]
		ALOcrConfigScanMode ScanMode { get; set; }

		// -(NSNumber * _Nonnull)minConfidence;
		[Export ("minConfidence", ArgumentSemantic.Strong)]
		NSNumber MinConfidence { get; set; }

		// -(NSNumber * _Nonnull)minSharpness;
		[Export ("minSharpness", ArgumentSemantic.Strong)]
		NSNumber MinSharpness { get; set; }

		// -(NSNumber * _Nonnull)charCountX;
		[Export ("charCountX", ArgumentSemantic.Strong)]
		NSNumber CharCountX { get; set; }

		// -(NSNumber * _Nonnull)charCountY;
		[Export ("charCountY", ArgumentSemantic.Strong)]
		NSNumber CharCountY { get; set; }

		// -(NSNumber * _Nonnull)minCharHeight;
		[Export ("minCharHeight", ArgumentSemantic.Strong)]
		NSNumber MinCharHeight { get; set; }

		// -(NSNumber * _Nonnull)maxCharHeight;
		[Export ("maxCharHeight", ArgumentSemantic.Strong)]
		NSNumber MaxCharHeight { get; set; }

		// -(NSNumber * _Nonnull)charPaddingXFactor;
		[Export ("charPaddingXFactor", ArgumentSemantic.Strong)]
		NSNumber CharPaddingXFactor { get; set; }

		// -(NSNumber * _Nonnull)charPaddingYFactor;
		[Export ("charPaddingYFactor", ArgumentSemantic.Strong)]
		NSNumber CharPaddingYFactor { get; set; }

		// -(NSString * _Nonnull)charWhitelist;
		[Export ("charWhitelist")]
		string CharWhitelist { get; set; }

		// -(NSString * _Nonnull)validationRegex;
		[Export ("validationRegex")]
		string ValidationRegex { get; set; }

		// -(NSString * _Nonnull)customCmdFile;
		[Export ("customCmdFile")]
		string CustomCmdFile { get; set; }
	}

	// @interface ALOcrConfigScanMode : NSObject
	[BaseType (typeof(NSObject))]
	interface ALOcrConfigScanMode {
		// +(ALOcrConfigScanMode * _Nonnull)scanModeAuto;
		[Static]
		[Export ("scanModeAuto")]
		ALOcrConfigScanMode ScanModeAuto { get; }

		// +(ALOcrConfigScanMode * _Nonnull)line;
		[Static]
		[Export ("line")]
		ALOcrConfigScanMode Line { get; }

		// +(ALOcrConfigScanMode * _Nonnull)grid;
		[Static]
		[Export ("grid")]
		ALOcrConfigScanMode Grid { get; }

		// +(ALOcrConfigScanMode * _Nonnull)withValue:(NSString * _Nonnull)value;
		[Static]
		[Export ("withValue:")]
		ALOcrConfigScanMode WithValue (string value);

		// -(NSString * _Nonnull)value;
		[Export ("value")]
		string Value { get; }
	}
}
