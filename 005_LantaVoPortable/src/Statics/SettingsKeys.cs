/*
 * Names the keys for the app's settings values: credentials, permissions, the last tracked refund
 * document, fetch times of downloaded resources, the chosen country and city, general app
 * settings, device identifiers, deep links and geofence data. Most groups start with a key holding
 * the group name, followed by keys that begin with that name. Fields are static readonly rather
 * than const, so their values are read at run time and cannot be switch case labels.
 */
namespace LantaVo.Portable.Statics
{
    public class SettingsKeys
    {
        /// <summary>
        /// Only static fields follow, so an instance carries nothing; the keys are read through the
        /// type name.
        /// </summary>
        public SettingsKeys()
        { }

        public static readonly string CredentialSettings = "CredentialSettings";
        public static readonly string CredentialSettingsLastLogonMailAddress = "CredentialSettingsLastLogonMailAddress";
        public static readonly string CredentialSettingsShowOnboardingTutorial = "CredentialSettingsShowOnboardingTutorial";
        public static readonly string CredentialSettingsPasswordRecoveryMailAddress = "CredentialSettingsPasswordRecoveryMailAddress";

        public static readonly string UserPermissionsSettings = "UserPermissionsSettings";
        public static readonly string UserPermissionsSettingsGeoLocation = "UserPermissionsSettingsGeoLocation";
        /// <summary>
        /// This is a second spelling of the same key: it copies the value of the field above, so
        /// both names give one string. Static field initializers run in textual order, so moving
        /// this line above that field would leave this field null.
        /// </summary>
        public static readonly string UserPermissionsSettingsGeolocation = UserPermissionsSettingsGeoLocation;

        public static readonly string RefundTrackerLastDocumentSettings = "RefundTrackerLastDocumentSettings";
        public static readonly string RefundTrackerLastDocumentSettingsDocumentId = "RefundTrackerLastDocumentSettingsDocumentId";
        public static readonly string RefundTrackerLastDocumentSettingsAmount = "RefundTrackerLastDocumentSettingsAmount";
        

        public static readonly string CustomAndRefundPointSettings = "CustomAndRefundPointSettings";
        public static readonly string CustomAndRefundPointSettingsLastFetch = "CustomAndRefundPointSettingsLastFetch";
        /// <summary>
        /// An entry is identified by the key's text, not by its field name. Renaming a field
        /// changes nothing, while any change to a value string, spelling included, makes a
        /// different key.
        /// </summary>
        public static readonly string CustomAndRefundPointSettingsLastDesination = "CustomAndRefundPointSettingsLastDesination";
        
        public static readonly string DiscoverHomeSettings = "DiscoverHomeSettings";
        public static readonly string DiscoverHomeSettingsCountryKey = "DiscoverHomeSettingsCountryKey";
        public static readonly string DiscoverHomeSettingsCountryCodeKey = "DiscoverHomeSettingsCountryCodeKey";
        public static readonly string DiscoverHomeSettingsCityKey = "DiscoverHomeSettingsCityKey";

        public static readonly string DiscoverMerchantsSettings = "DiscoverMerchantsSettings";
        public static readonly string DiscoverMerchantsSettingsCitiesLastFetch = "DiscoverMerchantsSettingsCitiesLastFetch";
        /// <summary>
        /// This is a composite format string for string.Format with two arguments, giving one key
        /// per pair; with "A" and "B" it yields "CityMerchants_A_B". Unlike its neighbours, it does
        /// not start with its group name. Passing fewer than two arguments throws FormatException.
        /// </summary>
        public static readonly string DiscoverMerchantsSettingsCityMerchantsLastFetchTemplate = "CityMerchants_{0}_{1}";

        public static readonly string OnlineResourceSettings = "OnlineResourceSettings";
        public static readonly string OnlineResourceSettingsCitiesLastFetch = "OnlineResourceSettingsCitiesLastFetch";
        public static readonly string OnlineResourceSettingsCountriesLastFetch = "OnlineResourceSettingsCountriesLastFetch";
        public static readonly string OnlineResourceSettingsFaqSectionsLastFetch = "OnlineResourceSettingsFaqSectionsLastFetch";
        public static readonly string OnlineResourceSettingsPrivacyPoliciesLastFetch = "OnlineResourceSettingsPrivacyPoliciesLastFetch";
        public static readonly string OnlineResourceSettingsContactCountriesLastFetch = "OnlineResourceSettingsContactCountriesLastFetch";
        public static readonly string OnlineResourceSettingsDisclaimerSectionsLastFetch = "OnlineResourceSettingsDisclaimerSectionsLastFetch";
        
        /// <summary>
        /// The _Bool suffix is part of the key text itself. The other two keys in this group carry
        /// no type suffix.
        /// </summary>
        public static readonly string GeneralSettings_TouchIdEnabled_Bool = "GeneralSettings_TouchIdEnabled_Bool";
        public static readonly string GeneralSettings_IsUserManuallyLoggedOut_Bool = "GeneralSettings_IsUserManuallyLoggedOut_Bool";
        public static readonly string GeneralSettings_AppLanguageCode = "GeneralSettings_AppLanguageCode";
        public static readonly string GeneralSettings_LastKnownAppVersion = "GeneralSettings_LastKnownAppVersion";

        public static readonly string GeneralSettings_CountriesList = "GeneralSettings_CountriesList";

        public static readonly string DeviceSettingsDeviceId = "DeviceSettingsDeviceId";
        public static readonly string DeviceSettingsPushToken = "DeviceSettingsPushToken";
        public static readonly string DeeplinkCurrent = "DeeplinkCurrent";
        public static readonly string DeeplinkSource = "DeeplinkSource";

        public static readonly string GeoFenceInfosSettings = "GeoFenceInfosSettings";
        public static readonly string GeoFenceInfosLastFetch = "GeoFenceInfosLastFetch";

        public static readonly string GeoFenceNotificationSettings = "GeoFenceNotificationSettings";
        public static readonly string GeoFenceNotificationLocationName = "GeoFenceNotificationLocationName";
    }
}
