/*
 * Drives the iOS app through scripted runs and checks the printed screens. Each test builds a
 * newline-separated action script, often from the shared SignIn, ToHome, Member and FirstInvoice
 * prefixes, and passes it to Run, which returns everything the app printed. After and range slices
 * then cut that output down to the part that follows one echoed action, so each assertion looks
 * only at the screens that action produced. The action strings must match the echoed lines
 * exactly, because they are also used to find the output.
 */
using Xunit;

namespace LantaVo.Tests.Start
{
    /// <summary>
    /// The iOS app's jobs, run as the README's start command runs them: stdin actions in, the printed screens out.
    /// </summary>
    public class IosJobTests
    {
        /// <summary>
        /// Only opens sign-in and fills the mail address. Callers add the password and a second tap
        /// of SignInHomeButtonLogin, so that button shows up twice in a script and After on it
        /// reads from the later tap.
        /// </summary>
        const string SignIn = "tap SignInHomeButtonLogin\ntype SignInLabelMailAddress mei.lin@mail.example\n";
        // The location prompt, then the location permission page Home opens for a user never asked, and its "always" prompt.
        const string ToHome = "tap Allow\ntap CommonLabelContinue\ntap Allow\n";
        /// <summary>
        /// A signed-in member at Home, with the password that the change-password and keep-account
        /// tests sign in with again afterwards.
        /// </summary>
        const string Member = SignIn + "type SignUpStep1LabelPassword Lantern2024\ntap SignInHomeButtonLogin\n" + ToHome;

        // A card as refund method, the phone in Singapore, and an invoice picked from the photo library on Purchases.
        const string FirstInvoice = Member + "tap Profile\ntap Subtitle\ntap Credit or debit\ntype ProfileRefundTargetLabelCardNumber 4111111111111111\n"
            + "type ProfileRefundCreditCardExpirationDateText 1229\ntap CommonButtonSave\nlocation 1.3555 103.9865\ntap OK\ntap Purchases\ntap Allow\n"
            + "tap _addInvoiceButton\ntap Invoice\ntap _switch\ntap Invoice\ntap Photo library\npick\n";

        /// <summary>
        /// Each call makes its own Apps instance and disposes it at the end. Tests that need two
        /// independent attempts, such as the right and wrong passwords, call Run twice instead of
        /// chaining the scripts.
        /// </summary>
        static string Run(string input)
        {
            using var apps = new Apps();
            return apps.Run("LantaVo.iOS.dll", input);
        }

        /// <summary>
        /// Uses the last "&gt; action" echo, so a repeated action selects its final occurrence. For
        /// example, in "&gt; tap A\nX\n&gt; tap A\nY" it returns "&gt; tap A\nY". An action that
        /// was never echoed gives -1, and Substring then throws instead of failing an assertion.
        /// Matching is by prefix, so "tap Change language" also matches "tap Change language
        /// successful restart"; the last echo still wins.
        /// </summary>
        static string After(string output, string action) => output.Substring(output.LastIndexOf("> " + action));

        [Fact]
        public void GuestReachesHomeWithItsFourTabsAndTheTopDestinationsAndNoScreenStaysBusy()
        {
            // Guest path: ToHome answers the location prompts, then More and Profile are visited
            // so the busy check covers those screens as well.
            var output = Run("tap SignInHomeButtonContinueAsGuest\n" + ToHome + "tap More\ntap Profile\n");

            // The last CommonLabelContinue is the one in ToHome, so this slice covers Home and
            // every later tab visit.
            var home = After(output, "tap CommonLabelContinue");
            Assert.DoesNotContain("(busy)", home);
            Assert.Contains("_title \"France\"", home);
            Assert.Contains("== LantaVo.iOS.Views.Discover.DiscoverHomeViewController", home);
            Assert.Contains("tab \"Discover\" (selected)", home);
            Assert.Contains("tab \"Profile\"", home);
            Assert.Contains("tab \"More\"", home);
        }

        [Fact]
        public void MemberSignsInToHomeAndProfileShowsNameAndCardWhileAWrongPasswordShowsTheSignInError()
        {
            // This slice covers Home and Profile. The name and the formatted card number must both
            // appear after the member reaches Home.
            var member = After(Run(Member + "tap Profile\n"), "tap CommonLabelContinue");
            Assert.DoesNotContain("(busy)", member);
            Assert.Contains("_nameLabel \"Mei Lin\"", member);
            Assert.Contains("\"6201 0400 0100 0017\"", member);

            // A separate run that submits a wrong password. The last SignInHomeButtonLogin is the
            // submitting tap, so the alert checked here belongs to that tap.
            var refused = After(Run(SignIn + "type SignUpStep1LabelPassword Wrong2024\ntap SignInHomeButtonLogin\n"), "tap SignInHomeButtonLogin");
            Assert.Contains("alert \"Sign in\"", refused);
            Assert.Contains("message \"The email address or password is not correct.\"", refused);
        }

        [Fact]
        public void CreateAccountOpensANewAccountThatProfileShowsAndThatThenSignsIn()
        {
            // Creates an account across two sign-up steps, passes the card and the location
            // prompts, then logs out and signs in again with the new credentials, all in one run.
            var output = Run("tap SignInHomeButtonCreateAccount\ntype _emailTextField new.traveller@mail.example\ntype _passwordTextField Welcome2025\ntap Create\n"
                + "type SignUpStep2LabelFirstName Ana\ntype SignUpStep2LabelLastName Silva\ntype SignUpStep2LabelPassportNumber P1234567\n"
                + "tap CommonLabelCountryOfIssue\ntap France\ntap Select\ntap SignUpStep2LabelCountryOfResidence\ntap France\ntap Select\n"
                + "tap SignUpStep2ButtonSignUp\ntap _closeButton\ntap Allow\nback\ntap Allow\ntap Profile\ntap Account settings\ntap Logout\ntap SignInHomeButtonLogin\n"
                + "type SignInLabelMailAddress new.traveller@mail.example\ntype SignUpStep1LabelPassword Welcome2025\ntap SignInHomeButtonLogin\n");

            Assert.Contains("Sign up step 2 register successful", After(output, "tap SignUpStep2ButtonSignUp"));
            // The range runs from the first close tap up to the first "back", the only one in this
            // script. It isolates the screens shown before the close button was handled.
            var card = output[output.IndexOf("> tap _closeButton")..output.IndexOf("> back")];
            Assert.Contains("== LantaVo.iOS.Views.Profile.MembershipCard.MembershipCardViewController", card);
            Assert.Contains("\"Ana Silva\"", card);
            // A regex is used because only the first twelve digits of the new account's card
            // number are fixed here; the last four come from the app.
            Assert.Matches("GenericLabel \"6201 0400 0100 \\d{4}\"", card);
            Assert.Contains("_nameLabel \"Ana Silva\"", After(output, "tap Profile"));
            // Only the Home namespace prefix is checked, so any Home view controller passes after
            // the new account signs in.
            Assert.Contains("== LantaVo.iOS.Views.Home.", After(output, "tap SignInHomeButtonLogin"));
        }

        [Fact]
        public void PlusRefusesAWrongAmountWithTheAppsMessageAndRegistersAForm()
        {
            // The template is filled twice. The first amount is expected to be refused; the second
            // must register the form.
            const string amount = "type RefundTrackerRegisterLabelPurchaseAmount {0}\ntap RefundTrackerRegisterButtonTrackRefund\n";
            var output = Run(Member + "tap Purchases\ntap Allow\ntap _addInvoiceButton\ntype RefundTrackerRegisterLabelDocId 276100000012\n"
                + string.Format(amount, "100.00") + string.Format(amount, "249.90"));

            // The slice starts at the first TrackRefund tap, so the error must follow the refused
            // amount.
            Assert.Contains("ErrorLabel \"The purchase amount does not match the tax free form.\"", output[output.IndexOf("> tap RefundTrackerRegisterButtonTrackRefund")..]);
            // The last TrackRefund tap is the accepted one, which leads to the tracker list.
            Assert.Contains("== LantaVo.iOS.Views.RefundTracker.RefundTrackerViewController", After(output, "tap RefundTrackerRegisterButtonTrackRefund"));
        }

        [Fact]
        public void ACardAfterAWrongNumberAndThenAnAlipayAccountSetTheRefundMethod()
        {
            // The first card number is refused, OK dismisses the alert, and the corrected number
            // is saved with the same expiry. Confirm is then tapped twice on the phone-number page
            // before the method is checked.
            var output = Run(Member + "tap Profile\ntap Subtitle\ntap Credit or debit\ntype ProfileRefundTargetLabelCardNumber 4111111111111112\n"
                + "type ProfileRefundCreditCardExpirationDateText 1229\ntap CommonButtonSave\ntap OK\ntype ProfileRefundTargetLabelCardNumber 4111111111111111\n"
                + "tap CommonButtonSave\ntap Alipay\ntype RefundValidationAlipayLoginMobilePhoneNumber 13800138000\n"
                + "tap RefundValidationButtonConfirmAndContinue\ntap RefundValidationButtonConfirmAndContinue\n");

            // There is only one "Credit or debit" tap, so this covers the refusal and everything
            // after it.
            Assert.Contains("_descriptionLabel \"The refund method could not be changed.\"", After(output, "tap Credit or debit"));
            // The last save is the corrected card, which is shown masked down to its last four
            // digits with the tick icon.
            Assert.Contains("\"**** **** **** 1111\" [icon-tick]", After(output, "tap CommonButtonSave"));
            Assert.Contains("\"138****8000\" [icon-tick]", After(output, "tap RefundValidationButtonConfirmAndContinue"));
        }

        [Fact]
        public void AFormsDetailsOpenFromTheCompletedList()
        {
            var output = Run(Member + "tap Purchases\ntap Allow\ntap Completed screen title\ntap Maison Ciel Haussmann\n");

            // The details row joins status, label and explanation with " | ".
            Assert.Contains("\"Status | Completed | Your refund has been paid.", After(output, "tap Maison Ciel Haussmann"));
        }

        [Fact]
        public void RefundTabListsTheMembersFormsWithTheirStatusesSetUpPaymentOpensTheVerificationAndARowItsDetails()
        {
            // Set up payment is opened and left with back, then a form row is tapped, so each
            // screen can be sliced on its own.
            var output = Run(Member + "tap Purchases\ntap Allow\ntap Set up payment\nback\ntap Nordlicht Kurfürstendamm\n");

            // The last "tap Allow" is the Purchases prompt, after the two in ToHome, so this reads
            // the member's form list.
            Assert.Contains("\"Zeitwerk Uhren | Form received | € 1890.00", After(output, "tap Allow"));
            Assert.Contains("== LantaVo.iOS.Views.RefundTracker.RefundStartVerificationViewController", output[output.IndexOf("> tap Set up payment")..output.IndexOf("> back")]);
            Assert.Contains("\"Status | Stamp needed | Have the form stamped by customs", After(output, "tap Nordlicht Kurfürstendamm"));
        }

        [Fact]
        public void RefundTabOpensForAGuestAfterAMemberLoggedOut()
        {
            // After logout the guest only taps Continue, with no location Allows, before opening
            // Purchases again.
            var output = Run(Member + "tap Purchases\ntap Allow\ntap Profile\ntap Account settings\ntap Logout\n"
                + "tap SignInHomeButtonContinueAsGuest\ntap CommonLabelContinue\ntap Purchases\n");

            // The last Purchases tap is the guest's, not the member's earlier one.
            var shown = After(output, "tap Purchases");
            Assert.Contains("== LantaVo.iOS.Views.RefundTracker.RefundTrackerViewController", shown);
            // Exactly one printed line may contain CircularButton on the guest's tracker screen.
            Assert.Single(shown.Split('\n'), line => line.Contains("CircularButton"));
        }

        [Fact]
        public void RefundValidationInSingaporeGoesThroughThePassportScanToTheAppsScanError()
        {
            // Shared prefix for two runs that differ only in the answer to the camera prompt.
            const string scan = Member + "location 1.3555 103.9865\ntap OK\ntap More\ntap Discover\ntap Card | Card\n"
                + "tap RefundValidationButtonStartValidation\ntap GenericButtonScanPassport\n";
            var output = Run(scan + "tap Allow\n");

            // The last Allow answers the camera prompt, so the scan alert must follow it.
            var error = After(output, "tap Allow");
            Assert.Contains("alert \"Scan\"", error);
            Assert.Contains("message \"The document could not be read. Please try again.\"", error);
            // Declining the camera prompt says so at once.
            Assert.Contains("alert \"Camera disabled\"", After(Run(scan + "tap Don't Allow\n"), "tap Don't Allow"));
        }

        [Fact]
        public void TappedPushNotificationOpensItsLinkOnceHomeIsUp()
        {
            // The push payload carries a url. "notification" taps it, and the Allow that follows
            // is part of the script, so the tracker can open after it.
            var output = Run(Member + "push {\"aps\":{\"alert\":{\"title\":\"Your refund\",\"body\":\"See your forms\"}},\"url\":\"lantavo://refund-tracker\"}\n"
                + "notification\ntap Allow\n");

            // The slice after "notification" includes the Allow, where the linked screen is
            // expected.
            Assert.Contains("== LantaVo.iOS.Views.RefundTracker.RefundTrackerViewController", After(output, "notification"));
        }

        [Fact]
        public void NotificationSettingKeepsItsSwitchAndLogOutLeadsToSignInHome()
        {
            // The switch is flipped, the page is left and reopened, so the check reads a freshly
            // shown page.
            var output = Run(Member + "tap Profile\ntap Account settings\ntap Notification settings\ntap _optInSwitch\nback\n"
                + "tap Notification settings\nback\ntap Logout\n");

            // The last Notification settings tap is the reopened page, which must still show the
            // switch on.
            Assert.Contains("_optInSwitch [x]", After(output, "tap Notification settings"));
            Assert.Contains("== LantaVo.iOS.Views.Onboarding.SignInHomeViewController", After(output, "tap Logout"));
        }

        [Fact]
        public void ChangePasswordRefusesAWrongOldPasswordAndTheNewPasswordThenSignsIn()
        {
            // One template run twice: first with a wrong old password, then with the right one.
            // The new password is the same both times.
            const string change = "tap Change password\ntype ChangePasswordLabelOldPassword {0}\ntype ChangePasswordLabelNewPassword Lantern2025\ntap ProfileDetailsButtonSave\n";
            var output = Run(Member + "tap Profile\ntap Account settings\n" + string.Format(change, "Wrong2024") + "back\n"
                + string.Format(change, "Lantern2024") + "tap _closeButton\ntap Logout\n"
                + SignIn + "type SignUpStep1LabelPassword Lantern2025\ntap SignInHomeButtonLogin\n");

            // Searched over the whole output because the refused attempt is not the last save.
            Assert.Contains("ErrorLabel \"The passwords do not match.\"", output);
            // The last save is the one with the correct old password.
            Assert.Contains("_titleLabel \"Change password successful\"", After(output, "tap ProfileDetailsButtonSave"));
            // Signing in with the new password must reach Home.
            Assert.Contains("== LantaVo.iOS.Views.Home.", After(output, "tap SignInHomeButtonLogin"));
        }

        [Fact]
        public void ChangeLanguageKeepsTheChosenLanguageAfterTheRestart()
        {
            // The language is changed, the app restarts and the location prompt is answered, then
            // the language page is opened again.
            var output = Run(Member + "tap Profile\ntap Account settings\ntap Change language\ntap русский\n"
                + "tap Change language successful restart\ntap Allow\ntap Profile\ntap Account settings\ntap Change language\n");

            // The final "tap Change language" comes after the "successful restart" tap, so
            // LastIndexOf lands on the reopened page.
            var languages = After(output, "tap Change language");
            Assert.Contains("\"русский\" [icon-tick]", languages);
            Assert.DoesNotContain("\"English\" [icon-tick]", languages);
        }

        [Fact]
        public void ContactDetailsSaveTheChangedPhoneNumber()
        {
            var output = Run(Member + "tap Profile\ntap Details\ntype ContactDetailsPhoneNumberLabelText 13900002222\n"
                + "tap ContactDetailsSaveButtonLabelText\ntap Details\n");

            // The last Details tap reopens the page, so the saved number is read back from it.
            Assert.Contains("ContactDetailsPhoneNumberLabelText \"13900002222\"", After(output, "tap Details"));
        }

        [Fact]
        public void MoreShowsTheWorldwidePhoneListAndDestinationInfoOfAChosenCountry()
        {
            // The three backs climb out of the phone pages before Destination info is opened.
            var output = Run(Member + "tap More\ntap Contact\ntap Phone\ntap International call centre\ntap Worldwide top\ntap _label\nback\nback\nback\n"
                + "tap Destination info\ntap France\n");

            Assert.Contains("\"International call centre | +49 30 5550100\"", After(output, "tap Phone"));
            // The dialled number is the displayed one without spaces.
            Assert.Contains("[open url] tel:+49305550100", After(output, "tap International call centre"));
            Assert.Contains("\"Singapore | +65 6555 0100\"", After(output, "tap Worldwide top"));
            Assert.Contains("[open url] https://www.lantavo.example/contact", After(output, "tap _label"));
            Assert.Contains("\"Tax free shopping in France | VAT | 20%", After(output, "tap France"));
        }

        [Fact]
        public void RefundCalculatorRefusesAnAmountUnderTheMinimumAndWorksOutARefund()
        {
            var output = Run(Member + "tap Refund calculator header\ntap France\ntype RefundTrackerRegisterLabelPurchaseAmount 20\n"
                + "type RefundTrackerRegisterLabelPurchaseAmount 250\n");

            // The "20" echo is not a prefix of the "250" echo, so this slice starts at the refused
            // amount.
            Assert.Contains("ErrorLabel \"The purchase amount must be at least €100.01.\"", After(output, "type RefundTrackerRegisterLabelPurchaseAmount 20"));
            // The refund figure for 250 is whatever the app prints; the test pins it exactly.
            Assert.Contains("_amountLabel \"33.33\"", After(output, "type RefundTrackerRegisterLabelPurchaseAmount 250"));
        }

        [Fact]
        public void BerlinShopListShowsItsThreeShopsAndTheMapShowsNoDistanceWhereNoneIsKnown()
        {
            // A partial search text is typed and the full city row is tapped from the results.
            var output = Run(Member + "tap Where do you shop tax free\ntype _searchBar Berl\ntap Berlin, Germany\ntap MAP\n");

            var list = After(output, "tap Berlin, Germany");
            Assert.Contains("Adler am Tauentzien", list);
            Assert.Contains("Nordlicht Kurfürstendamm", list);
            Assert.Contains("Zeitwerk Uhren", list);
            // The map must not print a distance unit when no distance is known.
            Assert.DoesNotContain("Kilometer", After(output, "tap MAP"));
        }

        [Fact]
        public void EnteredShopAndCustomsFencesNotifyAndTheirNotificationsOpenTheirLandingPages()
        {
            // Sets a location, then enters the fences named by the two ids. A notification is
            // opened after each entry, with one Allow after the first.
            var output = Run(Member + "location 52.52 13.405\nenter 1647616059\ntap Allow\nnotification\nenter -50017326\nnotification\n");

            // The last Allow follows the first fence entry, so the shop notification text is
            // expected after it.
            Assert.Contains("[notification] Nordlicht Kurfürstendamm is close by: Shop tax free at Nordlicht Kurfürstendamm", After(output, "tap Allow"));
            // The range runs from the first notification open up to the second fence entry, so it
            // holds only the shop landing page.
            var shop = output[output.IndexOf("> notification")..output.IndexOf("> enter -50017326")];
            Assert.Contains("_title \"Nordlicht Kurfürstendamm\"", shop);
            Assert.Contains("\"Nordlicht Kurfürstendamm | Kurfürstendamm 21, 10719 Berlin\"", shop);
            Assert.DoesNotContain("No merchants", shop);
            // The last notification open belongs to the second fence.
            Assert.Contains("_title \"Customs at Berlin Brandenburg Airport, Terminal 1\"", After(output, "notification"));
        }

        [Fact]
        public void AnInvoicePickedFromThePhotoLibraryIsAddedAndATaxFreeFormRequestedForIt()
        {
            // After the invoice is picked, the form is requested, the switch confirmed, and the
            // result acknowledged.
            var output = Run(FirstInvoice + "tap Request tax free form\ntap _confirmSwitch\n"
                + "tap Action\ntap Understood\n");

            // The first picked invoice is numbered 1 and marked as just added.
            Assert.Contains("\"Invoice 1 | 1 document • Just now\"", After(output, "pick"));
            // The request page shows the member's stored passport and residence details.
            var request = After(output, "tap Request tax free form");
            Assert.Contains("\"Passport | E12345678\"", request);
            Assert.Contains("\"Passport expiry date | 30/06/2031\"", request);
            Assert.Contains("\"Country of residence | China\"", request);
            Assert.Contains("== LantaVo.iOS.Views.RefundTracker.RefundTrackerViewController", After(output, "tap Understood"));
            // After acknowledging, the same invoice row carries an in-progress status on the
            // tracker.
            Assert.Contains("\"Invoice 1 | 1 document • Just now | Status in progress\"", After(output, "tap Understood"));
        }

        [Fact]
        public void DestinationCardsOfTheDiscoverCarouselOpenTheirCountrysDestinationInfo()
        {
            // Two carousel cards are tapped, with back between them, so each destination page
            // appears in its own slice.
            var output = Run(Member + "tap Germany\nback\ntap France\n");

            Assert.Contains("\"Tax free shopping in Germany", After(output, "tap Germany"));
            Assert.Contains("\"Tax free shopping in France", After(output, "tap France"));
        }

        [Fact]
        public void TappedHomeCardsOpenTheirHeaderAndContentAndBackReturnsToDiscover()
        {
            // A guest sets the location twice. The first card is read with one location, and the
            // second card appears after the location changes and its prompt is answered.
            var output = Run("tap SignInHomeButtonContinueAsGuest\n" + ToHome + "location 52.52 13.405\ntap More\ntap Discover\n"
                + "tap Shop tax free\nback\nlocation 1.3555 103.9865\ntap OK\ntap Refunds in Singapore\n");

            // The range runs from the card tap up to the only "back", which holds the card's info
            // screen.
            var germany = output[output.IndexOf("> tap Shop tax free")..output.IndexOf("> back")];
            Assert.Contains("== LantaVo.iOS.Views.Discover.HomeCardInfoViewController", germany);
            Assert.Contains("_headerLabel \"Shop tax free\"", germany);
            Assert.Contains("_contentLabel \"Ask for a tax-free form when you pay.\"", germany);
            Assert.Contains("== LantaVo.iOS.Views.Discover.DiscoverHomeViewController", After(output, "back"));
            Assert.Contains("_headerLabel \"Refunds in Singapore\"", After(output, "tap Refunds in Singapore"));
        }

        [Fact]
        public void KeepMyAccountSaysTheAccountIsKeptAndItStillSignsIn()
        {
            var output = Run(Member + "tap Profile\ntap Account settings\ntap Delete account\ntap Keep my account\ntap OK\ntap Logout\n"
                + SignIn + "type SignUpStep1LabelPassword Lantern2024\ntap SignInHomeButtonLogin\n");

            // The delete flow's confirm page is checked before the account is kept.
            Assert.Contains("ProfileDeleteConfirmMessage \"Delete my account\"", After(output, "tap Delete account"));
            Assert.Contains("_descriptionLabel \"Your account has been kept.\"", After(output, "tap Keep my account"));
            // The kept account must still sign in with its original password.
            Assert.Contains("== LantaVo.iOS.Views.Home.", After(output, "tap SignInHomeButtonLogin"));
        }

        [Fact]
        public void EachTapOnAddInvoiceOpensTheChooserOnceAndASecondAndThirdInvoiceAreAdded()
        {
            // Each round taps add, opens the chooser twice and picks from the photo library.
            const string invoice = "tap _addInvoiceButton\ntap Invoice\ntap Invoice\ntap Photo library\npick\n";
            var output = Run(FirstInvoice + invoice + invoice);

            // The last pick is the third invoice.
            var added = After(output, "pick");
            Assert.Contains("\"Invoice 3 | 1 document • Just now\"", added);
            // No chooser may still be printed after the last pick.
            Assert.DoesNotContain("== UIKit.UIAlertController", added);
            // Splitting on the marker gives one more piece than there are matches. For example,
            // three alert controllers give four pieces, so 4 - 1 = 3, one for each of the three
            // add taps.
            Assert.Equal(3, output.Split("== UIKit.UIAlertController").Length - 1);
        }
    }
}
