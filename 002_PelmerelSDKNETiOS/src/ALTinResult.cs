/*
 * Binds the native ALTinResult class and exposes its recognised text and related fields as
 * read-write properties backed by Objective-C selectors.
 */
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;

#nullable enable // set nullable annotations context
#pragma warning disable CA1012 // do not declare static members on generic types

namespace Pelmerel.SDK.NET.iOS {
	[BaseType (typeof(NSObject), Name = "ALTinResult")]
	public unsafe partial interface ALTinResult
	{
		/// <summary>
		/// This property has no NullAllowed, so the binding treats Text as non-null, unlike the
		/// other three properties.
		/// </summary>
		[Export ("text")]
		string Text { get; set; }

		[Export ("productionDate")]
		[NullAllowed]
		string ProductionDate { get; set; }

		[Export ("resultPrettified")]
		[NullAllowed]
		string ResultPrettified { get; set; }

		/// <summary>
		/// Wrapped in NSNumber so that an absent age arrives as null rather than as a default zero.
		/// </summary>
		[Export ("tireAgeInYearsRoundedDown", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber TireAgeInYearsRoundedDown { get; set; }
	}
}

#pragma warning restore CA1012 // do not declare static members on generic types
