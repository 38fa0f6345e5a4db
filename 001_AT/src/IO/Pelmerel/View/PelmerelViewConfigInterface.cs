using System;
using Android.Runtime;

namespace IO.Pelmerel.View
{
	/// <summary>
	/// A part of the scan view's configuration that reads itself from JSON.
	/// </summary>
	[Register ("io/pelmerel/view/IPelmerelViewConfig", "", "IO.Pelmerel.View.IPelmerelViewConfigInvoker")]
	public partial interface IPelmerelViewConfig : IDisposable, IJavaObject {
		[Register ("init", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
		void Init (global::Android.Content.Context context, global::Org.Json.JSONObject json);
	}
}
