/*
 * Declares a fixed set of text keys as public string constants, and each value is exactly the same
 * as its identifier. Strings.AppTitle and the literal "AppTitle" are therefore the same string,
 * and so is nameof(Strings.AppTitle). Every member is a constant. There are no methods, no
 * instance fields and no changing state, so nothing here depends on call order or initialisation.
 * Keys are grouped by a leading prefix that repeats across neighbouring members, such as
 * SignUpStep2 or RefundTrackerPointList. Most of the list runs in ordinal sort order, with the
 * exceptions noted beside them.
 */
namespace LantaVo.Portable.Resources
{
    /// <summary>
    /// The class is abstract, so it cannot be created with new, and it has no instance members to
    /// use anyway. All access goes through the type name. It is not sealed, so a derived class can
    /// still reach these constants through its own name. The members are const rather than static
    /// readonly. That means code in another assembly keeps a compiled-in copy of each value, and
    /// changing a value only takes effect there once that assembly is rebuilt.
    /// </summary>
    public abstract class Strings
    {
        /// <summary>
        /// Each value repeats its identifier character for character, including case. Keep that
        /// pairing when adding a key. The compiler does not check that a value matches its name, so
        /// a key whose value differs from its name would still build, but it would no longer
        /// compare equal to nameof of the same member.
        /// </summary>
        public const string AppStoreErrorNotPossibleToShow = "AppStoreErrorNotPossibleToShow";

        /// <summary>
        /// This key and the one above share the AppStoreError prefix but are separate strings.
        /// Changing the value of one leaves the other as it was.
        /// </summary>
        public const string AppStoreErrorTitle = "AppStoreErrorTitle";

        public const string AppTitle = "AppTitle";

        /// <summary>
        /// The value keeps the same spelling as the identifier, with three n's in Scannner. Any
        /// text source keyed by it must use that exact form. PassportScannnerPageTitle and the two
        /// ScannnerError keys share that spelling, while ScannerButtonCancel uses two.
        /// </summary>
        public const string BarcodeScannnerPageTitle = "BarcodeScannnerPageTitle";

        /// <summary>
        /// The Biometry keys come in FaceId and TouchId variants. FaceId has Heading, Setup and
        /// SignIn keys. TouchId has only Setup and SignIn. Code that picks one set by biometry type
        /// therefore has no TouchId heading key to fall back on in this class.
        /// </summary>
        public const string BiometryUtilsFaceIdHeading = "BiometryUtilsFaceIdHeading";

        public const string BiometryUtilsFaceIdSetup = "BiometryUtilsFaceIdSetup";

        public const string BiometryUtilsFaceIdSignIn = "BiometryUtilsFaceIdSignIn";

        public const string BiometryUtilsTouchIdSetup = "BiometryUtilsTouchIdSetup";

        public const string BiometryUtilsTouchIdSignIn = "BiometryUtilsTouchIdSignIn";

        /// <summary>
        /// The ChangeLanguage keys that contain Successul keep that spelling in their values:
        /// Message, Restart and Title. Whatever supplies their text must match it exactly, or the
        /// key will not line up with any entry.
        /// </summary>
        public const string ChangeLanguageLabelScreenTitle = "ChangeLanguageLabelScreenTitle";

        public const string ChangeLanguageSuccessulMessage = "ChangeLanguageSuccessulMessage";

        public const string ChangeLanguageSuccessulRestart = "ChangeLanguageSuccessulRestart";

        public const string ChangeLanguageSuccessulTitle = "ChangeLanguageSuccessulTitle";

        public const string ChangeLanguageTableSectionTitle = "ChangeLanguageTableSectionTitle";

        /// <summary>
        /// The ChangePassword keys use a different label prefix from the SignIn and SignUp keys.
        /// ChangePasswordLabelNewPassword is its own string and is not the same as
        /// SignInLabelPassword or SignUpStep1LabelPassword, so editing one value does not touch the
        /// others.
        /// </summary>
        public const string ChangePasswordButtonSave = "ChangePasswordButtonSave";

        public const string ChangePasswordLabelNewPassword = "ChangePasswordLabelNewPassword";

        public const string ChangePasswordLabelOldPassword = "ChangePasswordLabelOldPassword";

        public const string ChangePasswordLabelScreenTitle = "ChangePasswordLabelScreenTitle";

        public const string ChangePasswordSuccessulMessage = "ChangePasswordSuccessulMessage";

        public const string ChangePasswordSuccessulTitle = "ChangePasswordSuccessulTitle";

        /// <summary>
        /// The Common prefix marks keys with no screen in their name. The class itself does not
        /// bind any key to a screen. A change to a Common value reaches every place that uses the
        /// constant.
        /// </summary>
        public const string CommonButtonAllow = "CommonButtonAllow";

        public const string CommonButtonDeny = "CommonButtonDeny";

        public const string CommonButtonMap = "CommonButtonMap";

        /// <summary>
        /// Common error keys cover API, email, network, location and unexpected failures, plus one
        /// shared title. CommonErrorNetworkConnectionFail and CommonErrorNetworkError are two
        /// different strings despite the shared prefix.
        /// </summary>
        public const string CommonErrorApiResponse = "CommonErrorApiResponse";

        public const string CommonErrorInvalidEmail = "CommonErrorInvalidEmail";

        public const string CommonErrorNetworkConnectionFail = "CommonErrorNetworkConnectionFail";

        public const string CommonErrorNetworkError = "CommonErrorNetworkError";

        public const string CommonErrorNoLocation = "CommonErrorNoLocation";

        public const string CommonErrorTitle = "CommonErrorTitle";

        public const string CommonErrorUnexpected = "CommonErrorUnexpected";

        /// <summary>
        /// The description key is the label key with Description appended. Ordinal sorting puts the
        /// shorter name first, because a string that is a prefix of another sorts before it.
        /// </summary>
        public const string CommonLabelCameraDisabled = "CommonLabelCameraDisabled";

        public const string CommonLabelCameraDisabledDescription = "CommonLabelCameraDisabledDescription";

        /// <summary>
        /// CommonLabelCancel is separate from ScannerButtonCancel further down. The two values
        /// differ, so each resolves on its own.
        /// </summary>
        public const string CommonLabelCancel = "CommonLabelCancel";

        public const string CommonLabelDone = "CommonLabelDone";

        public const string CommonLabelHidePassword = "CommonLabelHidePassword";

        public const string CommonLabelNotNow = "CommonLabelNotNow";

        public const string CommonLabelOk = "CommonLabelOk";

        public const string CommonLabelSelect = "CommonLabelSelect";

        public const string CommonLabelShowPassword = "CommonLabelShowPassword";

        /// <summary>
        /// CommonLabelUpdate and CommonLabelUpgrade differ by only a few letters. Since the value
        /// repeats the name, a slip between them still compiles and silently picks the other key.
        /// </summary>
        public const string CommonLabelTryAgain = "CommonLabelTryAgain";

        public const string CommonLabelUpdate = "CommonLabelUpdate";

        public const string CommonLabelUpgrade = "CommonLabelUpgrade";

        /// <summary>
        /// CommonScanErrorTitle sorts before CountryDropDownLabelTitle because, at the fourth
        /// character, m comes before u in ordinal order.
        /// </summary>
        public const string CommonScanErrorTitle = "CommonScanErrorTitle";

        public const string CountryDropDownLabelTitle = "CountryDropDownLabelTitle";

        /// <summary>
        /// The five DiscoverCitySearch keys have the same five suffixes as the
        /// RefundTrackerPointSearch keys: BarPlaceholder, ButtonNearby, LabelNoEntryFound,
        /// LabelRecentSearches and LabelSearchResult. They are still distinct strings, so each
        /// screen's text is set separately.
        /// </summary>
        public const string DiscoverCitySearchBarPlaceholder = "DiscoverCitySearchBarPlaceholder";

        public const string DiscoverCitySearchButtonNearby = "DiscoverCitySearchButtonNearby";

        public const string DiscoverCitySearchLabelNoEntryFound = "DiscoverCitySearchLabelNoEntryFound";

        public const string DiscoverCitySearchLabelRecentSearches = "DiscoverCitySearchLabelRecentSearches";

        public const string DiscoverCitySearchLabelSearchResult = "DiscoverCitySearchLabelSearchResult";

        /// <summary>
        /// DiscoverHome keys mostly come in Header and Text pairs: DestinationInfo, RefundCalc and
        /// RefundPoint each have one of each.
        /// </summary>
        public const string DiscoverHomeButtonEnterText = "DiscoverHomeButtonEnterText";

        public const string DiscoverHomeLabelDestinationInfoHeader = "DiscoverHomeLabelDestinationInfoHeader";

        public const string DiscoverHomeLabelDestinationInfoText = "DiscoverHomeLabelDestinationInfoText";

        public const string DiscoverHomeLabelRefundCalcHeader = "DiscoverHomeLabelRefundCalcHeader";

        public const string DiscoverHomeLabelRefundCalcText = "DiscoverHomeLabelRefundCalcText";

        public const string DiscoverHomeLabelRefundPointHeader = "DiscoverHomeLabelRefundPointHeader";

        public const string DiscoverHomeLabelRefundPointText = "DiscoverHomeLabelRefundPointText";

        /// <summary>
        /// ShopTaxFree is followed by LantaVoInformation. In ordinal order L comes before S, so
        /// this pair is out of sort order. A reader scanning alphabetically for the LantaVo key
        /// should look just after this line.
        /// </summary>
        public const string DiscoverHomeLabelShopTaxFree = "DiscoverHomeLabelShopTaxFree";

        public const string DiscoverHomeLabelLantaVoInformation = "DiscoverHomeLabelLantaVoInformation";

        /// <summary>
        /// The TopCity keys run 1, 10 to 16, then 2 to 9 because they are sorted as text, not as
        /// numbers. TopCity1 is a prefix of TopCity10, so it comes first. Then "1" sorts before
        /// "2", so every two-digit key starting with 1 lands before TopCity2. There are sixteen in
        /// all, and the digits are only part of each key's text.
        /// </summary>
        public const string DiscoverHomeLabelTopCity1 = "DiscoverHomeLabelTopCity1";

        public const string DiscoverHomeLabelTopCity10 = "DiscoverHomeLabelTopCity10";

        public const string DiscoverHomeLabelTopCity11 = "DiscoverHomeLabelTopCity11";

        public const string DiscoverHomeLabelTopCity12 = "DiscoverHomeLabelTopCity12";

        public const string DiscoverHomeLabelTopCity13 = "DiscoverHomeLabelTopCity13";

        public const string DiscoverHomeLabelTopCity14 = "DiscoverHomeLabelTopCity14";

        public const string DiscoverHomeLabelTopCity15 = "DiscoverHomeLabelTopCity15";

        public const string DiscoverHomeLabelTopCity16 = "DiscoverHomeLabelTopCity16";

        public const string DiscoverHomeLabelTopCity2 = "DiscoverHomeLabelTopCity2";

        public const string DiscoverHomeLabelTopCity3 = "DiscoverHomeLabelTopCity3";

        public const string DiscoverHomeLabelTopCity4 = "DiscoverHomeLabelTopCity4";

        public const string DiscoverHomeLabelTopCity5 = "DiscoverHomeLabelTopCity5";

        public const string DiscoverHomeLabelTopCity6 = "DiscoverHomeLabelTopCity6";

        public const string DiscoverHomeLabelTopCity7 = "DiscoverHomeLabelTopCity7";

        public const string DiscoverHomeLabelTopCity8 = "DiscoverHomeLabelTopCity8";

        public const string DiscoverHomeLabelTopCity9 = "DiscoverHomeLabelTopCity9";

        /// <summary>
        /// DiscoverHomeLabelUsername ends the DiscoverHomeLabel run. U sorts after T, so it follows
        /// all sixteen TopCity keys.
        /// </summary>
        public const string DiscoverHomeLabelUsername = "DiscoverHomeLabelUsername";

        /// <summary>
        /// The MessageDialog keys use a longer prefix than the other DiscoverHome keys. Because M
        /// sorts after L, they follow the whole DiscoverHomeLabel run.
        /// </summary>
        public const string DiscoverHomeMessageDialogButtonRules = "DiscoverHomeMessageDialogButtonRules";

        public const string DiscoverHomeMessageDialogNewCountryMessage = "DiscoverHomeMessageDialogNewCountryMessage";

        public const string DiscoverHomeMessageDialogNewCountryTitle = "DiscoverHomeMessageDialogNewCountryTitle";

        /// <summary>
        /// The MerchantDetails keys use ButtonGetMeThere, LabelAddress and LabelViewOnMap, the same
        /// suffixes as the RefundTrackerPointDetails keys. The prefixes differ, so each pair is two
        /// separate strings.
        /// </summary>
        public const string DiscoverMerchantDetailsButtonGetMeThere = "DiscoverMerchantDetailsButtonGetMeThere";

        public const string DiscoverMerchantDetailsLabelAddress = "DiscoverMerchantDetailsLabelAddress";

        public const string DiscoverMerchantDetailsLabelContact = "DiscoverMerchantDetailsLabelContact";

        public const string DiscoverMerchantDetailsLabelScreenTitle = "DiscoverMerchantDetailsLabelScreenTitle";

        public const string DiscoverMerchantDetailsLabelTFSInfo = "DiscoverMerchantDetailsLabelTFSInfo";

        public const string DiscoverMerchantDetailsLabelViewOnMap = "DiscoverMerchantDetailsLabelViewOnMap";

        /// <summary>
        /// The GeoFenceLanding keys hold two error cases, no connection and no merchants, plus a
        /// screen title. MoreCustomsRefundGeoFenceLanding further down uses the same
        /// GeoFenceLanding word with its own prefix.
        /// </summary>
        public const string DiscoverMerchantGeoFenceLandingErrorNoConnection = "DiscoverMerchantGeoFenceLandingErrorNoConnection";

        public const string DiscoverMerchantGeoFenceLandingErrorNoMerchants = "DiscoverMerchantGeoFenceLandingErrorNoMerchants";

        public const string DiscoverMerchantGeoFenceLandingScreenTitle = "DiscoverMerchantGeoFenceLandingScreenTitle";

        /// <summary>
        /// MerchantList filter keys nest one level deeper than the rest of the group:
        /// CategoryFilter, FilterBar and FilterBarNearby. Each nesting has its own prefix key.
        /// </summary>
        public const string DiscoverMerchantListCategoryFilterLabelAll = "DiscoverMerchantListCategoryFilterLabelAll";

        public const string DiscoverMerchantListFilterBarLabelPrefix = "DiscoverMerchantListFilterBarLabelPrefix";

        public const string DiscoverMerchantListFilterBarNearbyLabelPrefix = "DiscoverMerchantListFilterBarNearbyLabelPrefix";

        public const string DiscoverMerchantListFilterHeaderLabel = "DiscoverMerchantListFilterHeaderLabel";

        public const string DiscoverMerchantListFilterLabelTitle = "DiscoverMerchantListFilterLabelTitle";

        /// <summary>
        /// DiscoverMerchantListLabelKilometer has a counterpart,
        /// RefundTrackerPointListLabelKilometer, with a different value. Changing the text for one
        /// list does not change the other.
        /// </summary>
        public const string DiscoverMerchantListLabelKilometer = "DiscoverMerchantListLabelKilometer";

        public const string DiscoverMerchantListLabelNearby = "DiscoverMerchantListLabelNearby";

        public const string DiscoverMerchantListLabelNoEntryFound = "DiscoverMerchantListLabelNoEntryFound";

        public const string DiscoverMerchantListSearchBarPlaceholder = "DiscoverMerchantListSearchBarPlaceholder";

        /// <summary>
        /// The FaceId settings key sits here by its F, while its TouchId counterpart,
        /// TouchIdSettingsLabelEnableTouchId, sits near the end under T. The two are kept apart by
        /// sort order alone.
        /// </summary>
        public const string FaceIdSettingsLabelEnableFaceId = "FaceIdSettingsLabelEnableFaceId";

        /// <summary>
        /// Member order has no effect on lookup, and the list is not fully sorted. These CyroNia
        /// keys come after the FaceId key. The RefundTracker account-exists and no-purchase keys
        /// come after the verification keys. SignUpErrorCheckboxNotTicked comes after the other
        /// SignUpErrorField keys, and InvalidRefundBands is last. A new key can go anywhere in the
        /// class, but a reader scanning for a name by its sorted position can miss these.
        /// </summary>
        public const string CyroNiaPrivacyPolicyLabel = "CyroNiaPrivacyPolicyLabel";

        /// <summary>
        /// The CyroNia keys are three labels followed by three links in the same order:
        /// PrivacyPolicy, TermsAndConditions, CustomerServices. Each link key is its label key with
        /// Label replaced by Link.
        /// </summary>
        public const string CyroNiaTermsAndConditionsLabel = "CyroNiaTermsAndConditionsLabel";

        public const string CyroNiaCustomerServicesLabel = "CyroNiaCustomerServicesLabel";

        /// <summary>
        /// Like every member here, this holds a key name and not a link. The link text it stands
        /// for is not part of this class.
        /// </summary>
        public const string CyroNiaPrivacyPolicyLink = "CyroNiaPrivacyPolicyLink";

        public const string CyroNiaTermsAndConditionsLink = "CyroNiaTermsAndConditionsLink";

        public const string CyroNiaCustomerServicesLink = "CyroNiaCustomerServicesLink";

        /// <summary>
        /// Home keys cover a back-button exit notice, four bottom-bar buttons and a logout button.
        /// HomeButtonLogout is a different string from ProfileAccountSettingsButtonLogout.
        /// </summary>
        public const string HomeBackButtonExitNotification = "HomeBackButtonExitNotification";

        /// <summary>
        /// The four bottom-bar keys are Discover, More, Profile and RefundTracker, listed in sort
        /// order. That is not necessarily the order the buttons are shown in.
        /// </summary>
        public const string HomeBottomBarButtonDiscover = "HomeBottomBarButtonDiscover";

        public const string HomeBottomBarButtonMore = "HomeBottomBarButtonMore";

        public const string HomeBottomBarButtonProfile = "HomeBottomBarButtonProfile";

        public const string HomeBottomBarButtonRefundTracker = "HomeBottomBarButtonRefundTracker";

        public const string HomeButtonLogout = "HomeButtonLogout";

        /// <summary>
        /// Language is the only key with no screen or feature prefix. Its value is the single word
        /// Language, with the same capital L.
        /// </summary>
        public const string Language = "Language";

        /// <summary>
        /// LocationPermission has two sets of keys. Allow, Skip, Description and Title are in one
        /// set. The SettingDisabled keys have their own button, message and title.
        /// </summary>
        public const string LocationPermissionButtonAllow = "LocationPermissionButtonAllow";

        public const string LocationPermissionButtonSkip = "LocationPermissionButtonSkip";

        public const string LocationPermissionLabelDescription = "LocationPermissionLabelDescription";

        public const string LocationPermissionLabelTitle = "LocationPermissionLabelTitle";

        public const string LocationPermissionSettingDisabledButtonToSetting = "LocationPermissionSettingDisabledButtonToSetting";

        public const string LocationPermissionSettingDisabledLabelMessage = "LocationPermissionSettingDisabledLabelMessage";

        public const string LocationPermissionSettingDisabledLabelTitle = "LocationPermissionSettingDisabledLabelTitle";

        /// <summary>
        /// The MoreContacts keys span the footer, header, contact buttons, mail, phone and links.
        /// They stay together because they share the prefix up to the word after Contacts.
        /// </summary>
        public const string MoreContactsFooterLabelInfo = "MoreContactsFooterLabelInfo";
        
        /// <summary>
        /// This key is the footer info key with Link appended, so it follows that key directly in
        /// ordinal order.
        /// </summary>
        public const string MoreContactsFooterLabelInfoLink = "MoreContactsFooterLabelInfoLink";

        public const string MoreContactsHeaderLabelTitle = "MoreContactsHeaderLabelTitle";

        public const string MoreContactsLabelButtonMail = "MoreContactsLabelButtonMail";

        public const string MoreContactsLabelButtonPhone = "MoreContactsLabelButtonPhone";

        public const string MoreContactsLabelButtonSocialMedia = "MoreContactsLabelButtonSocialMedia";

        public const string MoreContactsLabelButtonWeChat = "MoreContactsLabelButtonWeChat";

        public const string MoreContactsLabelQrCode = "MoreContactsLabelQrCode";

        public const string MoreContactsLabelTitle = "MoreContactsLabelTitle";

        public const string MoreContactsLabelTitleInfo = "MoreContactsLabelTitleInfo";

        /// <summary>
        /// There are separate mail-address keys for guest and registered users. Both values are key
        /// names, not addresses.
        /// </summary>
        public const string MoreContactsMailAddressGuestUser = "MoreContactsMailAddressGuestUser";

        public const string MoreContactsMailAddressRegisteredUser = "MoreContactsMailAddressRegisteredUser";

        public const string MoreContactsMailSubject = "MoreContactsMailSubject";

        /// <summary>
        /// The phone keys split into call-centre, local-number and worldwide entries. Worldwide has
        /// Top and Bottom keys, which sort Bottom first.
        /// </summary>
        public const string MoreContactsPhoneAllLabelTitle = "MoreContactsPhoneAllLabelTitle";

        public const string MoreContactsPhoneLabelFeeInfo = "MoreContactsPhoneLabelFeeInfo";

        public const string MoreContactsPhoneLabelInfo = "MoreContactsPhoneLabelInfo";

        public const string MoreContactsPhoneLabelIntCallCentreHeader = "MoreContactsPhoneLabelIntCallCentreHeader";

        public const string MoreContactsPhoneLabelIntCallCentreNumber = "MoreContactsPhoneLabelIntCallCentreNumber";

        public const string MoreContactsPhoneLabelLocalNumberHeader = "MoreContactsPhoneLabelLocalNumberHeader";

        public const string MoreContactsPhoneLabelTitle = "MoreContactsPhoneLabelTitle";

        public const string MoreContactsPhoneLabelWorldwideBottom = "MoreContactsPhoneLabelWorldwideBottom";

        public const string MoreContactsPhoneLabelWorldwideTop = "MoreContactsPhoneLabelWorldwideTop";

        /// <summary>
        /// MoreContactsSocialMediaLink and MoreContactsWeChatLink are key names only.
        /// MoreHomeButtonWeChatLinkTarget below is a third, separate WeChat link key.
        /// </summary>
        public const string MoreContactsSocialMediaLink = "MoreContactsSocialMediaLink";

        public const string MoreContactsWeChatLink = "MoreContactsWeChatLink";

        /// <summary>
        /// The Customs and Refund variants share the whole prefix up to Title. That prefix also
        /// reuses the GeoFenceLanding wording seen in the Discover group.
        /// </summary>
        public const string MoreCustomsRefundGeoFenceLandingTitleCustoms = "MoreCustomsRefundGeoFenceLandingTitleCustoms";

        public const string MoreCustomsRefundGeoFenceLandingTitleRefund = "MoreCustomsRefundGeoFenceLandingTitleRefund";

        /// <summary>
        /// MoreDestinationInfo has two screen-title-like keys, LabelScreenTitle and LabelTitle.
        /// They are separate strings.
        /// </summary>
        public const string MoreDestinationInfoButtonContact = "MoreDestinationInfoButtonContact";

        public const string MoreDestinationInfoButtonProcess = "MoreDestinationInfoButtonProcess";

        public const string MoreDestinationInfoLabelScreenTitle = "MoreDestinationInfoLabelScreenTitle";

        public const string MoreDestinationInfoLabelTitle = "MoreDestinationInfoLabelTitle";

        public const string MoreFAQLabelScreenTitle = "MoreFAQLabelScreenTitle";

        /// <summary>
        /// The MoreHomeButton keys are listed in sort order, from Contact to WeChatLinkTarget.
        /// WeChatLinkTarget follows WeChat because WeChat is a prefix of it.
        /// </summary>
        public const string MoreHomeButtonContact = "MoreHomeButtonContact";

        public const string MoreHomeButtonCustomsAndRefundPoints = "MoreHomeButtonCustomsAndRefundPoints";

        public const string MoreHomeButtonDestinationInfo = "MoreHomeButtonDestinationInfo";

        public const string MoreHomeButtonFaq = "MoreHomeButtonFaq";

        public const string MoreHomeButtonInvite = "MoreHomeButtonInvite";

        public const string MoreHomeButtonPrivacy = "MoreHomeButtonPrivacy";

        public const string MoreHomeButtonRateApp = "MoreHomeButtonRateApp";

        public const string MoreHomeButtonRefundCalculator = "MoreHomeButtonRefundCalculator";

        public const string MoreHomeButtonReplay = "MoreHomeButtonReplay";

        public const string MoreHomeButtonTaxFreeProcess = "MoreHomeButtonTaxFreeProcess";

        public const string MoreHomeButtonTerms = "MoreHomeButtonTerms";

        public const string MoreHomeButtonWeChat = "MoreHomeButtonWeChat";

        public const string MoreHomeButtonWeChatLinkTarget = "MoreHomeButtonWeChatLinkTarget";

        public const string MoreHomeInviteFriendsLabelDescription = "MoreHomeInviteFriendsLabelDescription";

        public const string MoreHomeInviteFriendsLabelTitle = "MoreHomeInviteFriendsLabelTitle";

        /// <summary>
        /// The invite link has one key per platform, Android and Ios, with the same prefix. Each
        /// platform's text is set separately.
        /// </summary>
        public const string MoreHomeInviteFriendsLinkAndroid = "MoreHomeInviteFriendsLinkAndroid";

        public const string MoreHomeInviteFriendsLinkIos = "MoreHomeInviteFriendsLinkIos";

        public const string MoreHomeLabelScreenTitle = "MoreHomeLabelScreenTitle";

        public const string MoreHomeLabelSocial = "MoreHomeLabelSocial";

        public const string MoreHomeLabelSupport = "MoreHomeLabelSupport";

        /// <summary>
        /// MoreHomeLabelLantaVoInformation comes after Social and Support even though L sorts
        /// before S. It matches the same placement of DiscoverHomeLabelLantaVoInformation earlier.
        /// </summary>
        public const string MoreHomeLabelLantaVoInformation = "MoreHomeLabelLantaVoInformation";

        /// <summary>
        /// The GBPrivacyPolicy label and the screen title are the only two MorePrivacyPolicy keys.
        /// </summary>
        public const string MorePrivacyPolicyLabelGBPrivacyPolicy = "MorePrivacyPolicyLabelGBPrivacyPolicy";

        public const string MorePrivacyPolicyLabelScreenTitle = "MorePrivacyPolicyLabelScreenTitle";

        /// <summary>
        /// The refund calculator has several title keys: MoreRefundCalculatorDisclaimerScreenTitle,
        /// MoreRefundCalculatorLabelScreenTitle and MoreRefundCalculatorScreenTitle here, plus
        /// RefundCalculatorLabelScreenTitle without the More prefix. All four are distinct strings.
        /// </summary>
        public const string MoreRefundCalculatorButtonCalculateRefund = "MoreRefundCalculatorButtonCalculateRefund";

        public const string MoreRefundCalculatorDisclaimerScreenTitle = "MoreRefundCalculatorDisclaimerScreenTitle";

        public const string MoreRefundCalculatorLabelPurchaseAmount = "MoreRefundCalculatorLabelPurchaseAmount";

        public const string MoreRefundCalculatorLabelScreenTitle = "MoreRefundCalculatorLabelScreenTitle";

        public const string MoreRefundCalculatorLabelTotalSaving = "MoreRefundCalculatorLabelTotalSaving";

        public const string MoreRefundCalculatorScreenTitle = "MoreRefundCalculatorScreenTitle";

        /// <summary>
        /// MoreTFSProcessInfo has three sections, Refund, Shop and Stamp. Refund has info keys 1 to
        /// 3, and Shop and Stamp each have 1 and 2. OnboardingTutorialPage5 uses the same three
        /// words for its subtitle keys.
        /// </summary>
        public const string MoreTFSProcessInfoLabelRefund = "MoreTFSProcessInfoLabelRefund";

        public const string MoreTFSProcessInfoLabelRefundInfo1 = "MoreTFSProcessInfoLabelRefundInfo1";

        public const string MoreTFSProcessInfoLabelRefundInfo2 = "MoreTFSProcessInfoLabelRefundInfo2";

        public const string MoreTFSProcessInfoLabelRefundInfo3 = "MoreTFSProcessInfoLabelRefundInfo3";

        public const string MoreTFSProcessInfoLabelScreenTitle = "MoreTFSProcessInfoLabelScreenTitle";

        public const string MoreTFSProcessInfoLabelShop = "MoreTFSProcessInfoLabelShop";

        public const string MoreTFSProcessInfoLabelShopInfo1 = "MoreTFSProcessInfoLabelShopInfo1";

        public const string MoreTFSProcessInfoLabelShopInfo2 = "MoreTFSProcessInfoLabelShopInfo2";

        public const string MoreTFSProcessInfoLabelStamp = "MoreTFSProcessInfoLabelStamp";

        public const string MoreTFSProcessInfoLabelStampInfo1 = "MoreTFSProcessInfoLabelStampInfo1";

        public const string MoreTFSProcessInfoLabelStampInfo2 = "MoreTFSProcessInfoLabelStampInfo2";

        /// <summary>
        /// NameContainsNonLatinChars stands apart from SignUpErrorFieldContainsNonLatinChars. The
        /// two keys carry different values even though the names are close.
        /// </summary>
        public const string NameContainsNonLatinChars = "NameContainsNonLatinChars";

        /// <summary>
        /// Onboarding pages 1 to 4 each have a Title and a SubTitle key. Page 5 has one Title and
        /// three SubTitle keys ending in Refund, Shop and Stamp.
        /// </summary>
        public const string OnboardingTutorialButtonGetStarted = "OnboardingTutorialButtonGetStarted";

        public const string OnboardingTutorialPage1LabelSubTitle = "OnboardingTutorialPage1LabelSubTitle";

        public const string OnboardingTutorialPage1LabelTitle = "OnboardingTutorialPage1LabelTitle";

        public const string OnboardingTutorialPage2LabelSubTitle = "OnboardingTutorialPage2LabelSubTitle";

        public const string OnboardingTutorialPage2LabelTitle = "OnboardingTutorialPage2LabelTitle";

        public const string OnboardingTutorialPage3LabelSubTitle = "OnboardingTutorialPage3LabelSubTitle";

        public const string OnboardingTutorialPage3LabelTitle = "OnboardingTutorialPage3LabelTitle";

        public const string OnboardingTutorialPage4LabelSubTitle = "OnboardingTutorialPage4LabelSubTitle";

        public const string OnboardingTutorialPage4LabelTitle = "OnboardingTutorialPage4LabelTitle";

        public const string OnboardingTutorialPage5LabelSubTitleRefund = "OnboardingTutorialPage5LabelSubTitleRefund";

        public const string OnboardingTutorialPage5LabelSubTitleShop = "OnboardingTutorialPage5LabelSubTitleShop";

        public const string OnboardingTutorialPage5LabelSubTitleStamp = "OnboardingTutorialPage5LabelSubTitleStamp";

        public const string OnboardingTutorialPage5LabelTitle = "OnboardingTutorialPage5LabelTitle";

        /// <summary>
        /// The three-n Scannner spelling appears in the value here as well. It must match
        /// BarcodeScannnerPageTitle's form wherever the two are used together.
        /// </summary>
        public const string PassportScannnerPageTitle = "PassportScannnerPageTitle";

        /// <summary>
        /// The PasswordRecovery keys hold a reset button, an error title, a disclaimer, a
        /// mail-address label, a screen title and a success pair. PasswordRecoveryErrorTitle is
        /// separate from SignInErrorTitle and CommonErrorTitle.
        /// </summary>
        public const string PasswordRecoveryButtonResetPassword = "PasswordRecoveryButtonResetPassword";

        public const string PasswordRecoveryErrorTitle = "PasswordRecoveryErrorTitle";

        public const string PasswordRecoveryLabelDisclaimer = "PasswordRecoveryLabelDisclaimer";

        public const string PasswordRecoveryLabelMailAddress = "PasswordRecoveryLabelMailAddress";

        public const string PasswordRecoveryLabelScreenTitle = "PasswordRecoveryLabelScreenTitle";

        public const string PasswordRecoveryLabelSuccessfulInstructions = "PasswordRecoveryLabelSuccessfulInstructions";

        public const string PasswordRecoveryLabelSuccessfulTitle = "PasswordRecoveryLabelSuccessfulTitle";

        /// <summary>
        /// ProfileAccountSettings has both ButtonTouchId and SwitchTouchId, but only ButtonFaceId
        /// for FaceId. A settings screen built from these keys has no FaceId switch key here.
        /// </summary>
        public const string ProfileAccountSettingsButtonChangeMail = "ProfileAccountSettingsButtonChangeMail";

        public const string ProfileAccountSettingsButtonChangePassword = "ProfileAccountSettingsButtonChangePassword";

        public const string ProfileAccountSettingsButtonClearCache = "ProfileAccountSettingsButtonClearCache";

        public const string ProfileAccountSettingsButtonFaceId = "ProfileAccountSettingsButtonFaceId";

        public const string ProfileAccountSettingsButtonLogout = "ProfileAccountSettingsButtonLogout";

        public const string ProfileAccountSettingsButtonTouchId = "ProfileAccountSettingsButtonTouchId";

        public const string ProfileAccountSettingsLabelClearCacheInfo = "ProfileAccountSettingsLabelClearCacheInfo";

        public const string ProfileAccountSettingsLabelClearCacheTitle = "ProfileAccountSettingsLabelClearCacheTitle";

        public const string ProfileAccountSettingsLabelScreenTitle = "ProfileAccountSettingsLabelScreenTitle";

        public const string ProfileAccountSettingsSwitchTouchId = "ProfileAccountSettingsSwitchTouchId";

        /// <summary>
        /// ProfileAddRefundMethodLabelScreenTitle differs from ProfileRefundMethodLabelScreenTitle
        /// by the word Add. Each title is set separately.
        /// </summary>
        public const string ProfileAddRefundMethodLabelScreenTitle = "ProfileAddRefundMethodLabelScreenTitle";

        /// <summary>
        /// The ProfileDetails labels CountryOfIssue, CountryOfResidence, FirstName and LastName
        /// repeat under SignUpStep2. The ScanPassport button appears in both groups too. Each is
        /// its own string.
        /// </summary>
        public const string ProfileDetailsButtonSave = "ProfileDetailsButtonSave";

        public const string ProfileDetailsButtonScanPassport = "ProfileDetailsButtonScanPassport";

        public const string ProfileDetailsLabelCountryOfIssue = "ProfileDetailsLabelCountryOfIssue";

        public const string ProfileDetailsLabelCountryOfResidence = "ProfileDetailsLabelCountryOfResidence";

        public const string ProfileDetailsLabelDisclaimer = "ProfileDetailsLabelDisclaimer";

        public const string ProfileDetailsLabelFirstName = "ProfileDetailsLabelFirstName";

        public const string ProfileDetailsLabelGender = "ProfileDetailsLabelGender";

        /// <summary>
        /// The two gender value keys extend ProfileDetailsLabelGender, so they sort right after it:
        /// Female first, then Male.
        /// </summary>
        public const string ProfileDetailsLabelGenderFemale = "ProfileDetailsLabelGenderFemale";

        public const string ProfileDetailsLabelGenderMale = "ProfileDetailsLabelGenderMale";

        public const string ProfileDetailsLabelLastName = "ProfileDetailsLabelLastName";

        public const string ProfileDetailsLabelMobileNumber = "ProfileDetailsLabelMobileNumber";

        /// <summary>
        /// MobileNumberPrefix and the plain LabelPrefix below are two different keys. They sit
        /// apart because Mobile sorts before OptionalInfos and Prefix sorts after PostalCode.
        /// </summary>
        public const string ProfileDetailsLabelMobileNumberPrefix = "ProfileDetailsLabelMobileNumberPrefix";

        public const string ProfileDetailsLabelOptionalInfos = "ProfileDetailsLabelOptionalInfos";

        public const string ProfileDetailsLabelPassport = "ProfileDetailsLabelPassport";

        /// <summary>
        /// The passport expiry keys add Delete and Select to the ExpiryDate key. They follow the
        /// plain ProfileDetailsLabelPassport key because it is a prefix of all three.
        /// </summary>
        public const string ProfileDetailsLabelPassportExpiryDate = "ProfileDetailsLabelPassportExpiryDate";

        public const string ProfileDetailsLabelPassportExpiryDateDelete = "ProfileDetailsLabelPassportExpiryDateDelete";

        public const string ProfileDetailsLabelPassportExpiryDateSelect = "ProfileDetailsLabelPassportExpiryDateSelect";

        public const string ProfileDetailsLabelPostalCode = "ProfileDetailsLabelPostalCode";

        public const string ProfileDetailsLabelPrefix = "ProfileDetailsLabelPrefix";

        public const string ProfileDetailsLabelScreenTitle = "ProfileDetailsLabelScreenTitle";

        public const string ProfileDetailsLabelStreet = "ProfileDetailsLabelStreet";

        public const string ProfileDetailsLabelTown = "ProfileDetailsLabelTown";

        /// <summary>
        /// The digit in OptOut1, and in OptOut3 below, is part of the key text and is not used as a
        /// number anywhere in this class. By sort order these two would come before the Passport
        /// keys, but they sit after Town.
        /// </summary>
        public const string ProfileDetailsLabelOptOut1 = "ProfileDetailsLabelOptOut1";

        public const string ProfileDetailsLabelOptOut3 = "ProfileDetailsLabelOptOut3";

        /// <summary>
        /// ProfileHome buttons cover refund method, settings, login, personal details, membership
        /// card and sign-up. ProfileHomeButtonSignUp is separate from
        /// SignInHomeButtonCreateAccount.
        /// </summary>
        public const string ProfileHomeButtonAccountRefundMethod = "ProfileHomeButtonAccountRefundMethod";

        public const string ProfileHomeButtonAccountSettings = "ProfileHomeButtonAccountSettings";

        public const string ProfileHomeButtonLogin = "ProfileHomeButtonLogin";

        public const string ProfileHomeButtonPersonalDetails = "ProfileHomeButtonPersonalDetails";

        public const string ProfileHomeButtonShowMembershipCard = "ProfileHomeButtonShowMembershipCard";

        public const string ProfileHomeButtonSignUp = "ProfileHomeButtonSignUp";

        /// <summary>
        /// ProfileHomeLabelPersonalDetails and ProfileHomeButtonPersonalDetails share the last word
        /// but are two keys, one label and one button.
        /// </summary>
        public const string ProfileHomeLabelDescription = "ProfileHomeLabelDescription";

        public const string ProfileHomeLabelPersonalDetails = "ProfileHomeLabelPersonalDetails";

        public const string ProfileHomeLabelScreenTitle = "ProfileHomeLabelScreenTitle";

        public const string ProfileHomeLabelSettings = "ProfileHomeLabelSettings";

        public const string ProfileHomeLabelTitle = "ProfileHomeLabelTitle";

        /// <summary>
        /// ProfileHome has three title-like keys: LabelScreenTitle, LabelTitle and
        /// NavbarLabelTitle. They are distinct strings.
        /// </summary>
        public const string ProfileHomeNavbarLabelTitle = "ProfileHomeNavbarLabelTitle";

        /// <summary>
        /// The MembershipCard keys repeat CountryOfIssue and CountryOfResidence from ProfileDetails
        /// and SignUpStep2. That makes three independent keys for each of these two labels.
        /// </summary>
        public const string ProfileMembershipCardLabelCountryOfIssue = "ProfileMembershipCardLabelCountryOfIssue";

        public const string ProfileMembershipCardLabelCountryOfResidence = "ProfileMembershipCardLabelCountryOfResidence";

        public const string ProfileMembershipCardLabelHeader = "ProfileMembershipCardLabelHeader";

        public const string ProfileMembershipCardLabelName = "ProfileMembershipCardLabelName";

        public const string ProfileMembershipCardLabelPassportNumber = "ProfileMembershipCardLabelPassportNumber";

        /// <summary>
        /// ProfileRefundMethod keys hold the add, delete and edit buttons, a card-and-wallet label
        /// and the screen title.
        /// </summary>
        public const string ProfileRefundMethodButtonAdd = "ProfileRefundMethodButtonAdd";

        public const string ProfileRefundMethodButtonDelete = "ProfileRefundMethodButtonDelete";

        public const string ProfileRefundMethodButtonEdit = "ProfileRefundMethodButtonEdit";

        public const string ProfileRefundMethodLabelCardAndWallet = "ProfileRefundMethodLabelCardAndWallet";

        public const string ProfileRefundMethodLabelScreenTitle = "ProfileRefundMethodLabelScreenTitle";

        /// <summary>
        /// The two NCPT keys and ProfileRefundTargetTitleAdd use the shorter ProfileRefund prefix.
        /// They sort after the ProfileRefundMethod keys because S and T come after M.
        /// </summary>
        public const string ProfileRefundSaveNCPTAsPreferred = "ProfileRefundSaveNCPTAsPreferred";

        public const string ProfileRefundSaveNCPTTransactionMessage = "ProfileRefundSaveNCPTTransactionMessage";

        public const string ProfileRefundTargetTitleAdd = "ProfileRefundTargetTitleAdd";

        /// <summary>
        /// The value keeps the IsToSmall wording of the identifier exactly. Any text entry for this
        /// key must use the same form.
        /// </summary>
        public const string RefundCalculatorErrorAmountIsToSmall = "RefundCalculatorErrorAmountIsToSmall";

        public const string RefundCalculatorLabelScreenTitle = "RefundCalculatorLabelScreenTitle";

        /// <summary>
        /// RefundManualNotAvailableForCountry sits between RefundCalculator and RefundTracker
        /// because Manual falls between Calculator and Tracker in ordinal order.
        /// </summary>
        public const string RefundManualNotAvailableForCountry = "RefundManualNotAvailableForCountry";

        /// <summary>
        /// RefundTrackerDetails keys include four support buttons: Contact, Faq, FindPoints and
        /// TaxProcess. They share the LabelButton wording, which differs from the Button wording
        /// used in most other groups.
        /// </summary>
        public const string RefundTrackerDetailsLabelButtonContact = "RefundTrackerDetailsLabelButtonContact";

        public const string RefundTrackerDetailsLabelButtonFaq = "RefundTrackerDetailsLabelButtonFaq";

        public const string RefundTrackerDetailsLabelButtonFindPoints = "RefundTrackerDetailsLabelButtonFindPoints";

        public const string RefundTrackerDetailsLabelButtonTaxProcess = "RefundTrackerDetailsLabelButtonTaxProcess";

        public const string RefundTrackerDetailsLabelDocId = "RefundTrackerDetailsLabelDocId";

        public const string RefundTrackerDetailsLabelPossibleSavings = "RefundTrackerDetailsLabelPossibleSavings";

        public const string RefundTrackerDetailsLabelPurchaseAmount = "RefundTrackerDetailsLabelPurchaseAmount";

        public const string RefundTrackerDetailsLabelPurchaseDate = "RefundTrackerDetailsLabelPurchaseDate";

        public const string RefundTrackerDetailsLabelPurchaseDetails = "RefundTrackerDetailsLabelPurchaseDetails";

        public const string RefundTrackerDetailsLabelSavings = "RefundTrackerDetailsLabelSavings";

        public const string RefundTrackerDetailsLabelScreenTitle = "RefundTrackerDetailsLabelScreenTitle";

        public const string RefundTrackerDetailsLabelSupport = "RefundTrackerDetailsLabelSupport";

        public const string RefundTrackerDetailsLabelWalletDisclaimer = "RefundTrackerDetailsLabelWalletDisclaimer";

        /// <summary>
        /// The RefundTracker screen labels include separate no-refunds keys for signed-in users and
        /// for guests. Both have to be set, because neither falls back to the other here.
        /// </summary>
        public const string RefundTrackerLabelAddNewRefund = "RefundTrackerLabelAddNewRefund";

        public const string RefundTrackerLabelAddPurchase = "RefundTrackerLabelAddPurchase";

        public const string RefundTrackerLabelCompletedScreenTitle = "RefundTrackerLabelCompletedScreenTitle";

        public const string RefundTrackerLabelNoRefundsFound = "RefundTrackerLabelNoRefundsFound";

        public const string RefundTrackerLabelNoRefundsFoundForGuest = "RefundTrackerLabelNoRefundsFoundForGuest";

        public const string RefundTrackerLabelScreenTitle = "RefundTrackerLabelScreenTitle";

        public const string RefundTrackerLabelTotalSaving = "RefundTrackerLabelTotalSaving";

        /// <summary>
        /// The explanation key keeps the Explaination spelling of its identifier, and sorts right
        /// after RefundTrackerLabelTotalSaving because that name is a prefix of it.
        /// </summary>
        public const string RefundTrackerLabelTotalSavingExplaination = "RefundTrackerLabelTotalSavingExplaination";

        public const string RefundTrackerLabelViewCompleted = "RefundTrackerLabelViewCompleted";

        /// <summary>
        /// There are separate no-office messages for customs and for refund offices. These pair
        /// with the Customs and Refund split used across the point keys.
        /// </summary>
        public const string RefundTrackerNoCustomsOfficeLabelMessage = "RefundTrackerNoCustomsOfficeLabelMessage";

        public const string RefundTrackerNoRefundOfficeLabelMessage = "RefundTrackerNoRefundOfficeLabelMessage";

        /// <summary>
        /// The PointDetails keys have two titles, TitleCustoms and TitleRefund. The other
        /// PointDetails keys are shared by both point kinds, since the class has only one of each.
        /// </summary>
        public const string RefundTrackerPointDetailsButtonGetMeThere = "RefundTrackerPointDetailsButtonGetMeThere";

        public const string RefundTrackerPointDetailsLabelAddress = "RefundTrackerPointDetailsLabelAddress";

        public const string RefundTrackerPointDetailsLabelInfo = "RefundTrackerPointDetailsLabelInfo";

        public const string RefundTrackerPointDetailsLabelOpening = "RefundTrackerPointDetailsLabelOpening";

        public const string RefundTrackerPointDetailsLabelTitleCustoms = "RefundTrackerPointDetailsLabelTitleCustoms";

        public const string RefundTrackerPointDetailsLabelTitleRefund = "RefundTrackerPointDetailsLabelTitleRefund";

        public const string RefundTrackerPointDetailsLabelViewOnMap = "RefundTrackerPointDetailsLabelViewOnMap";

        /// <summary>
        /// The PointList filter labels and list headers each have All, Customs and Refunds
        /// variants. RefundTrackerPointListLabelListHeader without a suffix is a fourth, separate
        /// header key.
        /// </summary>
        public const string RefundTrackerPointListDialogMessage = "RefundTrackerPointListDialogMessage";

        public const string RefundTrackerPointListFilterLabelAll = "RefundTrackerPointListFilterLabelAll";

        public const string RefundTrackerPointListFilterLabelCustoms = "RefundTrackerPointListFilterLabelCustoms";

        public const string RefundTrackerPointListFilterLabelRefunds = "RefundTrackerPointListFilterLabelRefunds";

        public const string RefundTrackerPointListFilterLabelTitle = "RefundTrackerPointListFilterLabelTitle";

        public const string RefundTrackerPointListLabelKilometer = "RefundTrackerPointListLabelKilometer";

        public const string RefundTrackerPointListLabelListHeader = "RefundTrackerPointListLabelListHeader";

        public const string RefundTrackerPointListLabelListHeaderAll = "RefundTrackerPointListLabelListHeaderAll";

        public const string RefundTrackerPointListLabelListHeaderCustoms = "RefundTrackerPointListLabelListHeaderCustoms";

        public const string RefundTrackerPointListLabelListHeaderRefunds = "RefundTrackerPointListLabelListHeaderRefunds";

        public const string RefundTrackerPointListLabelNearby = "RefundTrackerPointListLabelNearby";

        public const string RefundTrackerPointListLabelNoEntryFound = "RefundTrackerPointListLabelNoEntryFound";

        /// <summary>
        /// The map card type keys end in RefundPoint, while the list keys use Refunds and the
        /// details keys use Refund. These are three different suffixes for the same point kind.
        /// </summary>
        public const string RefundTrackerPointMapCardTypeLabelCustoms = "RefundTrackerPointMapCardTypeLabelCustoms";

        public const string RefundTrackerPointMapCardTypeLabelRefundPoint = "RefundTrackerPointMapCardTypeLabelRefundPoint";

        /// <summary>
        /// These five search keys share their suffixes with the DiscoverCitySearch keys, as noted
        /// there. Only the prefix tells them apart.
        /// </summary>
        public const string RefundTrackerPointSearchBarPlaceholder = "RefundTrackerPointSearchBarPlaceholder";

        public const string RefundTrackerPointSearchButtonNearby = "RefundTrackerPointSearchButtonNearby";

        public const string RefundTrackerPointSearchLabelNoEntryFound = "RefundTrackerPointSearchLabelNoEntryFound";

        public const string RefundTrackerPointSearchLabelRecentSearches = "RefundTrackerPointSearchLabelRecentSearches";

        public const string RefundTrackerPointSearchLabelSearchResult = "RefundTrackerPointSearchLabelSearchResult";

        /// <summary>
        /// The Register keys cover the doc-id help button, barcode scan, tracking, doc id and
        /// purchase amount. RefundTrackerRegisterLabelPurchaseAmount is separate from
        /// RefundTrackerDetailsLabelPurchaseAmount.
        /// </summary>
        public const string RefundTrackerRegisterButtonFindDocId = "RefundTrackerRegisterButtonFindDocId";

        public const string RefundTrackerRegisterButtonScanBarcode = "RefundTrackerRegisterButtonScanBarcode";

        public const string RefundTrackerRegisterButtonTrackRefund = "RefundTrackerRegisterButtonTrackRefund";

        /// <summary>
        /// The Register error keys end in InvalidFormat, InvalidLength and ValueMissing, like three
        /// of the SignUpErrorField keys. Each prefix still has its own string, so register and
        /// sign-up errors are set separately.
        /// </summary>
        public const string RefundTrackerRegisterErrorAmountDoesNotMatch = "RefundTrackerRegisterErrorAmountDoesNotMatch";

        public const string RefundTrackerRegisterErrorDocIdNotFound = "RefundTrackerRegisterErrorDocIdNotFound";

        public const string RefundTrackerRegisterErrorFieldInvalidFormat = "RefundTrackerRegisterErrorFieldInvalidFormat";

        public const string RefundTrackerRegisterErrorFieldInvalidLength = "RefundTrackerRegisterErrorFieldInvalidLength";

        public const string RefundTrackerRegisterErrorFieldValueMissing = "RefundTrackerRegisterErrorFieldValueMissing";

        public const string RefundTrackerRegisterLabelDocId = "RefundTrackerRegisterLabelDocId";

        public const string RefundTrackerRegisterLabelPurchaseAmount = "RefundTrackerRegisterLabelPurchaseAmount";

        public const string RefundTrackerRegisterLabelScreenTitle = "RefundTrackerRegisterLabelScreenTitle";

        /// <summary>
        /// The verification success pair is one title and one message. The account-exists and
        /// no-purchase pairs after it follow the same Title and Message split.
        /// </summary>
        public const string RefundTrackerVerificationSuccessfulMessage = "RefundTrackerVerificationSuccessfulMessage";

        public const string RefundTrackerVerificationSuccessfulTitle = "RefundTrackerVerificationSuccessfulTitle";

        public const string RefundTrackerAccountExistsMessage = "RefundTrackerAccountExistsMessage";

        public const string RefundTrackerAccountExistsTitle = "RefundTrackerAccountExistsTitle";

        public const string RefundTrackerNoPurchaseFoundMessage = "RefundTrackerNoPurchaseFoundMessage";

        public const string RefundTrackerNoPurchaseFoundTitle = "RefundTrackerNoPurchaseFoundTitle";

        /// <summary>
        /// ScannerButtonCancel sorts before the ScannnerError keys because the sixth character, e,
        /// comes before n.
        /// </summary>
        public const string ScannerButtonCancel = "ScannerButtonCancel";

        public const string ScannnerErrorInvalidRegistrationKey = "ScannnerErrorInvalidRegistrationKey";

        public const string ScannnerErrorInvalidScan = "ScannnerErrorInvalidScan";

        /// <summary>
        /// SignIn keys hold the login and forgot-password buttons, four error keys, labels and a
        /// screen title. SignInButtonLogin and SignInHomeButtonLogin are distinct.
        /// </summary>
        public const string SignInButtonForgotPassword = "SignInButtonForgotPassword";

        public const string SignInButtonLogin = "SignInButtonLogin";

        /// <summary>
        /// The SignIn error keys cover account suspended, empty fields and invalid credentials, all
        /// under SignInErrorTitle.
        /// </summary>
        public const string SignInErrorAccountSuspended = "SignInErrorAccountSuspended";

        public const string SignInErrorEmptyFields = "SignInErrorEmptyFields";

        public const string SignInErrorInvalidCredentials = "SignInErrorInvalidCredentials";

        public const string SignInErrorTitle = "SignInErrorTitle";

        /// <summary>
        /// SignInHome has three buttons, ContinueAsGuest, CreateAccount and Login, plus a claim
        /// label.
        /// </summary>
        public const string SignInHomeButtonContinueAsGuest = "SignInHomeButtonContinueAsGuest";

        public const string SignInHomeButtonCreateAccount = "SignInHomeButtonCreateAccount";

        public const string SignInHomeButtonLogin = "SignInHomeButtonLogin";

        public const string SignInHomeLabelClaim = "SignInHomeLabelClaim";

        public const string SignInLabelMailAddress = "SignInLabelMailAddress";

        public const string SignInLabelPassword = "SignInLabelPassword";

        public const string SignInLabelScreenTitle = "SignInLabelScreenTitle";

        /// <summary>
        /// SignUpErrorField keys each name one failed check, from non-Latin characters to a missing
        /// value. InvalidFormatPassword sorts right after InvalidFormat because the shorter name is
        /// its prefix.
        /// </summary>
        public const string SignUpErrorFieldContainsNonLatinChars = "SignUpErrorFieldContainsNonLatinChars";

        public const string SignUpErrorFieldInvalidFormat = "SignUpErrorFieldInvalidFormat";

        public const string SignUpErrorFieldInvalidFormatPassword = "SignUpErrorFieldInvalidFormatPassword";

        public const string SignUpErrorFieldInvalidLength = "SignUpErrorFieldInvalidLength";

        public const string SignUpErrorFieldInvalidValue = "SignUpErrorFieldInvalidValue";

        public const string SignUpErrorFieldNotUnique = "SignUpErrorFieldNotUnique";

        public const string SignUpErrorFieldPasswordMismatch = "SignUpErrorFieldPasswordMismatch";

        public const string SignUpErrorFieldUnknownValue = "SignUpErrorFieldUnknownValue";

        public const string SignUpErrorFieldUnrecognizedCountry = "SignUpErrorFieldUnrecognizedCountry";

        public const string SignUpErrorFieldValueMissing = "SignUpErrorFieldValueMissing";

        public const string SignUpErrorCheckboxNotTicked = "SignUpErrorCheckboxNotTicked";

        /// <summary>
        /// SignUpStep1 holds the email, password and next-step keys. Its error keys,
        /// EmailNotAvailable and EmptyFields, have their own title key, separate from
        /// SignUpStep2ErrorTitle.
        /// </summary>
        public const string SignUpStep1ButtonNextStep = "SignUpStep1ButtonNextStep";

        public const string SignUpStep1ErrorEmailNotAvailable = "SignUpStep1ErrorEmailNotAvailable";

        public const string SignUpStep1ErrorEmptyFields = "SignUpStep1ErrorEmptyFields";

        public const string SignUpStep1ErrorTitle = "SignUpStep1ErrorTitle";

        public const string SignUpStep1LabelMailAddress = "SignUpStep1LabelMailAddress";

        public const string SignUpStep1LabelPassword = "SignUpStep1LabelPassword";

        public const string SignUpStep1LabelScreenTitle = "SignUpStep1LabelScreenTitle";

        /// <summary>
        /// The SignUpStep2 keys cover passport scanning, personal and passport fields, the terms
        /// labels and the success dialog.
        /// </summary>
        public const string SignUpStep2ButtonScanPassport = "SignUpStep2ButtonScanPassport";

        public const string SignUpStep2ButtonSignUp = "SignUpStep2ButtonSignUp";

        public const string SignUpStep2ErrorTitle = "SignUpStep2ErrorTitle";

        public const string SignUpStep2LabelCountryOfIssue = "SignUpStep2LabelCountryOfIssue";

        public const string SignUpStep2LabelCountryOfResidence = "SignUpStep2LabelCountryOfResidence";

        public const string SignUpStep2LabelFirstName = "SignUpStep2LabelFirstName";

        public const string SignUpStep2LabelLastName = "SignUpStep2LabelLastName";

        public const string SignUpStep2LabelPassportNumber = "SignUpStep2LabelPassportNumber";

        public const string SignUpStep2LabelScreenTitle = "SignUpStep2LabelScreenTitle";

        /// <summary>
        /// The Toc keys are Toc, Toc1, Toc3, Toc5 and Toc6. Toc comes first because it is a prefix
        /// of the rest. Their digits are part of each key's text and are not used as numbers
        /// anywhere in this class.
        /// </summary>
        public const string SignUpStep2LabelToc = "SignUpStep2LabelToc";

        public const string SignUpStep2LabelToc1 = "SignUpStep2LabelToc1";

        public const string SignUpStep2LabelToc3 = "SignUpStep2LabelToc3";

        public const string SignUpStep2LabelToc5 = "SignUpStep2LabelToc5";

        public const string SignUpStep2LabelToc6 = "SignUpStep2LabelToc6";

        /// <summary>
        /// The register success keys include a show-card button, which sits beside
        /// ProfileHomeButtonShowMembershipCard as a separate string.
        /// </summary>
        public const string SignUpStep2RegisterSuccessfulButtonShowCard = "SignUpStep2RegisterSuccessfulButtonShowCard";

        public const string SignUpStep2RegisterSuccessfulMessage = "SignUpStep2RegisterSuccessfulMessage";

        public const string SignUpStep2RegisterSuccessfulTitle = "SignUpStep2RegisterSuccessfulTitle";

        /// <summary>
        /// The TouchId settings key matches FaceIdSettingsLabelEnableFaceId in form. It sits under
        /// T, far from its FaceId partner.
        /// </summary>
        public const string TouchIdSettingsLabelEnableTouchId = "TouchIdSettingsLabelEnableTouchId";

        /// <summary>
        /// The doc-id dialog has an Info and a Title key. RefundTrackerRegisterButtonFindDocId is a
        /// separate key.
        /// </summary>
        public const string WhereToFindDocIdDialogLabelInfo = "WhereToFindDocIdDialogLabelInfo";

        public const string WhereToFindDocIdDialogLabelTitle = "WhereToFindDocIdDialogLabelTitle";

        /// <summary>
        /// InvalidRefundBands does not share a prefix with any other key. Several more keys follow
        /// it, so it is not the last member.
        /// </summary>
        public const string InvalidRefundBands = "InvalidRefundBands";

        /// <summary>
        /// From CommonButtonBack on, a second sorted run starts again at C and goes through to
        /// ProfileDelete. Someone looking for a Common or Profile key in the earlier runs will not
        /// find these there.
        /// </summary>
        public const string CommonButtonBack = "CommonButtonBack";

        /// <summary>
        /// The two MarketingNotifications keys are a description label and a main label.
        /// NotificationSettingsPageTitle is the only other key with Notification in its name.
        /// </summary>
        public const string MarketingNotificationsDescriptionLabelText = "MarketingNotificationsDescriptionLabelText";

        public const string MarketingNotificationsLabelText = "MarketingNotificationsLabelText";

        public const string NotificationSettingsPageTitle = "NotificationSettingsPageTitle";

        /// <summary>
        /// The five ProfileDelete keys are one account action and four messages: Confirm, Keep, Sad
        /// and Warning. They sort in ordinal order within this last run.
        /// </summary>
        public const string ProfileDeleteAccount = "ProfileDeleteAccount";

        public const string ProfileDeleteConfirmMessage = "ProfileDeleteConfirmMessage";

        public const string ProfileDeleteKeepMessage = "ProfileDeleteKeepMessage";

        public const string ProfileDeleteSadMessage = "ProfileDeleteSadMessage";

        public const string ProfileDeleteWarningMessage = "ProfileDeleteWarningMessage";

    }
}
