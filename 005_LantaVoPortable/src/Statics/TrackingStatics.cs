/*
 * Collects the fixed strings the app passes to its tracking calls: event names, screen names,
 * parameter texts describing what happened, and category names. Every member is a static readonly
 * string, so, unlike the const navigation targets, none can be a switch case label, and the values
 * are read from this assembly at run time. Some parameter texts are composite format strings with
 * a {0} placeholder and need string.Format with one argument; the rest are complete as written.
 * The class is static and has no methods.
 */
namespace LantaVo.Portable.Statics
{
    public static class TrackingStatics
    {
        #region Events
        /// <summary>
        /// Event values mix naming styles: PascalCase ("ButtonClick"), words joined by an
        /// underscore ("Login_failed") and lower snake case ("geoLoc_screen_allowed"). The recorded
        /// text is the value, not the field name, so the name cannot be used to derive it, and
        /// renaming a field leaves the recorded event unchanged.
        /// </summary>
        public static readonly string Event_ButtonClick = "ButtonClick";
        public static readonly string Event_LoginValidation = "LoginValidation";
        public static readonly string Event_FacialRecognition = "FacialRecognition";
        public static readonly string Event_Untracked_Validation_Error = "untracked_validation_error";
        public static readonly string Event_LoginSuccessful = "LoginSuccessful";
        public static readonly string Event_LoginFailed = "Login_failed";
        public static readonly string Event_SignUpSuccessful = "SignUpSuccessful";
        public static readonly string Event_AutoLogin = "AutoLogin";
        public static readonly string Event_ResetPasswordFailed = "ResetPassword_failed";
        public static readonly string Event_ResetPasswordValidation = "ResetPasswordValidation";
        public static readonly string Event_SignUp1Validation = "SignUp1_Validation";
        /// <summary>
        /// Four geolocation events separate a permission screen from a popup, each with an allowed
        /// and a denied outcome. A fifth event covers a failed use of location.
        /// </summary>
        public static readonly string Event_GeoLocation_Screen_Allowed = "geoLoc_screen_allowed";
        public static readonly string Event_GeoLocation_Screen_Denied = "geoLoc_screen_denied";
        public static readonly string Event_GeoLocation_Popup_Allowed = "geoLoc_popup_allowed";
        public static readonly string Event_GeoLocation_Popup_Denied = "geoLoc_popup_denied";
        public static readonly string Event_GeoLocation_Usage_Failed = "geoLoc_usage_failed";
        public static readonly string Event_ChangePasswordValidation = "change_password_validation";
        /// <summary>
        /// The field name is generic, but the value names touch ID on iOS. Any biometric event sent
        /// through this field is recorded under that value.
        /// </summary>
        public static readonly string Event_Biometry = "ios_touch_id";
        public static readonly string Event_APICall_TRIP_DocID = "TRIP_DocID";
        public static readonly string Event_APICall_Mercury_GetPass = "Mercury_Get_Pass";
        /// <summary>
        /// The push permission events cover request, approval, denial and failure. They pair with
        /// the Parameter_Push texts further down, which describe the same four outcomes.
        /// </summary>
        public static readonly string Event_Push_Permission_Requested = "push_permission_requested";
        public static readonly string Event_Push_Permission_Approved = "push_permission_approved";
        public static readonly string Event_Push_Permission_Denied = "push_permission_denied";
        public static readonly string Event_Push_Permission_Failed = "push_permission_failed";
        public static readonly string Event_Push_GeoFence_Triggered = "push_geofence_triggered";
        public static readonly string Event_Push_Notification_Dispatched = "push_notification_dispatched";
        public static readonly string Event_Push_Notification_Clicked = "push_notification_clicked";
        public static readonly string Event_GeoFence_Fences_Registered = "geofence_fences_registered";
        public static readonly string Event_GeoFence_Fences_Removed = "geofence_fences_removed";
        /// <summary>
        /// Each Mars event value is the lower-case form of its field name, word for word, except
        /// the pass download, whose value adds "pk".
        /// </summary>
        public static readonly string Event_Mars_Register_Device = "mars_register_device";
        public static readonly string Event_Mars_Unregister_Device = "mars_unregister_device";
        public static readonly string Event_Mars_Assign_Trip_To_Device = "mars_assign_trip_to_device";
        public static readonly string Event_Mars_Get_Transactions_For_Device = "mars_get_transactions_for_device";
        public static readonly string Event_Mars_Get_Transactions_For_Traveller = "mars_get_transactions_for_traveller";
        public static readonly string Event_Mars_Assign_Transaction_To_Device = "mars_assign_transaction_to_device";
        public static readonly string Event_Mars_Assign_Traveller_To_Device = "mars_assign_traveller_to_device";
        public static readonly string Event_Mars_Pass_Download = "mars_pk_pass_download";
        public static readonly string Event_PassportScan = "PassportScan";
        #endregion Events

        #region Screen Names
        /// <summary>
        /// Screen names are independent of NavigationTargets. NavigationTargets.SignInHome is
        /// "SignInHome", but ScreenName_SignInHome is "splash_page", and the splash screen is
        /// "init_page". No field here refers to the other class, so keeping a target and its screen
        /// name in step is a manual pairing.
        /// </summary>
        public static readonly string ScreenName_ChangePassword = "change_password";
        public static readonly string ScreenName_Coupon = "coupon";
        public static readonly string ScreenName_ProfileRefundTarget = "profile_refund_target";
        public static readonly string ScreenName_BiometrySettings = "biometry_settings";
        public static readonly string ScreenName_OnboardingTutorial = "splash_onboarding_tutorial";
        public static readonly string ScreenName_SignInHome = "splash_page";
        public static readonly string ScreenName_SignIn = "login_page";
        public static readonly string ScreenName_PasswordRecovery = "password_recovery";
        public static readonly string ScreenName_Splash = "init_page";
        /// <summary>
        /// Sign-up is recorded as two screens, sign_up1_page and sign_up2_page, although
        /// NavigationTargets has a single SignUp target. Event_SignUp1Validation carries the name
        /// of the first.
        /// </summary>
        public static readonly string ScreenName_SignUp1 = "sign_up1_page";
        public static readonly string ScreenName_SignUp2 = "sign_up2_page";
        public static readonly string ScreenName_Home = "home_page";
        public static readonly string ScreenName_DiscoverHome = "discover_page";
        public static readonly string ScreenName_DiscoverCitySearch = "discover_search_page";
        public static readonly string ScreenName_DiscoverMerchantList = "discover_merchant_list";
        public static readonly string ScreenName_DiscoverMerchantListMap = "discover_merchant_list_map";
        public static readonly string ScreenName_DiscoverMerchantDetails = "discover_merchant_details_page";
        public static readonly string ScreenName_DiscoverMerchantListFilter= "discover_merchant_list_filter_page";
        public static readonly string ScreenName_DiscoverMerchantGeoFenceLanding = "discover_merchang_geofence_landing_page";
        /// <summary>
        /// The field name is plural but the value is "geoLoc_page", which shares the geoLoc_ prefix
        /// of the geolocation events above.
        /// </summary>
        public static readonly string ScreenName_LocationPermissions = "geoLoc_page";
        public static readonly string ScreenName_RefundTracking = "refund_tracking_page";
        public static readonly string ScreenName_RefundTrackingRegister = "refund_tracking_register_page";
        public static readonly string ScreenName_RefundTrackingDetail = "refund_detail_page";
        /// <summary>
        /// The five customs and refund point screens use the prefix custom_refund_points_, rather
        /// than the RefundTracker wording of their field names.
        /// </summary>
        public static readonly string ScreenName_RefundTrackerPointSearch = "custom_refund_points_destinations";
        public static readonly string ScreenName_RefundTrackerPointList = "custom_refund_points_dist";
        public static readonly string ScreenName_RefundTrackerPointListFilter = "custom_refund_points_list_filter";
        public static readonly string ScreenName_RefundTrackerPointMap = "custom_refund_points_map";
        public static readonly string ScreenName_RefundTrackerPointDetails = "custom_refund_points_details";
        public static readonly string ScreenName_ProfileHome = "profile_home";
        public static readonly string ScreenName_ProfileMembershipCard = "profile_membershipcard";
        public static readonly string ScreenName_ProfileAccountSettings = "profile_accountsettings";
        public static readonly string ScreenName_ProfileDetails = "profile_details";
        public static readonly string ScreenName_More = "more_home";
        public static readonly string ScreenName_MoreDestinationInfo = "more_destination_info";
        public static readonly string ScreenName_MoreRefundCalculator = "more_refund_calculator";
        public static readonly string ScreenName_MoreFaqSections = "more_faq_sections";
        public static readonly string ScreenName_MoreFaqList = "more_faq_list";
        public static readonly string ScreenName_MoreFaqDetails = "more_faq_details";
        public static readonly string ScreenName_MorePrivacyPolicies = "more_privacy_policies";
        public static readonly string ScreenName_MoreTFSProcessInfo = "more_tfs_process_info";
        public static readonly string ScreenName_MoreContactUs = "more_contact_us";
        public static readonly string ScreenName_MoreContactUsPhone = "more_contact_us_phone";
        public static readonly string ScreenName_MoreContactUsPhoneAll = "more_contact_us_phoneAll";
        public static readonly string ScreenName_MoreCustomsRefundGeoFenceLanding = "more_customs_refund_geofence_landing";
        public static readonly string ScreenName_MoreDisclaimer = "more_disclaimer";
        #endregion Screen Names

        #region Parameter
        /// <summary>
        /// Parameter texts are readable phrases with spaces and mixed case, unlike the event and
        /// screen values. They describe the action or outcome that goes with an event.
        /// </summary>
        public static readonly string Parameter_OnboardingTutorial_GetStarted = "Get_Started";
        /// <summary>
        /// The texts "Successful", "Invalid credentials or no connection", "No stored credentials"
        /// and "User was logged out manually" appear again under Parameter_Splash. The text alone
        /// therefore does not show which flow sent it; only the event or screen sent along with it
        /// can.
        /// </summary>
        public static readonly string Parameter_OnboardingTutorial_Successful = "Successful";
        public static readonly string Parameter_OnboardingTutorial_InvalidCredentialsOrNoConnection = "Invalid credentials or no connection";
        public static readonly string Parameter_OnboardingTutorial_NoCredentials = "No stored credentials";
        public static readonly string Parameter_OnboardingTutorial_AlreadyLoggedIn = "User already LoggedIn";
        public static readonly string Parameter_OnboardingTutorial_UserWasLoggedOutManually = "User was logged out manually";
        
        public static readonly string Parameter_SignInHome_CreateAccount = "Create Account";
        public static readonly string Parameter_SignInHome_SignIn = "Sign In";
        public static readonly string Parameter_SignInHome_ContinueAsGuest = "Continue as Guest";
        /// <summary>
        /// These Touch ID outcomes name Touch ID in their text, so they stay distinct from the
        /// matching onboarding outcomes even when read on their own.
        /// </summary>
        public static readonly string Parameter_SignInHome_Successful = "Successful SignIn with Touch ID";
        public static readonly string Parameter_SignInHome_InvalidCredentialsOrNoConnection = "Invalid credentials when Signing in with Touch ID or no connection";
        public static readonly string Parameter_SignInHome_NoCredentials = "No stored credentials when SigningIn with Touch ID";
        
        public static readonly string Parameter_SignUp_NextStep = "Next Step";
        public static readonly string Parameter_SignUp_ScanPassport = "Scan Passport";
        public static readonly string Parameter_SignUp_SignUp = "Sign Up";
        /// <summary>
        /// Format with one argument: string.Format(Parameter_SignUp_EmptyFields, "Name, Email")
        /// gives "EmptyFields (Name, Email)". Sent without formatting, the literal {0} stays in the
        /// text.
        /// </summary>
        public static readonly string Parameter_SignUp_EmptyFields = "EmptyFields ({0})";
        /// <summary>
        /// The same "Invalid email: {0}" text is used for sign-up, sign-in and password recovery.
        /// After formatting the three look alike, and only the accompanying event tells them apart.
        /// Whatever is passed for {0} becomes part of the tracked text.
        /// </summary>
        public static readonly string Parameter_SignUp_InvalidMail = "Invalid email: {0}";
        public static readonly string Parameter_SignUp_MailInUse = "Email not available: {0}";
        public static readonly string Parameter_SignUp_Success = "Success";

        public static readonly string Parameter_SignIn_Login = "Login";
        public static readonly string Parameter_SignIn_InvalidMail = "Invalid email: {0}";
        /// <summary>
        /// The sign-in empty-field texts come one per field, plus "EmptyFields" for both. Unlike
        /// the sign-up variant, none of these has a placeholder, so they need no formatting.
        /// </summary>
        public static readonly string Parameter_SignIn_EmptyFieldPassword = "EmptyField: Password";
        public static readonly string Parameter_SignIn_EmptyFieldMail = "EmptyField: Email";
        public static readonly string Parameter_SignIn_EmptyFields = "EmptyFields";
        public static readonly string Parameter_SignIn_InvalidCredentials = "Invalid Credentials";
        public static readonly string Parameter_SignIn_ErrorOccured = "Error Occured";
        public static readonly string Parameter_SignIn_ForgotPassword = "Forgot Password";
        /// <summary>
        /// These two record the biometry choice made at first login. The TouchIdSettings pair below
        /// records the same switch when it is changed later in settings.
        /// </summary>
        public static readonly string Parameter_SignIn_BiometryEnabled = "Enabled Biometry during first Login";
        public static readonly string Parameter_SignIn_BiometryDisabled = "Disabled Biometry during first Login";

        public static readonly string Parameter_TouchIdSettings_TouchIdEnabled = "Enabled Biometry in settings";
        public static readonly string Parameter_TouchIdSettings_TouchIdDisabled = "Disabled Biometry in settings";

        public static readonly string Parameter_PasswordRecovery_ResetPassword = "Reset Password";
        public static readonly string Parameter_PasswordRecovery_ErrorOccured = "Error Occured";
        public static readonly string Parameter_PasswordRecovery_InvalidMail = "Invalid email: {0}";
        public static readonly string Parameter_PasswordRecovery_ResetSuccessful = "Password Reset Successful";

        /// <summary>
        /// The change-password texts take no arguments. "EmptyFields" here is the same text as the
        /// sign-in one, so only the event sent with it can mark where it came from.
        /// </summary>
        public static readonly string Parameter_ChangePassword_EmptyFields = "EmptyFields";
        public static readonly string Parameter_ChangePassword_EmptyFieldOldPassword = "EmptyField: Old Password";
        public static readonly string Parameter_ChangePassword_EmptyFieldNewPassword = "EmptyField: New Password";
        public static readonly string Parameter_ChangePassword_InvalidPassword = "Password is not valid.";
        
        /// <summary>
        /// The splash texts repeat four onboarding outcomes and have no already-logged-in case;
        /// "Start" takes the place of "Get_Started".
        /// </summary>
        public static readonly string Parameter_Splash_Start = "Start";
        public static readonly string Parameter_Splash_Successful = "Successful";
        public static readonly string Parameter_Splash_InvalidCredentialsOrNoConnection = "Invalid credentials or no connection";
        public static readonly string Parameter_Splash_NoCredentials = "No stored credentials";
        public static readonly string Parameter_Splash_UserWasLoggedOutManually = "User was logged out manually";

        public static readonly string Parameter_Home_Logout = "Logout";
        public static readonly string Parameter_Home_RefundTracker = "Navigate to Refund Tracker";
        public static readonly string Parameter_Home_Deeplink = "Navigate to deeplink";
        
        /// <summary>
        /// Allow is a general acceptance, while AllowAlways and AllowWhenInUse name the two
        /// permission scopes; Deny is the single refusal.
        /// </summary>
        public static readonly string Parameter_LocationPermission_Allow = "Accept location usage";
        public static readonly string Parameter_LocationPermission_AllowAlways = "Accept location usage - always";
        public static readonly string Parameter_LocationPermission_AllowWhenInUse = "Accept location usage - when in use";
        public static readonly string Parameter_LocationPermission_Deny = "Deny location usage";
        
        public static readonly string Parameter_ProfileHome_SignIn = "SignIn on profile home";
        public static readonly string Parameter_ProfileHome_SignUp = "SignUp on profile home";
        public static readonly string Parameter_ProfileHome_RefundMethod = "Show Refund method on profile home";
        public static readonly string Parameter_ProfileHome_AccountSettings = "Show account settings on profile home";
        public static readonly string Parameter_ProfileHome_ProfileDetails = "Show profile details on profile home";
        public static readonly string Parameter_ProfileHome_MembershipCard = "Show membership card on profile home";
        public static readonly string Parameter_ProfileHome_AccountVerification = "Show account verification on profile home";
        /// <summary>
        /// Parameter_Generic_ScanBarcode names no screen.
        /// Parameter_RefundTrackerRegister_ScanBarcode below has its own text, "Scan document
        /// barcode".
        /// </summary>
        public static readonly string Parameter_Generic_ScanBarcode = "Scan barcode";
        /// <summary>
        /// The coupon pass texts cover the try, success and failure steps. The Passbook group
        /// further down uses its own wording for the same three steps, plus a case for a pass
        /// already in the wallet.
        /// </summary>
        public static readonly string Parameter_Coupon_TryLoadPkpass = "Try to load coupon pass";
        public static readonly string Parameter_Coupon_PkPassDownloadSuccess = "Coupon pass downloaded";
        public static readonly string Parameter_Coupon_PkPassDownloadError = "Coupon pass download failed";
        public static readonly string Parameter_FacialRecognition_ValidationFailed = "Facial recognition failed";
        public static readonly string Parameter_ProfileDetails_Save = "Save profile details";
        public static readonly string Parameter_ProfileAccountSettings_Logout = "ProfileAccountSettings Logout";
        public static readonly string Parameter_ProfileAccountSettings_ShowChangePassword = "ProfileAccountSettings show change password";
        public static readonly string Parameter_ProfileAccountSettings_ShowChangeLanguage = "ProfileAccountSettings show change language";
        public static readonly string Parameter_ProfileAccountSettings_ShowTouchId = "ProfileAccountSettings show touchid";
        
        public static readonly string Parameter_RefundTracker_NewRefund = "Add new refund";
        public static readonly string Parameter_RefundTracker_Refresh = "Refresh refund list";
        public static readonly string Parameter_RefundTracker_ShowDetails = "Show refund details";
        public static readonly string Parameter_RefundTracker_ShowCompleted = "Show refund completed transactions";
        public static readonly string Parameter_RefundTracker_SignIn = "SignIn on refund tracker";
        public static readonly string Parameter_RefundTracker_SignUp = "SignUp on refund tracker";
        
        public static readonly string Parameter_RefundTrackerRegister_ScanBarcode = "Scan document barcode";
        public static readonly string Parameter_RefundTrackerRegister_TrackRefund = "Track refund";
        public static readonly string Parameter_RefundTrackerRegister_ShowDocumentIdInfo = "Where to find DocId";
        
        public static readonly string Parameter_RefundTrackerDetails_ShowRefundPoints = "RefundTrackerDetails show refund points";
        public static readonly string Parameter_RefundTrackerDetails_ShowTFSInfo = "RefundTrackerDetails show TFS info";
        public static readonly string Parameter_RefundTrackerDetails_ShowContactUs = "RefundTrackerDetails show contact us";
        public static readonly string Parameter_RefundTrackerDetails_ShowFaq = "RefundTrackerDetails show FAQ";
        
        /// <summary>
        /// There are four customs and refund point actions: nearby, map, filter and details. The
        /// merchant list group below has map, filter and details but no nearby entry; the nearby
        /// text for discovery sits under DiscoverCitySearch.
        /// </summary>
        public static readonly string Parameter_RefundTrackerCustomsAndRefundPoints_Nearby = "Show Customs and refund points nearby";
        public static readonly string Parameter_RefundTrackerCustomsAndRefundPoints_ShowMap = "Show Customs and refund points map";
        public static readonly string Parameter_RefundTrackerCustomsAndRefundPoints_ShowFilter = "Show Customs and refund points filter";
        public static readonly string Parameter_RefundTrackerCustomsAndRefundPoints_ShowDetails = "Show Customs and refund points details";

        public static readonly string Parameter_GbCard_AddToWallet = "Add_GB_card_to_Wallet";
        
        public static readonly string Parameter_DiscoverHome_ShowRefundCalculator = "DiscoverHome show refund calculator";
        public static readonly string Parameter_DiscoverHome_ShowCustomsAndRefunds = "DiscoverHome show custom and refunds";
        public static readonly string Parameter_DiscoverHome_ShowDestinationInfo = "DiscoverHome show destination info";
        public static readonly string Parameter_DiscoverHome_ShowCitySearch = "DiscoverHome show city search";

        public static readonly string Parameter_DiscoverCitySearch_Nearby = "Show discover city search nearby";

        public static readonly string Parameter_DiscoverMerchantsList_ShowMap = "Show merchants list map";
        public static readonly string Parameter_DiscoverMerchantsList_ShowFilter = "Show merchants list filter";
        public static readonly string Parameter_DiscoverMerchantsList_ShowDetails = "Show merchant list details";

        /// <summary>
        /// GetMeThere appears twice, once from the merchant map and once from merchant details. The
        /// single quotes are part of the sent text.
        /// </summary>
        public static readonly string Parameter_DiscoverMerchantMap_GetMeThere = "Show merchant map 'GetMeThere'";

        public static readonly string Parameter_DiscoverMerchantDetails_ShowMap = "Show merchant details map";
        public static readonly string Parameter_DiscoverMerchantDetails_Contact = "Merchant details contact";
        public static readonly string Parameter_DiscoverMerchantDetails_ShowDestinationInfo = "Show merchant details destination info";
        public static readonly string Parameter_DiscoverMerchantDetails_ShowRefundCalculator = "Show merchant details refund calculator";
        public static readonly string Parameter_DiscoverMerchantDetails_GetMeThere = "Show merchant details 'GetMeThere'";
        
        /// <summary>
        /// Takes the dialed number as {0}: string.Format(Parameter_MoreContacts_DialPhoneNumber,
        /// "12345") gives "Dialed phone number 12345". Parameter_MoreContacts_Dial below records a
        /// dial in the More section, with the argument in single quotes.
        /// </summary>
        public static readonly string Parameter_MoreContacts_DialPhoneNumber = "Dialed phone number {0}";
        public static readonly string Parameter_MoreContacts_OpenWebsite = "open contact website";

        public static readonly string Parameter_MoreContactsPhone_LocationNotAvailable = "Contact us: User location was not available.";
        /// <summary>
        /// Takes the user's location as {0}. Calling string.Format with no argument for the
        /// placeholder throws FormatException; it does not leave the placeholder blank.
        /// </summary>
        public static readonly string Parameter_MoreContactsPhone_LocationNotMapped = "Contact us: User location ({0}) could not be mapped to three Letter Country Code";
        public static readonly string Parameter_MoreContactsPhone_LocationNotSupported = "Contact us: User location ({0}) could not be mapped to three Letter Country Code";

        /// <summary>
        /// With "faq" as the argument this gives "More section - show: 'faq'"; the quotes around
        /// {0} stay in the output.
        /// </summary>
        public static readonly string Parameter_MoreSection_ShowPage = "More section - show: '{0}'";
        public static readonly string Parameter_MoreContacts_Dial = "More section - contacts - dial '{0}'";
        public static readonly string Parameter_MoreRefundCalculator_Discalimer = "More section - refund calculator - show desclaimer info";

        public static readonly string Parameter_MoreCustomsRefundGeoFenceLanding_ShowDetails = "MoreCustomsRefundGeoFenceLanding ShowDetails";
        
        public static readonly string Parameter_WelcomeToCountryMessage_ShowDestinationInfo = "WelcomeToCountry message - show destination info";

        /// <summary>
        /// The push texts follow the permission flow: requested, granted, denied, or granted with
        /// an error. The last two name attempts to register and unregister the device with Mars.
        /// </summary>
        public static readonly string Parameter_Push_RequestPermission = "User permission requested";
        public static readonly string Parameter_Push_PermissionGranted = "User approved permission";
        public static readonly string Parameter_Push_PermissionDenied = "User denied permission";
        public static readonly string Parameter_Push_ErrorOccured = "User approved but an error has occurred";
        public static readonly string Parameter_Push_RegisterToMars = "Try to register device to Mars";
        public static readonly string Parameter_Push_UnregisterToMars = "Try to unregister device from Mars";
        
        /// <summary>
        /// The passport scan texts separate validation failures by field (number, date of birth,
        /// expiry date) from the overall outcome of the scan: invalid, started, success or
        /// canceled.
        /// </summary>
        public static readonly string Parameter_PassportScan_PassportNumberInvalid = "Passport number not valid";
        public static readonly string Parameter_PassportScan_DateOfBirthInvalid = "Date of birth not valid";
        public static readonly string Parameter_PassportScan_ExpirationDateInvalid = "Expiration date not valid";
        public static readonly string Parameter_PassportScan_ScanInvalid = "Scan not valid";
        public static readonly string Parameter_PassportScan_ScanStarted = "Passport scan started";
        public static readonly string Parameter_PassportScan_ScanSuccess = "Passport scan completed successfully";
        public static readonly string Parameter_PassportScan_ScanCanceled = "Passport scan canceled";

        /// <summary>
        /// Formats a count: string.Format(Parameter_GeoFence_RegisteredFencesCount, 3) gives
        /// "Number of fences registered: 3". A count of 0 is formatted the same way, as "Number of
        /// fences registered: 0".
        /// </summary>
        public static readonly string Parameter_GeoFence_RegisteredFencesCount = "Number of fences registered: {0}";
        public static readonly string Parameter_GeoFence_RemovedFencesCount = "Number of fences removed: {0}";

        /// <summary>
        /// The Passbook texts follow the add-to-wallet flow: the button click, a download success
        /// or failure, and a pass that is already present.
        /// </summary>
        public static readonly string Parameter_Passbook_TryLoadPkpass = "Add To Wallet button clicked";
        public static readonly string Parameter_Passbook_PkPassDownloadSuccess = "PkPass dowloaded successful";
        public static readonly string Parameter_Passbook_PkPassDownloadError = "PkPass could not be downloaded";
        public static readonly string Parameter_Passbook_PkPassAlreadyInWallet = "PkPass already exists in Wallet";

        /// <summary>
        /// The API texts use sentence wording, except the pass text, whose value is joined with
        /// underscores like an event name.
        /// </summary>
        public static readonly string Parameter_API_TRIP_DocIdFound = "Doc ID found";
        public static readonly string Parameter_API_TRIP_DocIdDetailsFound = "Doc ID details found";
        public static readonly string Parameter_API_RefundCalculator_CalculateRefund = "Calculate Refund";
        public static readonly string Parameter_API_Mercury_PassReturned = "Pass_for_GBCard_returned";
        
        /// <summary>
        /// The Mars API outcome texts separate a failed registration or unregistration from a
        /// missing device, a bad request and an unreachable service.
        /// </summary>
        public static readonly string Parameter_Api_Mars_Registration_Failed = "Device failed to register";
        public static readonly string Parameter_Api_Mars_Unregistration_Failed = "Device failed to unregister";
        public static readonly string Parameter_Api_Mars_Device_Not_Found = "Device not found";
        public static readonly string Parameter_Api_Mars_Bad_Request = "Bad request";
        public static readonly string Parameter_Api_Mars_Not_Reachable = "Mars API not reachable";
        #endregion Parameter

        #region Categorys
        /// <summary>
        /// Categories form a separate dimension from events. There are six, and this class ties
        /// none of them to a specific event.
        /// </summary>
        public static readonly string Category_Scanning = "Scanning";
        public static readonly string Category_SignUp = "SignUp";
        public static readonly string Category_PushNotifications = "PushNotifications";
        public static readonly string Category_DeepLinking = "DeepLinking";
        public static readonly string Category_Errors = "Errors";
        public static readonly string Category_FacialRecognition = "FacialRecognition";
        #endregion Categorys
    }
}
