using System.IO;

namespace LantaVo.Portable.Models.Common
{
    /// <summary>
    /// A country the CMS lists as a top destination, with its VAT rate, minimal purchase amount and poster image.
    /// </summary>
    public record TopDestination(string CountryKey, string Title, string Vat, string MinimalPurchaseAmount, Stream Image);
}
