using Xunit;

namespace LantaVo.Tests.Start
{
    /// <summary>
    /// The iOS app's jobs, run as the README's start command runs them: stdin actions in, the printed screens out.
    /// </summary>
    public class IosJobTests
    {
        const string SignIn = "tap SignInHomeButtonLogin\ntype SignInLabelMailAddress mei.lin@mail.example\n";
        // The location prompt, then the location permission page Home opens for a user never asked.
        const string ToHome = "tap Allow\ntap CommonLabelContinue\n";
        const string Member = SignIn + "type SignUpStep1LabelPassword Lantern2024\ntap SignInHomeButtonLogin\n" + ToHome;

        static string Run(string input)
        {
            using var apps = new Apps();
            return apps.Run("LantaVo.iOS.dll", input);
        }

        static string After(string output, string action) => output.Substring(output.LastIndexOf("> " + action));

        [Fact]
        public void GuestReachesHomeWithItsFourTabs()
        {
            var output = Run("tap SignInHomeButtonContinueAsGuest\n" + ToHome);

            var home = After(output, "tap CommonLabelContinue");
            Assert.Contains("== LantaVo.iOS.Views.Discover.DiscoverHomeViewController", home);
            Assert.Contains("tab \"Discover\" (selected)", home);
            Assert.Contains("tab \"Profile\"", home);
            Assert.Contains("tab \"More\"", home);
        }

        [Fact]
        public void MemberSignsInToHomeAndProfileShowsNameAndCardWhileAWrongPasswordShowsTheSignInError()
        {
            var member = After(Run(Member + "tap Profile\n"), "tap Profile");
            Assert.Contains("_nameLabel \"Mei Lin\"", member);
            Assert.Contains("\"6201 0400 0100 0017\"", member);

            var refused = After(Run(SignIn + "type SignUpStep1LabelPassword Wrong2024\ntap SignInHomeButtonLogin\n"), "tap SignInHomeButtonLogin");
            Assert.Contains("alert \"Sign in\"", refused);
            Assert.Contains("message \"The email address or password is not correct.\"", refused);
        }

        [Fact]
        public void NotificationSettingKeepsItsSwitchAndLogOutLeadsToSignInHome()
        {
            var output = Run(Member + "tap Profile\ntap Account settings\ntap Notification settings\ntap _optInSwitch\nback\n"
                + "tap Notification settings\nback\ntap Logout\n");

            Assert.Contains("_optInSwitch [x]", After(output, "tap Notification settings"));
            Assert.Contains("== LantaVo.iOS.Views.Onboarding.SignInHomeViewController", After(output, "tap Logout"));
        }

        [Fact]
        public void ContactDetailsSaveTheChangedPhoneNumber()
        {
            var output = Run(Member + "tap Profile\ntap Details\ntype ContactDetailsPhoneNumberLabelText 13900002222\n"
                + "tap ContactDetailsSaveButtonLabelText\ntap Details\n");

            Assert.Contains("ContactDetailsPhoneNumberLabelText \"13900002222\"", After(output, "tap Details"));
        }

        [Fact]
        public void MoreShowsTheWorldwidePhoneListAndDestinationInfoOfAChosenCountry()
        {
            var output = Run(Member + "tap More\ntap Contact\ntap Phone\ntap Worldwide top\nback\nback\nback\n"
                + "tap Destination info\ntap France\n");

            Assert.Contains("\"Singapore | +65 6555 0100\"", After(output, "tap Worldwide top"));
            Assert.Contains("\"Tax free shopping in France | VAT | 20%", After(output, "tap France"));
        }

        [Fact]
        public void BerlinShopListShowsItsThreeShopsAndTheMapShowsNoDistanceWhereNoneIsKnown()
        {
            var output = Run(Member + "tap Where do you shop tax free\ntype _searchBar Berl\ntap Berlin, Germany\ntap MAP\n");

            var list = After(output, "tap Berlin, Germany");
            Assert.Contains("Adler am Tauentzien", list);
            Assert.Contains("Nordlicht Kurfürstendamm", list);
            Assert.Contains("Zeitwerk Uhren", list);
            Assert.DoesNotContain("Kilometer", After(output, "tap MAP"));
        }
    }
}
