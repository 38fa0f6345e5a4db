/*
 * Shows every point in the view model's Points list on a clustered map with a card list. When
 * Points changes, UpdatePointAnnotations runs on the main thread and replaces all annotations with
 * one per point. Each point's coordinates first pass through the coordinates processor, and the
 * map then zooms to fit them. Tapping a card opens the details of the point at the same index in
 * Points.
 */
using System.ComponentModel;
using CommonServiceLocator;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerMap;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Utilities.CoordinatesProcessor;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerPointMapViewController : PointsMapViewController<RefundTrackerPointListPresentationViewModel>
    {
        private readonly ICoordinatesProcessor coordinatesProcessor;
        
        public RefundTrackerPointMapViewController() 
        {
            coordinatesProcessor = ServiceLocator.Current.GetInstance<ICoordinatesProcessor>();
        }

        protected override void UpdatePointAnnotations()
        {
            // Old annotations leave the cluster controller first, so a new list never adds to the
            // previous one.
            if (AllAnnotations.Count > 0)
            { 
                MapFBClusterController.RemoveAnnotations(AllAnnotations);
                AllAnnotations.Clear();
            }

			// Processed coordinates are written back into each point, so the Points items
			// themselves carry them afterwards.
			foreach (var point in ViewModel.Points)
        	{
                var (lat, lon) = coordinatesProcessor.GetProcessedCoordinates(point.Latitude.ToDouble(), point.Longitude.ToDouble());
                point.Latitude = lat.ToString();
                point.Longitude = lon.ToString();
                
				var pointAnnotation = new PointLocationAnnotation(point);
				AllAnnotations.Add(pointAnnotation);
			}
			MapFBClusterController.AddAnnotations(AllAnnotations);
            
			Map.ShowAnnotations(AllAnnotations.ToArray(), true);
			// With a single annotation the fitted view is pulled out by doubling the altitude;
			// with two or more, the fitted region is kept.
			if (AllAnnotations.Count == 1)
			{
				Map.Camera.Altitude *= 2;
			}

            UpdateCardList(false);
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RefundTrackerPointListPresentationViewModel.Points))
            {
                this.InvokeOnMainThread(UpdatePointAnnotations);
                return;
            }

            base.PresentationViewModel_PropertyChanged(sender, e);
        }

        protected override void HandleCardTap(int cardIndex)
        {
            // The card index is used directly as an index into Points, so the cards must stay in
            // the same order as Points.
            ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(ViewModel.Points[cardIndex]);
        }
    }
}
