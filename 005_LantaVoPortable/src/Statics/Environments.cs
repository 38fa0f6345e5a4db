namespace LantaVo.Portable.Statics
{
    /// <summary>
    /// Lowercase values naming the connected customs environments, matching the Cas and Cch calls
    /// in IMarsService.
    /// </summary>
    public static class Environments
    {
        /// <summary>
        /// Connected customs environment for Cambodia.
        /// </summary>
        public const string CCH = "cch";

        /// <summary>
        /// Connected customs environment for Cambodia admin
        /// </summary>
        public const string CAS = "cas";
    }
}
