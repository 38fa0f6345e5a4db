using System;

using ObjCRuntime;
using Foundation;
using CoreGraphics;
using Metal;
using CoreFoundation;

namespace Pelmerel.SDK.NET.iOS {
	// @interface ALScanViewPlugin : ALScanViewPluginBase
	[BaseType (typeof(ALScanViewPluginBase))]
	[DisableDefaultCtor]
	interface ALScanViewPlugin
	{
		// -(instancetype)initWithConfig:(ALScanViewPluginConfig * _Nonnull)config error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithConfig:error:")]
		IntPtr Constructor (ALScanViewPluginConfig config, out NSError error);

		// -(instancetype)initWithJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary error:(NSError * _Nullable * _Nullable)error;
		[Export ("initWithJSONDictionary:error:")]
		IntPtr Constructor (NSDictionary JSONDictionary, out NSError error);

		// -(BOOL)startWithError:(NSError * _Nullable * _Nullable)error;
		[Export ("startWithError:")]
		bool StartWithError (out NSError error);

		// -(void)stop;
		[Export ("stop")]
		void Stop ();

		// @property (readonly, nonatomic, strong) NSArray<ALScanViewPluginBase *> * _Nullable children;
		[NullAllowed, Export ("children")]
		ALScanViewPluginBase[] Children { get; }

		/// <summary>
		/// Typed view over WeakDelegate, which is exported with weak semantics, so the native
		/// plugin does not retain the object assigned here. Keep a strong reference to the delegate
		/// elsewhere for as long as callbacks are expected. Assigning null clears it.
		/// </summary>
		[Wrap ("WeakDelegate")]
		[NullAllowed]
		ALScanViewPluginDelegate Delegate { get; set; }

		// @property (readonly, nonatomic) BOOL isStarted;
		[Export ("isStarted")]
		bool IsStarted { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull pluginID;
		[Export ("pluginID")]
		string PluginID { get; }

		// @property (assign, nonatomic) CGRect regionOfInterest;
		[Export ("regionOfInterest", ArgumentSemantic.Assign)]
		CGRect RegionOfInterest { get; set; }

		// @property (readonly, nonatomic) ALScanPlugin * _Nonnull scanPlugin;
		[Export ("scanPlugin")]
		ALScanPlugin ScanPlugin { get; }

		// @property (readonly, nonatomic) ALScanViewPluginConfig * _Nonnull scanViewPluginConfig;
		[Export ("scanViewPluginConfig")]
		ALScanViewPluginConfig ScanViewPluginConfig { get; }

		// @property (nonatomic, weak) id<ALScanViewPluginDelegate> _Nullable delegate;
		[NullAllowed, Export ("delegate", ArgumentSemantic.Weak)]
		NSObject WeakDelegate { get; set; }
	}

	// @protocol ALScanViewPluginBase <NSObject>
	[BaseType (typeof(NSObject))]
	[Protocol]
	interface ALScanViewPluginBase
	{
		// -(BOOL)startWithError:(NSError * _Nullable * _Nullable)error;
		[Export ("startWithError:")]
		bool StartWithError (out NSError error);

		// -(void)stop;
		[Export ("stop")]
		void Stop ();

		// @property (readonly, nonatomic) NSString * _Nonnull pluginID;
		[Export ("pluginID")]
		string PluginID { get; }

		// @property (readonly, nonatomic, strong) NSArray<ALScanViewPluginBase *> * _Nullable children;
		[NullAllowed, Export ("children")]
		ALScanViewPluginBase[] Children { get; }

		// @property (readonly, nonatomic) BOOL isStarted;
		[Export ("isStarted")]
		bool IsStarted { get; }
	}
}
