using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace Pelmerel.SDK.NET.iOS
{
	// @protocol ALJSONStringRepresentable <NSObject>
	[Protocol, Model]
	[BaseType (typeof(NSObject))]
	interface ALJSONStringRepresentable
	{
		// @required -(NSString * _Nullable)asJSONString;
		[Abstract]
		[Export ("asJSONString")]
		string AsJSONString ();

		// @required -(NSString * _Nullable)asJSONStringPretty:(BOOL)isPretty;
		[Abstract]
		[Export ("asJSONStringPretty:")]
		string AsJSONStringPretty (bool isPretty);

		// @required -(NSString * _Nullable)toJSONString:(NSError * _Nullable * _Nullable)error;
		[Abstract]
		[Export ("toJSONString:")]
		string ToJSONString (out NSError error);

		// @required -(NSString * _Nullable)toJSONStringPretty:(BOOL)isPretty error:(NSError * _Nullable * _Nullable)error;
		[Abstract]
		[Export ("toJSONStringPretty:error:")]
		string ToJSONStringPretty (bool isPretty, out NSError error);
	}
}
