/*
 * Formats a past DateTime as text relative to the present.
 */
using System;

namespace LantaVo.Portable.Utilities.Formatters
{
    public interface IPastDateTimeRelativeFormatter
    {
        string Format(DateTime dateTime);
    }
}
