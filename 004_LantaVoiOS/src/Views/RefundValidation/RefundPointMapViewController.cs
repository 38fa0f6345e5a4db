/*
 * Shows the refund validation view model's points on a map and keeps the annotations in step with
 * ViewModel.Points. Each time Points changes, UpdatePointAnnotations rebuilds every annotation on
 * the main thread. Before that, it runs each point's coordinates through the ICoordinatesProcessor
 * taken from the service locator.
 */
using System.ComponentModel;
using System.Collections.Generic;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerMap;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundValidation;
using CommonServiceLocator;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Utilities.CoordinatesProcessor;
using MapKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class RefundPointMapViewController : PointsMapViewController<RefundValidationPresentationViewModel>
    {
        private readonly ICoordinatesProcessor coordinatesProcessor;

        public RefundPointMapViewController() => coordinatesProcessor = ServiceLocator.Current.GetInstance<ICoordinatesProcessor>();

        protected override bool RunInitializationOnViewDidLoad() => false;

        protected override void UpdatePointAnnotations()
        {
            if (AllAnnotations.Count > 0)
            {
                // Old annotations are removed from the cluster controller before the list is
                // cleared, so a rebuild leaves no stale pins on the map.
                MapFBClusterController.RemoveAnnotations(AllAnnotations);
                AllAnnotations.Clear();
            }

            foreach (var point in ViewModel.Points)
            {
                // Coordinates are held as strings, and a value that does not convert becomes 0
                // through GetValueOrDefault. The processed pair is written back into the point
                // itself, so the annotation and the view model's point hold the same values.
                var processedCoordinates = coordinatesProcessor.GetProcessedCoordinates(point.Latitude.ConvertToDoubleFromString().GetValueOrDefault(), point.Longitude.ConvertToDoubleFromString().GetValueOrDefault());
                point.Latitude = processedCoordinates.Item1.ToString();
                point.Longitude = processedCoordinates.Item2.ToString();

                var fbAnn = new PointLocationAnnotation(point);
                AllAnnotations.Add(fbAnn);
            }

            MapFBClusterController.AddAnnotations(AllAnnotations);
            Map.ShowAnnotations(AllAnnotations.ToArray(), true);

            if (AllAnnotations.Count == 1)
            {
                // With a single pin, the altitude chosen by ShowAnnotations is doubled to zoom
                // out; for example, 500 metres becomes 1000.
                Map.Camera.Altitude *= 2;
            }

            UpdateCardList();
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Points changes are handled only here and are not passed to the base handler; all
            // other properties go to the base.
            if (e.PropertyName == nameof(ViewModel.Points))
            {
                InvokeOnMainThread(() => UpdatePointAnnotations());
            }
            else
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        protected override void HandleCardTap(int cardIndex)
        {
        }

        protected override void OnGoBack()
        {
            base.OnGoBack();
        }
    }
}
