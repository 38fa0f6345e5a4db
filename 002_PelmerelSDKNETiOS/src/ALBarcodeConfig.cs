namespace Pelmerel.SDK.NET.iOS {
	using System.Diagnostics.CodeAnalysis;
	
	using ObjCRuntime;
	using Foundation;
	using UIKit;
	
	// @interface ALBarcodeConfig : NSObject
	[BaseType (typeof(NSObject))]
	[RegisterAttribute("ALBarcodeConfig", true)]
	partial interface ALBarcodeConfig {
		// @property (strong) NSArray<ALBarcodeFormat> * barcodeFormats;
		[Export ("barcodeFormats", ArgumentSemantic.Strong)]
		ALBarcodeFormat[] BarcodeFormats { get; set; }
		
		// @property (weak) NSNumber * _Nullable disableAdvancedBarcode;
		[NullAllowed, Export ("disableAdvancedBarcode", ArgumentSemantic.Weak)]
		NSNumber DisableAdvancedBarcode { get; set; }
		
		// @property (weak) NSNumber * _Nullable parseAAMVA;
		[NullAllowed, Export ("parseAAMVA", ArgumentSemantic.Weak)]
		NSNumber ParseAAMVA { get; set; }
		
		// @property (weak) NSNumber * _Nullable consecutiveEqualResults;
		[NullAllowed, Export ("consecutiveEqualResults", ArgumentSemantic.Weak)]
		NSNumber ConsecutiveEqualResults { get; set; }
		
		// @property (weak) NSNumber * _Nullable multiBarcode;
		[NullAllowed, Export ("multiBarcode", ArgumentSemantic.Weak)]
		NSNumber MultiBarcode { get; set; }
	}
}
