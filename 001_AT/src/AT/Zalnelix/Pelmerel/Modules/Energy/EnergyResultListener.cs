using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Energy
{
	/// <summary>
	/// Gets the EnergyResult of the energy module through OnResult.
	/// </summary>
	[Register ("at/zalnelix/pelmerel/modules/energy/EnergyResultListener", "", "AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyResultListenerInvoker")]
	public partial interface NativeEnergyResultListener : global::AT.Zalnelix.Pelmerel.Modules.IPelmerelModuleResultListener {
	}
}
