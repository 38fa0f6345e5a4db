namespace Pelmerel.SDK.NET.iOS
{
	using ObjCRuntime;
	using Foundation;
	using CoreGraphics;
	using UIKit;
	using CoreMedia;
	using CoreML;
	using CoreLocation;
	using AuthenticationServices;
	using CoreFoundation;
	using Vision;
	using CoreVideo;
	using CoreAnimation;
	using CoreImage;
	using CoreMotion;
	using MetalKit;
	using Metal;
	using GameKit;
	using NaturalLanguage;
	using Security;
	using SpriteKit;
#if __IOS__ || MONOMAC
	using SceneKit;
#endif

	// @interface ALMeterResult : NSObject
	[BaseType (typeof (NSObject))]
	interface ALMeterResult
	{
		// -(NSString * _Nullable)position __attribute__((swift_private));
		// -(void)setPosition:(NSString * _Nullable)position __attribute__((swift_private));
		[NullAllowed]
		[Export ("position")]
		string Position { get; set; }

		// -(NSString * _Nullable)unit __attribute__((swift_private));
		// -(void)setUnit:(NSString * _Nullable)unit __attribute__((swift_private));
		[NullAllowed]
		[Export ("unit")]
		string Unit { get; set; }

		// -(NSString * _Nonnull)value __attribute__((swift_private));
		// -(void)setValue:(NSString * _Nonnull)value __attribute__((swift_private));
		[Export ("value")]
		string Value { get; set; }
	}

	// @interface ALMrzConfig : NSObject
	[BaseType (typeof (NSObject))]
	interface ALMrzConfig
	{
		// -(NSNumber * _Nonnull)faceDetectionEnabled;
		// -(void)setFaceDetectionEnabled:(NSNumber * _Nonnull)faceDetectionEnabled;
		[NullAllowed]
		[Export ("faceDetectionEnabled", ArgumentSemantic.Strong)]
		NSNumber FaceDetectionEnabled { get; set; }

		// -(BOOL)isCropAndTransformID;
		// -(void)setIsCropAndTransformID:(BOOL)isCropAndTransformID;
		[Export ("isCropAndTransformID")]
		bool IsCropAndTransformID { get; set; }

		// -(BOOL)isStrictMode;
		// -(void)setIsStrictMode:(BOOL)isStrictMode;
		[Export ("isStrictMode")]
		bool IsStrictMode { get; set; }

		// -(NSNumber * _Nonnull)minConfidence;
		// -(void)setMinConfidence:(NSNumber * _Nonnull)minConfidence;
		[NullAllowed]
		[Export ("minConfidence", ArgumentSemantic.Strong)]
		NSNumber MinConfidence { get; set; }

		// -(ALMrzFieldScanOptions * _Nonnull)mrzFieldScanOptions;
		// -(void)setMrzFieldScanOptions:(ALMrzFieldScanOptions * _Nonnull)mrzFieldScanOptions;
		[NullAllowed]
		[Export ("mrzFieldScanOptions", ArgumentSemantic.Strong)]
		ALMrzFieldScanOptions MrzFieldScanOptions { get; set; }

		// -(ALMrzMinFieldConfidences * _Nonnull)mrzMinFieldConfidences;
		// -(void)setMrzMinFieldConfidences:(ALMrzMinFieldConfidences * _Nonnull)mrzMinFieldConfidences;
		[NullAllowed]
		[Export ("mrzMinFieldConfidences", ArgumentSemantic.Strong)]
		ALMrzMinFieldConfidences MrzMinFieldConfidences { get; set; }
	}
}
