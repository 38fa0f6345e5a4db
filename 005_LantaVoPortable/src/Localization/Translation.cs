using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Localization
{
    /// <summary>
    /// The name the iOS account-settings screens use for the resource keys in <see cref="Strings"/>.
    /// </summary>
    public sealed class Translation : Strings
    {
        private Translation()
        {
        }
    }
}
