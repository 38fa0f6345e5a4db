using System.Runtime.CompilerServices;
using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Pelmerel.SDK.NET.iOS
{
	// @interface ALPluginResult (ALExtras) <ALJSONStringRepresentable>
	[Model]
	[BaseType(typeof(ALPluginResult))]
	[Protocol]
	interface ALPluginResult_ALExtras : ALJSONStringRepresentable
	{
		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,NSString *> * _Nonnull[] fieldList;
		[Export("fieldList")]
		NSDictionary<NSString, NSString>[] FieldList { get; }
	}
}
