/*
 * Shows the discover merchants on a Baidu map, with a horizontal card list laid over it. The view
 * model and geolocation service are fetched once from the service locator, and the root view is
 * inflated once and reused. When the map finishes loading, every merchant is wrapped as a
 * ClusterMerchant, a marker is placed for each, and the camera moves to cover them. OnResume
 * creates the click listeners and snap helper before registering events and building the list,
 * since both steps use those objects. A card snapping into place zooms the map to that merchant. A
 * cluster tap zooms to the cluster's members, and a marker tap scrolls the list to the matching
 * card.
 */
using System;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using Com.Baidu.Mapapi.Map;
using GoogleUtils = Com.Google.Maps.Android.Clustering;
using Com.Baidu.Mapapi.Model;
using System.Linq;
using Com.Google.Maps.Android.Clustering;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Discover;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Droid.Utils.Map;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.Discover
{
    public class DiscoverMerchantBaiduMapFragment: FragmentBase, BaiduMap.IOnMapLoadedCallback
    {
        #region Private Fields

        private DiscoverMerchantListPresentationViewModel _viewModel;
        private LayoutInflater _inflater;
        private BaiduMap _map;

        private MapView _mapViewMerchants;
        private RecyclerView _recyclerViewMerchants;
        private CustomLinearLayoutManager _listLayoutManager;
        private MerchantAdapter _merchantAdapter;
        private ClusterManager _clusterManager;
        private ClusterClickListener _clusterClickListener;
        private ClusterItemClickListener _clusterItemClickListener;
        private int _boundingBoxPadding;
        private MerchantClusterRenderer _clusterRenderer;
        private CustomLinearSmoothScroller _customLinearSmoothScroller;
        private CustomLinearSnapHelper _snapHelper;
        private Android.Gms.Maps.Model.CameraPosition _lastKnownCameraPosition;
        private IGeoLocationService _geolocationService;

        #endregion

        #region Android Events

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Both services are resolved together on the first call and kept for later view
            // recreations.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantListPresentationViewModel>();
                _geolocationService = ServiceLocator.Current.GetInstance<IGeoLocationService>();
            }

            _inflater = inflater;

            // The root view survives repeated OnCreateView calls, which lets the cached MapView
            // and RecyclerView lookups below stay valid.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_discover_merchant_map, container, false);
            }

            // The MapView gets lifecycle calls (create, resume, pause, destroy, save state)
            // forwarded from the matching fragment callbacks.
            MapViewPointsMerchants?.OnCreate(Android.App.Application.Context, savedInstanceState);

            // The marker and zoom work waits for OnMapLoaded, because the map is not ready to be
            // moved before then.
            MapViewPointsMerchants?.Map.SetOnMapLoadedCallback(this);

            _boundingBoxPadding = Resources.GetDimensionPixelSize(Resource.Dimension.bounding_box_padding);

            return _rootView;
        }

        protected override void RegisterEvents()
        {
            // The listeners must already exist, so CreateMapHelpers has to run before this.
            _clusterClickListener.OnClusterClicked += OnClusterClicked;
            _clusterItemClickListener.OnClusterItemClicked += OnClusterItemClicked;
        }

        protected override void UnregisterEvents()
        {
            // This is paired with RegisterEvents in OnResume, so the handlers do not pile up
            // across pause and resume cycles.
            _clusterClickListener.OnClusterClicked -= OnClusterClicked;
            _clusterItemClickListener.OnClusterItemClicked -= OnClusterItemClicked;
        }

        public override void OnResume()
        {
            base.OnResume();

            MapViewPointsMerchants?.OnResume();
            
            // Creates the helpers first, because RegisterEvents needs the listeners and RenderList
            // needs the snap helper.
            CreateMapHelpers();
            RegisterEvents();

            if (_viewModel.Merchants.HasItems())
            {
                RenderList();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            MapViewPointsMerchants?.OnPause();

            // After unsubscribing, the next statement shows the home activity's bottom bar again,
            // which OnStart hid. The cast there requires the host to be HomeActivity.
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
            // Once the base start has run, the next statement hides the home activity's bottom bar
            // while this map screen is visible.
            base.OnStart();
            ((HomeActivity)ActivityBase.CurrentActivity).HideBottomAppbar();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            MapViewPointsMerchants?.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }

        #endregion

        public void OnMapLoaded()
        {
            // The map stays null if the root view or MapView is missing, and then nothing is
            // drawn.
            _map = MapViewPointsMerchants?.Map;
            if (_map != null)
            {
                if (_viewModel?.Merchants != null)
                {
                    _map.UiSettings.CompassEnabled = true;

                    // Every merchant is wrapped and passed as an array, which ZoomToItems accepts
                    // as an ICollection.
                    var items = _viewModel?.Merchants.Select(m => new ClusterMerchant(m)).ToArray();

                    ZoomToItems(items);
                }
            }
        }

        private void SetMarker(DiscoverMerchant currentMerchant)
        {
            LatLng location = new LatLng(currentMerchant.Latitude.ToDouble(), currentMerchant.Longitude.ToDouble());

            var title = currentMerchant.MerchantName;

            var icon = BitmapDescriptorFactory.FromResource(Resource.Drawable.static_img_pin_merchatns2);

            var markerOptions = new MarkerOptions()

            .InvokePosition(location)

                .InvokeTitle(title)

                .InvokeIcon(icon);

            // The marker grows into view when it is added.
            markerOptions.InvokeAnimateType(MarkerOptions.MarkerAnimateType.Grow);

            // Every call adds a new overlay, and nothing in this class removes earlier ones.
            _map?.AddOverlay(markerOptions);
        }

        private void OnClusterItemClicked(object sender, object e)
        {
            var item = (ClusterMerchant)e;
            var index = _viewModel.Merchants.IndexOf(item.Point);
            var firstVisibleItem = _listLayoutManager.FindFirstCompletelyVisibleItemPosition();

            // A target more than three cards away is reached by first jumping without animation to
            // three cards short of it, so the smooth scroll only covers three cards. For example,
            // a first visible card of 0 and an index of 10 jump to 7 and then animate to 10, while
            // an index of 2 from 10 jumps to 5 and then animates to 2.
            if (Math.Abs(index - firstVisibleItem) > 3)
            {
                if (index > firstVisibleItem)
                {
                    var prevItem = index - 3;
                    _listLayoutManager.ScrollToPosition(prevItem);
                }
                else
                {
                    var nextItem = index + 3;
                    _listLayoutManager.ScrollToPosition(nextItem);
                }
            }

            RecyclerViewMerchants.SmoothScrollToPosition(index);
        }

        private void OnClusterClicked(object sender, GoogleUtils.ICluster cluster)
        {
            // Zooms so that all members of the tapped cluster fit on screen.
            var items = cluster.Items;
            ZoomToItems(items);
        }

        private void ZoomToItems(System.Collections.ICollection itemList)
        {
            // One item gets a marker and a close zoom. Several items each get a marker, and the
            // camera fits them all. An empty collection does nothing.
            if (itemList.Count == 1)
            {
                foreach (var item in itemList)
                {
                    SetMarker(((ClusterMerchant)item).Point);
                    ZoomToPoint(((ClusterMerchant)item).Point);
                }
            }
            else if (itemList.Count > 1)
            {
                var boundsBuilder = new LatLngBounds.Builder();

                foreach (var item in itemList)
                {
                    SetMarker(((ClusterMerchant)item).Point);
                    // The bounds use each item's Position rather than the merchant's raw latitude
                    // and longitude.
                    boundsBuilder.Include(new LatLng(((ClusterMerchant)item).Position.Latitude, ((ClusterMerchant)item).Position.Longitude));
                }
                {
                    // The camera animates to the smallest view containing every included point.
                    var update = MapStatusUpdateFactory.NewLatLngBounds(boundsBuilder.Build());
                    _map.AnimateMapStatus(update);
                }
            }
        }

        private void RenderList()
        {
            // Setup runs only while no camera position is stored in _lastKnownCameraPosition.
            if (_lastKnownCameraPosition == null)
            {
                _listLayoutManager = new CustomLinearLayoutManager(Activity)
                {
                    HorizontalScrollingEnabled = true,
                    VerctialScrollingEnabled = false,
                    Orientation = LinearLayoutManager.Horizontal
                };

                RecyclerViewMerchants.HasFixedSize = true;

                RecyclerViewMerchants.SetLayoutManager(_listLayoutManager);

                // The snap helper must already exist, which CreateMapHelpers guarantees.
                _snapHelper.AttachToRecyclerView(RecyclerViewMerchants);

                _merchantAdapter = new MerchantAdapter(_viewModel.Merchants);

                // Taps on cards are passed back to CardItemOnClicked by position.
                _merchantAdapter.ItemClick = CardItemOnClicked;

                RecyclerViewMerchants.SetAdapter(_merchantAdapter);

                // A single merchant gets a card that wraps its content and sits centred at the
                // bottom, with horizontal scrolling turned off.
                if (_viewModel.Merchants.Count == 1)
                {
                    RecyclerViewMerchants.LayoutParameters = new FrameLayout.LayoutParams(RecyclerViewMerchants.LayoutParameters)
                    {
                        Width = ViewGroup.LayoutParams.WrapContent,
                        Gravity = GravityFlags.Bottom | GravityFlags.CenterHorizontal
                    };
                    _listLayoutManager.HorizontalScrollingEnabled = false;
                }
            }
        }

        private void CardItemOnClicked(int position)
        {
            // Out-of-range positions, such as -1, are ignored.
            if (position >= 0 && position < _viewModel.Merchants.Count)
            {
                var point = _viewModel.Merchants[position];

                _viewModel.ShowPointDetailsCommand.Execute(point);
            }
        }

        private void CreateMapHelpers()
        {
            // Each helper is created once per fragment instance, so every resume registers and
            // unregisters handlers on the same listener objects.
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
                _snapHelper = new CustomLinearSnapHelper();
                // Called by the snap helper when a card settles into place.
                _snapHelper.SnappedItemFound = SnappedItemFound;
            }
        }

        private void SnappedItemFound(View view)
        {
            // The zoom only happens once scrolling is idle, so the map does not jump while the
            // list is still moving.
            if (RecyclerViewMerchants.ScrollState == RecyclerView.ScrollStateIdle)
            {
                // The position comes from the first fully visible card. The range check below
                // rejects the -1 returned when no card is fully visible.
                var firstVisibleItem = _listLayoutManager.FindFirstCompletelyVisibleItemPosition();

                if (firstVisibleItem >= 0 && firstVisibleItem < _viewModel.Merchants.Count)
                {
                    var merchant = _viewModel.Merchants[firstVisibleItem];
                    ZoomToPoint(merchant);
                }
            }
        }

        private void ZoomToPoint(DiscoverMerchant snappedItem)
        {
            // Centres on the merchant at zoom level 21.
            var update = MapStatusUpdateFactory.NewLatLngZoom(new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble()), 21);
            _map.AnimateMapStatus(update);
        }

        /// <summary>
        /// Looked up on first use and then cached. It is null while there is no root view.
        /// </summary>
        private MapView MapViewPointsMerchants => _mapViewMerchants ?? (_mapViewMerchants = _rootView?.FindViewById<MapView>(Resource.Id.mapViewMerchants));

        private RecyclerView RecyclerViewMerchants => _recyclerViewMerchants ?? (_recyclerViewMerchants = _rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewMerchants));
    }
}
