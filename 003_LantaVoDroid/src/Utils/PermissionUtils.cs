using Android.Content.PM;

namespace LantaVo.Droid.Utils
{
    /// <summary>
    /// Utility class for Android MarshMellow runtime permissions
    /// </summary>
    public abstract class PermissionUtils
    {
        /// <summary>
        /// Determines if the passed permissions were granted
        /// </summary>
        /// <returns><c>true</c>, if the permissions were granted, <c>false</c> otherwise.</returns>
        /// <param name="grantResults">Grant results.</param>
        public static bool VerifyPermissions(Permission[] grantResults)
        {
            // At least one result must be checked.
            if (grantResults.Length < 1)
            {
                // An empty array counts as not granted.
                return false;
            }

            // Verify that each required permission has been granted, otherwise return false.
            foreach (Permission result in grantResults)
            {
                // A single non-granted result decides, e.g. [Granted, Denied] returns false.
                if (result != Permission.Granted)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
