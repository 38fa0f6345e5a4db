// Stand-in for Google Maps (Xamarin.GooglePlayServices.Maps), the maps clustering utility
// (Xamarin.GooglePlayServices.Maps.Utils: Com.Google.Maps.Android.Clustering) and the Baidu map SDK (Com.Baidu.Mapapi).
// A map keeps its markers, overlays and camera in memory; nothing is drawn and no tiles are fetched. A map view hands
// its map to the ready or loaded callback as soon as it is asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Gms.Maps.Model
{
    [Register("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    [Register("com/google/android/gms/maps/model/LatLngBounds", DoNotGenerateAcw = true)]
    public sealed class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }

        /// <summary>
        /// This takes a plain average of the corners, while Google's getCenter adds 360° to
        /// longitude when the bounds cross the antimeridian, so the two differ there.
        /// </summary>
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        [Register("com/google/android/gms/maps/model/LatLngBounds$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            double south = double.MaxValue, west = double.MaxValue, north = double.MinValue, east = double.MinValue;

            /// <summary>
            /// Longitude is widened by plain min and max here, while Google's builder widens toward
            /// whichever side gives the shorter span across 180°.
            /// </summary>
            public Builder Include(LatLng point)
            {
                south = Math.Min(south, point.Latitude);
                north = Math.Max(north, point.Latitude);
                west = Math.Min(west, point.Longitude);
                east = Math.Max(east, point.Longitude);
                return this;
            }

            public LatLngBounds Build()
            {
                // With no Include call the start values leave south above north; Google throws
                // IllegalStateException, this stub the base Java.Lang.Exception.
                if (south > north)
                    throw new Java.Lang.Exception("no included points");
                return new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
            }
        }
    }

    [Register("com/google/android/gms/maps/model/CameraPosition", DoNotGenerateAcw = true)]
    public sealed class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing)
        {
            Target = target;
            Zoom = zoom;
            Tilt = tilt;
            Bearing = bearing;
        }

        public LatLng Target { get; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }
    }

    [Register("com/google/android/gms/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        public BitmapDescriptor(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(resourceId);
    }

    [Register("com/google/android/gms/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        /// <summary>
        /// No setter exists here, so Snippet stays null, whereas Google's MarkerOptions offers
        /// SetSnippet.
        /// </summary>
        public string Snippet { get; private set; }
        public BitmapDescriptor Icon { get; private set; }

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor iconDescriptor)
        {
            Icon = iconDescriptor;
            return this;
        }
    }

    [Register("com/google/android/gms/maps/model/Marker", DoNotGenerateAcw = true)]
    public sealed class Marker : Java.Lang.Object
    {
        public Marker(MarkerOptions options)
        {
            Options = options;
        }

        public MarkerOptions Options { get; }
        public LatLng Position => Options.Position;
        public string Title => Options.Title;

        /// <summary>
        /// Does nothing, so the marker stays in GoogleMap.Markers, while Google's Remove takes it
        /// off the map.
        /// </summary>
        public void Remove() { }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    [Register("com/google/android/gms/maps/CameraUpdate", DoNotGenerateAcw = true)]
    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply)
        {
            Apply = apply;
        }

        internal Func<CameraPosition, CameraPosition> Apply { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(_ => cameraPosition);

        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate(c => new CameraPosition(latLng, c.Zoom, c.Tilt, c.Bearing));

        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(c => new CameraPosition(latLng, zoom, c.Tilt, c.Bearing));

        /// <summary>
        /// Padding is ignored and zoom is kept, so only the centre moves; Google's version zooms so
        /// the bounds fit.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) =>
            new CameraUpdate(c => new CameraPosition(bounds.Center, c.Zoom, c.Tilt, c.Bearing));

    }

    [Register("com/google/android/gms/maps/UiSettings", DoNotGenerateAcw = true)]
    public sealed class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;
        public bool MapToolbarEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool ScrollGesturesEnabled { get; set; } = true;
    }

    [Register("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
    public sealed class GoogleMap : Java.Lang.Object
    {
        public IList<Marker> Markers { get; } = new List<Marker>();
        public UiSettings UiSettings { get; } = new UiSettings();
        public bool MyLocationEnabled { get; set; }
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2, 0, 0);
        public IOnCameraIdleListener CameraIdleListener { get; private set; }
        public IOnMarkerClickListener MarkerClickListener { get; private set; }
        public IOnInfoWindowClickListener InfoWindowClickListener { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        public void Clear() => Markers.Clear();

        public void MoveCamera(CameraUpdate update)
        {
            // The new position is set at once and the idle listener runs on this thread before
            // return, where Google fires idle later once movement ends.
            CameraPosition = update.Apply(CameraPosition);
            CameraIdleListener?.OnCameraIdle();
        }

        /// <summary>
        /// There is no animation or cancel callback here; it is the same as MoveCamera.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);

        public void SetOnCameraIdleListener(IOnCameraIdleListener listener) => CameraIdleListener = listener;

        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => MarkerClickListener = listener;

        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) => InfoWindowClickListener = listener;

        [Register("com/google/android/gms/maps/GoogleMap$OnCameraIdleListener", "", "")]
        public interface IOnCameraIdleListener : IJavaObject
        {
            void OnCameraIdle();
        }

        [Register("com/google/android/gms/maps/GoogleMap$OnMarkerClickListener", "", "")]
        public interface IOnMarkerClickListener : IJavaObject
        {
            bool OnMarkerClick(Marker marker);
        }

        [Register("com/google/android/gms/maps/GoogleMap$OnInfoWindowClickListener", "", "")]
        public interface IOnInfoWindowClickListener : IJavaObject
        {
            void OnInfoWindowClick(Marker marker);
        }
    }

    [Register("com/google/android/gms/maps/OnMapReadyCallback", "", "")]
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    [Register("com/google/android/gms/maps/MapView", DoNotGenerateAcw = true)]
    public class MapView : FrameLayout
    {
        readonly GoogleMap map = new GoogleMap();

        public MapView(Context context) : base(context) { }

        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// The callback runs at once on the caller's thread, before GetMapAsync returns; Google
        /// delivers it later on the main thread.
        /// </summary>
        public void GetMapAsync(IOnMapReadyCallback callback) => callback.OnMapReady(map);

        /// <summary>
        /// Lifecycle calls are empty here; Google's MapView needs them forwarded to work.
        /// </summary>
        public void OnCreate(Bundle savedInstanceState) { }
        public void OnStart() { }
        public void OnResume() { }
        public void OnPause() { }
        public void OnStop() { }
        public void OnDestroy() { }
        public void OnLowMemory() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }

    [Register("com/google/android/gms/maps/MapFragment", DoNotGenerateAcw = true)]
    public class MapFragment : Android.App.Fragment
    {
        readonly GoogleMap map = new GoogleMap();

        public void GetMapAsync(IOnMapReadyCallback callback) => callback.OnMapReady(map);
    }
}

namespace Com.Google.Maps.Android.Clustering
{
    using global::Android.Gms.Maps;
    using global::Android.Gms.Maps.Model;

    [Register("com/google/maps/android/clustering/ClusterItem", "", "")]
    public interface IClusterItem : IJavaObject
    {
        LatLng Position { get; }
        string Title { get; }
        string Snippet { get; }
    }

    [Register("com/google/maps/android/clustering/Cluster", "", "")]
    public interface ICluster : IJavaObject
    {
        LatLng Position { get; }
        ICollection Items { get; }
        int Size { get; }
    }

    /// <summary>Keeps the items added; the whole set forms one cluster around its centre.</summary>
    [Register("com/google/maps/android/clustering/ClusterManager", DoNotGenerateAcw = true)]
    public class ClusterManager : Java.Lang.Object, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnInfoWindowClickListener
    {
        readonly List<IClusterItem> items = new List<IClusterItem>();

        public ClusterManager(Context context, GoogleMap map)
        {
            Map = map;
        }

        public GoogleMap Map { get; }
        public IList<IClusterItem> Items => items;
        public View.DefaultClusterRenderer Renderer { get; set; }
        public IOnClusterClickListener ClusterClickListener { get; private set; }
        public IOnClusterItemClickListener ClusterItemClickListener { get; private set; }

        public void AddItems(ICollection collection)
        {
            foreach (var item in collection)
                if (item is IClusterItem clusterItem)
                    items.Add(clusterItem);
        }

        /// <summary>
        /// Empty: no clusters are computed and no markers are drawn, so the renderer and the
        /// cluster click listener are never used.
        /// </summary>
        public void Cluster() { }

        public void SetOnClusterClickListener(IOnClusterClickListener listener) => ClusterClickListener = listener;

        public void SetOnClusterItemClickListener(IOnClusterItemClickListener listener) => ClusterItemClickListener = listener;

        public void OnCameraIdle() => Cluster();

        /// <summary>A tap on the marker of an item hands that item to the item listener.</summary>
        public bool OnMarkerClick(Marker marker)
        {
            // This matches by title and exact position, so two items sharing both resolve to the
            // first; the real manager keeps a map from marker to item.
            foreach (var item in items)
                if (item.Title == marker.Title && item.Position.Latitude == marker.Position?.Latitude && item.Position.Longitude == marker.Position?.Longitude)
                    return ClusterItemClickListener?.OnClusterItemClick((Java.Lang.Object) item) ?? false;
            return false;
        }

        public void OnInfoWindowClick(Marker marker) { }

        [Register("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener", "", "")]
        public interface IOnClusterClickListener : IJavaObject
        {
            bool OnClusterClick(ICluster cluster);
        }

        [Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener", "", "")]
        public interface IOnClusterItemClickListener : IJavaObject
        {
            bool OnClusterItemClick(Java.Lang.Object item);
        }
    }
}

namespace Com.Google.Maps.Android.Clustering.View
{
    using global::Android.Gms.Maps;
    using global::Android.Gms.Maps.Model;

    [Register("com/google/maps/android/clustering/view/DefaultClusterRenderer", DoNotGenerateAcw = true)]
    public class DefaultClusterRenderer : Java.Lang.Object
    {
        public DefaultClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager)
        {
            Map = map;
            ClusterManager = clusterManager;
        }

        protected DefaultClusterRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public GoogleMap Map { get; }
        public ClusterManager ClusterManager { get; }

        protected virtual bool ShouldRenderAsCluster(ICluster cluster) => cluster.Size > 4;

        /// <summary>
        /// Never called here, since Cluster renders nothing.
        /// </summary>
        protected virtual void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions) { }
    }
}

namespace Com.Baidu.Mapapi
{
    public static class SDKInitializer
    {
        public static bool IsInitialized { get; private set; }

        public static void Initialize(Context context) => IsInitialized = true;
    }
}

namespace Com.Baidu.Mapapi.Model
{
    [Register("com/baidu/mapapi/model/LatLng", DoNotGenerateAcw = true)]
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    [Register("com/baidu/mapapi/model/LatLngBounds", DoNotGenerateAcw = true)]
    public sealed class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }

        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        [Register("com/baidu/mapapi/model/LatLngBounds$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            double south = double.MaxValue, west = double.MaxValue, north = double.MinValue, east = double.MinValue;

            public Builder Include(LatLng point)
            {
                south = Math.Min(south, point.Latitude);
                north = Math.Max(north, point.Latitude);
                west = Math.Min(west, point.Longitude);
                east = Math.Max(east, point.Longitude);
                return this;
            }

            public LatLngBounds Build() => new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
        }
    }
}

namespace Com.Baidu.Mapapi.Map
{
    using Com.Baidu.Mapapi.Model;

    [Register("com/baidu/mapapi/map/BitmapDescriptor", DoNotGenerateAcw = true)]
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        public BitmapDescriptor(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(resourceId);
    }

    [Register("com/baidu/mapapi/map/OverlayOptions", DoNotGenerateAcw = true)]
    public abstract class OverlayOptions : Java.Lang.Object
    {
    }

    [Register("com/baidu/mapapi/map/MarkerOptions", DoNotGenerateAcw = true)]
    public sealed class MarkerOptions : OverlayOptions
    {
        public LatLng Position { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public string Title { get; private set; }
        public MarkerAnimateType AnimateType { get; private set; }

        public MarkerOptions InvokePosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions InvokeIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }

        public MarkerOptions InvokeTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions InvokeAnimateType(MarkerAnimateType type)
        {
            AnimateType = type;
            return this;
        }

        [Register("com/baidu/mapapi/map/MarkerOptions$MarkerAnimateType", DoNotGenerateAcw = true)]
        public sealed class MarkerAnimateType : Java.Lang.Enum
        {
            /// <summary>
            /// No Java enum backs these values: the handle is zero.
            /// </summary>
            MarkerAnimateType(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                Name = name;
            }

            public string Name { get; }

            public static MarkerAnimateType None { get; } = new MarkerAnimateType("none");
            public static MarkerAnimateType Grow { get; } = new MarkerAnimateType("grow");
        }
    }

    [Register("com/baidu/mapapi/map/MapStatus", DoNotGenerateAcw = true)]
    public sealed class MapStatus : Java.Lang.Object
    {
        public MapStatus(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public LatLng Target { get; }
        public float Zoom { get; }
    }

    [Register("com/baidu/mapapi/map/MapStatusUpdate", DoNotGenerateAcw = true)]
    public sealed class MapStatusUpdate : Java.Lang.Object
    {
        internal MapStatusUpdate(Func<MapStatus, MapStatus> apply)
        {
            Apply = apply;
        }

        internal Func<MapStatus, MapStatus> Apply { get; }
    }

    public static class MapStatusUpdateFactory
    {
        public static MapStatusUpdate NewLatLng(LatLng latLng) => new MapStatusUpdate(s => new MapStatus(latLng, s.Zoom));

        public static MapStatusUpdate NewLatLngZoom(LatLng latLng, float zoom) => new MapStatusUpdate(_ => new MapStatus(latLng, zoom));

        /// <summary>
        /// Only the centre moves and zoom is kept; Baidu's version changes zoom to fit the bounds.
        /// </summary>
        public static MapStatusUpdate NewLatLngBounds(LatLngBounds bounds) => new MapStatusUpdate(s => new MapStatus(bounds.Center, s.Zoom));

    }

    [Register("com/baidu/mapapi/map/UiSettings", DoNotGenerateAcw = true)]
    public sealed class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;
        public bool ScrollGesturesEnabled { get; set; } = true;
    }

    [Register("com/baidu/mapapi/map/BaiduMap", DoNotGenerateAcw = true)]
    public sealed class BaiduMap : Java.Lang.Object
    {
        public IList<OverlayOptions> Overlays { get; } = new List<OverlayOptions>();
        public UiSettings UiSettings { get; } = new UiSettings();
        public MapStatus MapStatus { get; private set; } = new MapStatus(new LatLng(0, 0), 4);

        /// <summary>
        /// Returns the options object itself; Baidu's SDK returns a new Overlay such as a Marker.
        /// </summary>
        public Java.Lang.Object AddOverlay(OverlayOptions options)
        {
            Overlays.Add(options);
            return options;
        }

        public void Clear() => Overlays.Clear();

        /// <summary>
        /// The update is applied at once; AnimateMapStatus does the same with no animation.
        /// </summary>
        public void SetMapStatus(MapStatusUpdate update) => MapStatus = update.Apply(MapStatus);

        public void AnimateMapStatus(MapStatusUpdate update) => SetMapStatus(update);

        /// <summary>
        /// The callback runs immediately when set, not later when the map has loaded, and is not
        /// kept.
        /// </summary>
        public void SetOnMapLoadedCallback(IOnMapLoadedCallback callback) => callback?.OnMapLoaded();

        [Register("com/baidu/mapapi/map/BaiduMap$OnMapLoadedCallback", "", "")]
        public interface IOnMapLoadedCallback : IJavaObject
        {
            void OnMapLoaded();
        }
    }

    [Register("com/baidu/mapapi/map/MapView", DoNotGenerateAcw = true)]
    public class MapView : FrameLayout
    {
        public MapView(Context context) : base(context) { }

        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public BaiduMap Map { get; } = new BaiduMap();

        public void OnCreate(Context context, Bundle savedInstanceState) { }
        public void OnResume() { }
        public void OnPause() { }
        public void OnDestroy() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }
}
