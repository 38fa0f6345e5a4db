using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface named by ALViewPluginComposite.cs and 004 and declared by no file.
	[Protocol (Name = "ALViewPluginCompositeDelegate")]
	public partial interface IALViewPluginCompositeDelegate : INativeObject, IDisposable {
	}
}
