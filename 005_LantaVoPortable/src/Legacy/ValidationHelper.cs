using System;

namespace LantaVo.Portable.Legacy
{
    public static class ValidationHelper
    {
        /// <summary>
        /// Reports content that could not be read as a <see cref="FormatException"/> holding the original error.
        /// </summary>
        public static void ThrowParseException(Exception exception)
        {
            throw new FormatException($"The content could not be parsed: {exception.Message}", exception);
        }
    }
}
