namespace LantaVo.iOS
{
    /// <summary>
    /// Keys of the outside SDKs the app uses. The scanning SDK's licence key is bound to the
    /// app's bundle identifier; this is a placeholder, like the keys in ApiResources, so the SDK
    /// refuses it and scanning stays off until a licensed key is put here.
    /// </summary>
    public static class AppKeys
    {
        public const string PelmerelLicenseKey = "YOUR_PELMEREL_LICENSE_KEY";

        /// <summary>
        /// The app's client id at the sign-in service (Azure AD B2C through MSAL); a placeholder like the others.
        /// </summary>
        public const string B2CClientId = "YOUR_B2C_CLIENT_ID";
    }
}
