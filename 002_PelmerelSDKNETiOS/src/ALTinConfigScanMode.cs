/*
 * Binds the native ALTinConfigScanMode class, whose instances come from the class-level Dot and
 * Universal accessors or from a string lookup through WithValue.
 */
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;

#nullable enable // set nullable annotations context
#pragma warning disable CA1012 // do not declare static members on generic types

namespace Pelmerel.SDK.NET.iOS {
	[BaseType (typeof(NSObject), Name = "ALTinConfigScanMode")]
	public unsafe partial interface ALTinConfigScanMode
	{
		[Static, Export ("dot")]
		ALTinConfigScanMode Dot { get; }

		[Static, Export ("universal")]
		ALTinConfigScanMode Universal { get; }

		[Export ("value")]
		string Value { get; }

		/// <summary>
		/// Static maps this to a class method, and the nullable return type means callers must
		/// handle a null result.
		/// </summary>
		[Static, Export ("withValue:")]
		ALTinConfigScanMode? WithValue (string value);
	}
}

#pragma warning restore CA1012 // do not declare static members on generic types
