/*
 * Holds the string keys that name each app page, grouped by area such as discover, refund tracker,
 * profile, account settings, more, refund flow and side menu. Each field is set with nameof, so
 * its value is exactly its own identifier, and code that refers to a page can read these fields
 * instead of typing the text.
 */
namespace LantaVo.Portable.Statics;

/// <summary>
/// Fields are static readonly rather than const, so they are read at run time and cannot serve as
/// case labels in a switch or as attribute arguments; since every identifier in the class is
/// distinct, no two keys share a value.
/// </summary>
public static class AppPages
{
    /// <summary>
    /// CameraScreen holds the text "CameraScreen"; renaming the field changes the stored string
    /// too, so any place that still matches the old literal would no longer match this key.
    /// </summary>
    public static readonly string CameraScreen = nameof(CameraScreen);
    public static readonly string SplashScreen = nameof(SplashScreen);
    public static readonly string SignInHome = nameof(SignInHome);
    public static readonly string SignIn = nameof(SignIn);
    public static readonly string SignUpStep2 = nameof(SignUpStep2);
    public static readonly string Scan = nameof(Scan);
    public static readonly string PasswordRecovery = nameof(PasswordRecovery);
    public static readonly string Home = nameof(Home);
    public static readonly string LocationPermission = nameof(LocationPermission);

    /// <summary>
    /// The Discover keys share the Discover prefix, and the prefix is part of each string:
    /// DiscoverMerchantList holds "DiscoverMerchantList", not "MerchantList".
    /// </summary>
    public static readonly string DiscoverHome = nameof(DiscoverHome);
    public static readonly string DiscoverCitySearch = nameof(DiscoverCitySearch);
    public static readonly string DiscoverMerchantList = nameof(DiscoverMerchantList);
    public static readonly string DiscoverMerchantListMap = nameof(DiscoverMerchantListMap);
    public static readonly string DiscoverMerchantListFilter = nameof(DiscoverMerchantListFilter);
    public static readonly string DiscoverMerchantDetails = nameof(DiscoverMerchantDetails);
    public static readonly string DiscoverMerchantDetailsGoogleMap = nameof(DiscoverMerchantDetailsGoogleMap);
    public static readonly string DiscoverMerchantGeoFenceLanding = nameof(DiscoverMerchantGeoFenceLanding);

    // Tracker
    public static readonly string RefundTrackerHome = nameof(RefundTrackerHome);
    /// <summary>
    /// Group headings such as Tracker only organise the declarations; they have no effect on the
    /// values, which still equal the full field names.
    /// </summary>
    public static readonly string RefundTrackerRegister = nameof(RefundTrackerRegister);
    public static readonly string RefundTrackerDetails = nameof(RefundTrackerDetails);
    public static readonly string RefundTrackerPointSearch = nameof(RefundTrackerPointSearch);
    public static readonly string RefundTrackerPointList = nameof(RefundTrackerPointList);
    public static readonly string RefundTrackerPointListFilter = nameof(RefundTrackerPointListFilter);
    /// <summary>
    /// The three payment target keys for credit card, Alipay and WeChat are independent strings;
    /// this class only supplies the names and holds no logic for choosing among them.
    /// </summary>
    public static readonly string RefundTrackerPaymentTargetList = nameof(RefundTrackerPaymentTargetList);
    public static readonly string RefundTrackerPaymentTargetCreditCard = nameof(RefundTrackerPaymentTargetCreditCard);
    public static readonly string RefundTrackerPaymentTargetAlipay = nameof(RefundTrackerPaymentTargetAlipay);
    public static readonly string RefundTrackerPaymentTargetWeChat = nameof(RefundTrackerPaymentTargetWeChat);
    public static readonly string RefundTrackerCompleted = nameof(RefundTrackerCompleted);
    public static readonly string RefundTrackerPointMap = nameof(RefundTrackerPointMap);
    public static readonly string RefundTrackerPointDetails = nameof(RefundTrackerPointDetails);
    public static readonly string RefundTrackerPointDetailsMap = nameof(RefundTrackerPointDetailsMap);

    // Profile
    public static readonly string ProfileMembershipCard = nameof(ProfileMembershipCard);
    public static readonly string ProfileHome = nameof(ProfileHome);
    public static readonly string ProfileDetails = nameof(ProfileDetails);
    public static readonly string ProfileTripDetails = nameof(ProfileTripDetails);
    public static readonly string ProfileAccountSettings = nameof(ProfileAccountSettings);
    public static readonly string ProfileAccountVerification = nameof(ProfileAccountVerification);
    public static readonly string ProfilePermanentAddress = nameof(ProfilePermanentAddress);
    public static readonly string ProfileTravelDetails = nameof(ProfileTravelDetails);
    /// <summary>
    /// AccountVerificationIdentityScanInfo sits in the Profile block but carries no Profile prefix;
    /// its value is still just its own name, so its position has no effect.
    /// </summary>
    public static readonly string AccountVerificationIdentityScanInfo = nameof(AccountVerificationIdentityScanInfo);
    public static readonly string ProfileRefundTargetAdd = nameof(ProfileRefundTargetAdd);
    public static readonly string ProfileRefundTargetChange = nameof(ProfileRefundTargetChange);

    // Account Settings
    public static readonly string AccountSettingsChangePassword = nameof(AccountSettingsChangePassword);
    public static readonly string AccountSettingsChangeLanguage = nameof(AccountSettingsChangeLanguage);
    public static readonly string AccountSettingsTouchIdSettings = nameof(AccountSettingsTouchIdSettings);

    // More
    public static readonly string MoreHome = nameof(MoreHome);
    public static readonly string MoreDestinationInfo = nameof(MoreDestinationInfo);
    public static readonly string MoreRefundCalculator = nameof(MoreRefundCalculator);
    public static readonly string MoreRefundCalculatorDisclaimer = nameof(MoreRefundCalculatorDisclaimer);
    public static readonly string MoreFaqSections = nameof(MoreFaqSections);
    public static readonly string MoreFaqList = nameof(MoreFaqList);
    public static readonly string MoreFaqDetails = nameof(MoreFaqDetails);
    public static readonly string MoreContacts = nameof(MoreContacts);
    public static readonly string MoreContactsPhone = nameof(MoreContactsPhone);
    public static readonly string MoreContactsPhoneAll = nameof(MoreContactsPhoneAll);
    public static readonly string MoreCustomsRefundGeoFenceLanding = nameof(MoreCustomsRefundGeoFenceLanding);

    // Refund Flow
    public static readonly string RefundValidationRefundPointMap = nameof(RefundValidationRefundPointMap);
    /// <summary>
    /// Every key in this block begins with RefundValidation, including
    /// RefundValidationValidationInfo and RefundValidationValidationAgree, whose doubled word is
    /// kept in the value.
    /// </summary>
    public static readonly string RefundValidationAddCreditCard = nameof(RefundValidationAddCreditCard);
    public static readonly string RefundValidationPassportScan = nameof(RefundValidationPassportScan);
    public static readonly string RefundValidationGoodsList = nameof(RefundValidationGoodsList);
    public static readonly string RefundValidationGoodStampedList = nameof(RefundValidationGoodStampedList);
    public static readonly string RefundValidationSelectRefundTarget = nameof(RefundValidationSelectRefundTarget);
    public static readonly string RefundValidationValidationInfo = nameof(RefundValidationValidationInfo);
    public static readonly string RefundValidationValidationAgree = nameof(RefundValidationValidationAgree);
    public static readonly string RefundValidationAlipayLogin = nameof(RefundValidationAlipayLogin);
    public static readonly string RefundValidationAlipayConfirm = nameof(RefundValidationAlipayConfirm);
    public static readonly string RefundValidationGoodsEditableList = nameof(RefundValidationGoodsEditableList);
    public static readonly string RefundValidationFacialRecognition = nameof(RefundValidationFacialRecognition);

    /// <summary>
    /// These Profile refund keys follow the refund flow block without a heading of their own;
    /// HomeCardInfo is declared among them, and declaration order never affects any value.
    /// </summary>
    public static readonly string ProfileRefundTargetsList = nameof(ProfileRefundTargetsList);
    public static readonly string ProfileRefundCreditCard = nameof(ProfileRefundCreditCard);
    public static readonly string ProfileRefundAlipayLogin = nameof(ProfileRefundAlipayLogin);
    public static readonly string ProfileRefundAlipayConfirm = nameof(ProfileRefundAlipayConfirm);
    public static readonly string HomeCardInfo = nameof(HomeCardInfo);
    public static readonly string ProfileRefundWeChatLogin = nameof(ProfileRefundWeChatLogin);
    public static readonly string ProfileRefundWeChatConfirm = nameof(ProfileRefundWeChatConfirm);

    // Side Menu
    public static readonly string WebSite = nameof(WebSite);
    public static readonly string DocumentSummary = nameof(DocumentSummary);
    public static readonly string Coupon = nameof(Coupon);

    /// <summary>
    /// FacialRecognition is a separate key from RefundValidationFacialRecognition; the full
    /// identifiers are what differ, so the shared ending does not link them.
    /// </summary>
    public static readonly string FacialRecognition = nameof(FacialRecognition);

    public static readonly string NotificationSettings = nameof(NotificationSettings);

    public static readonly string DeleteAccount = nameof(DeleteAccount);

    public static readonly string ContactDetails = nameof(ContactDetails);

    /// <summary>
    /// RequestTff and RequestTffSubmitted, plus RequestedTffInvoiceDetails below, spell the prefix
    /// differently, Request versus Requested, and each string keeps its own spelling.
    /// </summary>
    public static readonly string RequestTff = nameof(RequestTff);
    public static readonly string RequestTffSubmitted = nameof(RequestTffSubmitted);

    public static readonly string InvoiceDetails = nameof(InvoiceDetails);

    public static readonly string ImageDetails = nameof(ImageDetails);

    public static readonly string RequestedTffInvoiceDetails = nameof(RequestedTffInvoiceDetails);
    public static readonly string B2COnboarding = nameof(B2COnboarding);
    public static readonly string B2COnboardingShowInstructions = nameof(B2COnboardingShowInstructions);
    public static readonly string B2COnboardingShowInstructionsNavigation = nameof(B2COnboardingShowInstructionsNavigation);
    /// <summary>
    /// B2COnBoardingShopTaxFreeViewController writes OnBoarding with a capital B while the three
    /// keys above write Onboarding; the value keeps that casing, so a case-sensitive comparison
    /// against text spelled with Onboarding would not match it.
    /// </summary>
    public static readonly string B2COnBoardingShopTaxFreeViewController = nameof(B2COnBoardingShopTaxFreeViewController);

    public static readonly string RefundStartVerification = nameof(RefundStartVerification);

    /// <summary>
    /// RefundSaveNcptToProfile writes Ncpt while RefundAssignNCPTFromProfile below writes NCPT;
    /// each value keeps the casing of its identifier.
    /// </summary>
    public static readonly string RefundSaveNcptToProfile = nameof(RefundSaveNcptToProfile);
    public static readonly string RefundAssignNCPTFromProfile = nameof(RefundAssignNCPTFromProfile);

    /// <summary>
    /// The three RefundProfileVerification keys differ only in their last word, Document, Selfie or
    /// Failed, which is the whole distinction between their strings.
    /// </summary>
    public static readonly string RefundProfileVerificationDocument = nameof(RefundProfileVerificationDocument);
    public static readonly string RefundProfileVerificationSelfie = nameof(RefundProfileVerificationSelfie);
    public static readonly string RefundProfileVerificationFailed = nameof(RefundProfileVerificationFailed);
}
