using System;
using System.Collections.Generic;
using System.Linq;
using CoreLocation;
using MapKit;

namespace LantaVo.iOS.Utilities.MapClustering
{
    /// <summary>
    /// Groups map annotations that lie close together on screen into one FBAnnotationCluster pin.
    /// The map is cut into square cells of a fixed on-screen size; the annotations of a cell with
    /// more than one become a cluster at their mean coordinate, a lone annotation stays itself.
    /// </summary>
    public class FBClusteringManager
    {
        /// <summary>
        /// Side of a clustering cell in screen points.
        /// </summary>
        public const double CellSizeInPoints = 64;

        private readonly List<IMKAnnotation> _annotations = new List<IMKAnnotation>();
        private readonly object _lock = new object();

        /// <summary>
        /// The annotations are copied, so the caller may go on changing its own list.
        /// </summary>
        public FBClusteringManager(List<IMKAnnotation> annotations)
        {
            AddAnnotations(annotations);
        }

        public void AddAnnotations(List<IMKAnnotation> annotations)
        {
            lock (_lock)
            {
                _annotations.AddRange(annotations);
            }
        }

        public void RemoveAnnotations(List<IMKAnnotation> annotations)
        {
            lock (_lock)
            {
                foreach (var annotation in annotations)
                {
                    _annotations.Remove(annotation);
                }
            }
        }

        /// <summary>
        /// The annotations inside the rect, clustered for the zoom scale, which is screen points
        /// per map point.
        /// </summary>
        public List<IMKAnnotation> ClusteredAnnotationsWithinMapRect(MKMapRect rect, double zoomScale)
        {
            var cellSize = CellSizeInPoints / zoomScale;
            var cells = new Dictionary<(long, long), List<IMKAnnotation>>();

            lock (_lock)
            {
                foreach (var annotation in _annotations)
                {
                    var point = MKMapPoint.FromCoordinate(annotation.Coordinate);

                    if (point.X < rect.Origin.X || point.X > rect.Origin.X + rect.Size.Width
                        || point.Y < rect.Origin.Y || point.Y > rect.Origin.Y + rect.Size.Height)
                    {
                        continue;
                    }

                    var cell = ((long)Math.Floor(point.X / cellSize), (long)Math.Floor(point.Y / cellSize));

                    if (!cells.TryGetValue(cell, out var members))
                    {
                        members = new List<IMKAnnotation>();
                        cells.Add(cell, members);
                    }

                    members.Add(annotation);
                }
            }

            var result = new List<IMKAnnotation>();

            foreach (var members in cells.Values)
            {
                if (members.Count == 1)
                {
                    result.Add(members[0]);
                    continue;
                }

                var coordinate = new CLLocationCoordinate2D(
                    members.Average(a => a.Coordinate.Latitude),
                    members.Average(a => a.Coordinate.Longitude));

                result.Add(new FBAnnotationCluster(coordinate) { Annotations = members });
            }

            return result;
        }

        /// <summary>
        /// Makes the map show these annotations: the ones it shows and that are not among them are
        /// removed, the missing ones added. The user's location pin stays.
        /// </summary>
        public void DisplayAnnotations(List<IMKAnnotation> annotations, MKMapView mapView)
        {
            var shown = mapView.Annotations.Where(a => !(a is MKUserLocation)).ToList();

            var toRemove = shown.Where(a => !annotations.Contains(a)).ToArray();
            var toAdd = annotations.Where(a => !shown.Contains(a)).ToArray();

            if (toRemove.Length > 0)
            {
                mapView.RemoveAnnotations(toRemove);
            }

            if (toAdd.Length > 0)
            {
                mapView.AddAnnotations(toAdd);
            }
        }
    }
}
