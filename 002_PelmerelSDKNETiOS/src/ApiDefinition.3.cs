using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALCacheConfig : NSObject
	[BaseType (typeof(NSObject), Name = "ALCacheConfig")]
	interface ALCacheConfig {
		/// <summary>
		/// Static member, so the generator sends the "default" selector to the ALCacheConfig class
		/// itself rather than to an instance. Callers get an ALCacheConfig object back, not a flag;
		/// read OfflineLicenseCachingEnabled on it to learn whether offline licence caching is on.
		/// </summary>
		[Static]
		[Export ("default")]
		ALCacheConfig Default { get; }

		// @property (readonly, nonatomic) BOOL offlineLicenseCachingEnabled;
		[Export ("offlineLicenseCachingEnabled")]
		bool OfflineLicenseCachingEnabled { get; }

		/// <summary>
		/// This shares the selector "offlineLicenseCachingEnabled" with the instance property
		/// above, but it is static, so the message goes to the class and the result is bound as an
		/// ALCacheConfig object, not a bool. Renaming either member on the managed side leaves the
		/// native selector unchanged; changing the Export string changes which native method is
		/// called.
		/// </summary>
		[Static]
		[Export ("offlineLicenseCachingEnabled")]
		ALCacheConfig OfflineLicenseEventCachingEnabled { get; }
	}

	// @interface ALCameraConfig : NSObject <ALJSONStringRepresentable>
	[BaseType (typeof(NSObject), Name = "ALCameraConfig")]
	interface ALCameraConfig : ALJSONStringRepresentable {
		// -(instancetype _Nonnull)initWithDefaultCamera:(ALCameraConfigName _Nonnull)defaultCamera captureViewResolution:(ALCaptureViewResolution)captureResolution pictureResolution:(ALPictureResolution)pictureResolution zoomFactor:(CGFloat)zoomFactor maxZoomFactor:(CGFloat)maxZoomFactor zoomGesture:(BOOL)zoomGesture __attribute__((objc_designated_initializer));
		[Export ("initWithDefaultCamera:captureViewResolution:pictureResolution:zoomFactor:maxZoomFactor:zoomGesture:")]
		[DesignatedInitializer]
		IntPtr Constructor (string defaultCamera, ALCaptureViewResolution captureResolution, ALPictureResolution pictureResolution, NFloat zoomFactor, NFloat maxZoomFactor, bool zoomGesture);

		// -(NSString * _Nonnull)asJSONString;
		[Export ("asJSONString")]
		string AsJSONString ();

		// -(NSString * _Nonnull)asJSONStringPretty:(BOOL)isPretty;
		[Export ("asJSONStringPretty:")]
		string AsJSONStringPretty (bool isPretty);

		// +(ALCameraConfig * _Nonnull)defaultCameraConfig __attribute__((warn_unused_result("")));
		[Static]
		[Export ("defaultCameraConfig")]
		ALCameraConfig DefaultCameraConfig ();

		// -(NSString * _Nullable)toJSONString:(NSError * _Nullable * _Nullable)error;
		[Export ("toJSONString:")]
		[return: NullAllowed]
		string ToJSONString (out NSError error);

		// -(NSString * _Nullable)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable * _Nullable)error;
		[Export ("toJSONStringPretty:error:")]
		[return: NullAllowed]
		string ToJSONStringPretty (bool isPretty, out NSError error);

		// +(ALCameraConfig * _Nonnull)withDefaultCamera:(ALCameraConfigName _Nonnull)defaultCamera captureViewResolution:(ALCaptureViewResolution)captureResolution pictureResolution:(ALPictureResolution)pictureResolution zoomFactor:(CGFloat)zoomFactor maxZoomFactor:(CGFloat)maxZoomFactor zoomGesture:(BOOL)zoomGesture __attribute__((warn_unused_result("")));
		[Static]
		[Export ("withDefaultCamera:captureViewResolution:pictureResolution:zoomFactor:maxZoomFactor:zoomGesture:")]
		ALCameraConfig WithDefaultCamera (string defaultCamera, ALCaptureViewResolution captureResolution, ALPictureResolution pictureResolution, NFloat zoomFactor, NFloat maxZoomFactor, bool zoomGesture);

		// +(ALCameraConfig * _Nullable)withJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary __attribute__((warn_unused_result("")));
		[Static]
		[Export ("withJSONDictionary:")]
		[return: NullAllowed]
		ALCameraConfig WithJSONDictionary (NSDictionary JSONDictionary);

		// -(ALCameraConfig * _Nullable)initWithJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithJSONDictionary:error:")]
		IntPtr Constructor (NSDictionary JSONDictionary, out NSError error);

		// @property (readonly, nonatomic) ALCaptureViewResolution captureResolution;
		[Export ("captureResolution")]
		ALCaptureViewResolution CaptureResolution { get; }

		// @property (readonly, nonatomic) ALCameraConfigName _Nonnull defaultCamera;
		[Export ("defaultCamera")]
		string DefaultCamera { get; }

		// @property (readonly, nonatomic) CGFloat maxZoomFactor;
		[Export ("maxZoomFactor")]
		NFloat MaxZoomFactor { get; }

		// @property (readonly, nonatomic) ALPictureResolution pictureResolution;
		[Export ("pictureResolution")]
		ALPictureResolution PictureResolution { get; }

		// @property (readonly, nonatomic) CGFloat zoomFactor;
		[Export ("zoomFactor")]
		NFloat ZoomFactor { get; }

		// @property (readonly, nonatomic) BOOL zoomGesture;
		[Export ("zoomGesture")]
		bool ZoomGesture { get; }
	}

	// @interface ALCommercialTireIDConfig : NSObject
	[BaseType (typeof(NSObject), Name = "ALCommercialTireIDConfig")]
	interface ALCommercialTireIDConfig {
		/// <summary>
		/// Assign semantics because the value is an enum stored by value, with no retain or copy on
		/// the native side. Both the getter and the setter go straight through to the native
		/// upsideDownMode property.
		/// </summary>
		[NullAllowed, Export ("upsideDownMode", ArgumentSemantic.Assign)]
		ALUpsideDownMode UpsideDownMode { get; set; }

		/// <summary>
		/// NullAllowed covers both directions. The getter may return null, and assigning null
		/// passes nil to the native property.
		/// </summary>
		[NullAllowed, Export ("validationRegex")]
		string ValidationRegex { get; set; }

		// @property (nonatomic, strong) NSNumber * _Nullable minConfidence;
		[NullAllowed, Export ("minConfidence", ArgumentSemantic.Strong)]
		NSNumber MinConfidence { get; set; }
	}
}
