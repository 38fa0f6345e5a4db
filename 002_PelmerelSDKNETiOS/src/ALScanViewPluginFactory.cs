using Foundation;
using ObjCRuntime;
using UIKit;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALScanViewPluginFactory : NSObject
	[BaseType (typeof(NSObject))]
	interface ALScanViewPluginFactory
	{
		// +(ALScanViewPluginBase * _Nullable)withJSONDictionary:(NSDictionary * _Nonnull)JSONDictionary error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("withJSONDictionary:error:")]
		[return: NullAllowed]
		ALScanViewPluginBase WithJSONDictionary (NSDictionary JSONDictionary, out NSError error);
	}
}
