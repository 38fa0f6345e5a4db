/*
 * Shows a single refund tracker point on a map. When the view model's CurrentPoint changes,
 * UpdatePointAnnotations runs on the main thread and clears earlier annotations. It passes the
 * point's coordinates through the coordinates processor, writes them back as strings and adds one
 * annotation. It then zooms to that annotation, doubles the camera altitude and refreshes the card
 * list. The directions button runs the base behaviour and then GetMeThereCommand.
 */
using System;
using System.ComponentModel;
using CommonServiceLocator;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerMap;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Utilities.CoordinatesProcessor;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerPointDetailsMapViewController : PointsMapViewController<RefundTrackerPointDetailsPresentationViewModel>
    {
        private readonly ICoordinatesProcessor coordinatesProcessor;
        
        public RefundTrackerPointDetailsMapViewController() 
        {
            coordinatesProcessor = ServiceLocator.Current.GetInstance<ICoordinatesProcessor>();
        }
        
        protected override void UpdatePointAnnotations()
        {
            // Annotations are removed from the cluster controller before the list is cleared, so
            // the controller keeps no stale ones.
            if (AllAnnotations.Count > 0)
            {
                MapFBClusterController.RemoveAnnotations(AllAnnotations);
                AllAnnotations.Clear();
            }

            var point = ViewModel.CurrentPoint;
            var (lat, lon) = coordinatesProcessor.GetProcessedCoordinates(point.Latitude.ToDouble(), point.Longitude.ToDouble());
            // The point is changed in place, so later readers of CurrentPoint see the processed
            // coordinates.
            point.Latitude = lat.ToString();
            point.Longitude = lon.ToString();

            var pointAnnotation = new PointLocationAnnotation(point);
            AllAnnotations.Add(pointAnnotation);

            MapFBClusterController.AddAnnotations(AllAnnotations);

            Map.ShowAnnotations(AllAnnotations.ToArray(), true);

            // After the map fits the single annotation, the altitude is doubled to pull the camera
            // out, e.g. from 500 to 1000 metres.
            Map.Camera.Altitude *= 2;
            UpdateCardList(true);
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RefundTrackerPointDetailsPresentationViewModel.CurrentPoint))
            {
                // Map work is dispatched to the main thread, since the change notification can
                // arrive from elsewhere.
                this.InvokeOnMainThread(UpdatePointAnnotations);
                return;
            }

            base.PresentationViewModel_PropertyChanged(sender, e);
        }

        protected override void DirectionsButton_TouchUpInside(object sender, EventArgs e)
        {
            base.DirectionsButton_TouchUpInside(sender, e);
            ViewModel.GetMeThereCommand.ExecuteAndTrack(null);
        }
    }
}
