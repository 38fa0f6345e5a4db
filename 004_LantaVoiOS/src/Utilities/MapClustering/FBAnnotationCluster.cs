/*
 * A map annotation whose position is fixed at construction and which carries a list of other
 * annotations; the list is null until assigned.
 */
using CoreLocation;
using MapKit;
using System.Collections.Generic;

namespace LantaVo.iOS.Utilities.MapClustering
{
	public class FBAnnotationCluster : MKAnnotation
	{
		CLLocationCoordinate2D _coordinate;
		public List<IMKAnnotation> Annotations;

		public FBAnnotationCluster(CLLocationCoordinate2D coordinate)
		{
			_coordinate = coordinate;
		}

		public override CLLocationCoordinate2D Coordinate => _coordinate;
	}
}
