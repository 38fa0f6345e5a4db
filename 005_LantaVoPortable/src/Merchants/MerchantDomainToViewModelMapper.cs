/*
 * Turns domain merchants into view models, cleaning text for display on the way. Addresses get
 * normalised comma spacing, and phone numbers lose the characters matched by the invalid-character
 * pattern. Descriptions are HTML-decoded, paragraph ends become blank lines, and all remaining
 * tags are removed. Null text fields stay null, categories become tags, and the other fields are
 * copied as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{

    public class MerchantDomainToViewModelMapper : IListMapper<MerchantViewModel, Merchant>
    {
        const string HtmlTagRegex = "<[^>]*>";
        const string InvalidPhoneNumberCharacters = "[a-zA-z;:|~]";
        const string CommaRegex = "\\s*,\\s*";
        const string CloseParagraphRegex = "</p>\\s*";
        const string CloseParagraphTag = "</p>";
       
        public IList<MerchantViewModel> Map(IList<Merchant> merchants)
        {
            // Example: the address "1 High St ,London" becomes "1 High St, London", and the phone
            // "Tel: +44 20" becomes " +44 20".
            return merchants.Select(x => new MerchantViewModel(x.Title, x.Area, x.Address != null ? Regex.Replace(x.Address, CommaRegex, ", ") : null,
                                                               x.PhoneNumber != null ? Regex.Replace(x.PhoneNumber, InvalidPhoneNumberCharacters, string.Empty) : null,
                                                               DetailedDescriptionFromMerchant(x.DetailedDescription), x.Categories, x.WebAddress, x.HeaderImageUrl,
                                                               x.OpeningHours, x.Latitude, x.Longitude)).ToList();
        }

        string DetailedDescriptionFromMerchant(string detailedDescription)
        {
            if (detailedDescription == null)
            {
                return null;
            }
            // Decoded twice so doubly-escaped markup such as &amp;lt;p&amp;gt; becomes a real tag
            // before stripping.
            var decodedDescription = WebUtility.HtmlDecode(WebUtility.HtmlDecode(detailedDescription));
            // Trailing </p> tags are removed first so the description does not end in blank lines
            // once the remaining ones are replaced.
            while (decodedDescription.EndsWith(CloseParagraphTag, StringComparison.Ordinal))
            {
                decodedDescription = decodedDescription.Substring(0, decodedDescription.Length - CloseParagraphTag.Length);
            }
            // Example: "<p>A</p> <p>B</p>" first loses its trailing </p>. The inner </p> and the
            // space after it become two newlines, and stripping the <p> tags leaves A, two
            // newlines, then B.
            return Regex.Replace(Regex.Replace(decodedDescription,
                CloseParagraphRegex, "\n\n"), HtmlTagRegex, string.Empty);
        }
    }
}
