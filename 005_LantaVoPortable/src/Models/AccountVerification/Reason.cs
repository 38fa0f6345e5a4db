namespace LantaVo.Portable.Models.AccountVerification
{
    /// <summary>
    /// Why a verification failed; Code is one of <see cref="ReasonCodes"/>.
    /// </summary>
    public class Reason
    {
        public string Code { get; init; }

        public string Description { get; init; }
    }
}
