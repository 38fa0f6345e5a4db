using Newtonsoft.Json;

namespace LantaVo.Portable.Common;

/// <summary>
/// Coupon as deserialized from JSON; property names are fixed by the JsonProperty attributes, not
/// the C# names.
/// </summary>
public class Coupon
{
    /// <summary>
    /// The id of the Discover Coupon.
    /// </summary>
    [JsonProperty("id")]
    public string? Id { get; set; }

    /// <summary>
    /// The url of the Discover Coupon image.
    /// </summary>
    [JsonProperty("imageLink")]
    public Uri? ImageLink { get; set; }

    /// <summary>
    /// The title of the Discover Coupon.
    /// </summary>
    [JsonProperty("title")]
    public string Title { get; set; }

    /// <summary>
    /// The subtitle of the Discover Coupon.
    /// </summary>
    [JsonProperty("subtitle")]
    public string Subtitle { get; set; }

    /// <summary>
    /// The description of the Discover Coupon.
    /// </summary>
    [JsonProperty("description")]
    public string Description { get; set; }

    /// <summary>
    /// The render link of the Discover Coupon.
    /// </summary>
    [JsonProperty("codeLink")]
    public Uri CodeLink { get; set; }

    /// <summary>
    /// The promo code of the Discover Coupon.
    /// </summary>
    [JsonProperty("promoCode")]
    public string PromoCode { get; set; }

    /// <summary>
    /// The apple pass link of the Discover Coupon.
    /// </summary>
    [JsonProperty("applePassLink")]
    public Uri ApplePassLink { get; set; }

    /// <summary>
    /// The google pass link of the Discover Coupon.
    /// </summary>
    [JsonProperty("googlePassLink")]
    public Uri GooglePassLink { get; set; }

    /// <summary>
    /// The selected merchants the user can use the Discover Coupon on.
    /// </summary>
    [JsonProperty("merchants")]
    public List<string> Merchants { get; set; }

    /// <summary>
    /// The terms of the Discover Coupon.
    /// </summary>
    [JsonProperty("terms")]
    public string Terms { get; set; }
}
