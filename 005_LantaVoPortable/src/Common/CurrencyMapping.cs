/*
 * Maps three-letter currency codes to the symbol or short label shown next to an amount. Some
 * codes map to themselves, and several codes share the plain dollar sign.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Common
{
	public class CurrencyMapping
	{
		/// <summary>
		/// Shared through the class by every caller. Lookups use the default case-sensitive string
		/// comparer, so a code must match one of the upper-case keys exactly.
		/// </summary>
		public static Dictionary<string, string> CurrenciesByIsoCodeDictionary = new Dictionary<string, string>()
		{
			{ "AED", "\u00A0\u200Eد.إ" }, { "ARS", "ARS" }, { "AUD", "$" }, { "BAM", "KM" }, { "BSD", "B$" }, { "BYN", "Br" },
			{ "CHF", "CHF" }, { "CNY", "CNY" }, { "CZK", "Kč" }, { "DKK", "DKK" }, { "EUR", "€" }, { "GBP", "£" },
			{ "HKD", "$" }, { "HRK", "kn" }, { "HUF", "Ft" }, { "IDR", "Rp" }, { "INR", "" }, { "ISK", "ISK" },
			{ "JPY", "JPY" }, { "KRW", "₩" }, { "LBP", "L£" }, { "MAD", "MAD" }, { "MDA", "" }, { "MDK", "ден" },
			{ "MYR", "RM" }, { "NOK", "NOK" }, { "PLN", "zł" }, { "RSD", "Дин." }, { "RUB", "₽" }, { "SAR", "﷼" },
			{ "SEK", "SEK" }, { "SGD", "S$" }, { "THB", "฿" }, { "TRY", "TRY" }, { "TWD", "NT$" }, { "UAH", "₴" },
			{ "USD", "$" }, { "UYU", "$U" }
		};
	}
}
