using System.Collections.Generic;

namespace LantaVo.Portable.Models.AccountVerification
{
    /// <summary>
    /// One verification of a traveller or of their document; Status tells whether it passed.
    /// </summary>
    public class Verification
    {
        public long Id { get; init; }

        public string VerificationName { get; init; }

        public bool Status { get; init; }

        public List<Reason> Reasons { get; init; }
    }
}
