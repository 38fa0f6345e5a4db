// Stands in for Xamarin.iOS MapKit. No map is drawn: a map view keeps its region, camera, annotations and settings,
// asks its delegate for annotation views when the host looks at them, and reports region changes and selections to
// its delegate. Map points use the spherical Mercator projection over a square world of 2^28 points.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using CoreLocation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace MapKit
{
    public enum MKMapType : ulong { Standard, Satellite, Hybrid, SatelliteFlyover, HybridFlyover, MutedStandard }

    public enum MKUserTrackingMode : long { None, Follow, FollowWithHeading }

    public struct MKCoordinateSpan
    {
        public double LatitudeDelta;
        public double LongitudeDelta;

        public MKCoordinateSpan(double latitudeDelta, double longitudeDelta)
        {
            LatitudeDelta = latitudeDelta;
            LongitudeDelta = longitudeDelta;
        }
    }

    public struct MKCoordinateRegion
    {
        public CLLocationCoordinate2D Center;
        public MKCoordinateSpan Span;

        public MKCoordinateRegion(CLLocationCoordinate2D center, MKCoordinateSpan span)
        {
            Center = center;
            Span = span;
        }

        public static MKCoordinateRegion FromDistance(CLLocationCoordinate2D center, double latitudinalMeters, double longitudinalMeters)
            => new MKCoordinateRegion(center, new MKCoordinateSpan(latitudinalMeters / 111000,
                longitudinalMeters / (111000 * Math.Max(0.01, Math.Cos(center.Latitude * Math.PI / 180)))));
    }

    public struct MKMapPoint
    {
        public double X;
        public double Y;

        public MKMapPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static MKMapPoint FromCoordinate(CLLocationCoordinate2D coordinate)
        {
            var world = MKMapSize.World.Width;
            var x = (coordinate.Longitude + 180) / 360 * world;
            var sin = Math.Sin(coordinate.Latitude * Math.PI / 180);
            var y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * world;
            return new MKMapPoint(x, y);
        }

        public static CLLocationCoordinate2D ToCoordinate(MKMapPoint point)
        {
            var world = MKMapSize.World.Width;
            var longitude = point.X / world * 360 - 180;
            var n = Math.PI - 2 * Math.PI * point.Y / world;
            var latitude = 180 / Math.PI * Math.Atan(Math.Sinh(n));
            return new CLLocationCoordinate2D(latitude, longitude);
        }
    }

    public struct MKMapSize
    {
        public static readonly MKMapSize World = new MKMapSize(268435456, 268435456);

        public double Width;
        public double Height;

        public MKMapSize(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }

    public struct MKMapRect
    {
        public MKMapPoint Origin;
        public MKMapSize Size;

        public MKMapRect(double x, double y, double width, double height)
        {
            Origin = new MKMapPoint(x, y);
            Size = new MKMapSize(width, height);
        }

        public double Width => Size.Width;
        public double Height => Size.Height;
    }

    public interface IMKAnnotation : INativeObject
    {
        CLLocationCoordinate2D Coordinate { get; }
    }

    public abstract partial class MKAnnotation : NSObject, IMKAnnotation
    {
        protected MKAnnotation() { }

        public abstract CLLocationCoordinate2D Coordinate { get; }
        public virtual string Title => null;
        public virtual string Subtitle => null;
        public virtual void SetCoordinate(CLLocationCoordinate2D value) { }
    }

    public partial class MKUserLocation : NSObject, IMKAnnotation
    {
        public CLLocation Location { get; set; }
        public CLLocationCoordinate2D Coordinate => Location?.Coordinate ?? default;
    }

    public partial class MKMapCamera : NSObject
    {
        public CLLocationCoordinate2D CenterCoordinate { get; set; }
        public double Altitude { get; set; }
        public double Heading { get; set; }
        public nfloat Pitch { get; set; }
    }

    public partial class MKAnnotationView : UIView
    {
        public MKAnnotationView(IMKAnnotation annotation, string reuseIdentifier)
        {
            Annotation = annotation;
            ReuseIdentifier = reuseIdentifier;
        }

        protected internal MKAnnotationView(NativeHandle handle) : base(handle) { }

        public virtual IMKAnnotation Annotation { get; set; }
        public virtual string ReuseIdentifier { get; }
        public virtual UIImage Image { get; set; }
        public virtual bool CanShowCallout { get; set; }
        public virtual bool Selected { get; set; }
        public virtual CGPoint CenterOffset { get; set; }
    }

    public partial class MKMapViewDelegate : NSObject
    {
        public MKMapViewDelegate() { }

        public virtual MKAnnotationView GetViewForAnnotation(MKMapView mapView, IMKAnnotation annotation) => null;
        public virtual void DidSelectAnnotationView(MKMapView mapView, MKAnnotationView view) { }
        public virtual void DidDeselectAnnotationView(MKMapView mapView, MKAnnotationView view) { }
        public virtual void RegionWillChange(MKMapView mapView, bool animated) { }
        public virtual void RegionChanged(MKMapView mapView, bool animated) { }
    }

    public partial class MKMapView : UIView
    {
        readonly List<IMKAnnotation> _annotations = new List<IMKAnnotation>();
        readonly Dictionary<IMKAnnotation, MKAnnotationView> _views = new Dictionary<IMKAnnotation, MKAnnotationView>();
        readonly List<IMKAnnotation> _selected = new List<IMKAnnotation>();
        MKCoordinateRegion _region = new MKCoordinateRegion(new CLLocationCoordinate2D(0, 0), new MKCoordinateSpan(180, 360));

        public MKMapView() { }
        public MKMapView(CGRect frame) : base(frame) { }
        protected internal MKMapView(NativeHandle handle) : base(handle) { }

        public virtual MKMapType MapType { get; set; }
        public virtual bool ShowsUserLocation { get; set; }
        public virtual MKUserTrackingMode UserTrackingMode { get; set; }
        public virtual bool ZoomEnabled { get; set; } = true;
        public virtual bool ScrollEnabled { get; set; } = true;
        public virtual MKUserLocation UserLocation { get; } = new MKUserLocation();
        public virtual MKMapCamera Camera { get; set; } = new MKMapCamera();
        public virtual NSObject WeakDelegate { get; set; }
        public virtual MKMapViewDelegate Delegate { get => WeakDelegate as MKMapViewDelegate; set => WeakDelegate = value; }
        public virtual IMKAnnotation[] Annotations => _annotations.ToArray();
        public virtual IMKAnnotation[] SelectedAnnotations => _selected.ToArray();

        public virtual MKCoordinateRegion Region
        {
            get => _region;
            set => SetRegion(value, false);
        }

        public virtual CLLocationCoordinate2D CenterCoordinate
        {
            get => _region.Center;
            set => SetRegion(new MKCoordinateRegion(value, _region.Span), false);
        }

        public virtual MKMapRect VisibleMapRect
        {
            get
            {
                var topLeft = MKMapPoint.FromCoordinate(new CLLocationCoordinate2D(
                    Math.Min(85, _region.Center.Latitude + _region.Span.LatitudeDelta / 2), _region.Center.Longitude - _region.Span.LongitudeDelta / 2));
                var bottomRight = MKMapPoint.FromCoordinate(new CLLocationCoordinate2D(
                    Math.Max(-85, _region.Center.Latitude - _region.Span.LatitudeDelta / 2), _region.Center.Longitude + _region.Span.LongitudeDelta / 2));
                return new MKMapRect(topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
            }
        }

        public virtual void SetRegion(MKCoordinateRegion region, bool animated)
        {
            Delegate?.RegionWillChange(this, animated);
            // The region is stored exactly as given, whereas MapKit may adjust a new region to fit
            // the map's visible area, so reading Region back after setting it can differ there but
            // not here.
            _region = region;
            Camera.CenterCoordinate = region.Center;
            Camera.Altitude = region.Span.LatitudeDelta * 111000 * 2;
            Delegate?.RegionChanged(this, animated);
        }

        public virtual void SetCenterCoordinate(CLLocationCoordinate2D coordinate, bool animated)
            => SetRegion(new MKCoordinateRegion(coordinate, _region.Span), animated);

        public virtual void AddAnnotation(IMKAnnotation annotation)
        {
            if (annotation != null && !_annotations.Contains(annotation))
                _annotations.Add(annotation);
        }

        public virtual void AddAnnotations(params IMKAnnotation[] annotations)
        {
            foreach (var annotation in annotations)
                AddAnnotation(annotation);
        }

        public virtual void RemoveAnnotation(IMKAnnotation annotation)
        {
            _annotations.Remove(annotation);
            _views.Remove(annotation);
            _selected.Remove(annotation);
        }

        public virtual void RemoveAnnotations(params IMKAnnotation[] annotations)
        {
            foreach (var annotation in annotations)
                RemoveAnnotation(annotation);
        }

        // Shows the annotations: the region becomes the smallest one that holds them all.
        public virtual void ShowAnnotations(IMKAnnotation[] annotations, bool animated)
        {
            AddAnnotations(annotations);
            if (annotations.Length == 0)
                return;
            var minLat = annotations.Min(a => a.Coordinate.Latitude);
            var maxLat = annotations.Max(a => a.Coordinate.Latitude);
            var minLon = annotations.Min(a => a.Coordinate.Longitude);
            var maxLon = annotations.Max(a => a.Coordinate.Longitude);
            SetRegion(new MKCoordinateRegion(new CLLocationCoordinate2D((minLat + maxLat) / 2, (minLon + maxLon) / 2),
                new MKCoordinateSpan(Math.Max(0.01, maxLat - minLat), Math.Max(0.01, maxLon - minLon))), animated);
        }

        /// <summary>
        /// This always gives null, so a delegate that dequeues before creating always makes a new
        /// view; MapKit returns a queued view with that identifier when one is free.
        /// </summary>
        public virtual MKAnnotationView DequeueReusableAnnotation(string withViewIdentifier) => null;

        // The view the delegate gives for the annotation, made once.
        public virtual MKAnnotationView ViewForAnnotation(IMKAnnotation annotation)
        {
            if (annotation == null || !_annotations.Contains(annotation))
                return null;
            // Unlike MapKit, which gives nil for an annotation whose view the map has not yet
            // made, this stub makes the view on the first request. It asks the delegate for it, or
            // makes a plain view when there is no delegate or the delegate gives null.
            if (!_views.TryGetValue(annotation, out var view))
            {
                view = Delegate?.GetViewForAnnotation(this, annotation) ?? new MKAnnotationView(annotation, null);
                view.Annotation ??= annotation;
                _views[annotation] = view;
            }
            return view;
        }

        public virtual void SelectAnnotation(IMKAnnotation annotation, bool animated)
        {
            foreach (var other in _selected.ToArray())
                DeselectAnnotation(other, animated);
            var view = ViewForAnnotation(annotation);
            if (view == null)
                return;
            _selected.Add(annotation);
            view.Selected = true;
            Delegate?.DidSelectAnnotationView(this, view);
        }

        public virtual void DeselectAnnotation(IMKAnnotation annotation, bool animated)
        {
            if (!_selected.Remove(annotation))
                return;
            var view = ViewForAnnotation(annotation);
            view.Selected = false;
            Delegate?.DidDeselectAnnotationView(this, view);
        }
    }
}
