using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
}
