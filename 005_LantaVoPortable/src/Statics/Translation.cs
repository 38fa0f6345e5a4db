using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Statics
{
    /// <summary>
    /// The name the iOS screens use for the resource keys in <see cref="Strings"/>.
    /// </summary>
    public sealed class Translation : Strings
    {
        private Translation()
        {
        }
    }
}
