namespace LantaVo.Droid.Utils
{
    /// <summary>
    /// Permission Codes.
    /// </summary>
    public enum PermissionCode
    {
        /// <summary>
        /// Location permission code.
        /// </summary>
        LOCATION = 0,
        /// <summary>
        /// Camera permission code.
        /// </summary>
        CAMERA = 1,
    }
}
