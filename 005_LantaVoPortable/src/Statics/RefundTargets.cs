/*
 * Refund target codes as string constants; each value equals its constant's name.
 */
namespace LantaVo.Portable.Statics
{
    public static class RefundTargets
    {
        public const string CS = "CS";
        public const string CD = "CD";
        public const string AP = "AP";
        public const string EasyRefund = "EasyRefund";
    }
}
