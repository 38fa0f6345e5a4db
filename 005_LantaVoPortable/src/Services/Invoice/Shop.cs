/*
 * GetFullAddress joins Address1, ZipCode and City, so "Main St 1", "1000" and "Town" give "Main St
 * 1, 1000 Town". Country and Address2 are left out.
 */
namespace LantaVo.Portable.Services.Invoice;

public class Shop
{
    public string Name { get; set; }
    public string Country { get; set; }
    public string City { get; set; }
    public string ZipCode { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }

    public string GetFullAddress()
    {
        return $"{Address1}, {ZipCode} {City}";
    }
}
