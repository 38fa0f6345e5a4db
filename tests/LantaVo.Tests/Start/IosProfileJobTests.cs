/*
 * Runs the iOS app program through Apps with scripted taps and typing after a shared sign-in. Each
 * test then looks for screen lines in the text printed after a given action.
 */
using Xunit;

namespace LantaVo.Tests.Start
{
    /// <summary>
    /// The iOS app's profile, More and Discover jobs, run as the README's start command runs them: stdin actions in, the printed screens out.
    /// </summary>
    public class IosProfileJobTests
    {
        /// <summary>
        /// Signs in from the sign-in home screen and accepts the prompts that follow; every test
        /// starts with it.
        /// </summary>
        const string Member = "tap SignInHomeButtonLogin\ntype SignInLabelMailAddress mei.lin@mail.example\n"
            + "type SignUpStep1LabelPassword Lantern2024\ntap SignInHomeButtonLogin\ntap Allow\ntap CommonLabelContinue\ntap Allow\n";

        /// <summary>
        /// A new Apps per call, so each run gets its own server program, which is stopped
        /// afterwards.
        /// </summary>
        static string Run(string input)
        {
            using var apps = new Apps();
            return apps.Run("LantaVo.iOS.dll", input);
        }

        /// <summary>
        /// Takes the output from the last echo of the action onward. LastIndexOf gives -1 if the
        /// action never ran, and Substring then throws.
        /// </summary>
        static string After(string output, string action) => output.Substring(output.LastIndexOf("> " + action));

        [Fact]
        public void ProfileDetailsRefuseAnEmptyFirstNameAndKeepTheChangedNameAndDocumentNumberAfterARestart()
        {
            // Both runs share one server program; the second run is the restart and must show what
            // the first saved.
            using var apps = new Apps();
            var saved = apps.Run("LantaVo.iOS.dll", Member + "tap Profile\ntap Information\ntype CommonLabelFirstName \ntap ProfileIdentityInformationSave\n"
                + "type CommonLabelFirstName Meiling\ntype CommonLabelDocumentNumber E87654321\ntap ProfileIdentityInformationSave\n");
            var restarted = apps.Run("LantaVo.iOS.dll", Member + "tap Profile\ntap Information\n");

            // Uses IndexOf, not After, so the check starts at the first save, the one with the
            // emptied first name.
            Assert.Contains("ErrorLabel \"This field is required.\"", saved.Substring(saved.IndexOf("> tap ProfileIdentityInformationSave")));
            var details = After(restarted, "tap Information");
            Assert.Contains("CommonLabelFirstName \"Meiling\"", details);
            Assert.Contains("CommonLabelDocumentNumber \"E87654321\"", details);
            // The date of birth was not edited and must keep its value.
            Assert.Contains("ProfileIdentityInformationDateOfBirth \"14/06/1990\"", details);
        }

        [Fact]
        public void ProfileDetailsAskToSaveAnEditAfterTheDatePickerIsClosed()
        {
            var output = Run(Member + "tap Profile\ntap Information\ntype CommonLabelFirstName Meiling\n"
                + "tap ProfileIdentityInformationDateOfBirth\ntap Done\ntap CommonButtonBack\n");

            // After Done closes the date picker, Back must still raise an alert offering to save
            // the edit.
            Assert.Contains("== UIKit.UIAlertController\n   action \"Save\"", After(output, "tap CommonButtonBack"));
        }

        [Fact]
        public void PermanentAddressSavesTheChangedStreetAndCity()
        {
            var output = Run(Member + "tap Profile\ntap Permanent address\ntype Street 99 Lujiazui Ring Road\ntype City Pudong\n"
                + "tap ProfilePermanentAddressSaveAddressButtonText\ntap Permanent address\n");

            // The address screen is opened a second time after saving, and After reads that second
            // view.
            var address = After(output, "tap Permanent address");
            Assert.Contains("Street \"99 Lujiazui Ring Road\"", address);
            Assert.Contains("City \"Pudong\"", address);
        }

        [Fact]
        public void MembershipCardAndTravelDetailsOpenAndGoBackToTheProfileTab()
        {
            var output = Run(Member + "tap Profile\ntap _cardView\nback\ntap Details | Sub detail\ntap ProfileTripDetailsDepartureCountry\n"
                + "tap France\ntap Select\ntap ProfileTripDetailsSaveTrip\ntap Details | Sub detail\nback\n");

            Assert.Contains("ParagraphLabel \"E12345678\"", After(output, "tap _cardView"));
            // The trip details are opened twice, and After reads the second opening, which comes
            // after France was saved.
            Assert.Contains("ProfileTripDetailsDepartureCountry \"France\"", After(output, "tap Details | Sub detail"));
            // The last back leaves the trip details, and the Profile tab must then be selected.
            Assert.Contains("tab \"Profile\" (selected)", After(output, "back"));
        }

        [Fact]
        public void FaqShowsTheAnswerOfAQuestion()
        {
            var output = Run(Member + "tap More\ntap FAQ\ntap Refunds\ntap When do I get my refund?\n");

            Assert.Contains("_textLabel \"Once customs has stamped your form and we have received it", After(output, "tap When do I get my refund?"));
        }

        [Fact]
        public void CitySearchFindsNoUnknownCityAndAShopOnTheMapOpensItsDetails()
        {
            var output = Run(Member + "tap Where do you shop tax free\ntype _searchBar Xyzq\ntype _searchBar Par\ntap Paris, France\ntap MAP\n"
                + "tap Rue Dorée Saint-Honoré\n");

            Assert.Contains("\"No entry found\"", After(output, "type _searchBar Xyzq"));
            var details = After(output, "tap Rue Dorée Saint-Honoré");
            // Tapping the shop on the map must open its details screen showing the shop's phone
            // number.
            Assert.Contains("== LantaVo.iOS.Views.Discover.DiscoverMerchantDetailsViewController", details);
            Assert.Contains("\"+33 1 55500106\"", details);
        }
    }
}
