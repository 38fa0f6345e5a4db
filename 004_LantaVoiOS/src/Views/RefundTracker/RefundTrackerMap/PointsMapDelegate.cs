/*
 * Serves as the map delegate: it redraws clustered pins and reacts when a pin is selected. On each
 * region change it asks the clustering manager for the annotations in the visible rect and
 * displays them. Cluster views show how many annotations the cluster holds, and single-point views
 * show an icon chosen by point type and selection state. Selecting a cluster zooms in on it;
 * selecting a point recentres the map, switches to the selected icon and raises
 * AnnotationSelected.
 */
using System;
using CoreLocation;
using MapKit;
using UIKit;

using Cirrious.FluentLayouts.Touch;

using LantaVo.Portable.Models.RefundTracker;
using LantaVo.iOS.Utilities.MapClustering;
using LantaVo.iOS.Views.Common.Controls.Labels;


namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerMap
{
	public class PointsMapDelegate : MKMapViewDelegate
	{
		private const string ClusterAnnotationId = "REUSABLE_CLUSTER_ANNOTATION_ID";
		private const string SingleAnnotationId = "REUSABLE_SINGLE_ANNOTATION_ID";
		/// <summary>
		/// Tag used to find the count label again inside a reused cluster view.
		/// </summary>
		private const int TagClusterLabel = 1;

		readonly FBClusteringManager _mapFBClusterController;

		readonly UIImage _clusterImage;
		readonly UIImage _customsImage;
		readonly UIImage _customsSelectedImage;
		readonly UIImage _refundPointImage;
		readonly UIImage _refundPointSelectedImage;

		public event AnnotationSelectedHandler AnnotationSelected;

		public PointsMapDelegate(FBClusteringManager mapFBClusterController)
		{
			_mapFBClusterController = mapFBClusterController;
			_clusterImage = UIImage.FromBundle("icon-storelocationactive");
			_refundPointImage = UIImage.FromBundle("icon-customslocation");
			_refundPointSelectedImage = UIImage.FromBundle("icon-customslocationactive");
			_customsImage = UIImage.FromBundle("icon-storelocation");
			_customsSelectedImage = UIImage.FromBundle("icon-storelocationactive");
		}

		public override void RegionChanged(MKMapView mapView, bool animated)
		{
			var widthOfScreen = (double)mapView.Bounds.Size.Width;
			// Screen points per map point; a view 375 points wide over a visible rect 75,000 map
			// points wide gives a scale of 0.005.
			var scale = widthOfScreen / mapView.VisibleMapRect.Size.Width;

			var annotations = _mapFBClusterController.ClusteredAnnotationsWithinMapRect(mapView.VisibleMapRect, scale);
			_mapFBClusterController.DisplayAnnotations(annotations, mapView);
		}

		public override MKAnnotationView GetViewForAnnotation(MKMapView mapView, IMKAnnotation annotation)
		{
			if (annotation is FBAnnotationCluster clusterAnnotation)
			{
				var annotationClusterView = mapView.DequeueReusableAnnotation(ClusterAnnotationId);
				UILabel clusterLabel = null;

				// A new view gets its label and constraints here; a reused view already has them,
				// so only its annotation is swapped and the label is looked up by tag.
				if (annotationClusterView == null)
				{
					annotationClusterView = new MKAnnotationView(annotation, ClusterAnnotationId)
					{
						Image = _clusterImage
					};

					clusterLabel = new SubHeadLabel
					{
						Tag = TagClusterLabel,
						TextAlignment = UITextAlignment.Center,
						TextColor = UIColor.White
					};

					annotationClusterView.AddSubview(clusterLabel);
					annotationClusterView.CanShowCallout = false;

					annotationClusterView.AddConstraints(
						clusterLabel.WithSameCenterX(annotationClusterView),
						clusterLabel.WithSameCenterY(annotationClusterView).Minus(4)
						);
				}
				else
				{
					annotationClusterView.Annotation = annotation;
					clusterLabel = (UILabel)annotationClusterView.ViewWithTag((nint)TagClusterLabel);
				}

				clusterLabel.Text = clusterAnnotation.Annotations.Count.ToString();
				return annotationClusterView;
			}
			else if (annotation is PointLocationAnnotation)
			{
				var customsView = mapView.DequeueReusableAnnotation(SingleAnnotationId);

				if (customsView == null)
				{
					customsView = new MKAnnotationView(annotation, SingleAnnotationId)
					{
						CanShowCallout = false
					};
				}

				// Set on every path so that a reused view refers to the annotation now being
				// drawn.
				customsView.Annotation = annotation;

				if (((PointLocationAnnotation)annotation).IsRefundPoint)
				{
					// Picks the image from the view's current Selected state, which matches the
					// images the select and deselect callbacks set.
					customsView.Image = customsView.Selected ? _refundPointSelectedImage : _refundPointImage;
				}
				else
				{
					customsView.Image = customsView.Selected ? _customsSelectedImage : _customsImage;
				}

				return customsView;

			}
			// Any other annotation, such as the user's location shown by the map, gets MapKit's
			// default view.
			return null;
		}

		public override void DidSelectAnnotationView(MKMapView mapView, MKAnnotationView view)
		{
			if (view.Annotation is FBAnnotationCluster)
			{
				// Zooms in fivefold on the cluster: a latitude span of 0.5 degrees becomes 0.1.
				var mapCameraSpan = new MKCoordinateSpan(mapView.Region.Span.LatitudeDelta / 5, mapView.Region.Span.LongitudeDelta / 5);
				var region = new MKCoordinateRegion(view.Annotation.Coordinate, mapCameraSpan);
				mapView.SetRegion(region, true);
			}
			else if (view.Annotation is PointLocationAnnotation point)
			{
				if (point.IsRefundPoint)
				{
					view.Image = _refundPointSelectedImage;
				}
				else
				{
					view.Image = _customsSelectedImage;
				}

				// Recentres on the point while keeping the current zoom span, then notifies
				// subscribers.
				var region = new MKCoordinateRegion(view.Annotation.Coordinate, mapView.Region.Span);
				mapView.SetRegion(region, true);

				AnnotationSelected?.Invoke(this, new AnnotationSelectedEventArgs(point));
			}
		}

		public override void DidDeselectAnnotationView(MKMapView mapView, MKAnnotationView view)
		{
			// Cluster views are left alone because their image does not change with selection.
			if (view.Annotation is PointLocationAnnotation point)
			{
				if (point.IsRefundPoint)
				{
					view.Image = _refundPointImage;
				}
				else
				{
					view.Image = _customsImage;
				}
			}
		}

		#region Event arguments

		public delegate void AnnotationSelectedHandler(object sender, AnnotationSelectedEventArgs e);

		#endregion
	}
}
