/*
 * Binds the native ALTireMakeConfig class, which has the same upside-down mode, validation regex
 * and minimum confidence settings as ALTinConfig but no scan mode or production-date option.
 */
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;

#nullable enable // set nullable annotations context
#pragma warning disable CA1012 // do not declare static members on generic types

namespace Pelmerel.SDK.NET.iOS {
	[BaseType (typeof(NSObject), Name = "ALTireMakeConfig")]
	public unsafe partial interface ALTireMakeConfig
	{
		/// <summary>
		/// Assign stores the value without retaining it, unlike the Strong NSNumber property below.
		/// </summary>
		[Export ("upsideDownMode", ArgumentSemantic.Assign)]
		[NullAllowed]
		ALUpsideDownMode UpsideDownMode { get; set; }

		[Export ("validationRegex")]
		[NullAllowed]
		string ValidationRegex { get; set; }

		[Export ("minConfidence", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber MinConfidence { get; set; }
	}
}

#pragma warning restore CA1012 // do not declare static members on generic types
