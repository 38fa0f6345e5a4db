using AT.Zalnelix.Pelmerel.Modules.Barcode;
using AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode;
using Xunit;

namespace LantaVo.Tests.AT
{
    /// <summary>
    /// The scanning SDK's licence stays in force: a view initialised with a key that is not a real licence opens no
    /// camera, so the scanner screens never start scanning (they start on CameraOpened) and no result comes back.
    /// </summary>
    public class LicenceTests
    {
        sealed class TestContext : Android.Content.Context
        {
        }

        sealed class Listener : Java.Lang.Object, IBarcodeResultListener
        {
            public int Results;

            public void OnResult(BarcodeResult scanResult) => Results++;
        }

        [Fact]
        public void InitPelmerel_WithPlaceholderKey_OpensNoCameraAndDeliversNoResult()
        {
            var view = new BarcodeScanView(new TestContext(), null);
            var opened = false;
            view.CameraOpened += (s, e) => opened = true;
            var listener = new Listener();

            view.InitPelmerel("placeholder-licence-key", listener);

            Assert.False(opened);
            Assert.False(view.IsRunning);
            Assert.Equal(0, listener.Results);
        }
    }
}
