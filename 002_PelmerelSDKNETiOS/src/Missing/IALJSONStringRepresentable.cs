using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by the generated config classes and declared by no file.
	[Protocol (Name = "ALJSONStringRepresentable")]
	public partial interface IALJSONStringRepresentable : INativeObject, IDisposable {
	}
}
