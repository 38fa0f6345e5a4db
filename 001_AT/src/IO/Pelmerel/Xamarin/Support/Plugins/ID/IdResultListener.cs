using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.ID
{
	/// <summary>
	/// Gets the result of the id scan view plugin.
	/// </summary>
	[Register ("io/pelmerel/xamarin/support/plugins/id/IdResultListener", "", "IO.Pelmerel.Xamarin.Support.Plugins.ID.IIdResultListenerInvoker")]
	public partial interface IIdResultListener : IDisposable, IJavaObject {
		[Register ("onResult", "(Lio/pelmerel/xamarin/support/plugins/id/IdScanResult;)V", "")]
		void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult p0);
	}
}
