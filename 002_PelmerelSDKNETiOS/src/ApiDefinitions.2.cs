/*
 * Binds two native Objective-C classes for .NET: a tire make result that holds text, and a tire
 * size configuration with confidence, upside-down mode and validation regex settings.
 */
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	[BaseType (typeof(NSObject), Name="ALTireMakeResult")]
	interface ALTireMakeResult {
		[Export ("text")]
		string Text { get; set; }
	}
	[BaseType (typeof(NSObject), Name="ALTireSizeConfig")]
	interface ALTireSizeConfig {
		/// <summary>
		/// Weak semantics mean the native object keeps no strong reference to this number, so
		/// managed code must keep the assigned value alive itself.
		/// </summary>
		[Export ("minConfidence", ArgumentSemantic.Weak)]
		NSNumber MinConfidence { get; set; }

		[Export ("upsideDownMode", ArgumentSemantic.Assign)]
		ALUpsideDownMode UpsideDownMode { get; set; }

		[Export ("validationRegex")]
		string ValidationRegex { get; set; }
	}
}
