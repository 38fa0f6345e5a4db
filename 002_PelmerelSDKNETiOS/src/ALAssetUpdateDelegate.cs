using System;

using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// @protocol ALAssetUpdateDelegate
	[BaseType (typeof(NSObject))]
	[Model]
	[Protocol]
	[DisableDefaultCtor]
	interface ALAssetUpdateDelegate {
		// @optional -(void)assetUpdateTask:(ALAssetUpdateTask * _Nonnull)task completedWithError:(NSError * _Nullable)error;
		[Export ("assetUpdateTask:completedWithError:")]
		void CompletedWithError (ALAssetUpdateTask task, [NullAllowed] NSError error);

		// @optional -(void)assetUpdateTask:(ALAssetUpdateTask * _Nonnull)task downloadedFile:(NSString * _Nonnull)fileName progress:(CGFloat)progress;
		[Export ("assetUpdateTask:downloadedFile:progress:")]
		void DownloadedFile (ALAssetUpdateTask task, string fileName, nfloat progress);

		// @optional -(void)assetUpdateTask:(ALAssetUpdateTask * _Nonnull)task updatesFound:(BOOL)updatesFound;
		[Export ("assetUpdateTask:updatesFound:")]
		void UpdatesFound (ALAssetUpdateTask task, bool updatesFound);
	}
}
