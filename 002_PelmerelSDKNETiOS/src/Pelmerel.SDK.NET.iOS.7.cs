using Foundation;
using System;
using UIKit;
using ObjCRuntime;
using CoreMedia;
using Accelerate;
using CoreGraphics;
using CoreAnimation;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALCaptureView : UIView <UIGestureRecognizerDelegate, AVCaptureVideoDataOutputSampleBufferDelegate>
	[BaseType (typeof(UIView))]
	interface ALCaptureView { }

	// typedef void (^AssetDownloadCompletionBlock)(BOOL);
	delegate void AssetDownloadCompletionBlock (bool arg0);

	// typedef void (^AssetActionCompletionBlock)(BOOL, ALAssetError *);
	delegate void AssetActionCompletionBlock (bool arg0, ALAssetError arg1);

	// typedef void (^AssetProgressBlock)(float);
	[Internal]
	delegate void AssetProgressBlock (float arg0);

	// typedef void (^AssetUpdateDownloadProgressBlock)(ALAssetUpdateTask *);
	[Internal]
	delegate void AssetUpdateDownloadProgressBlock (ALAssetUpdateTask arg0);

	// typedef void (^AssetUpdateCompletionBlockType)(BOOL, ALAssetError *);
	delegate void AssetUpdateCompletionBlockType (bool arg0, ALAssetError arg1);

	// typedef void (^AssetTaskCompletionBlock)(ALNFCResult *, NSError *);
	delegate void AssetTaskCompletionBlock (ALNFCResult? arg0, NSError arg1);

	// typedef void (^NfcProgressBlock)(float);
	[Internal]
	delegate void NfcProgressBlock (float arg0);

	// @protocol ALAssetDelegate <NSObject>
	[Protocol (Name = "ALAssetDelegate")]
	[BaseType (typeof(NSObject))]
	[Model]
	interface ALAssetDelegate {
		// @required -(void)assetUpdateAvailable:(BOOL)updateAvailable;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetUpdateAvailable:")]
		void AssetUpdateAvailable (bool updateAvailable);

		// @required -(void)assetDownloadProgressWithAssetName:(NSString *)assetName progress:(float)progress;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetDownloadProgressWithAssetName:progress:")]
		void AssetDownloadProgressWithAssetName (string assetName, float progress);

		// @required -(void)assetUpdateError:(NSString *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetUpdateError:")]
		void AssetUpdateError (string error);

		// @required -(void)assetUpdateFinished;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetUpdateFinished")]
		void AssetUpdateFinished ();
	}

	// @protocol ALAssetUpdateDelegate <NSObject>
	[Protocol (Name = "ALAssetUpdateDelegate")]
	[BaseType (typeof(NSObject))]
	[Model]
	interface ALAssetUpdateDelegate {
		// @required -(void)assetUpdateTask:(ALAssetUpdateTask *)task updatesFound:(BOOL)updatesFound;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetUpdateTask:updatesFound:")]
		void UpdatesFound (ALAssetUpdateTask task, bool updatesFound);

		// @required -(void)assetUpdateTask:(ALAssetUpdateTask *)task completedWithError:(NSError *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetUpdateTask:completedWithError:")]
		void CompletedWithError (ALAssetUpdateTask task, NSError error);

		// @required -(void)assetUpdateTask:(ALAssetUpdateTask *)task downloadedFile:(NSString *)fileName progress:(CGFloat)progress;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("assetUpdateTask:downloadedFile:progress:")]
		void DownloadedFile (ALAssetUpdateTask task, string fileName, nfloat progress);
	}

	// @protocol ALJSONStringRepresentable <NSObject>
	[Protocol (Name = "ALJSONStringRepresentable")]
	[BaseType (typeof(NSObject))]
	[Model]
	interface ALJSONStringRepresentable {
		// @required -(NSString *)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("toJSONStringPretty:error:")]
		[return: NullAllowed]
		string ToJSONStringPretty (bool isPretty, out NSError error);

		// @required -(NSString *)toJSONString:(NSError * _Nullable *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("toJSONString:")]
		[return: NullAllowed]
		string ToJSONString (out NSError error);

		// @required -(NSString *)asJSONStringPretty:(BOOL)isPretty;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("asJSONStringPretty:")]
		[return: NullAllowed]
		string AsJSONStringPretty (bool isPretty);

		// @required -(NSString *)asJSONString;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("asJSONString")]
		[return: NullAllowed]
		string AsJSONString ();
	}

	/// <summary>
	/// Left empty on purpose: it only gives the NSArray and NSDictionary definitions a type through
	/// which they declare ALJSONStringRepresentable conformance. Because it carries no members,
	/// each of those definitions repeats all four exports itself, so a selector added to the
	/// protocol has to be added to both of them as well. The to... methods report failure through
	/// the out NSError and a null string; the as... methods return null with no reason.
	/// </summary>
	interface IALJSONStringRepresentable { }

	// @interface NSArray (ALJSONExtras) <ALJSONStringRepresentable>
	[Protocol]
	[BaseType (typeof(NSArray))]
	[Model]
	interface NSArray_ALJSONExtras : IALJSONStringRepresentable {
		// @required -(NSString *)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("toJSONStringPretty:error:")]
		[return: NullAllowed]
		new string ToJSONStringPretty (bool isPretty, out NSError error);

		// @required -(NSString *)toJSONString:(NSError * _Nullable *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("toJSONString:")]
		[return: NullAllowed]
		new string ToJSONString (out NSError error);

		// @required -(NSString *)asJSONStringPretty:(BOOL)isPretty;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("asJSONStringPretty:")]
		[return: NullAllowed]
		new string AsJSONStringPretty (bool isPretty);

		// @required -(NSString *)asJSONString;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("asJSONString")]
		[return: NullAllowed]
		new string AsJSONString ();
	}

	/// <summary>
	/// Category on NSData, so these methods surface as extension methods on NSData rather than as
	/// members of a subclass. It goes the other way from ALJSONStringRepresentable, turning bytes
	/// into an object, which is why it does not take that interface. Both methods may return null;
	/// only ToJSONObject fills an NSError that says why. Neither is marked Abstract, matching the
	/// optional selectors in the native category.
	/// </summary>
	[Category]
	[BaseType (typeof(NSData))]
	interface NSData_ALJSONExtras {
		// @optional -(NSObject * _Nullable)asJSONObject __attribute__((warn_unused_result("")));
		[Export ("asJSONObject")]
		[return: NullAllowed]
		NSObject AsJSONObject ();
		
		// @optional -(NSObject * _Nullable)toJSONObject:(NSError * _Nullable *)error;
		[Export ("toJSONObject:")]
		[return: NullAllowed]
		NSObject ToJSONObject (out NSError error);

	}

	// @interface NSDictionary (ALJSONExtras) <ALJSONStringRepresentable>
	[Protocol]
	[BaseType (typeof(NSDictionary))]
	[Model]
	interface NSDictionary_ALJSONExtras : IALJSONStringRepresentable {
		// @required -(NSString *)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("toJSONStringPretty:error:")]
		[return: NullAllowed]
		new string ToJSONStringPretty (bool isPretty, out NSError error);

		// @required -(NSString *)toJSONString:(NSError * _Nullable *)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("toJSONString:")]
		[return: NullAllowed]
		new string ToJSONString (out NSError error);

		// @required -(NSString *)asJSONStringPretty:(BOOL)isPretty;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("asJSONStringPretty:")]
		[return: NullAllowed]
		new string AsJSONStringPretty (bool isPretty);

		// @required -(NSString *)asJSONString;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("asJSONString")]
		[return: NullAllowed]
		new string AsJSONString ();
	}

	/// <summary>
	/// Same pair of conversions as the NSData category, applied to string content; keep the two in
	/// step when changing either. AsJSONObject gives no reason for a null result, so use
	/// ToJSONObject wherever the error matters to the caller.
	/// </summary>
	[Category]
	[BaseType (typeof(NSString))]
	interface NSString_ALJSONExtras {
		// @optional -(NSObject * _Nullable)asJSONObject __attribute__((warn_unused_result("")));
		[Export ("asJSONObject")]
		[return: NullAllowed]
		NSObject AsJSONObject ();

		// @optional -(NSObject * _Nullable)toJSONObject:(NSError * _Nullable *)error;
		[Export ("toJSONObject:")]
		[return: NullAllowed]
		NSObject ToJSONObject (out NSError error);

	}

	// @protocol ALNFCDetectorDelegate <NSObject>
	[Protocol (Name = "ALNFCDetectorDelegate")]
	[BaseType (typeof(NSObject))]
	[Model]
	interface ALNFCDetectorDelegate {
		// @required -(void)nfcSucceededWithResult:(ALNFCResult * _Nonnull)nfcResult;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("nfcSucceededWithResult:")]
		void NfcSucceededWithResult (ALNFCResult nfcResult);

		// @required -(void)nfcFailedWithError:(NSError * _Nonnull)error;
		[Preserve (Conditional = true)]
		[Abstract]
		[Export ("nfcFailedWithError:")]
		void NfcFailedWithError (NSError error);

		// @optional -(void)nfcSucceededWithDataGroup1:(ALDataGroup1 * _Nullable)dataGroup;
		[Preserve (Conditional = true)]
		[Export ("nfcSucceededWithDataGroup1:")]
		void NfcSucceededWithDataGroup1 ([NullAllowed] ALDataGroup1 dataGroup);

		// @optional -(void)nfcSucceededWithDataGroup2:(ALDataGroup2 * _Nullable)dataGroup;
		[Preserve (Conditional = true)]
		[Export ("nfcSucceededWithDataGroup2:")]
		void NfcSucceededWithDataGroup2 ([NullAllowed] ALDataGroup2 dataGroup);

		// @optional -(void)nfcSucceededWithSOD:(ALSOD * _Nullable)sod;
		[Preserve (Conditional = true)]
		[Export ("nfcSucceededWithSOD:")]
		void NfcSucceededWithSOD ([NullAllowed] ALSOD sod);
	}

	// @interface ALCaptureView (ALFlash)
	
	[Category]
	[BaseType (typeof(ALCaptureView))]
	interface ALCaptureView_ALFlash {
		// @optional @property (readwrite, assign, nonatomic) ALFlashMode flashMode;
		[Abstract]
		[Export ("flashMode", ArgumentSemantic.Assign)]
		new ALFlashMode FlashMode { get; set; }
	}

	// @interface ALCaptureView (ALFlashAlignmentOffset)
	[Category]
	[BaseType (typeof(ALCaptureView))]
	interface ALCaptureView_ALFlashAlignmentOffset {
		// @optional @property (readwrite, assign, nonatomic) CGFloat flashAlignmentOffsetX;
		[Abstract]
		[Export ("flashAlignmentOffsetX", ArgumentSemantic.Assign)]
		new nfloat FlashAlignmentOffsetX { get; set; }

		// @optional @property (readwrite, assign, nonatomic) CGFloat flashAlignmentOffsetY;
		[Abstract]
		[Export ("flashAlignmentOffsetY", ArgumentSemantic.Assign)]
		new nfloat FlashAlignmentOffsetY { get; set; }
	}
}
