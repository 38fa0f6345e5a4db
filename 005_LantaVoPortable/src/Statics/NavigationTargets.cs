/*
 * Names every navigation destination of the app as a string constant, grouped by area: sign-in and
 * sign-up, location permission, merchant discovery, refund tracking, profile and account settings,
 * and the More section. Each value spells exactly its own field name, so
 * nameof(NavigationTargets.Home) and NavigationTargets.Home give the same text. The class holds no
 * state and no logic. Code that navigates to or matches a destination compares strings against
 * these values.
 */
namespace LantaVo.Portable.Statics
{
    public class NavigationTargets
    {
        /// <summary>
        /// The public constructor builds an empty object. Every member is const and therefore
        /// static, so an instance gives access to nothing, and members are read through the type
        /// name.
        /// </summary>
        public NavigationTargets()
        { }

        /// <summary>
        /// These fields are const, so they can serve as switch case labels; other assemblies copy
        /// the values in when they are compiled.
        /// </summary>
        public const string Splashscreen = "Splashscreen";
        public const string OnboardingTutorial = "OnboardingTutorial";
        public const string SignInHome = "SignInHome";
        public const string SignIn = "SignIn";
        public const string SignUp = "SignUp";
        public const string SignUpPrivacyPolicy = "SignUpPrivacyPolicy";
        public const string PasswordRecovery = "PasswordRecovery";
        public const string Home = "Home";

        /// <summary>
        /// LocationPermission carries no area prefix, unlike its neighbours. A prefix test such as
        /// StartsWith("Discover") or StartsWith("Profile") never selects it.
        /// </summary>
        public const string LocationPermission = "LocationPermission";

        public const string DiscoverHome = "DiscoverHome";
        public const string DiscoverCitySearch = "DiscoverCitySearch";
        public const string DiscoverMerchantList = "DiscoverMerchantList";
        /// <summary>
        /// The merchant list and merchant details screens each come in more than one map variant.
        /// Every variant is a separate string, so a switch that handles one map target does not
        /// reach another without its own case label.
        /// </summary>
        public const string DiscoverMerchantListMap = "DiscoverMerchantListMap";
        public const string DiscoverMerchantListBaiduMap = "DiscoverMerchantListBaiduMap";
        public const string DiscoverMerchantListFilter = "DiscoverMerchantListFilter";
        public const string DiscoverMerchantDetails = "DiscoverMerchantDetails";
        public const string DiscoverMerchantDetailsGoogleMap = "DiscoverMerchantDetailsGoogleMap";
        public const string DiscoverMerchantDetailsBaiduMap = "DiscoverMerchantDetailsBaiduMap";
        public const string DiscoverMerchantGeoFenceLanding = "DiscoverMerchantGeoFenceLanding";
        

        /// <summary>
        /// Refund tracker targets follow the same pattern: both the point list and the point
        /// details have two map variants, which gives four map strings in all.
        /// </summary>
        public const string RefundTrackerHome = "RefundTrackerHome";
        public const string RefundTrackerRegister = "RefundTrackerRegister";
        public const string RefundTrackerDetails = "RefundTrackerDetails";
        public const string RefundTrackerPointSearch = "RefundTrackerPointSearch";
        public const string RefundTrackerPointList = "RefundTrackerPointList";
        public const string RefundTrackerPointListFilter = "RefundTrackerPointListFilter";
        public const string RefundTrackerCompleted = "RefundTrackerCompleted";
        public const string RefundTrackerPointMap = "RefundTrackerPointMap";
        public const string RefundTrackerPointMapBaidu = "RefundTrackerPointMapBaidu";
        public const string RefundTrackerPointDetails = "RefundTrackerPointDetails";
        public const string RefundTrackerPointDetailsMap = "RefundTrackerPointDetailsMap";
        public const string RefundTrackerPointDetailsMapBaidu = "RefundTrackerPointDetailsMapBaidu";

        public const string ProfileMembershipCard = "ProfileMembershipCard";
        public const string ProfileHome = "ProfileHome";
        public const string ProfileDetails = "ProfileDetails";
        public const string ProfileAccountSettings = "ProfileAccountSettings";
        public const string ProfileRefundMethod = "ProfileRefundMethod";
        
        /// <summary>
        /// The three account settings targets use the AccountSettings prefix, not Profile. A prefix
        /// test for Profile therefore leaves them out, while it still includes
        /// ProfileAccountSettings.
        /// </summary>
        public const string AccountSettingsChangePassword = "AccountSettingsChangePassword";
        public const string AccountSettingsChangeLanguage = "AccountSettingsChangeLanguage";
        public const string AccountSettingsTouchIdSettings = "AccountSettingsTouchIdSettings";

        public const string MoreHome = "MoreHome";
        public const string MoreDestinationInfo = "MoreDestinationInfo";
        public const string MoreRefundCalculator = "MoreRefundCalculator";
        public const string MoreRefundCalculatorDisclaimer = "MoreRefundCalculatorDisclaimer";
        public const string MoreFaqSections = "MoreFaqSections";
        public const string MoreFaqList = "MoreFaqList";
        public const string MoreFaqDetails = "MoreFaqDetails";
        public const string MorePrivacyPolicy = "MorePrivacyPolicy";
        public const string MoreTFSProcessInfo = "MoreTFSProcessInfo";
        public const string MoreContacts = "MoreContacts";
        public const string MoreContactsPhone = "MoreContactsPhone";
        public const string MoreContactsPhoneAll = "MoreContactsPhoneAll";
        public const string MoreCustomsRefundGeoFenceLanding = "MoreCustomsRefundGeoFenceLanding";
    }
}
