using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
}
