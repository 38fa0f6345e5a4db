using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by ALAssetUpdateDelegateWrapper.cs and declared by no file.
	[Protocol (Name = "ALAssetUpdateDelegate")]
	public partial interface IALAssetUpdateDelegate : INativeObject, IDisposable {
	}
}
