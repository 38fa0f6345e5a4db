using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	/// <summary>
	/// Gets the results of a scan plugin.
	/// </summary>
	[Register ("io/pelmerel/plugin/ScanResultListener", "", "")]
	public partial interface IScanResultListener : IDisposable, IJavaObject {	}
}
