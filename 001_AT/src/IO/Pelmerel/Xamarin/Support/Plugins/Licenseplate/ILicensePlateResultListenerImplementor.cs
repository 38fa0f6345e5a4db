/*
 * Bridges Java result callbacks to a .NET event. Java calls OnResult on this object, which raises
 * Handler with the stored sender and the scan result wrapped in LicensePlateResultEventArgs. The
 * plugin's Result event creates one of these and adds or removes handlers on it.
 */
using System;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate
{
	[global::Android.Runtime.Register ("mono/io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListenerImplementor")]
	internal sealed class ILicensePlateResultListenerImplementor : global::Java.Lang.Object, global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListener
	{
		/// <summary>
		/// Passed as sender to every handler; the plugin supplies itself here.
		/// </summary>
		object sender;

		public global::System.EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateResultEventArgs> Handler;

		public ILicensePlateResultListenerImplementor (object sender) : 
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListenerImplementor", "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult p0)
		{
			// Copying Handler to a local first means a handler removed on another thread between
			// the null check and the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateResultEventArgs (p0));
		}

		/// <summary>
		/// Lets EventHelper tell when the last handler has been removed.
		/// </summary>
		internal static bool __IsEmpty (ILicensePlateResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
