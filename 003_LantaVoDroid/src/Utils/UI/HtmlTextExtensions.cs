using System.Net;
using System.Text.RegularExpressions;

namespace LantaVo.Droid.Utils.UI
{
    public static class HtmlTextExtensions
    {
        /// <summary>
        /// Server texts may carry HTML markup; a TextView shows them as plain text, with the tags
        /// dropped and entities such as &amp;amp; decoded.
        /// </summary>
        public static string RemoveHtmlTags(this string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty));
        }
    }
}
