/*
 * The two languages: English and Simplified Chinese.
 */
namespace LantaVo.Portable.Legacy
{
    public enum Language
    {
        English,
        SimplifiedChinese
    }
}
