using System;
using Android.Runtime;

namespace IO.Pelmerel.View
{
	/// <summary>
	/// Told when the cutout of a scan view changes.
	/// </summary>
	[Register ("io/pelmerel/view/CutoutConfigChangedListener", "", "IO.Pelmerel.View.ICutoutConfigChangedListenerInvoker")]
	public partial interface ICutoutConfigChangedListener : IDisposable, IJavaObject {
		[Register ("onCutoutConfigChanged", "(Lio/pelmerel/view/CutoutConfig;)V", "")]
		void OnCutoutConfigChanged (global::IO.Pelmerel.View.CutoutConfig cutoutConfig);
	}
}
