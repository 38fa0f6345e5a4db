using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by ALAssetDelegate.cs and its wrapper and declared by no file.
	[Protocol (Name = "ALAssetDelegate")]
	public partial interface IALAssetDelegate : INativeObject, IDisposable {
	}
}
