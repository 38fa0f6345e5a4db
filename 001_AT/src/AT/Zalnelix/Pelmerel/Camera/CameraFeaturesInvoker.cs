/*
 * Wraps an existing Java object registered as CameraFeatures, taking its handle and ownership
 * mode, and reports itself as its ThresholdType.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
  [Register ("at/zalnelix/pelmerel/camera/CameraFeatures", DoNotGenerateAcw=true)]
  internal class CameraFeaturesInvoker : AT.Zalnelix.Pelmerel.Camera.CameraFeatures {
    public CameraFeaturesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
    protected override System.Type ThresholdType {
      get { return typeof (CameraFeaturesInvoker); }
    }
  }
}
