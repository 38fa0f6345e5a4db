using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by ApiDefinitions.ALSODExtensions.cs and declared by no file.
	[Protocol (Name = "ALSOD")]
	public partial interface IALSOD : INativeObject, IDisposable {
	}
}
