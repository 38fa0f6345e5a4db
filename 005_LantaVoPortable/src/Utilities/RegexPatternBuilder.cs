using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Utilities
{
    public static class RegexPatternBuilder
    {
        /// <summary>
        /// A pattern that matches a text only when every character of it lies in one of the named Unicode blocks
        /// (e.g. "IsBasicLatin").
        /// </summary>
        public static string BuildPatternForAllCharsInStringMatchCharacterSetBlockNames(IEnumerable<string> blockNames)
            => "^[" + string.Concat(blockNames.Select(blockName => $"\\p{{{blockName}}}")) + "]*$";
    }
}
