#nullable enable

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALWrapperConfig : NSObject
	[BaseType (typeof(NSObject), Name="ALWrapperConfig")]
	interface ALWrapperConfig {
		// -(NSDictionary * _Nonnull)asJSONDictionary;
		[Export ("asJSONDictionary")]
		NSDictionary AsJSONDictionary { get; }

		// +(ALWrapperConfig * _Nonnull)cordova:(NSString * _Nonnull)version;
		[Static]
		[Export ("cordova:")]
		ALWrapperConfig Cordova (string version);

		// +(ALWrapperConfig * _Nonnull)dotNet:(NSString * _Nonnull)version;
		[Static]
		[Export ("dotNet:")]
		ALWrapperConfig DotNet (string version);

		// +(ALWrapperConfig * _Nonnull)flutter:(NSString * _Nonnull)version;
		[Static]
		[Export ("flutter:")]
		ALWrapperConfig Flutter (string version);

		// +(ALWrapperConfig * _Nonnull)none;
		[Static]
		[Export ("none")]
		ALWrapperConfig None { get; }

		// +(ALWrapperConfig * _Nonnull)reactNative:(NSString * _Nonnull)version;
		[Static]
		[Export ("reactNative:")]
		ALWrapperConfig ReactNative (string version);
	}
}
