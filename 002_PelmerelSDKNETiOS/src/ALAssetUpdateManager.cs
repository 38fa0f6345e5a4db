using System;

using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALAssetUpdateManager : NSObject
	[BaseType (typeof(NSObject))]
	interface ALAssetUpdateManager {
		// +(ALAssetUpdateManager * _Nonnull)sharedManager;
		[Static]
		[Export ("sharedManager")]
		ALAssetUpdateManager SharedManager { get; }

		// -(instancetype _Nonnull)init;
		[Export ("init")]
		IntPtr Constructor ();

		// -(instancetype _Nonnull)initWithAssetUpdateTaskFactory:(ALAssetUpdateTaskFactory * _Nonnull)assetUpdateTaskFactory;
		[Export ("initWithAssetUpdateTaskFactory:")]
		IntPtr Constructor (ALAssetUpdateTaskFactory assetUpdateTaskFactory);

		// @property (strong, nonatomic) ALAssetUpdateTaskFactory * _Nonnull assetUpdateTaskFactory;
		[Export ("assetUpdateTaskFactory", ArgumentSemantic.Strong)]
		ALAssetUpdateTaskFactory AssetUpdateTaskFactory { get; set; }

		// @property (readonly) NSInteger count;
		[Export ("count")]
		nint Count { get; }

		// -(_Null_unspecified id)addUpdateTask:(ALAssetContext * _Nonnull)assetContext delegate:(id <ALAssetUpdateDelegate> _Nonnull)delegate;
		[Export ("addUpdateTask:delegate:")]
		void AddUpdateTask (ALAssetContext assetContext, ALAssetUpdateDelegate @delegate);

		// -(ALAssetController * _Nullable)assetControllerForID:(NSString * _Nonnull)id;
		[Export ("assetControllerForID:")]
		[return: NullAllowed]
		ALAssetController AssetControllerForID (string id);

		// -(ALAssetUpdateTask * _Nonnull)assetUpdateTaskWithID:(NSString * _Nonnull)id;
		[Export ("assetUpdateTaskWithID:")]
		ALAssetUpdateTask AssetUpdateTaskWithID (string id);

		// -(void)checkForUpdates:(NSString * _Nonnull)id downloadIfOutdated:(BOOL)downloadIfOutdated;
		[Export ("checkForUpdates:downloadIfOutdated:")]
		void CheckForUpdates (string id, bool downloadIfOutdated);

		// -(BOOL)localAssetsFound:(NSString * _Nonnull)id;
		[Export ("localAssetsFound:")]
		bool LocalAssetsFound (string id);

		// -(void)removeAll;
		[Export ("removeAll")]
		void RemoveAll ();

		// -(ALAssetUpdateTask * _Nullable)removeUpdateTask:(NSString * _Nonnull)id;
		[Export ("removeUpdateTask:")]
		[return: NullAllowed]
		ALAssetUpdateTask RemoveUpdateTask (string id);

		// -(void)requestAssetDownload:(NSString * _Nonnull)id;
		[Export ("requestAssetDownload:")]
		void RequestAssetDownload (string id);

		// -(void)resetTask:(NSString * _Nonnull)id;
		[Export ("resetTask:")]
		void ResetTask (string id);
	}
}
