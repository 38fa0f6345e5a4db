/*
 * Binds a native protocol that holds four nullable string-list properties, each declared copy, to
 * .NET. The empty interface carries the protocol name; the extension methods move each list across
 * the boundary by sending the matching getter or setter selector to the object's handle, turning a
 * returned native array into a new string[] and a string[] into a temporary NSArray.
 * ALAllowedLayoutsWrapper lets the runtime present a native object as IALAllowedLayouts when no
 * managed class matches it. ALAllowedLayouts is the model base whose four properties throw until a
 * subclass overrides them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

using Pelmerel.SDK.NET.iOS;
namespace Pelmerel.SDK.NET.iOS {
	[Protocol (Name = "ApiDefinition__Pelmerel_SDK_NET_iOS_ALAllowedLayouts", WrapperType = typeof (ALAllowedLayoutsWrapper))]
	public partial interface IALAllowedLayouts : INativeObject, IDisposable {
	}

	public static class ALAllowedLayouts_Extensions {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string[] GetDrivingLicense (this IALAllowedLayouts This)
		{
			string[] ret;
			// The handle is read first and converted separately, so the conversion sees exactly
			// what the native getter returned.
			var retHandle = ApiDefinition.Messaging.NativeHandle_objc_msgSend ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("drivingLicense"));
			// StringArrayFromHandle builds a new managed array from the native array's elements,
			// so changing the result does not touch the native property; a nil handle gives null.
			ret = CFArray.StringArrayFromHandle (retHandle);
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetDrivingLicense (this IALAllowedLayouts This, string[] value)
		{
			// A null list makes nsa null, which the using statement allows and GetHandle sends as
			// a zero handle, clearing the property. Otherwise FromStrings builds a temporary
			// native array that is disposed right after the send; the setter is declared copy, so
			// the native object keeps its own copy.
			using (var nsa = value == null ? null : NSArray.FromStrings (value))
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("setDrivingLicense:"), nsa.GetHandle ());
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string[] GetTheIDFront (this IALAllowedLayouts This)
		{
			string[] ret;
			// Same two-step read as GetDrivingLicense, for the theIDFront selector.
			var retHandle = ApiDefinition.Messaging.NativeHandle_objc_msgSend ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("theIDFront"));
			ret = CFArray.StringArrayFromHandle (retHandle);
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetTheIDFront (this IALAllowedLayouts This, string[] value)
		{
			// Same null handling and temporary array as SetDrivingLicense.
			using (var nsa = value == null ? null : NSArray.FromStrings (value))
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("setTheIDFront:"), nsa.GetHandle ());
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string[] GetInsuranceCard (this IALAllowedLayouts This)
		{
			string[] ret;
			// Same two-step read as GetDrivingLicense, for the insuranceCard selector.
			var retHandle = ApiDefinition.Messaging.NativeHandle_objc_msgSend ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("insuranceCard"));
			ret = CFArray.StringArrayFromHandle (retHandle);
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetInsuranceCard (this IALAllowedLayouts This, string[] value)
		{
			// Same null handling and temporary array as SetDrivingLicense.
			using (var nsa = value == null ? null : NSArray.FromStrings (value))
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("setInsuranceCard:"), nsa.GetHandle ());
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string[] GetMrz (this IALAllowedLayouts This)
		{
			string[] ret;
			// Same two-step read as GetDrivingLicense, for the mrz selector.
			var retHandle = ApiDefinition.Messaging.NativeHandle_objc_msgSend ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("mrz"));
			ret = CFArray.StringArrayFromHandle (retHandle);
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetMrz (this IALAllowedLayouts This, string[] value)
		{
			// Same null handling and temporary array as SetDrivingLicense.
			using (var nsa = value == null ? null : NSArray.FromStrings (value))
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle ((This as global::ObjCRuntime.INativeObject).Handle, global::ObjCRuntime.Selector.GetHandle ("setMrz:"), nsa.GetHandle ());
		}
	}

	internal sealed class ALAllowedLayoutsWrapper : BaseWrapper, IALAllowedLayouts {
		/// <summary>
		/// Kept whenever the wrapper type is kept, so the runtime can construct it from a native
		/// handle and an ownership flag.
		/// </summary>
		[Preserve (Conditional = true)]
		public ALAllowedLayoutsWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}
	}

	[Protocol]
	[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALAllowedLayouts", false)]
	[Model]
	public class ALAllowedLayouts : NSObject, IALAllowedLayouts {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALAllowedLayouts () : base (NSObjectFlag.Empty)
		{
			// Model objects always message the superclass, so init and all later calls go through
			// SuperHandle.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALAllowedLayouts (NSObjectFlag t) : base (t)
		{
			// Does no native init; this path is for subclasses that create and initialize the
			// native object themselves.
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALAllowedLayouts (NativeHandle handle) : base (handle)
		{
			// Wraps a native object that already exists, as when the runtime surfaces a handle as
			// this type.
			IsDirectBinding = false;
		}

		// @property (copy, nonatomic) NSArray<NSString *> * _Nullable drivingLicense;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string[] DrivingLicense {
			[Export ("drivingLicense", ArgumentSemantic.Copy)]
			get {
				// The base accessor has no implementation: a subclass must override the property,
				// or any access through the base throws.
				throw new ModelNotImplementedException ();
			}
			[Export ("setDrivingLicense:", ArgumentSemantic.Copy)]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		// @property (copy, nonatomic) NSArray<NSString *> * _Nullable insuranceCard;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string[] InsuranceCard {
			[Export ("insuranceCard", ArgumentSemantic.Copy)]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setInsuranceCard:", ArgumentSemantic.Copy)]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		// @property (copy, nonatomic) NSArray<NSString *> * _Nullable mrz;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string[] Mrz {
			[Export ("mrz", ArgumentSemantic.Copy)]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setMrz:", ArgumentSemantic.Copy)]
			set {
				throw new ModelNotImplementedException ();
			}
		}

		// @property (copy, nonatomic) NSArray<NSString *> * _Nullable theIDFront;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string[] TheIDFront {
			[Export ("theIDFront", ArgumentSemantic.Copy)]
			get {
				throw new ModelNotImplementedException ();
			}
			[Export ("setTheIDFront:", ArgumentSemantic.Copy)]
			set {
				throw new ModelNotImplementedException ();
			}
		}
	}
}
