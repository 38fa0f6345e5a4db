namespace LantaVo.Portable.Models.AccountVerification
{
    /// <summary>
    /// The verification names the server reports.
    /// </summary>
    public static class VerificationNames
    {
        public const string MRZScanDataMatch = "MRZScanDataMatch";

        public const string FacialRecognitionAutomatedExternal1 = "FacialRecognitionAutomatedExternal1";
    }
}
