/*
 * Wraps a single key string as a plain data holder.
 */
namespace LantaVo.Portable.Models.RefundValidation
{
    public class MarsPublicKey
    {
        public string Key { get; set; }
    }
}
