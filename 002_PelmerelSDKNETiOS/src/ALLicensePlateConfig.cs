using CoreGraphics;

using Foundation;

using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALLicensePlateConfig : NSObject
	[BaseType (typeof(NSObject), Name = "ALLicensePlateConfig")]
	interface ALLicensePlateConfig {
		// @property (nonatomic) ALLicensePlateConfigScanMode scanMode;
		[Export ("scanMode", ArgumentSemantic.Assign)]
		ALLicensePlateConfigScanMode ScanMode { get; set; }

		// @property (nonatomic) NSString * validationRegex;
		[Export ("validationRegex")]
		string ValidationRegex { get; set; }

		// @property (nonatomic, strong) NSNumber * minConfidence;
		[Export ("minConfidence", ArgumentSemantic.Strong)]
		NSNumber MinConfidence { get; set; }
	}
}
