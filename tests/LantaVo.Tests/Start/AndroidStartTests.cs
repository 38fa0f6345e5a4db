/*
 * Starts the Stubs.DroidHost program against the server program and taps through the tutorial and
 * sign-in home. It then checks that the printed screen headers appear in order.
 */
using Xunit;

namespace LantaVo.Tests.Start
{
    public class AndroidStartTests
    {
        [Fact]
        public void FirstRunShowsTheSplashThenTheTutorialAndSignInHomeLeadsToSignIn()
        {
            using var apps = new Apps();

            var output = apps.Run("Stubs.DroidHost.dll", "tap tutorialButtonFinish\ntap lo_signinhome_login_btn\n");

            var splash = output.IndexOf("== LantaVo.Droid.Activities.SplashActivity");
            var tutorial = output.IndexOf("== LantaVo.Droid.Activities.Onboarding.OnboardingTutorialActivity");
            var signInHome = output.IndexOf("== LantaVo.Droid.Activities.Onboarding.SignInHomeActivity");
            var signIn = output.IndexOf("== LantaVo.Droid.Activities.Onboarding.SignInActivity");
            // A missing header's -1 breaks the chain of comparisons, and the whole output is shown
            // on failure.
            Assert.True(splash >= 0 && splash < tutorial && tutorial < signInHome && signInHome < signIn, output);
        }
    }
}
