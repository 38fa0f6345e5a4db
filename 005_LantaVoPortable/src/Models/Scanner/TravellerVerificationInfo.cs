using System;

namespace LantaVo.Portable.Models.Scanner
{
    // This class is for storing and passing some information to CaptureSelfiePage and CaptureIDPage
    // so the handling for those pages can be reused for both init registration cases.
    public sealed class TravellerVerificationInfo
    {
        /// <summary>
        /// One shared instance: OnSuccess stays set until it is replaced.
        /// </summary>
        public static TravellerVerificationInfo Instance { get; } = new TravellerVerificationInfo();
        public Action OnSuccess { get; set; }
        private TravellerVerificationInfo() { }
    }
}
