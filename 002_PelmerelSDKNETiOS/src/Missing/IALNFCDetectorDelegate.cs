using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by Pelmerel.SDK.NET.iOS.5.cs and declared by no file.
	[Protocol (Name = "ALNFCDetectorDelegate")]
	public partial interface IALNFCDetectorDelegate : INativeObject, IDisposable {
	}
}
