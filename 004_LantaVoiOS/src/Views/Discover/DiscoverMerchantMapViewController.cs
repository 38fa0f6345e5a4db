/*
 * Fills the merchant map from the discover view model. Each change to Merchants rebuilds one
 * annotation per merchant on the main thread, refreshes clustering, fits the map to the
 * annotations and rebuilds the card strip. A card tap opens that merchant's details.
 */
using System.ComponentModel;
using CommonServiceLocator;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Discover.DiscoverMerchantList;
using LantaVo.iOS.Views.Discover.DiscoverMerchantMap;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Discover
{
    public class DiscoverMerchantMapViewController : MerchantsMapViewController<DiscoverMerchantListPresentationViewModel>
    {
        protected override void UpdateMerchantAnnotations()
        {
            // MapLoaded stays false for the whole rebuild and turns true only at its end.
            ViewModel.MapLoaded = false;

            if (AllAnnotations.Count > 0)
            {
                // Old annotations are removed from the clustering manager before the shared list
                // is cleared, while the list still holds them.
                MapFBClusterController.RemoveAnnotations(AllAnnotations);
                AllAnnotations.Clear();
            }

            foreach (DiscoverMerchant merchant in ViewModel.Merchants)
            {
                var newLoc = new MerchantLocationAnnotation(merchant);
                // Annotations keep the order of ViewModel.Merchants, so card index i is merchant i
                // in HandleCardTap.
                AllAnnotations.Add(newLoc);
            }

            MapFBClusterController.AddAnnotations(AllAnnotations);
            Map.ShowAnnotations(AllAnnotations.ToArray(), true);
            if (AllAnnotations.Count == 1)
            {
                // The SetRegion method allows the map to zoom at all possible zoom levels.
                // This will cause the map to be to close to the map view and the annotation
                // won't be visible. Zooming manually solves this problem
                Map.Camera.Altitude *= 2;
            }

            UpdateCardList(false);
            ViewModel.MapLoaded = true;
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Merchants))
            {
                // Runs the rebuild on the main thread, which UIKit requires.
                InvokeOnMainThread(UpdateMerchantAnnotations);
            }
            else
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        protected override void HandleCardTap(int cardIndex)
        {
            ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(ViewModel.Merchants[cardIndex]);
        }
    }
}
