using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Native enum named by Pelmerel.SDK.NET.iOS.7.cs and declared by no file; no value is used, so none is listed.
	[Native]
	public enum ALAssetError : long {
	}
}
