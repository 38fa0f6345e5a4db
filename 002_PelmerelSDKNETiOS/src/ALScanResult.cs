using ObjCRuntime;
using Foundation;
using CoreFoundation;
using UIKit;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALScanResult : NSObject<ALJSONStringRepresentable>
	[BaseType (typeof(NSObject))]
	interface ALScanResult : ALJSONStringRepresentable
	{
		// -(instancetype _Nonnull)initWithJSONDictionary:(NSDictionary * _Nonnull)resultJSON image:(UIImage * _Nonnull)image error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithJSONDictionary:image:error:")]
		NativeHandle Constructor (NSDictionary resultJSON, UIImage image, out NSError error);

		// -(instancetype _Nonnull)initWithScanResultEvent:(ALEvent * _Nonnull)event;
		[Export ("initWithScanResultEvent:")]
		NativeHandle Constructor (ALEvent @event);

		// -(NSString * _Nonnull)asJSONString;
		[Export ("asJSONString")]
		string AsJSONString ();

		// -(NSString * _Nonnull)asJSONStringPretty:(BOOL)isPretty;
		[Export ("asJSONStringPretty:")]
		string AsJSONStringPretty (bool isPretty);

		// -(NSString * _Nonnull)toJSONString:(NSError * _Nullable * _Nullable)error;
		[Export ("toJSONString:")]
		string ToJSONString (out NSError error);

		// -(NSString * _Nullable)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable * _Nullable)error;
		[Export ("toJSONStringPretty:error:")]
		string ToJSONStringPretty (bool isPretty, out NSError error);

		// +(instancetype _Nonnull)withScanResultEvent:(ALEvent * _Nonnull)event;
		[Static]
		[Export ("withScanResultEvent:")]
		ALScanResult WithScanResultEvent (ALEvent @event);

		// -(NSString * _Nullable)blobKey;
		[Export ("blobKey")]
		string BlobKey { get; }

		// -(UIImage * _Nullable)croppedImage;
		[Export ("croppedImage")]
		UIImage CroppedImage { get; }

		// -(UIImage * _Nullable)faceImage;
		[Export ("faceImage")]
		UIImage FaceImage { get; }

		// -(UIImage * _Nullable)fullSizeImage;
		[Export ("fullSizeImage")]
		UIImage FullSizeImage { get; }

		// -(NSString * _Nonnull)pluginID;
		[Export ("pluginID")]
		string PluginID { get; }

		// -(ALPluginResult * _Nonnull)pluginResult;
		[Export ("pluginResult")]
		ALPluginResult PluginResult { get; }

		// -(NSDictionary * _Null_unspecified)resultDictionary;
		[Export ("resultDictionary")]
		NSDictionary ResultDictionary { get; }
	}
}
