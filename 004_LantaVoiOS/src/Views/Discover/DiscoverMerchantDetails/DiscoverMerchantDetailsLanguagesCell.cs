/*
 * Holds no state or behaviour: a class with only an empty constructor.
 */
namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsLanguagesCell
    {
        public DiscoverMerchantDetailsLanguagesCell()
        {
        }
    }
}
