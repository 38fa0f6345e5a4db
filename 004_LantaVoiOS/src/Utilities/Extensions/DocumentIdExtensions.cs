/*
 * Masks document IDs by delegating to ToMaskedDocId with a single space as separator, and unmasks
 * them by stripping every non-digit.
 */
using System;
using System.Text.RegularExpressions;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class DocumentIdExtensions
    {
        public static readonly string DocumentIdSeparator = " ";

        public static string ApplyDocumentIdMaskFilter(this string source)
        {
            return source?.ToMaskedDocId(DocumentIdSeparator);
        }

        public static string GetDocumentIdUnmaskedText(this string source)
        {
            // A null source yields an empty string; "12 345 6" becomes "123456".
            return Regex.Replace(source ?? "", @"\D", "");
        }
    }
}
