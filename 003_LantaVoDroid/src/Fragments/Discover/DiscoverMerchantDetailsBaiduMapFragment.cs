/*
 * Shows one merchant from a shared details view model on a Baidu map, next to a card with its
 * name, address and optional distance. OnCreateView fetches the view model from the service
 * locator, inflates the layout once and registers this fragment as the map-loaded callback.
 * OnMapLoaded then drops a pin and centres the map on the view model's CurrentMerchant, while
 * OnResume fills the card from the same merchant, so both depend on CurrentMerchant being set
 * before the fragment appears. Lifecycle overrides forward create, resume, pause, destroy and
 * state saving to the MapView, and the host activity's bottom app bar is hidden in OnStart and
 * shown again in OnPause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using Com.Baidu.Mapapi.Map;
using Com.Baidu.Mapapi.Model;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.Discover
{
    public class DiscoverMerchantDetailsBaiduMapFragment : FragmentBase, BaiduMap.IOnMapLoadedCallback
    {
        private LayoutInflater _inflater;
        private BaiduMap _map;

        private DiscoverMerchantDetailsPresentationViewModel _viewModel;

        private MapView _mapViewPoint;
        /// <summary>
        /// Each view property looks its view up in _rootView on first access and caches it, so none
        /// may be read before OnCreateView has inflated the layout.
        /// </summary>
        private MapView MapViewPoint => _mapViewPoint ?? (_mapViewPoint = _rootView.FindViewById<MapView>(Resource.Id.mapView));

        private TextView _textViewDistance;
        private TextView TextViewDistance => _textViewDistance ?? (_textViewDistance = _rootView.FindViewById<TextView>(Resource.Id.textViewMerchantDetailsDistance));

        private TextView _textViewName;
        private TextView TextViewName => _textViewName ?? (_textViewName = _rootView.FindViewById<TextView>(Resource.Id.textViewMerchantDetailsName));

        private TextView _textViewAddress;
        private TextView TextViewAddress => _textViewAddress ?? (_textViewAddress = _rootView.FindViewById<TextView>(Resource.Id.textViewMerchantDetailsAddress));

        private ImageView _imageViewNearbyArrow;

        private ImageView ImageViewNearbyArrow => _imageViewNearbyArrow ?? (_imageViewNearbyArrow = _rootView.FindViewById<ImageView>(Resource.Id.imageViewNearbyArrow));


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view model and root view are kept across calls, so recreating the view reuses
            // the already inflated layout instead of inflating a new one.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantDetailsPresentationViewModel>();
            }

            _inflater = inflater;
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_discover_merchants_point, container, false);
            }

            // The MapView is created with the application context rather than the activity, and
            // marker placement is deferred until the map reports it has loaded.
            MapViewPoint?.OnCreate(Android.App.Application.Context, savedInstanceState);
            MapViewPoint?.Map?.SetOnMapLoadedCallback(this);
            return _rootView;
        }

        protected override void RegisterEvents()
        {


        }

        protected override void UnregisterEvents()
        {


        }

        /// <summary>
        /// Runs once the Baidu map has loaded; nothing is drawn when the map or the current
        /// merchant is null.
        /// </summary>
        public void OnMapLoaded()
        {
            _map = MapViewPoint?.Map;

            if (_map != null)

            {
                if (_viewModel.CurrentMerchant != null)
                {
                    SetMarker(_viewModel.CurrentMerchant);
                    ZoomToPoint(_viewModel.CurrentMerchant);
                }
            }

        }

        private void SetMarker(DiscoverMerchant currentMerchant)
        {
            var latLng = new LatLng(
                currentMerchant.Latitude.ToDouble(),
                currentMerchant.Longitude.ToDouble()
                );

            var title = currentMerchant.MerchantName;

            var bitmap = BitmapDescriptorFactory.FromResource(Resource.Drawable.pin);

            var pointOptionIcon = new MarkerOptions()
                .InvokePosition(latLng)
                .InvokeTitle(title).InvokeIcon(bitmap);

            // The pin grows in when added, titled with the merchant name and drawn with the pin
            // drawable.
            pointOptionIcon.InvokeAnimateType(MarkerOptions.MarkerAnimateType.Grow);

            _map?.AddOverlay(pointOptionIcon);
        }

        private void ZoomToPoint(DiscoverMerchant snappedItem)
        {
            // The camera centres on the merchant at a fixed zoom level of 12.
            MapStatusUpdate status = MapStatusUpdateFactory.NewLatLngZoom(new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble()), 12);

            _map.SetMapStatus(status);
        }

        public override void OnResume()
        {
            base.OnResume();

            if (MapViewPoint != null)

            {
                MapViewPoint.OnResume();

                // The card is refreshed on every resume, so it shows whichever merchant the view
                // model holds at that moment.
                UpdateCard(_viewModel.CurrentMerchant);
            }
        }

        private void UpdateCard(DiscoverMerchant currentMerchant)
        {
            TextViewName.Text = currentMerchant?.MerchantName;
            TextViewAddress.Text = string.Join(", ", currentMerchant.Address);

            // Distance is shown only when positive; zero or negative hides both the distance text
            // and the arrow icon. For example, a distance of 2.5 is formatted by FormatKm and
            // followed by the localized misc_away string.
            if (currentMerchant.DistanceToOwnLocation > 0)
            {
                TextViewDistance.Text = $"{currentMerchant.DistanceToOwnLocation.FormatKm()} {Activities.ActivityBase.CurrentActivity.Resources.GetString(Resource.String.misc_away)}";
                ImageViewNearbyArrow.Visibility = ViewStates.Visible;
                TextViewDistance.Visibility = ViewStates.Visible;
            }
            else
            {
                ImageViewNearbyArrow.Visibility = ViewStates.Gone;
                TextViewDistance.Visibility = ViewStates.Gone;
            }
        }

        public override void OnPause()
        {
            // Pausing forwards to the MapView and then shows again the bottom app bar that OnStart
            // hid.
            base.OnPause();
            MapViewPoint?.OnPause();
            UnregisterEvents();
            ((HomeActivity)ActivityBase.CurrentActivity).ShowBottomAppbar();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            MapViewPoint?.OnDestroy();
        }

        public override void OnStart()
        {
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
            // The MapView writes its own state into the same bundle it later receives through
            // OnCreate.
            MapViewPoint?.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }
    }
}
