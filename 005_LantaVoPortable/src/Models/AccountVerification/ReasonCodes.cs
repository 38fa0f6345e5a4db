/*
 * Reason code strings as constants, so they can serve as switch cases and attribute arguments.
 */
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Models.AccountVerification
{
    public static class ReasonCodes
    {
        public const string FacialRecognitionManual = "V_009";

        public const string ProofOfResidenceManual = "V_010";

        public const string DocumentVerificationManual = "V_011";
    }
}
