/*
 * Shows customs and refund points both as clustered markers on a Google map and as a horizontal,
 * snapping card list, and keeps the two in step. Tapping a marker scrolls the list to its card.
 * When a card snaps into place, the map zooms to that point. Tapping a cluster zooms to its
 * members. The selected point in `_snappedItem` feeds the "get me there" button and the details
 * screen. Going to details saves the camera position in `_lastKnownCameraPosition`, so that on
 * return the map view is restored instead of re-zoomed, and the list is left as it was.
 */
using System;
using System.Collections;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;
using CommonServiceLocator;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils.Map;
using LantaVo.Portable.Common;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.RefundTracker
{
    public class RefundTrackerPointMapFragment : FragmentBase, IOnMapReadyCallback
    {
        private MapFragment _mapFragment;
        private LayoutInflater _inflater;
        /// <summary>
        /// The point currently selected, either by a snapped card or a tapped card; null until one
        /// is chosen, in which case "get me there" does nothing.
        /// </summary>
        private CustomsAndRefundPointBase _snappedItem;
        private GoogleMap _map;
        private RefundTrackerPointListPresentationViewModel _viewModel;
        private CustomLinearLayoutManager _listLayoutManager;
        private CustomsAndRefundPointsAdapter _pointAdapter;
        private ClusterManager _clusterManager;
        private ClusterClickListener _clusterClickListener;
        private ClusterItemClickListener _clusterItemClickListener;
        private int _boundingBoxPadding;
        private CustomsAndRefundPointClusterRenderer _clusterRenderer;
        private CustomLinearSmoothScroller _customLinearSmoothScroller;
        private CustomLinearSnapHelper _snapHelper;
        /// <summary>
        /// Non-null only between a card tap and the next map setup; while it is set, `RenderList`
        /// skips rebuilding the list, and `AddClustersToMap` restores this camera instead of
        /// zooming to all points.
        /// </summary>
        private CameraPosition _lastKnownCameraPosition;
        private IGeoLocationService _geolocationService;

        #region UI Controls

        private MapView _mapViewPoints;
        private MapView MapViewPoints => _mapViewPoints ?? (_mapViewPoints = _rootView?.FindViewById<MapView>(Resource.Id.mapViewPoints));

        private RecyclerView _recyclerViewPoints;
        private RecyclerView RecyclerViewPoints => _recyclerViewPoints ?? (_recyclerViewPoints = _rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewPoints));

        private FloatingActionButton _buttonGetMeThere;
        private FloatingActionButton ButtonGetMeThere => _buttonGetMeThere ?? (_buttonGetMeThere = _rootView.FindViewById<FloatingActionButton>(Resource.Id.buttonGetMeThere));
        #endregion

        public RefundTrackerPointMapFragment()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The view model and root view are created once and reused when the view is recreated, but
        /// the MapView is re-created and re-requests its map each time; `OnMapReady` is the
        /// asynchronous continuation.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _inflater = inflater;

            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPointListPresentationViewModel>();
                _geolocationService = ServiceLocator.Current.GetInstance<IGeoLocationService>();
            }

            if (_rootView == null)
                _rootView = inflater.Inflate(Resource.Layout.fragment_refund_tracker_point_list, container, false);

            MapViewPoints?.OnCreate(savedInstanceState); MapViewPoints?.GetMapAsync(this);

            // Padding in pixels kept between the outermost markers and the map edge when zooming
            // to several points.
            _boundingBoxPadding = Resources.GetDimensionPixelSize(Resource.Dimension.marker_zoom_box_ui_padding);

            return _rootView;
        }

        /// <summary>
        /// Needs `CreateMapHelpers` to have run first, because both listener fields are only
        /// created there; `OnResume` keeps that order.
        /// </summary>
        protected override void RegisterEvents()
        {
            ButtonGetMeThere.Click += ButtonGetMeThereOnClick;
            _clusterClickListener.OnClusterClicked += OnClusterClicked;
            _clusterItemClickListener.OnClusterItemClicked += OnClusterItemClicked;
        }

        protected override void UnregisterEvents()
        {
            ButtonGetMeThere.Click -= ButtonGetMeThereOnClick;
            _clusterClickListener.OnClusterClicked -= OnClusterClicked;
            _clusterItemClickListener.OnClusterItemClicked -= OnClusterItemClicked;
        }

        private void ButtonGetMeThereOnClick(object sender, EventArgs eventArgs)
        {
            if (_snappedItem != null)
                _viewModel.GetMeThereCommand.Execute(_snappedItem);
        }

        /// <summary>
        /// The my-location button is offered only when the OS reports location authorization; the
        /// markers are added once the map instance exists.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;

            if (_map != null)
            {
                _map.UiSettings.MapToolbarEnabled = false;
                _map.UiSettings.MyLocationButtonEnabled = _geolocationService.IsOSGeoLocationAuthorized();

                AddClustersToMap();
            }
        }

        /// <summary>
        /// Rebuilds all markers from scratch on each call: the map is cleared and a new cluster
        /// manager and renderer replace the old ones. Without points nothing is drawn and the map
        /// is left untouched.
        /// </summary>
        private void AddClustersToMap()
        {
            if (_map == null)
                return;

            if (_viewModel?.Points != null)
            {
                _map.Clear();
                _clusterManager = new ClusterManager(Activity, _map);
                _clusterRenderer = new CustomsAndRefundPointClusterRenderer(Activity, _map, _clusterManager);
                _clusterManager.Renderer = _clusterRenderer;

                // The cluster manager must receive camera-idle and marker/info-window clicks so it
                // can re-cluster after zooming and route taps to the cluster listeners.
                _map.SetOnCameraIdleListener(_clusterManager);
                _map.SetOnMarkerClickListener(_clusterManager);
                _map.SetOnInfoWindowClickListener(_clusterManager);

                _map.MyLocationEnabled = _geolocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Authorized;
                _map.UiSettings.CompassEnabled = false;

                var clusterManagerItems = _viewModel?.Points?.Select(m => new ClusterCustomsAndRefundPoint(m)).ToArray();

                _clusterManager.AddItems(clusterManagerItems);
                _clusterManager.SetOnClusterClickListener(_clusterClickListener);
                _clusterManager.SetOnClusterItemClickListener(_clusterItemClickListener);

                // The saved camera is used once and then cleared, so a later rebuild zooms to all
                // points again.
                if (_lastKnownCameraPosition != null)
                {
                    _map.MoveCamera(CameraUpdateFactory.NewCameraPosition(_lastKnownCameraPosition));
                    _lastKnownCameraPosition = null;
                }
                else
                {
                    ZoomToItems(clusterManagerItems);
                }
            }
        }

        /// <summary>
        /// Only scrolls the card list; the snap helper then reports the card through
        /// `SnappedItemFound`, which updates `_snappedItem` and zooms the map.
        /// </summary>
        private void OnClusterItemClicked(object sender, object e)
        {
            var snappedItem = (ClusterCustomsAndRefundPoint)e;
            var itemIndex = _viewModel.Points.IndexOf(snappedItem.Point);

            _customLinearSmoothScroller.TargetPosition = itemIndex;
            _listLayoutManager.StartSmoothScroll(_customLinearSmoothScroller);
        }

        private void OnClusterClicked(object sender, ICluster cluster)
        {
            var items = cluster.Items;
            ZoomToItems(items);
        }

        /// <summary>
        /// One item zooms to it at a fixed level; two or more animate to the smallest bounds
        /// containing all of them plus `_boundingBoxPadding`; an empty collection leaves the camera
        /// unchanged. Each element must be a `ClusterCustomsAndRefundPoint`, or the foreach cast
        /// throws.
        /// </summary>
        private void ZoomToItems(ICollection itemList)
        {
            if (itemList.Count == 1)
            {
                foreach (ClusterCustomsAndRefundPoint point in itemList)
                {
                    ZoomToPoint(point.Point);
                }
            }
            else if (itemList.Count > 1)
            {
                var builder = new LatLngBounds.Builder();

                foreach (ClusterCustomsAndRefundPoint item in itemList)
                {
                    builder.Include(new LatLng(item.Position.Latitude, item.Position.Longitude));
                }

                var newCameraPosition = CameraUpdateFactory.NewLatLngBounds(builder.Build(), _boundingBoxPadding);
                _map.AnimateCamera(newCameraPosition);
            }
        }

        /// <summary>
        /// Builds the horizontal card list only when not returning from a point's details, so the
        /// list's adapter and scroll position survive that round trip.
        /// </summary>
        private void RenderList()
        {
            if (_lastKnownCameraPosition == null)
            {
                _listLayoutManager = new CustomLinearLayoutManager(Activity) { HorizontalScrollingEnabled = true, VerctialScrollingEnabled = false, Orientation = LinearLayoutManager.Horizontal };
                RecyclerViewPoints.HasFixedSize = true;
                RecyclerViewPoints.SetLayoutManager(_listLayoutManager);

                _snapHelper.AttachToRecyclerView(RecyclerViewPoints);
                _pointAdapter = new CustomsAndRefundPointsAdapter(_viewModel.Points);
                _pointAdapter.ItemClick = CardItemOnClicked;
                RecyclerViewPoints.SetAdapter(_pointAdapter);

                // With a single point there is nothing to swipe to, so horizontal scrolling is
                // turned off.
                if (_viewModel.Points.Count == 1)
                {
                    _listLayoutManager.HorizontalScrollingEnabled = false;
                }
            }
        }

        private void CardItemOnClicked(int position)
        {
            if (position >= 0 && position < _viewModel.Points.Count)
            {
                _snappedItem = _viewModel.Points[position];
                // Saving the camera here marks the return from details: the map view is restored
                // and the list is not rebuilt.
                _lastKnownCameraPosition = _map.CameraPosition;
                _viewModel.ShowPointDetailsCommand.Execute(_snappedItem);
            }
        }

        /// <summary>
        /// Each helper is created at most once per fragment instance, so repeated resumes reuse the
        /// same listeners and the same snap helper.
        /// </summary>
        private void CreateMapHelpers()
        {
            if (_clusterClickListener == null)
                _clusterClickListener = new ClusterClickListener();

            if (_clusterItemClickListener == null)
                _clusterItemClickListener = new ClusterItemClickListener();

            if (_customLinearSmoothScroller == null)
                _customLinearSmoothScroller = new CustomLinearSmoothScroller(Activity);

            if (_snapHelper == null)
                _snapHelper = new CustomLinearSnapHelper() { SnappedItemFound = SnappedItemFound };
        }

        /// <summary>
        /// Fires when the snap helper settles on a card. The first completely visible position is
        /// taken as the selected card; callbacks arriving while the list is still scrolling are
        /// ignored, and out-of-range positions such as -1 are skipped.
        /// </summary>
        private void SnappedItemFound(View view)
        {
            var scrolledItemIndex = _listLayoutManager.FindFirstCompletelyVisibleItemPosition();

            if (RecyclerViewPoints.ScrollState != RecyclerView.ScrollStateIdle)
                return;

            if (scrolledItemIndex >= 0 && scrolledItemIndex < _viewModel.Points.Count)
            {
                _snappedItem = _viewModel.Points[scrolledItemIndex];
                ZoomToPoint(_snappedItem);
            }
        }

        /// <summary>
        /// Uses a fixed zoom level of 12 for every single point, whether reached from a snapped
        /// card or from a one-item cluster.
        /// </summary>
        private void ZoomToPoint(CustomsAndRefundPointBase snappedItem)
        {
            var location = new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble());
            var newCameraPosition = CameraUpdateFactory.NewLatLngZoom(location, 12f);
            _map.AnimateCamera(newCameraPosition);
        }

        /// <summary>
        /// Helpers must exist before events are registered; the list is built only when the view
        /// model already has points.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            MapViewPoints?.OnResume();
            CreateMapHelpers();
            RegisterEvents();

            if (_viewModel.Points.HasItems())
            {
                RenderList();
                // Preselects the first point whenever the list is built anew, so Get me there works
                // before any swipe; a list kept on return from a point's details keeps its point.
                if (_lastKnownCameraPosition == null)
                    _snappedItem = _viewModel.Points.FirstOrDefault();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            MapViewPoints?.OnPause();
            UnregisterEvents();

            ((HomeActivity)ActivityBase.CurrentActivity).ShowBottomAppbar();
        }

        /// <summary>
        /// The remaining overrides forward each fragment lifecycle call to the MapView, which the
        /// Maps SDK requires of a hosted MapView.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            MapViewPoints?.OnDestroy();
        }

        public override void OnStart()
        {
            base.OnStart();
            MapViewPoints?.OnStart();
            ((HomeActivity)ActivityBase.CurrentActivity).HideBottomAppbar();
        }

        public override void OnStop()
        {
            base.OnStop();
            MapViewPoints?.OnStop();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            MapViewPoints?.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            MapViewPoints?.OnLowMemory();
        }
    }
}
