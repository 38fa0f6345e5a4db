/*
 * Shows a single merchant on the map. Every existing annotation is replaced with one for
 * CurrentMerchant, and the camera zooms out from the fitted view. When the view model reports a
 * new CurrentMerchant, the annotations are rebuilt on the main thread. The directions button runs
 * the base handling first and then GetMeThereCommand.
 */
using Cirrious.FluentLayouts.Touch;
using Foundation;
using System;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Discover.DiscoverMerchantMap;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover
{
	public class DiscoverMerchantDetailsMapViewController : MerchantsMapViewController<DiscoverMerchantDetailsPresentationViewModel>
	{
        public DiscoverMerchantDetailsMapViewController()
        {
        }

        protected override void UpdateMerchantAnnotations()
        {
            // Removes the previous annotations from both the cluster controller and the list, so
            // only the current merchant remains.
            if (AllAnnotations.Count > 0)
            {
                this.MapFBClusterController.RemoveAnnotations(AllAnnotations);
                AllAnnotations.Clear();
            }

            var annotation = new MerchantLocationAnnotation(ViewModel.CurrentMerchant);
            AllAnnotations.Add(annotation);

            this.MapFBClusterController.AddAnnotations(AllAnnotations);
            // With one annotation, ShowAnnotations fits tightly. Doubling the altitude then zooms
            // out, for example from 500 m to 1000 m.
            this.Map.ShowAnnotations(AllAnnotations.ToArray(), true);
            this.Map.Camera.Altitude *= 2;

            UpdateCardList(true);
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentMerchant))
            {
                // Map updates must run on the main thread.
                InvokeOnMainThread(() =>
                {
                    UpdateMerchantAnnotations();
                });
            }
            else
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        protected override void DirectionsButton_TouchUpInside(object sender, EventArgs e)
        {
            base.DirectionsButton_TouchUpInside(sender, e);
            // The base handler runs before the command.
            ViewModel.GetMeThereCommand.ExecuteAndTrack();
        }
    }
}
