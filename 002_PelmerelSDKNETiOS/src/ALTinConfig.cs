/*
 * Binds the native ALTinConfig class, so reading or writing each property calls the Objective-C
 * selector named in its Export attribute on the underlying object.
 */
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;

#nullable enable // set nullable annotations context
#pragma warning disable CA1012 // do not declare static members on generic types

namespace Pelmerel.SDK.NET.iOS {
	[BaseType (typeof(NSObject), Name = "ALTinConfig")]
	public unsafe partial interface ALTinConfig
	{
		[Export ("upsideDownMode", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALUpsideDownMode UpsideDownMode { get; set; }

		[Export ("scanMode", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALTinConfigScanMode ScanMode { get; set; }

		/// <summary>
		/// Strong retains the assigned NSNumber. Using NSNumber instead of a C# value type lets
		/// this setting stay unset as nil, which NullAllowed permits.
		/// </summary>
		[Export ("validateProductionDate", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber ValidateProductionDate { get; set; }

		[Export ("validationRegex")]
		[NullAllowed]
		string ValidationRegex { get; set; }

		[Export ("minConfidence", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber MinConfidence { get; set; }
	}
}

#pragma warning restore CA1012 // do not declare static members on generic types
