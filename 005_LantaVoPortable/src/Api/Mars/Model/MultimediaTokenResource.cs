/*
 * Five resource kinds, valued 0 to 4 in declared order.
 */
namespace LantaVo.Portable.Api.Mars.Model
{
    public enum MultimediaTokenResource
    {
        Passport,
        IdCard,
        ProofOfResidence,
        Selfie,
        Invoice
    }
}
