using CoreAnimation;
using CoreFoundation;
using CoreGraphics;
using CoreLocation;
using CoreVideo;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALOcrResult : NSObject
	[BaseType (typeof(NSObject))]
	interface ALOcrResult {
		// @property (nonatomic) NSString * _Nullable text;
		[NullAllowed, Export ("text")]
		string Text { get; set; }
	}

	// @interface ALOdometerConfig : NSObject
	[BaseType (typeof(NSObject))]
	interface ALOdometerConfig {
		// @property (nonatomic, strong) NSNumber * _Nullable minConfidence;
		[NullAllowed, Export ("minConfidence", ArgumentSemantic.Strong)]
		NSNumber MinConfidence { get; set; }

		// @property (nonatomic) NSString * _Nullable validationRegex;
		[NullAllowed, Export ("validationRegex")]
		string ValidationRegex { get; set; }
	}
	
	// @interface ALOdometerResult : NSObject
	[BaseType (typeof(NSObject))]
	interface ALOdometerResult {
		// @property (nonatomic) NSString * _Nonnull value;
		[Export ("value")]
		string Value { get; set; }
	}

	// @protocol ALExtras <ALJSONStringRepresentable>
	[Protocol, Model]
	[BaseType (typeof(ALPluginConfig))]
	interface ALPluginConfig_ALExtras : ALJSONStringRepresentable
	{
		// -(instancetype _Nonnull)initWithJSONString:(NSString * _Nonnull)JSONString error:(NSError * _Nullable * _Nonnull)error;
		[Abstract]
		[Export ("initWithJSONString:error:")]
		NativeHandle Constructor (string JSONString, out NSError error);

		// -(instancetype _Nonnull)initWithJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary error:(NSError * _Nullable * _Nonnull)error;
		[Abstract]
		[Export ("initWithJSONDictionary:error:")]
		NativeHandle Constructor (NSDictionary JSONDictionary, out NSError error);

		// -(NSString * _Nonnull)asJSONString;
		[Abstract]
		[Export ("asJSONString")]
		string AsJSONString ();

		// -(NSString * _Nonnull)asJSONStringPretty:(BOOL)isPretty;
		[Abstract]
		[Export ("asJSONStringPretty:")]
		string AsJSONStringPretty (bool isPretty);

		// -(NSString * _Nonnull)toJSONString:(NSError * _Nullable * _Nonnull)error;
		[Abstract]
		[Export ("toJSONString:")]
		string ToJSONString (out NSError error);

		// -(NSString * _Nonnull)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable * _Nonnull)error;
		[Abstract]
		[Export ("toJSONStringPretty:error:")]
		string ToJSONStringPretty (bool isPretty, out NSError error);

		// +(ALPluginConfig * _Nullable)withJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary;
		[Abstract]
		[Static]
		[Export ("withJSONDictionary:")]
		[return: NullAllowed]
		ALPluginConfig WithJSONDictionary (NSDictionary JSONDictionary);

		// +(ALPluginConfig * _Nullable)withJSONString:(NSString * _Nonnull)JSONString;
		[Abstract]
		[Static]
		[Export ("withJSONString:")]
		[return: NullAllowed]
		ALPluginConfig WithJSONString (string JSONString);
	}
}
