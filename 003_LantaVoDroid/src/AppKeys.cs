namespace LantaVo.Droid
{
    /// <summary>
    /// Keys the app hands to outside SDKs. The Pelmerel licence key is a placeholder, like the keys
    /// in ApiResources: the scanning SDK checks it and refuses it.
    /// </summary>
    public static class AppKeys
    {
        public const string PelmerelLicenseKey = "YOUR_PELMEREL_LICENSE_KEY";
    }
}
