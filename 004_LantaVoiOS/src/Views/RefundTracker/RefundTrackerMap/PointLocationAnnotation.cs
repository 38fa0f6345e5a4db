/*
 * Wraps a refund or customs point as a map annotation. The title is the airport location when one
 * is present, otherwise the location name, and the subtitle joins the address parts with commas.
 * SetCoordinate lets the position be replaced after construction.
 */
using CoreLocation;
using Foundation;
using MapKit;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerMap
{
	public class PointLocationAnnotation : MKAnnotation
	{
		public CustomsAndRefundPointBase Point { get; private set; }
		private CLLocationCoordinate2D _coord;

		public override CLLocationCoordinate2D Coordinate => _coord;
		public override string Title => string.IsNullOrEmpty(Point.AirportLocation) ? Point.LocationName : Point.AirportLocation;
		public override string Subtitle => string.Join(", ", Point.Address);
		public bool IsRefundPoint => Point is RefundPoint;

		public PointLocationAnnotation(CustomsAndRefundPointBase point)
		{
			Point = point;
			// A latitude or longitude that converts to no value becomes 0.
			_coord = new CLLocationCoordinate2D(point.Latitude.ConvertToDoubleFromString().GetValueOrDefault(), point.Longitude.ConvertToDoubleFromString().GetValueOrDefault());
		}

		public override void SetCoordinate(CLLocationCoordinate2D value)
		{
			_coord = value;
		}
	}
}
