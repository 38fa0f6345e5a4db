using Xunit;

namespace LantaVo.Tests.Start
{
    public class IosStartTests
    {
        [Fact]
        public void FirstRunShowsTheSplashThenSignInHomeWhoseLoginButtonLeadsToSignIn()
        {
            using var apps = new Apps();

            // The scripted input is one newline-terminated tap command.
            var output = apps.Run("LantaVo.iOS.dll", "tap SignInHomeButtonLogin\n");

            // IndexOf returns -1 when a screen header never appears in the output.
            var splash = output.IndexOf("== LantaVo.iOS.Views.Onboarding.SplashViewController");
            var signInHome = output.IndexOf("== LantaVo.iOS.Views.Onboarding.SignInHomeViewController");
            var signIn = output.IndexOf("== LantaVo.iOS.Views.Onboarding.SignInViewController");
            // Requiring splash >= 0 suffices, because strict ordering then forces both later
            // headers to be found; the full output becomes the failure message.
            Assert.True(splash >= 0 && splash < signInHome && signInHome < signIn, output);
        }
    }
}
