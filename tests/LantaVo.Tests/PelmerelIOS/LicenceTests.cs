using Foundation;
using Pelmerel.SDK.NET.iOS;
using Xunit;

namespace LantaVo.Tests.PelmerelIOS
{
    /// <summary>
    /// The scanning SDK's licence stays in force on iOS: the setup that 004's scanner screens call refuses the key with
    /// an NSError, which the screens raise as InvalidScanningException before any scan view is made.
    /// </summary>
    public class LicenceTests
    {
        [Fact]
        public void SetupWithLicenseKey_WithPlaceholderKey_FailsWithAnError()
        {
            PelmerelSDK.SetupWithLicenseKey("placeholder-licence-key", out NSError error);

            Assert.NotNull(error);
            Assert.False(string.IsNullOrEmpty(error.LocalizedDescription));
        }
    }
}
