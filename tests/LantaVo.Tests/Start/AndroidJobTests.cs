/*
 * Drives the Android host through scripted sessions. Each test joins its lists of action lines
 * into one standard input and runs the host once per session. The printed output is split on the
 * "\n> " prompt, with a newline added in front so the first prompt splits too. Item 0 then holds
 * what showed before any action, and each later item holds one action's line and its output.
 * Passing the same Apps to two Run calls keeps data saved in the first session for the second,
 * which the restart and fence tests rely on. After picks the chunk of the n-th run of an action,
 * or a marker text if that action never ran.
 */
using System.Linq;
using Xunit;

namespace LantaVo.Tests.Start
{
    /// <summary>
    /// The Android app's jobs, each run as the README starts the app: the host stand-in fed user actions on standard
    /// input, the assertions made on what it printed.
    /// </summary>
    public class AndroidJobTests
    {
        /// <summary>
        /// Signs in as the member and ends with the final Skip, the prefix most tests start from.
        /// </summary>
        static readonly string[] Member = {
            "tap Get started", "tap Login", "type lo_signin_email_etitin mei.lin@mail.example",
            "type lo_signin_password_etitin Lantern2024", "tap lo_signin_login_btn", "tap Skip",
        };

        /// <summary>
        /// The same sign-in, but the final Skip is replaced by two Allow taps that grant location
        /// permission, which the fence test needs.
        /// </summary>
        static readonly string[] MemberWithLocation = Member.SkipLast(1).Concat(new[] { "tap buttonAllow", "tap Allow" }).ToArray();

        /// <summary>What each action printed: [0] what showed before the first action, [i] the i-th action's line and
        /// what came after it.</summary>
        static string[] Run(Apps apps, params string[][] actions) =>
            ("\n" + apps.Run("Stubs.DroidHost.dll", string.Join("\n", actions.SelectMany(a => a)) + "\n")).Split("\n> ");

        /// <summary>
        /// Creates an Apps for a single session and disposes it afterwards, so nothing saved
        /// carries over into another test.
        /// </summary>
        static string[] Run(params string[][] actions)
        {
            using var apps = new Apps();
            return Run(apps, actions);
        }

        /// <summary>What the n-th action with that line printed.</summary>
        static string After(string[] steps, string action, int nth = 1) =>
            steps.Where(s => s.StartsWith(action + "\n") || s == action).Skip(nth - 1).FirstOrDefault() ?? "(not run: " + action + ")";

        /// <summary>
        /// Four left swipes reach the fifth tutorial page. A guest's profile must offer Login but
        /// no account settings or member content, and the refund tab must show the guest text
        /// without the completed-list button.
        /// </summary>
        [Fact]
        public void TutorialPagesShowTheirTextsAndAGuestSeesOnlyTheGuestPart()
        {
            var steps = Run(new[] { "swipe left", "swipe left", "swipe left", "swipe left" },
                new[] { "tap Get started", "tap Continue as guest", "tap Skip", "tap bottom_profile", "tap bottom_refund_tracker" });

            // steps[0] is what showed before the first action: the opening tutorial page.
            Assert.Contains("\"Onboarding tutorial page 1 sub title\"", steps[0]);
            // Each swipe moves one page on from page 1, so the fourth swipe's chunk shows page 5.
            Assert.Contains("\"Onboarding tutorial page 5\"", After(steps, "swipe left", 4));
            var profile = After(steps, "tap bottom_profile");
            Assert.Contains("Button buttonLogin \"Login\"", profile);
            Assert.DoesNotContain("buttonAccountSettings", profile);
            Assert.DoesNotContain("Destination info header", profile);
            var refunds = After(steps, "tap bottom_refund_tracker");
            Assert.Contains("\"No refunds found for guest\"", refunds);
            Assert.DoesNotContain("button_view_completed", refunds);
        }

        /// <summary>
        /// Two sessions run on the same Apps, so the second sign-in, a restart, must show the first
        /// name saved in the first session.
        /// </summary>
        [Fact]
        public void AMemberSeesOnlyTheMemberPartAndTheDetailsSavedStayAfterARestart()
        {
            using var apps = new Apps();
            // Typing textInputEditTextFirstName with no text leaves the field empty, so the first
            // Save must show the required-field error. The second Save, with a new name, must
            // succeed.
            var steps = Run(apps, Member, new[] {
                "tap bottom_profile", "tap textViewUserName", "tap textInputEditTextPassportExpiryDate", "back",
                "type textInputEditTextFirstName", "tap buttonSave", "type textInputEditTextFirstName Meiling", "tap buttonSave",
            });
            var restarted = Run(apps, Member, new[] { "tap bottom_profile", "tap buttonShowMembershipCard", "back", "tap textViewUserName" });

            var profile = After(steps, "tap bottom_profile");
            Assert.Contains("TextView textViewUserMail \"mei.lin@mail.example\"", profile);
            Assert.DoesNotContain("buttonLogin", profile);
            Assert.Contains("spinnerGender \"Female\"", After(steps, "tap textViewUserName"));
            // Tapping the expiry date field prompts for a date in yyyy-mm-dd form, and back leaves
            // without entering one.
            Assert.Contains("(type date <yyyy-mm-dd>)", After(steps, "tap textInputEditTextPassportExpiryDate"));
            Assert.Contains("textInputLayoutFirstName error \"This field is required.\"", After(steps, "tap buttonSave"));
            // The second Save's chunk is picked with nth 2, because the first Save only showed the
            // error.
            Assert.Contains("textViewUserName \"Meiling Lin\"", After(steps, "tap buttonSave", 2));
            Assert.Contains("textViewUserName \"Meiling Lin\"", After(restarted, "tap bottom_profile"));
            var card = After(restarted, "tap buttonShowMembershipCard");
            Assert.Contains("textViewName \"Meiling Lin\"", card);
            // The card number is shown in groups of four digits; it is the same sixteen digits the
            // barcode test encodes.
            Assert.Contains("CardNumber \"6201 0400 0100 0017\"", card);
            Assert.Contains("spinnerGender \"Female\"", After(restarted, "tap textViewUserName"));
        }

        /// <summary>
        /// Contact by phone must show the international number. Tapping it must fire a dial intent,
        /// and the worldwide entry must open the full list.
        /// </summary>
        [Fact]
        public void ContactPhoneDialsTheInternationalNumberAndOpensTheWorldwideList()
        {
            var steps = Run(Member, new[] { "tap bottom_more", "tap buttonContactUs", "tap Phone", "tap TextViewInternationalNumber", "tap Worldwide top" });

            var phone = After(steps, "tap Phone");
            Assert.Contains("TextViewInternationalNumberHeader \"International call centre\"", phone);
            Assert.Contains("TextViewInternationalNumber \"+49 30 5550100\"", phone);
            // The dial data drops the spaces of the shown number: "+49 30 5550100" becomes
            // tel:+49305550100.
            Assert.Contains("action android.intent.action.DIAL, data tel:+49305550100", After(steps, "tap TextViewInternationalNumber"));
            var worldwide = After(steps, "tap Worldwide top");
            Assert.Contains("MoreContactUsPhoneAllFragment", worldwide);
            Assert.Contains("\"Germany | +49 30 5550100\"", worldwide);
        }

        [Fact]
        public void DiscoverShowsTopCityNamesAndItsCardsTfsPagesLanguageButtonsAndTheWhereToFindDialogWork()
        {
            var steps = Run(Member, new[] {
                "tap Destination info header", "back", "tap Refund calculator header", "tap Total saving", "back", "back", "tap Refund point header", "back",
                "tap bottom_more", "tap buttonTfsp", "swipe left", "swipe left", "back",
                "tap bottom_profile", "tap Account settings", "tap Change language", "tap Русский", "tap Cancel", "back",
                "tap bottom_refund_tracker", "tap Add new refund", "tap Find document ID",
            });

            var cities = new[] {
                "Berlin", "Munich", "Paris", "Milan", "Zurich", "Singapore", "Shanghai", "Hong Kong",
                "New York", "London", "Rome", "Vienna", "Barcelona", "Tokyo", "Seoul", "Dubai",
            };
            // Gathers every city switcher line from the whole run, whichever action printed it.
            // NotEmpty keeps the check from passing on no lines, since Assert.All passes on an
            // empty list.
            var shown = string.Concat(steps).Split('\n').Where(line => line.Contains("TextSwitcher DiscoverHomeTextSwitcherCity")).ToList();
            Assert.NotEmpty(shown);
            // Each line must end with one of the sixteen quoted city names.
            Assert.All(shown, line => Assert.Contains(cities, city => line.EndsWith($"\"{city}\"")));
            Assert.Contains("MoreDestinationInfoFragment", After(steps, "tap Destination info header"));
            Assert.Contains("MoreRefundCalculatorFragment", After(steps, "tap Refund calculator header"));
            Assert.Contains("MoreRefundCalculatorDisclaimerFragment", After(steps, "tap Total saving"));
            Assert.Contains("RefundTrackerPointSearchFragment", After(steps, "tap Refund point header"));
            Assert.Contains("\"Shop info 1\"", After(steps, "tap buttonTfsp"));
            // The chunk is the second left swipe of the whole run. It falls inside the shop and
            // refund pages, where it must show the third refund info text.
            Assert.Contains("\"Refund info 3\"", After(steps, "swipe left", 2));
            Assert.Contains("Button languageButtonChinese \"中文\"", After(steps, "tap Change language"));
            // Choosing a language must show the success title.
            Assert.Contains("title \"Change language successful\"", After(steps, "tap Русский"));
            Assert.Contains("TextView \"Where to find document ID info\"", After(steps, "tap Find document ID"));
        }

        [Fact]
        public void PointsSearchTypedKeyByKeyThrowsNothingAndFilterOffersItsThreeChoicesAndPointDetailsShowTheirInfosOnce()
        {
            // The filter button is tapped three times, once before each choice: All, Refunds and
            // Customs.
            const string filter = "tap refund_tracker_point_list_entry_detail_filter_button";
            var steps = Run(Member, new[] {
                "tap bottom_more", "tap Customs and refund points", "type editTextSearchInput Heathrow", "type editTextSearchInput Berlin Brandenburg",
                "tap Berlin Brandenburg Airport, Terminal 1, Germany",
                filter, "tap All", filter, "tap Refunds", filter, "tap Customs",
                "tap Terminal 1, level 1, departures", "tap View on map", "back",
            });

            // No chunk may contain "unhandled", so typing the search text key by key must not end
            // in an unhandled exception.
            Assert.DoesNotContain("unhandled", string.Concat(steps));
            Assert.Contains("textViewNoEntry \"No entry found\"", After(steps, "type editTextSearchInput Heathrow"));
            Assert.Contains("row listViewSearchResult 0 \"Berlin Brandenburg Airport, Terminal 1, Germany\"", After(steps, "type editTextSearchInput Berlin Brandenburg"));
            // All must list both the after-customs point and the departures point.
            var all = After(steps, "tap All");
            Assert.Contains("\"Terminal 1, level 1, after customs", all);
            Assert.Contains("\"Terminal 1, level 1, departures", all);
            // Refunds hides the departures point, and Customs hides the after-customs point.
            Assert.DoesNotContain("departures", After(steps, "tap Refunds"));
            Assert.DoesNotContain("after customs", After(steps, "tap Customs"));
            // The only back in this run leaves the map and returns to the point details, which
            // must show one headline, not a repeated one.
            var details = After(steps, "back");
            Assert.Contains("RefundTrackerPointDetailsFragment", details);
            Assert.Single(details.Split('\n'), line => line.Contains("textViewHeadline"));
        }

        /// <summary>
        /// A document id and amount the server holds as completed must open the completed list at
        /// that shop's entry.
        /// </summary>
        [Fact]
        public void ACompletedFormOpensTheCompletedList()
        {
            var steps = Run(Member, new[] {
                "tap bottom_refund_tracker", "tap Add new refund", "type refundTrackerRegisterEditTextDocId 250100000034",
                "type refundTrackerRegisterEditTextPurchaseAmount 640", "tap Track refund",
            });

            var shown = After(steps, "tap Track refund");
            Assert.Contains("RefundTrackerCompletedListFragment", shown);
            Assert.Contains("\"Completed | Maison Ciel Haussmann", shown);
        }

        /// <summary>
        /// Going back twice from a point's details to the search and then choosing another airport
        /// must show only that airport's points.
        /// </summary>
        [Fact]
        public void AfterGoingBackFromOnePointListAnotherDestinationShowsItsOwnPointsAndGetMeThereOffersTheMapsLink()
        {
            var steps = Run(Member, new[] {
                "tap bottom_more", "tap Customs and refund points", "type editTextSearchInput Berlin Brandenburg",
                "tap Berlin Brandenburg Airport, Terminal 1, Germany", "tap Terminal 1, level 1, departures", "tap Get me there", "back", "back",
                "type editTextSearchInput Changi", "tap Changi Airport, Terminal 3, Singapore",
            });

            // The maps link is a geo URI at 0,0 whose query holds the point's coordinates and
            // label, URL-encoded: a comma becomes %2C and a space becomes +.
            Assert.Contains("(action android.intent.action.VIEW, data geo:0,0?q=52.3667%2C13.5033(Terminal+1%2C+level+1%2C+departures))",
                After(steps, "tap Get me there"));
            var changi = After(steps, "tap Changi Airport, Terminal 3, Singapore");
            Assert.Contains("\"Terminal 3, departure check-in hall | 65 Airport Boulevard, 819663 Singapore\"", changi);
            Assert.Contains("refund_tracker_point_list_entry_detail_type \"Singapore, SGP\"", changi);
            // No Terminal 1 text from the earlier airport may remain in the new list.
            Assert.DoesNotContain("Terminal 1", changi);
        }

        /// <summary>
        /// Track refund stays disabled with neither field filled, with only the id, and again after
        /// the id is cleared. It runs only while both fields hold text.
        /// </summary>
        [Fact]
        public void TrackRefundIsEnabledOnlyWhileBothFieldsHoldText()
        {
            const string track = "tap Track refund";
            var steps = Run(Member, new[] {
                "tap bottom_refund_tracker", "tap Add new refund", track, "type refundTrackerRegisterEditTextDocId 2501", track,
                "type refundTrackerRegisterEditTextPurchaseAmount 12", track, "type refundTrackerRegisterEditTextDocId", track,
            });

            Assert.Contains("[host] that view is disabled", After(steps, track));
            Assert.Contains("[host] that view is disabled", After(steps, track, 2));
            // The third tap is the only one with both fields filled, so it reaches the lookup,
            // which reports that no form has the short id 2501.
            Assert.Contains("error \"No tax free form was found with this document id.\"", After(steps, track, 3));
            Assert.Contains("[host] that view is disabled", After(steps, track, 4));
        }

        /// <summary>
        /// A guest adds a refund, then opens the add screen twice with a back in between. The
        /// second back must land on the refund list, so the form screen is opened once and not
        /// stacked twice.
        /// </summary>
        [Fact]
        public void AGuestBackFromAddingAndAddingAgainOpensTheFormScreenOnce()
        {
            var steps = Run(new[] {
                "tap Get started", "tap Continue as guest", "tap Skip", "tap bottom_refund_tracker", "tap button_enter_doc_id_1",
                "type refundTrackerRegisterEditTextDocId 276100000012", "type refundTrackerRegisterEditTextPurchaseAmount 249.90",
                "tap Track refund", "tap floatingAddTransaction", "back", "tap floatingAddTransaction", "tap button_enter_doc_id_1", "back",
            });

            // nth 2 picks the chunk of the second back, the one after button_enter_doc_id_1 is
            // tapped again.
            Assert.Contains("RefundTrackerListFragment", After(steps, "back", 2));
        }

        /// <summary>
        /// After a notification link opens the refund tab, switching to Discover and pressing back
        /// must ask for a second back to exit rather than return to the refund list.
        /// </summary>
        [Fact]
        public void AfterALinkOpenedTheRefundTabDiscoverOpensAsATab()
        {
            var steps = Run(Member, new[] { "push body=Moved url=com.zennono.cyronia://refund-tracker", "notification", "tap bottom_discover", "back" });

            var back = After(steps, "back");
            Assert.Contains("[toast] Press back again to exit", back);
            Assert.DoesNotContain("RefundTrackerListFragment", back);
        }

        [Fact]
        public void PasswordRecoveryShowsTheErrorOfAnUnknownMailAndTheResetDialogOfAKnownOne()
        {
            // The reset button is tapped twice: first with an unknown address, then with the
            // member's.
            const string reset = "tap lo_signin_passwordrecovery_reset_btn";
            var steps = Run(new[] {
                "tap Get started", "tap Login", "tap Forgot password", "type lo_signin_passwordrecovery_email_etitxt nobody@mail.example", reset,
                "type lo_signin_passwordrecovery_email_etitxt mei.lin@mail.example", reset,
            });

            // The first reset shows the unknown-value error on the email field, and the second
            // shows the success instructions.
            Assert.Contains("emailcap_tilin error \"The value is not known.\"", After(steps, reset));
            Assert.Contains("TextView \"Successful instructions\"", After(steps, reset, 2));
        }

        /// <summary>
        /// Berlin's list must show three shop rows. "zeit" must match two of them without the first
        /// shop, and an unmatched search must show the empty text.
        /// </summary>
        [Fact]
        public void TheShopListOfBerlinShowsItsThreeShopsAndSearchesThem()
        {
            var steps = Run(Member, new[] {
                "tap DiscoverHomeButtonSearch", "type editTextSearchInput Berl", "tap Berlin, Germany",
                "type EditText_SearchInput zeit", "type EditText_SearchInput Xylophon",
            });

            var shops = After(steps, "tap Berlin, Germany");
            // Rows are counted as lines naming ListView_ResultList within that action's chunk.
            Assert.Equal(3, shops.Split('\n').Count(line => line.Contains("row ListView_ResultList")));
            Assert.Contains("\"Nordlicht Kurfürstendamm | Kurfürstendamm 21, 10719 Berlin\"", shops);
            var found = After(steps, "type EditText_SearchInput zeit");
            Assert.Equal(2, found.Split('\n').Count(line => line.Contains("row ListView_ResultList")));
            Assert.DoesNotContain("Nordlicht Kurfürstendamm |", found);
            Assert.Contains("TextView_NoEntryFound \"No entry found\"", After(steps, "type EditText_SearchInput Xylophon"));
        }

        /// <summary>
        /// The member session enters fences by id and follows pushes. The guest session on the same
        /// Apps then reboots and enters two fences, of which only the second notifies a guest.
        /// </summary>
        [Fact]
        public void PositionFencesBootAndPushesLeadToTheirScreens()
        {
            using var apps = new Apps();
            var steps = Run(apps, MemberWithLocation, new[] {
                "location 52.52 13.405", "tap OK", "enter 1647616059", "notification", "enter -50017326", "notification",
                "push title=Refund body=Your refund has moved url=com.zennono.cyronia://refund-tracker", "notification",
                "push title=Hello body=Shop tax free", "notification",
            });
            // Runs on the same Apps, after the member session.
            var guest = Run(apps, new[] { "tap Get started", "tap Continue as guest", "tap Skip", "boot", "enter -50017326", "enter 1018148826" });

            Assert.Contains("title \"Welcome to Germany\"", After(steps, "location 52.52 13.405"));
            Assert.Contains("[notification] Nordlicht Kurfürstendamm is close by", After(steps, "enter 1647616059"));
            // Without nth, After returns the first notification's chunk, the one that follows the
            // first fence.
            var shop = After(steps, "notification");
            Assert.Contains("DiscoverMerchantGeoFenceLandingFragment", shop);
            Assert.Contains("LocationTitle \"Nordlicht Kurfürstendamm\"", shop);
            Assert.Contains("MoreCustomsRefundGeoFenceLandingFragment", After(steps, "notification", 2));
            Assert.Contains("RefundTrackerListFragment", After(steps, "notification", 3));
            // The fourth notification is the push without a url, which must leave the app on the
            // Discover home.
            var unlinked = After(steps, "notification", 4);
            // Only the text after the last screen header starting "== " is checked, so earlier
            // screens in the chunk do not count. If no header was printed, LastIndexOf gives -1
            // and Substring throws, which fails the test.
            var lastScreen = unlinked.Substring(unlinked.LastIndexOf("\n== "));
            Assert.Contains("DiscoverHomeFragment", lastScreen);
            // Every fragment line of that last screen must be the home fragment, so no other
            // fragment stays on top of it.
            Assert.All(lastScreen.Split('\n').Where(line => line.Contains(" fragment ")), line => Assert.EndsWith(".DiscoverHomeFragment", line));
            // The boot action must reach the app's BootReceiver.
            Assert.Contains("to LantaVo.Droid.Utils.BootReceiver", After(guest, "boot"));
            Assert.DoesNotContain("[notification]", After(guest, "enter -50017326"));
            Assert.Contains("[notification] Zeitwerk Uhren is close by", After(guest, "enter 1018148826"));
        }
    }
}
