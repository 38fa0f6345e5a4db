using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Native enum named by the ALTireMakeConfig, ALTinConfig and ApiDefinition.3 inputs and declared by no file; no value is used, so none is listed.
	[Native]
	public enum ALUpsideDownMode : long {
	}
}
