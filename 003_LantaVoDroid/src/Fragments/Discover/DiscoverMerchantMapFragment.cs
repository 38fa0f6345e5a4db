/*
 * Shows the view model's merchants as clustered pins on a Google map beside a horizontal, snapping
 * card list, and keeps both in step. OnResume creates the cluster listeners and snap helper and
 * subscribes to them; OnMapReady, once the asynchronously requested map arrives, builds the
 * clusters and then the list. Tapping a pin scrolls the list to that merchant, a snapped card
 * zooms the map to its merchant, and a tapped cluster zooms to fit its members. _snappedItem is
 * the merchant the route button and card taps act on, and _lastKnownCameraPosition keeps the
 * camera across a trip to details.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using Com.Google.Maps.Android.Clustering;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils.Map;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;
using Math = System.Math;

namespace LantaVo.Droid.Fragments.Discover
{
    /// <summary>
    /// Merchant pin and list view
    /// </summary>
    public class DiscoverMerchantMapFragment : FragmentBase, IOnMapReadyCallback
    {
        #region Fields

        private DiscoverMerchantListPresentationViewModel _viewModel;

        private LayoutInflater _inflater;
        private GoogleMap _map;

        private CustomLinearLayoutManager _listLayoutManager;
        private MerchantAdapter _merchantAdapter;

        private ClusterManager _clusterManager;
        private ClusterClickListener _clusterClickListener;
        private ClusterItemClickListener _clusterItemClickListener;
        /// <summary>
        /// Read from the margin_l dimension in OnCreateView and used as the padding around the
        /// bounds when zooming to several pins.
        /// </summary>
        private int _boundingBoxPadding; //in pixel    

        private MerchantClusterRenderer _clusterRenderer;
        private CustomLinearSmoothScroller _customLinearSmoothScroller;
        private CustomLinearSnapHelper _snapHelper;
        /// <summary>
        /// Set when a card opens merchant details, then applied once and cleared by
        /// AddClustersToMap to put the camera back where it was.
        /// </summary>
        private CameraPosition _lastKnownCameraPosition;
        private IGeoLocationService _geolocationService;
        /// <summary>
        /// Merchant currently snapped in the card list or last tapped; OnMapReady preselects the
        /// first merchant.
        /// </summary>
        private DiscoverMerchant _snappedItem;

        #endregion

        #region Views

        private MapView _mapViewMerchants;
        /// <summary>
        /// Found in _rootView on first access and cached; the null-conditional yields null while no
        /// layout is inflated.
        /// </summary>
        private MapView MapViewPointsMerchants => _mapViewMerchants ?? (_mapViewMerchants = _rootView?.FindViewById<MapView>(Resource.Id.mapView));

        private RecyclerView _recyclerViewMerchants;
        private RecyclerView RecyclerViewMerchants => _recyclerViewMerchants ?? (_recyclerViewMerchants = _rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewMerchants));

        private FloatingActionButton _buttonGetMeThere;
        private FloatingActionButton ButtonGetMeThere => _buttonGetMeThere ?? (_buttonGetMeThere = _rootView.FindViewById<FloatingActionButton>(Resource.Id.buttonGetMeThere));

        #endregion

        #region Fragment lifecycle

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantListPresentationViewModel>();
                _geolocationService = ServiceLocator.Current.GetInstance<IGeoLocationService>();
            }

            _inflater = inflater;

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_discover_merchants_map, container, false);
            }

            // The MapView needs OnCreate before GetMapAsync; map setup runs later in OnMapReady,
            // not inside OnCreateView.
            MapViewPointsMerchants?.OnCreate(savedInstanceState);
            MapViewPointsMerchants?.GetMapAsync(this);

            _boundingBoxPadding = Resources.GetDimensionPixelSize(Resource.Dimension.margin_l);

            return _rootView;
        }
        #endregion

        #region Utilities

        protected override void RegisterEvents()
        {
            // The cluster listeners are dereferenced here, so CreateMapHelpers must have run
            // first, as OnResume ensures.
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
            // Does nothing until a merchant has been snapped, tapped or preselected in OnMapReady.
            if (_snappedItem != null)
            {
                _viewModel.GetMeThereCommand.Execute(_snappedItem);
            }
        }

        public async void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;

            if (_map != null)
            {
                _map.UiSettings.MapToolbarEnabled = false;
                // The my-location button follows OS authorization, whereas the location layer
                // below follows the user's permission state.
                _map.UiSettings.MyLocationButtonEnabled = _geolocationService.IsOSGeoLocationAuthorized();

                await Task.Delay(250);

                // After the 250 ms pause, clusters are built before the list; the loading
                // indicator is cleared and the first merchant preselected only when the view model
                // has merchants.
                AddClustersToMap();

                if (_viewModel.Merchants.HasItems())
                {
                    RenderList();
                    HandleLoadingIndicator(false);
                    _snappedItem = _viewModel.Merchants.FirstOrDefault();
                }
            }


        }
        
        #endregion

        #region Cluster utils

        /// <summary>
        /// Adds filled clusters to map
        /// </summary>
        private void AddClustersToMap()
        {
            if (_map != null)
            {
                if (_viewModel?.Merchants != null) {

                    // The cluster manager and renderer are rebuilt on every call, so each pass
                    // starts from a fresh set of items.
                    _clusterManager = new ClusterManager(Activity, _map);
                    _clusterRenderer = new MerchantClusterRenderer(Activity, _map, _clusterManager);
                    _clusterManager.Renderer = _clusterRenderer;

                    // The cluster manager handles camera idle, marker clicks and info window
                    // clicks, passing cluster and item clicks to the listeners set below.
                    _map.SetOnCameraIdleListener(_clusterManager); //Add cluster in map
                    _map.SetOnMarkerClickListener(_clusterManager); //Set on marker click listener
                    _map.SetOnInfoWindowClickListener(_clusterManager);

                    _map.MyLocationEnabled = _geolocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed;

                    _map.UiSettings.CompassEnabled = false;

                    // Each merchant is wrapped in a ClusterMerchant; the array feeds both the
                    // cluster manager and the initial zoom.
                    ICollection clusterMerchantList = _viewModel?.Merchants.Select(m => new ClusterMerchant(m)).ToArray();

                    _clusterManager.AddItems(clusterMerchantList);

                    _clusterManager.SetOnClusterClickListener(_clusterClickListener);
                    _clusterManager.SetOnClusterItemClickListener(_clusterItemClickListener);

                    // A stored camera position wins over fitting all pins, and it is cleared so it
                    // is applied only once.
                    if (_lastKnownCameraPosition != null)
                    {
                        _map.MoveCamera(CameraUpdateFactory.NewCameraPosition(_lastKnownCameraPosition));
                        _lastKnownCameraPosition = null;
                    }
                    else
                        ZoomToItems(clusterMerchantList);

                }

            }
        }

        /// <summary>
        /// Scrolls the card list to the tapped pin's merchant. When that card is more than three
        /// positions from the first fully visible card, the list first jumps to three positions
        /// short of it so the smooth scroll only animates the last few cards. For example, tapped
        /// 10 with first visible 2 jumps to 7 and glides to 10; tapped 1 with first visible 9 jumps
        /// to 4 and glides to 1.
        /// </summary>
        private void OnClusterItemClicked(object sender, object e)
        {
            
            ClusterMerchant data = (ClusterMerchant)e;

            int clickedPoint = _viewModel.Merchants.IndexOf(data.Point);

            int firstPoint = _listLayoutManager.FindFirstCompletelyVisibleItemPosition();
            int diff = Math.Abs(clickedPoint - firstPoint);

            if (diff > 3)
            {
                if (clickedPoint > firstPoint)
                {
                    int direction = clickedPoint - 3;
                    _listLayoutManager.ScrollToPosition(direction);
                }
                else
                {
                    int direction = clickedPoint + 3;
                    _listLayoutManager.ScrollToPosition(direction);
                }
            }

            RecyclerViewMerchants.SmoothScrollToPosition(clickedPoint);
        }


        private void OnClusterClicked(object sender, ICluster cluster)
        {
            // Zooms to fit every merchant inside the tapped cluster.
            ICollection itemList = cluster.Items;
            ZoomToItems(itemList);
        }

        /// <summary>
        /// A map zoom limited to locations.
        /// </summary>
        private void ZoomToItems(ICollection itemList)
        {
            // One item zooms close in through ZoomToPoint, several items animate to their bounding
            // box with _boundingBoxPadding, and an empty collection leaves the camera unchanged.
            if (itemList.Count == 1)
            {
                foreach (ClusterMerchant merchants in itemList)
                    ZoomToPoint(merchants.Point);
            }
            else if (itemList.Count > 1)
            {
                var boundsBuilder = new LatLngBounds.Builder();

                foreach (ClusterMerchant merchants in itemList)
                    boundsBuilder.Include(new LatLng(merchants.Position.Latitude, merchants.Position.Longitude));

                CameraUpdate cu = CameraUpdateFactory.NewLatLngBounds(boundsBuilder.Build(), _boundingBoxPadding);

                _map.AnimateCamera(cu);
            }
        }
        #endregion

        #region Utilities

        private void RenderList()
        {
            // The list is built only when no stored camera position remains; the layout manager
            // scrolls horizontally only, and the snap helper attached here reports snapped cards
            // to SnappedItemFound.
            if (_lastKnownCameraPosition == null)
            {
                //initialize layout manager
                _listLayoutManager = new CustomLinearLayoutManager(Activity)
                {
                    HorizontalScrollingEnabled = true,
                    VerctialScrollingEnabled = false,
                    Orientation = LinearLayoutManager.Horizontal
                };

                RecyclerViewMerchants.HasFixedSize = true;
                RecyclerViewMerchants.SetLayoutManager(_listLayoutManager);

                _snapHelper.AttachToRecyclerView(RecyclerViewMerchants);

                _merchantAdapter = new MerchantAdapter(_viewModel.Merchants);
                _merchantAdapter.ItemClick = CardItemOnClicked;
                RecyclerViewMerchants.SetAdapter(_merchantAdapter);

                // With a single merchant the list shrinks to its content, sits centred at the
                // bottom and has its scrolling turned off.
                if (_viewModel.Merchants.Count == 1) //If there's only 1 item, centre it.
                {
                    RecyclerViewMerchants.LayoutParameters = new FrameLayout.LayoutParams(RecyclerViewMerchants.LayoutParameters)
                    {
                        Width = FrameLayout.LayoutParams.WrapContent,
                        Gravity = GravityFlags.CenterHorizontal | GravityFlags.Bottom
                    };
                    _listLayoutManager.HorizontalScrollingEnabled = false;
                }
            }
        }


        private void CardItemOnClicked(int position)
        {
            // Out-of-range positions are ignored; otherwise the merchant and the current camera
            // are remembered before details open, so the map can be restored on return.
            if (_viewModel != null && _viewModel.Merchants.HasItems() && position >= 0 && position < _viewModel.Merchants.Count)
            {
                _snappedItem = _viewModel.Merchants[position];
                _lastKnownCameraPosition = _map.CameraPosition;
                _viewModel.ShowPointDetailsCommand.Execute(_snappedItem);
            }
        }

        /// <summary>
        /// Each helper is created only once, so repeated resumes keep the same listener instances
        /// and their subscriptions stay balanced with UnregisterEvents.
        /// </summary>
        private void CreateMapHelpers()
        {
            if (_clusterClickListener == null)
            {
                _clusterClickListener = new ClusterClickListener();
            }

            if (_clusterItemClickListener == null)
            {
                _clusterItemClickListener = new ClusterItemClickListener();
            }

            if (_customLinearSmoothScroller == null)
            {
                _customLinearSmoothScroller = new CustomLinearSmoothScroller(Activity);
            }

            if (_snapHelper == null)
            {
                _snapHelper = new CustomLinearSnapHelper() { SnappedItemFound = SnappedItemFound };
            }
        }

        private void SnappedItemFound(View view)
        {
            // Acts only after scrolling has stopped, treating the first fully visible card as the
            // snapped one; a position of -1 or one past the end is ignored.
            if (RecyclerViewMerchants.ScrollState == RecyclerView.ScrollStateIdle)
            {
                var snappedItemPosition = _listLayoutManager.FindFirstCompletelyVisibleItemPosition();
                if (snappedItemPosition >=0 && snappedItemPosition < _viewModel.Merchants.Count)
                {
                    _snappedItem = _viewModel.Merchants[snappedItemPosition];
                    ZoomToPoint(_snappedItem);
                }
            }
        }

        private void ZoomToPoint(DiscoverMerchant snappedItem)
        {
            // Zoom 16 is closer than a cluster fit, and the camera animates rather than jumps.
            CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(new LatLng(
                                            snappedItem.Latitude.ToDouble(),
                                            snappedItem.Longitude.ToDouble()
                                        ), 16f);

            _map.AnimateCamera(cameraUpdate);
        }

        #endregion

        #region Fragment lifecycle methods
        public override async void OnResume()
        {
            base.OnResume();

            // The loading indicator is shown only before the first map arrives; OnMapReady hides
            // it when merchants exist.
            if (_map == null)
            {
                HandleLoadingIndicator(true);
            }

            MapViewPointsMerchants?.OnResume();
            
            // RegisterEvents needs the listeners that CreateMapHelpers creates, so the order of
            // these two calls matters.
            CreateMapHelpers();
            RegisterEvents();
        }
        
        public override void OnPause()
        {
            // Unsubscribes in step with OnResume and shows again the bottom app bar hidden in
            // OnStart.
            base.OnPause();
            MapViewPointsMerchants?.OnPause();
            UnregisterEvents();

            ((HomeActivity)ActivityBase.CurrentActivity).ShowBottomAppbar();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            MapViewPointsMerchants?.OnDestroy();
        }

        public override void OnStart()
        {
            base.OnStart();
            MapViewPointsMerchants?.OnStart();
            ((HomeActivity)ActivityBase.CurrentActivity).HideBottomAppbar();
        }

        /// <summary>
        /// Each lifecycle call is forwarded to the MapView, which a fragment-hosted Google MapView
        /// requires.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            MapViewPointsMerchants?.OnStop();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            MapViewPointsMerchants?.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            MapViewPointsMerchants?.OnLowMemory();
        }
        #endregion
    }
}
