/*
 * Acts as the map view's delegate for merchant maps. It regroups annotations into clusters
 * whenever the visible region changes, supplies marker views for clusters and single merchants,
 * and reacts to taps. Tapping a cluster zooms into it. Tapping a merchant marks it selected,
 * recenters the map and raises AnnotationSelected for the owning screen. The screen shares its
 * clustering manager with this delegate and adds and removes annotations on it.
 */
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using MapKit;
using LantaVo.iOS.Utilities.MapClustering;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantMap
{
	public class MerchantsMapDelegate : MKMapViewDelegate
    {
        /// <summary>
        /// Separate reuse identifiers keep cluster views and merchant views in separate pools,
        /// since only cluster views carry the count label.
        /// </summary>
        private const string ClusterAnnotationId = "REUSABLE_CLUSTER_ANNOTATION_ID";
        private const string SingleAnnotationId = "REUSABLE_SINGLE_ANNOTATION_ID";
        /// <summary>
        /// Tag used to find the count label again in a reused cluster view.
        /// </summary>
        private const int TagClusterLabel = 1;

        private readonly FBClusteringManager _mapFBClusterController;
        private readonly UIImage _clusterImage;
        private readonly UIImage _merchantImage;
        private readonly UIImage _merchantSelectedImage;

        public event AnnotationSelectedHandler AnnotationSelected;

        public MerchantsMapDelegate(FBClusteringManager mapFBClusterController)
        {
            _mapFBClusterController = mapFBClusterController;
            _clusterImage = UIImage.FromBundle("icon-storelocationactive");
            _merchantImage = UIImage.FromBundle("icon-storelocation");
            _merchantSelectedImage = UIImage.FromBundle("icon-storelocationactive");
        }

        public override void RegionChanged(MKMapView mapView, bool animated)
        {
            // Screen points per map point: a 375-point-wide map showing 750,000 map points gives
            // 0.0005, passed to the manager with the visible rect.
            var scale = mapView.Bounds.Size.Width / mapView.VisibleMapRect.Size.Width;
            List<IMKAnnotation> annotations = _mapFBClusterController.ClusteredAnnotationsWithinMapRect(mapView.VisibleMapRect, scale);
            _mapFBClusterController.DisplayAnnotations(annotations, mapView);
        }

        public override MKAnnotationView GetViewForAnnotation(MKMapView mapView, IMKAnnotation annotation)
        {
            if (annotation is FBAnnotationCluster cluster)
            {
                var view = (MKAnnotationView)mapView.DequeueReusableAnnotation(ClusterAnnotationId);
                UILabel clusterLabel = null;
                // A new view gets the label and its constraints once; a reused view already has
                // them, so only its annotation is swapped and the label is found by tag.
                if (view == null)
                {
                    view = new MKAnnotationView(annotation, ClusterAnnotationId) {Image = _clusterImage};
                    clusterLabel = new SubHeadLabel()
                    {
                        Tag = TagClusterLabel,
                        TextAlignment = UITextAlignment.Center,
                        TextColor = UIColor.White
                    };
                    view.AddSubview(clusterLabel);

                    view.CanShowCallout = false;
                    view.AddConstraints(
                        clusterLabel.WithSameCenterX(view),
                        clusterLabel.WithSameCenterY(view).Minus(4)
                    );
                }
                else
                {
                    view.Annotation = annotation;
                    clusterLabel = (UILabel)view.ViewWithTag(TagClusterLabel);
                }

                // Shows how many annotations the cluster holds.
                clusterLabel.Text = cluster.Annotations.Count.ToString();
                return view;
            }

            if (annotation is MerchantLocationAnnotation)
            {
                var view = (MKAnnotationView)mapView.DequeueReusableAnnotation(SingleAnnotationId);
                if (view == null)
                {
                    view = new MKAnnotationView(annotation, SingleAnnotationId) {CanShowCallout = false};
                }

                view.Annotation = annotation;
                // A reused view may still be selected, so the image follows its current state
                // instead of assuming it is unselected.
                view.Image = view.Selected ? _merchantSelectedImage : _merchantImage;
                
                return view;
            }

            // Any other annotation, such as the user's location, gets MapKit's default view.
            return null;
        }

        public override void DidSelectAnnotationView(MKMapView mapView, MKAnnotationView view)
		{
			if (view.Annotation is FBAnnotationCluster)
			{
				// Zooms in five times around the cluster: a 0.5-degree span becomes 0.1.
				var newSpan = new MKCoordinateSpan(mapView.Region.Span.LatitudeDelta / 5, mapView.Region.Span.LongitudeDelta / 5);
				var newRegion = new MKCoordinateRegion(view.Annotation.Coordinate, newSpan);
				mapView.SetRegion(newRegion, true);
			}
            else if (view.Annotation is MerchantLocationAnnotation annotation)
            {
                view.Image = _merchantSelectedImage;
                // Recenters on the merchant but keeps the span.
                var newRegion = new MKCoordinateRegion(view.Annotation.Coordinate, mapView.Region.Span);
                mapView.SetRegion(newRegion, true);
				AnnotationSelected?.Invoke(this, new AnnotationSelectedEventArgs(annotation));
			}
		}

        public override void DidDeselectAnnotationView(MKMapView mapView, MKAnnotationView view)
        {
            if (view.Annotation is MerchantLocationAnnotation)
            {
                // Restores the normal marker when the selection moves away.
                view.Image = _merchantImage;
            }
        }

		public delegate void AnnotationSelectedHandler(object sender, AnnotationSelectedEventArgs e);
	}
}
