using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel
{
	/// <summary>
	/// A source of both preview images (IImageProvider) and high resolution pictures (IHighResolutionImageProvider).
	/// </summary>
	[Register ("at/zalnelix/pelmerel/CombinedImageProvider", "", "AT.Zalnelix.Pelmerel.ICombinedImageProviderInvoker")]
	public partial interface ICombinedImageProvider : global::AT.Zalnelix.Pelmerel.IImageProvider, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProvider {
	}
}
