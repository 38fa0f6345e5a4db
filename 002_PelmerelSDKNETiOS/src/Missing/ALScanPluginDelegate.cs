using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	// Protocol interface of the scan plugin's delegate, which 004's ScanResultDelegate extends; no file declares it.
	[Protocol (Name = "ALScanPluginDelegate")]
	public partial interface IALScanPluginDelegate : INativeObject, IDisposable {
	}

	// Model class of that delegate, in the style of the generated ALViewPluginCompositeDelegate; only the members
	// called. Its default constructor makes the managed object without sending init, since the model object lives
	// on the managed side.
	[Register ("ALScanPluginDelegate", false)]
	[Model]
	[Protocol]
	public class ALScanPluginDelegate : NSObject, IALScanPluginDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ALScanPluginDelegate () : base ()
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ALScanPluginDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ALScanPluginDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("scanPlugin:resultReceived:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ResultReceived (ALScanPlugin scanPlugin, ALScanResult scanResult)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
