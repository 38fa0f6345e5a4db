/*
 * Abstract base for managed implementations of the ALAssetDelegate protocol, which receive
 * download progress, update availability, errors and completion from the native side. Subclasses
 * override the callbacks they need, and the runtime exposes the subclass to Objective-C so native
 * code can call those overrides.
 */
using ObjCRuntime;
using Foundation;
using System.ComponentModel;
using System.Runtime.Versioning;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
	/// <summary>
	/// The false flag means the registrar creates this native class under the given name, instead
	/// of binding to an existing one.
	/// </summary>
	[Protocol]
	[Register ("ApiDefinition__Pelmerel_SDK_NET_iOS_ALAssetDelegate", false)]
	[Model]
	public abstract class ALAssetDelegate : NSObject, IALAssetDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected ALAssetDelegate () : base (NSObjectFlag.Empty)
		{
			// Instances are always managed subclasses with no native implementation behind them.
			// That is why IsDirectBinding is always false, and why init goes to the superclass.
			IsDirectBinding = false;
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALAssetDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALAssetDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("assetDownloadProgressWithAssetName:progress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AssetDownloadProgressWithAssetName (string assetName, float progress)
		{
			// The base bodies only throw, so an override must not call base. The same holds for
			// all four callbacks.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("assetUpdateAvailable:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AssetUpdateAvailable (bool updateAvailable)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("assetUpdateError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AssetUpdateError (string error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("assetUpdateFinished")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AssetUpdateFinished ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
