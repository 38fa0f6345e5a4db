/*
 * Defines a struct that pairs a cipher key with its initialisation vector.
 */
namespace LantaVo.Portable.Statics
{
    public static class Identifiers
    {
        /// <summary>
        /// CommonDialogWindow is the only identifier with the Window suffix; the rest name views,
        /// labels, inputs, links and buttons within one screen.
        /// </summary>
        public static readonly string CommonDialogWindow = "CommonDialogWindow";

        /// <summary>
        /// Suffixes mark the kind of element: Btn or Button for buttons, Txt for text inputs, Lbl
        /// for labels, Lnk for links, and View or Window for containers.
        /// </summary>
        public static readonly string OnboardingTutorialGetStartedBtn = "OnboardingTutorialGetStartedBtn";

        /// <summary>
        /// The SignInHome prefix separates this screen's login button from SignInLoginBtn below, so
        /// the two buttons never share a value.
        /// </summary>
        public static readonly string SignInHomeLoginBtn = "SignInHomeLoginBtn";
        public static readonly string SignInHomeCreateAccountBtn = "SignInHomeCreateAccountBtn";
        public static readonly string SignInHomeContinuesAsGuestLnk = "SignInHomeContinuesAsGuestLnk";

        public static readonly string SignInEmailTxt = "SignInEmailTxt";
        public static readonly string SignInPasswordTxt = "SignInPasswordTxt";
        public static readonly string SignInLoginBtn = "SignInLoginBtn";
        public static readonly string SignInForgotPasswordLnk = "SignInForgotPasswordLnk";

        public static readonly string PasswordRecoveryEmailTxt = "PasswordRecoveryEmailTxt";
        public static readonly string PasswordRecoveryResetPasswordBtn = "PasswordRecoveryResetPasswordBtn";

        /// <summary>
        /// Sign-up is split into two steps, each with its own prefix, so an identifier tells which
        /// step it belongs to.
        /// </summary>
        public static readonly string SignUpStep1EmailTxt = "SignUpStep1EmailTxt";
        public static readonly string SignUpStep1PasswordTxt = "SignUpStep1PasswordTxt";
        public static readonly string SignUpStep1HideShowPasswordBtn = "SignUpStep1HideShowPasswordBtn";
        public static readonly string SignUpStep1NextStepBtn = "SignUpStep1NextStepBtn";

        /// <summary>
        /// These passport and name fields reappear in the Profile group with a Profile prefix, so
        /// the two forms keep distinct values for the same kind of field.
        /// </summary>
        public static readonly string SignUpStep2ScanPassportBtn = "SignUpStep2ScanPassportBtn";
        public static readonly string SignUpStep2FirstNameTxt = "SignUpStep2FirstNameTxt";
        public static readonly string SignUpStep2LastNameTxt = "SignUpStep2LastNameTxt";
        public static readonly string SignUpStep2PassportNumberTxt = "SignUpStep2PassportNumberTxt";
        public static readonly string SignUpStep2CountryOfIssueTxt = "SignUpStep2CountryOfIssueTxt";
        public static readonly string SignUpStep2CountryOfResidenceTxt = "SignUpStep2CountryOfResidenceTxt";
        public static readonly string SignUpStep2SignUpBtn = "SignUpStep2SignUpBtn";

        /// <summary>
        /// HomeMainView names the home container, and the four Home buttons after it share its
        /// prefix.
        /// </summary>
        public static readonly string HomeMainView = "HomeMainView";
        public static readonly string HomeDiscoverBtn = "HomeDiscoverBtn";
        public static readonly string HomeRefundTrackerBtn = "HomeRefundTrackerBtn";
        public static readonly string HomeProfileBtn = "HomeProfileBtn";
        public static readonly string HomeMoreBtn = "HomeMoreBtn";

        public static readonly string LocationPermissionTitleLbl = "LocationPermissionTitleLbl";
        public static readonly string LocationPermissionDescriptionLbl = "LocationPermissionDescriptionLbl";
        public static readonly string LocationPermissionAcceptBtn = "LocationPermissionAcceptBtn";
        public static readonly string LocationPermissionDenyBtn = "LocationPermissionDenyBtn";

        /// <summary>
        /// The Discover city search and RefundTrackerPoint navigation bars expose the same four
        /// buttons; only the screen prefix keeps the two sets of values apart.
        /// </summary>
        public static readonly string DiscoverCitySearchNavBarCancelButton = "DiscoverCitySearchNavBarCancelButton";
        public static readonly string DiscoverCitySearchNavBarSearchTitleButton = "DiscoverCitySearchNavBarSearchTitleButton";
        public static readonly string DiscoverCitySearchNavBarBackButton = "DiscoverCitySearchNavBarBackButton";
        public static readonly string DiscoverCitySearchNavBarFilterButton = "DiscoverCitySearchNavBarFilterButton";

        /// <summary>
        /// This button and RefundTrackerPointDetailGetMeThereBtn likewise differ only by their
        /// screen prefix.
        /// </summary>
        public static readonly string DiscoverMerchantDetailGetMeThereBtn = "DiscoverMerchantDetailGetMeThereBtn";

        public static readonly string RefundCalculatorDisclaimerBtn = "RefundCalculatorDisclaimerBtn";

        public static readonly string RefundTrackerNoRefundsLbl = "RefundTrackerNoRefundsLbl";
        public static readonly string RefundTrackerAddNewRefundDescriptionLbl = "RefundTrackerAddNewRefundDescriptionLbl";
        /// <summary>
        /// The value matches the field name letter for letter, RefundTrackerAddRefundtBtn, so a
        /// lookup must use exactly that spelling.
        /// </summary>
        public static readonly string RefundTrackerAddRefundtBtn = "RefundTrackerAddRefundtBtn";
        public static readonly string RefundTrackerRegisterScanBarcodeBtn = "RefundTrackerRegisterScanBarcodeBtn";
        public static readonly string RefundTrackerRegisterDocumentIdTxt = "RefundTrackerRegisterDocumentIdTxt";
        public static readonly string RefundTrackerRegisterAmountTxt = "RefundTrackerRegisterAmountTxt";
        public static readonly string RefundTrackerRegisterTrackRefundBtn = "RefundTrackerRegisterTrackRefundBtn";
        public static readonly string RefundTrackerRegisterFindDocIdBtn = "RefundTrackerRegisterFindDocIdBtn";

        public static readonly string RefundTrackerPointDetailGetMeThereBtn = "RefundTrackerPointDetailGetMeThereBtn";

        public static readonly string RefundTrackerPointNavBarCancelButton = "RefundTrackerPointNavBarCancelButton";
        public static readonly string RefundTrackerPointNavBarSearchTitleButton = "RefundTrackerPointNavBarSearchTitleButton";
        public static readonly string RefundTrackerPointNavBarBackButton = "RefundTrackerPointNavBarBackButton";
        public static readonly string RefundTrackerPointNavBarFilterButton = "RefundTrackerPointNavBarFilterButton";

        public static readonly string RefundTrackerListCompletedButton = "RefundTrackerListCompletedButton";

        /// <summary>
        /// The WhereToFinDocId prefix is used as it stands in both names and values; a lookup must
        /// use that exact spelling.
        /// </summary>
        public static readonly string WhereToFinDocIdTitleLbl = "WhereToFinDocIdTitleLbl";
        public static readonly string WhereToFinDocIdDescriptionLbl = "WhereToFinDocIdDescriptionLbl";
        public static readonly string WhereToFinDocIdCloseBtn = "WhereToFinDocIdCloseBtn";

        public static readonly string AddedOtherPurchasesTitleLbl = "AddedOtherPurchasesTitleLbl";
        public static readonly string AddedOtherPurchasesDescriptionLbl = "AddedOtherPurchasesDescriptionLbl";

        public static readonly string RefundTrackerDetailsFindPointsBtn = "RefundTrackerDetailsFindPointsBtn";

        /// <summary>
        /// The profile home and account settings identifiers use the longer Button and Label
        /// spelling, placed after the screen name, rather than the Btn and Lbl suffix form.
        /// </summary>
        public static readonly string ProfileHomeButtonAccountSettings = "ProfileHomeButtonAccountSettings";

        public static readonly string ProfileAccountSettingsButtonLogout = "ProfileAccountSettingsButtonLogout";

        /// <summary>
        /// The value is ProfileHomeLabelPersonalDetails, not the field name, so a comparison
        /// against this field matches that string. A lookup by the literal
        /// ProfileHomeButtonPersonalDetails would find nothing.
        /// </summary>
        public static readonly string ProfileHomeButtonPersonalDetails = "ProfileHomeLabelPersonalDetails";

        /// <summary>
        /// ProfileLogoutBtn and ProfileAccountSettingsButtonLogout are separate values, so the two
        /// logout controls are told apart.
        /// </summary>
        public static readonly string ProfileLogoutBtn = "ProfileLogoutBtn";
        public static readonly string ProfileScanPassportBtn = "ProfileScanPassportBtn";
        public static readonly string ProfileFirstNameTxt = "ProfileFirstNameTxt";
        public static readonly string ProfileLastNameTxt = "ProfileLastNameTxt";
        public static readonly string ProfilePassportNumberTxt = "ProfilePassportNumberTxt";
        public static readonly string ProfileCountryOfIssueTxt = "ProfileCountryOfIssueTxt";
        public static readonly string ProfileCountryOfResidenceTxt = "ProfileCountryOfResidenceTxt";
        /// <summary>
        /// Passport expiry, address, mobile and gender inputs exist only in the Profile group, with
        /// no sign-up counterpart.
        /// </summary>
        public static readonly string ProfilePassportExpiryDateTxt = "ProfilePassportExpiryDateTxt";
        public static readonly string ProfileStreetTxt = "ProfileStreetTxt";
        public static readonly string ProfilePostalCodeTxt = "ProfilePostalCodeTxt";
        public static readonly string ProfileTownTxt = "ProfileTownTxt";
        /// <summary>
        /// The doubled Prefix in this name is repeated exactly in the value.
        /// </summary>
        public static readonly string ProfileMobileNumberPrefixPrefixTxt = "ProfileMobileNumberPrefixPrefixTxt";
        public static readonly string ProfileMobileNumberTxt = "ProfileMobileNumberTxt";
        public static readonly string ProfileGenderTxt = "ProfileGenderTxt";
        public static readonly string ProfileSignUpBtn = "ProfileSignUpBtn";

        /// <summary>
        /// These four identifiers follow the same Label and Button spelling as the account settings
        /// identifiers above.
        /// </summary>
        public static readonly string ProfileHomeLabelTitle = "ProfileHomeLabelTitle";
        public static readonly string ProfileHomeLabelDescription = "ProfileHomeLabelDescription";
        public static readonly string ProfileHomeButtonLogin = "ProfileHomeButtonLogin";
        public static readonly string ProfileHomeButtonSignUp = "ProfileHomeButtonSignUp";

        /// <summary>
        /// The generic message identifiers carry no screen prefix, so by name they are not tied to
        /// any one screen.
        /// </summary>
        public static readonly string GenericMessageCloseBtn = "GenericMessageCloseBtn";
        public static readonly string GenericMessageConfirmBtn = "GenericMessageConfirmBtn";
        public static readonly string GenericMessageCancelBtn = "GenericMessageCancelBtn";
    }
}
