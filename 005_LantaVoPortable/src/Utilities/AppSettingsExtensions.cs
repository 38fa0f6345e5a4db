/*
 * Filters home cards by country or by platform, each into a new list that keeps input order, and
 * loads home cards from the repository into AppSettings, returning that same instance.
 */
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Services;

namespace LantaVo.Portable.Utilities;

public static class AppSettingsExtensions
{
    public static IEnumerable<HomeCard> FilterByCountry(this IEnumerable<HomeCard> homeCards, string countryName)
    {
        var filteredHomeCards = new List<HomeCard>();
        foreach (var homeCard in homeCards)
        {
            // ActiveCountries is split on commas with no trimming and compared case-sensitively,
            // so "DE,FR" matches "FR" but "DE, FR" does not; a null list drops the card.
            if (homeCard.ActiveCountries?.Split(',').Contains(countryName) == true)
            {
                filteredHomeCards.Add(homeCard);
            }
        }

        return filteredHomeCards;
    }

    public static IEnumerable<HomeCard> FilterByPlatform(this IEnumerable<HomeCard> homeCards, string currentPlatform)
    {
        var filteredHomeCards = new List<HomeCard>();
        foreach (var homeCard in homeCards)
        {
            // Here case is ignored, so "ios" matches "iOS"; a null Platforms drops the card.
            if (homeCard.Platforms?.Contains(currentPlatform, StringComparer.InvariantCultureIgnoreCase) == true)
            {
                filteredHomeCards.Add(homeCard);
            }
        }

        return filteredHomeCards;
    }

    public static async Task<AppSettings> FetchHomeCards(this AppSettings appSettings, MftRepository mftRepository)
    {
        appSettings.HomeCards = await mftRepository.GetHomeCards();

        return appSettings;
    }
}
