using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Mrz
{
	/// <summary>
	/// Gets the MrzResult of the MRZ module through OnResult.
	/// </summary>
	[Register ("at/zalnelix/pelmerel/modules/mrz/MrzResultListener", "", "AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzResultListenerInvoker")]
	public partial interface NativeMrzResultListener : global::AT.Zalnelix.Pelmerel.Modules.IPelmerelModuleResultListener {
	}
}
