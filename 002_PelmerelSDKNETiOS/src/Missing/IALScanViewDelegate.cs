using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by the ALScanViewDelegate files and declared by no file.
	[Protocol (Name = "ALScanViewDelegate")]
	public partial interface IALScanViewDelegate : INativeObject, IDisposable {
	}
}
