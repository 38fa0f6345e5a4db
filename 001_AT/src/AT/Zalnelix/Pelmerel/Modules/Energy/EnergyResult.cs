/*
 * Wraps a Java EnergyResult. It adds nothing of its own, so the value read comes through the
 * Result property it inherits.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Energy
{
	/// <summary>
	/// The result of the energy (meter) module.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/energy/EnergyResult", DoNotGenerateAcw=true)]
	public class EnergyResult : global::AT.Zalnelix.Pelmerel.Models.PelmerelScanResult {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/energy/EnergyResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EnergyResult); }
		}

		/// <summary>
		/// Public wrapping constructor, where the base result type keeps its own protected, so code
		/// can turn a raw handle into an EnergyResult.
		/// </summary>
		public EnergyResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
