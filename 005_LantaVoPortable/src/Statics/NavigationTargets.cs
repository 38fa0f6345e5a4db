namespace LantaVo.Portable.Statics
{
    /// <summary>
    /// Holds the string names of app screens used as navigation targets. Every member is static, so
    /// the public constructor adds nothing and instances carry no state.
    /// </summary>
    public class NavigationTargets
    {
        public NavigationTargets()
        { }

        /// <summary>
        /// These fields are static readonly, not const. Other assemblies read the value at run time
        /// and see a change without recompiling, but the values cannot serve as switch case labels
        /// or attribute arguments.
        /// </summary>
        public static readonly string Splashscreen = "Splashscreen";
        public static readonly string OnboardingTutorial = "OnboardingTutorial";
        public static readonly string SignInHome = "SignInHome";
        public static readonly string SignIn = "SignIn";
        public static readonly string SignUp = "SignUp";
        public static readonly string SignUpPrivacyPolicy = "SignUpPrivacyPolicy";
        public static readonly string PasswordRecovery = "PasswordRecovery";
        /// <summary>
        /// Each value spells out its own field name, and all values are distinct. If two fields
        /// shared a value, those targets could not be told apart wherever they are compared.
        /// </summary>
        public static readonly string Home = "Home";

        public static readonly string LocationPermission = "LocationPermission";

        public static readonly string DiscoverHome = "DiscoverHome";
        public static readonly string DiscoverCitySearch = "DiscoverCitySearch";
        public static readonly string DiscoverMerchantList = "DiscoverMerchantList";
        public static readonly string DiscoverMerchantListMap = "DiscoverMerchantListMap";
        /// <summary>
        /// The Baidu map screens have targets of their own alongside the plain and Google map ones;
        /// each is a distinct value.
        /// </summary>
        public static readonly string DiscoverMerchantListBaiduMap = "DiscoverMerchantListBaiduMap";
        public static readonly string DiscoverMerchantListFilter = "DiscoverMerchantListFilter";
        public static readonly string DiscoverMerchantDetails = "DiscoverMerchantDetails";
        public static readonly string DiscoverMerchantDetailsGoogleMap = "DiscoverMerchantDetailsGoogleMap";
        public static readonly string DiscoverMerchantDetailsBaiduMap = "DiscoverMerchantDetailsBaiduMap";
        public static readonly string DiscoverMerchantGeoFenceLanding = "DiscoverMerchantGeoFenceLanding";
        

        public static readonly string RefundTrackerHome = "RefundTrackerHome";
        public static readonly string RefundTrackerRegister = "RefundTrackerRegister";
        public static readonly string RefundTrackerDetails = "RefundTrackerDetails";
        public static readonly string RefundTrackerPointSearch = "RefundTrackerPointSearch";
        public static readonly string RefundTrackerPointList = "RefundTrackerPointList";
        public static readonly string RefundTrackerPointListFilter = "RefundTrackerPointListFilter";
        public static readonly string RefundTrackerCompleted = "RefundTrackerCompleted";
        public static readonly string RefundTrackerPointMap = "RefundTrackerPointMap";
        public static readonly string RefundTrackerPointMapBaidu = "RefundTrackerPointMapBaidu";
        public static readonly string RefundTrackerPointDetails = "RefundTrackerPointDetails";
        public static readonly string RefundTrackerPointDetailsMap = "RefundTrackerPointDetailsMap";
        public static readonly string RefundTrackerPointDetailsMapBaidu = "RefundTrackerPointDetailsMapBaidu";

        public static readonly string ProfileMembershipCard = "ProfileMembershipCard";
        public static readonly string ProfileHome = "ProfileHome";
        public static readonly string ProfileDetails = "ProfileDetails";
        public static readonly string ProfileAccountSettings = "ProfileAccountSettings";
        public static readonly string ProfileRefundMethod = "ProfileRefundMethod";
        
        public static readonly string AccountSettingsChangePassword = "AccountSettingsChangePassword";
        public static readonly string AccountSettingsChangeLanguage = "AccountSettingsChangeLanguage";
        public static readonly string AccountSettingsTouchIdSettings = "AccountSettingsTouchIdSettings";

        public static readonly string MoreHome = "MoreHome";
        public static readonly string MoreDestinationInfo = "MoreDestinationInfo";
        public static readonly string MoreRefundCalculator = "MoreRefundCalculator";
        public static readonly string MoreRefundCalculatorDisclaimer = "MoreRefundCalculatorDisclaimer";
        public static readonly string MoreFaqSections = "MoreFaqSections";
        public static readonly string MoreFaqList = "MoreFaqList";
        public static readonly string MoreFaqDetails = "MoreFaqDetails";
        public static readonly string MorePrivacyPolicy = "MorePrivacyPolicy";
        public static readonly string MoreTFSProcessInfo = "MoreTFSProcessInfo";
        public static readonly string MoreContacts = "MoreContacts";
        public static readonly string MoreContactsPhone = "MoreContactsPhone";
        public static readonly string MoreContactsPhoneAll = "MoreContactsPhoneAll";
        public static readonly string MoreCustomsRefundGeoFenceLanding = "MoreCustomsRefundGeoFenceLanding";
    }
}
