using System;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALScanViewPluginConfig : NSObject <ALJSONStringRepresentable>
	[BaseType (typeof(NSObject))]
	interface ALScanViewPluginConfig : IALJSONStringRepresentable
	{
		// @property (readonly, copy, nonatomic) ALPluginConfig * _Nonnull pluginConfig;
		[Export ("pluginConfig")]
		ALPluginConfig PluginConfig { get; }

		// @property (readonly, copy, nonatomic) ALCutoutConfig * _Nonnull cutoutConfig;
		[Export ("cutoutConfig")]
		ALCutoutConfig CutoutConfig { get; }

		// @property (readonly, copy, nonatomic) ALScanFeedbackConfig * _Nonnull scanFeedbackConfig;
		[Export ("scanFeedbackConfig")]
		ALScanFeedbackConfig ScanFeedbackConfig { get; }

		// -(instancetype _Nonnull)initWithPluginConfig:(ALPluginConfig * _Nonnull)pluginConfig cutoutConfig:(ALCutoutConfig * _Nullable)cutoutConfig scanFeedbackConfig:(ALScanFeedbackConfig * _Nullable)scanFeedbackConfig error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithPluginConfig:cutoutConfig:scanFeedbackConfig:error:")]
		[DesignatedInitializer]
		IntPtr Constructor (ALPluginConfig pluginConfig, [NullAllowed] ALCutoutConfig cutoutConfig, [NullAllowed] ALScanFeedbackConfig scanFeedbackConfig, out NSError error);

		// +(instancetype _Nonnull)withPluginConfig:(ALPluginConfig * _Nonnull)pluginConfig cutoutConfig:(ALCutoutConfig * _Nullable)cutoutConfig scanFeedbackConfig:(ALScanFeedbackConfig * _Nullable)scanFeedbackConfig;
		[Static]
		[Export ("withPluginConfig:cutoutConfig:scanFeedbackConfig:")]
		ALScanViewPluginConfig WithPluginConfig (ALPluginConfig pluginConfig, [NullAllowed] ALCutoutConfig cutoutConfig, [NullAllowed] ALScanFeedbackConfig scanFeedbackConfig);

		// -(instancetype _Nonnull)initWithPluginConfig:(ALPluginConfig * _Nonnull)pluginConfig error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithPluginConfig:error:")]
		IntPtr Constructor (ALPluginConfig pluginConfig, out NSError error);

		// +(instancetype _Nonnull)withPluginConfig:(ALPluginConfig * _Nonnull)pluginConfig;
		[Static]
		[Export ("withPluginConfig:")]
		ALScanViewPluginConfig WithPluginConfig (ALPluginConfig pluginConfig);

		// -(instancetype _Nonnull)initWithJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithJSONDictionary:error:")]
		IntPtr Constructor (NSDictionary JSONDictionary, out NSError error);

		// +(instancetype _Nonnull)withJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary;
		[Static]
		[Export ("withJSONDictionary:")]
		ALScanViewPluginConfig WithJSONDictionary (NSDictionary JSONDictionary);

		// -(NSString * _Nonnull)asJSONString;
		[Export ("asJSONString")]
		string AsJSONString ();

		// -(NSString * _Nonnull)asJSONStringPretty:(BOOL)isPretty;
		[Export ("asJSONStringPretty:")]
		string AsJSONStringPretty (bool isPretty);

		// -(NSString * _Nullable)toJSONString:(NSError * _Nullable * _Nullable)error;
		[Export ("toJSONString:")]
		[return: NullAllowed]
		string ToJSONString (out NSError error);

		// -(NSString * _Nullable)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable * _Nullable)error;
		[Export ("toJSONStringPretty:error:")]
		[return: NullAllowed]
		string ToJSONStringPretty (bool isPretty, out NSError error);
	}
}
