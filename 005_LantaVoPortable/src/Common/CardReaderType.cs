/*
 * Card reader kinds. None is zero, so an unset value reads as None.
 */
namespace LantaVo.Portable.Common
{
    public enum CardReaderType
    {
        None,
        CardIo,
        Desko,
        DDM,
        Jarltech,
        PAX,
        VeriFone,
        Stripe
    }
}
