/*
 * Loads the bundled content as a single string, synchronously, with no arguments.
 */
namespace LantaVo.Portable.RefundCalculator
{
    public interface IBundledContentSource
    {
        string Load();
    }
}
