/*
 * Shows the current merchant on an embedded Google map with a pin, plus a card with its name,
 * address and optional distance, and a floating button for directions. Because MapView is a plain
 * view, the fragment passes each lifecycle callback it overrides (create, start, resume, pause,
 * stop, destroy, save state, low memory) on to the map view. OnCreateView asks for the map
 * asynchronously, and OnMapReady places the pin and moves the camera when it arrives. OnStart
 * hides the home activity's bottom app bar and OnPause shows it again.
 */
namespace LantaVo.Droid.Fragments.Discover
{
    using System;
    using Android.Gms.Maps;
    using Android.Gms.Maps.Model;
    using Android.OS;
    using Android.Support.Design.Widget;
    using Android.Views;
    using Android.Widget;
    using LantaVo.Droid.Activities;
    using LantaVo.Droid.Activities.Home;
    using LantaVo.Portable.Common;
    using LantaVo.Portable.Discover;
    using LantaVo.Portable.Merchants;
    using LantaVo.Portable.Models.Discover;
    using LantaVo.Portable.Utilities;
    using CommonServiceLocator;

    public class DiscoverMerchantDetailsMapFragment : FragmentBase, IOnMapReadyCallback
    {
        private MapView _mapViewPoint;
        private TextView _textViewDistance;
        private TextView _textViewName;
        private TextView _textViewAddress;
        private ImageView _imageViewNearbyArrow;
        private FloatingActionButton _buttonGetMeThere;
        private LayoutInflater _inflater;
        /// <summary>
        /// Null until OnMapReady delivers the map.
        /// </summary>
        private GoogleMap _map;
        private DiscoverMerchantDetailsPresentationViewModel _viewModel;
        /// <summary>
        /// Used only to decide whether the map shows its my-location button.
        /// </summary>
        private IGeoLocationService _geolocationService;

        private MapView MapViewPoint => _mapViewPoint ?? (_mapViewPoint = _rootView.FindViewById<MapView>(Resource.Id.FragmentDiscoverMerchantDetailsMapMapView));

        private TextView TextViewDistance => _textViewDistance ?? (_textViewDistance = _rootView.FindViewById<TextView>(Resource.Id.FragmentDiscoverMerchantDetailsMapViewDistance));

        private TextView TextViewName => _textViewName ?? (_textViewName = _rootView.FindViewById<TextView>(Resource.Id.FragmentDiscoverMerchantDetailsMapViewTextViewName));

        private TextView TextViewAddress => _textViewAddress ?? (_textViewAddress = _rootView.FindViewById<TextView>(Resource.Id.FragmentDiscoverMerchantDetailsMapViewTextViewAddress));

        private ImageView ImageViewNearbyArrow => _imageViewNearbyArrow ?? (_imageViewNearbyArrow = _rootView.FindViewById<ImageView>(Resource.Id.FragmentDiscoverMerchantDetailsMapImageViewPoint));

        private FloatingActionButton ButtonGetMeThere => _buttonGetMeThere ?? (_buttonGetMeThere = _rootView.FindViewById<FloatingActionButton>(Resource.Id.FragmentDiscoverMerchantDetailsMapButtonGetMeThere));

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Both services are resolved together on the first OnCreateView and kept afterwards.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantDetailsPresentationViewModel>();
                _geolocationService = ServiceLocator.Current.GetInstance<IGeoLocationService>();
            }

            _inflater = inflater;
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.FragmentDiscoverMerchantDetailsMap, container, false);
            }

            // OnCreate is passed the saved state before the map is requested, and GetMapAsync
            // later calls OnMapReady on this fragment. The null-conditionals skip map setup if the
            // layout has no map view.
            MapViewPoint?.OnCreate(savedInstanceState);
            MapViewPoint?.GetMapAsync(this);
            return _rootView;
        }

        protected override void RegisterEvents()
        {
            ButtonGetMeThere.Click += ButtonGetMeThereOnClick;
        }

        protected override void UnregisterEvents()
        {
            ButtonGetMeThere.Click -= ButtonGetMeThereOnClick;
        }

        private void ButtonGetMeThereOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.GetMeThereCommand.Execute();
        }

        /// <summary>
        /// May run after OnResume; it reads CurrentMerchant as it is when the map arrives.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            if (_map != null)
            {
                // The map's own toolbar is turned off, and the my-location button appears only
                // when the location service reports that the OS location permission is granted.
                _map.UiSettings.MapToolbarEnabled = false;
                _map.UiSettings.MyLocationButtonEnabled = _geolocationService.IsOSGeoLocationAuthorized();

                // Without a merchant the map shows no pin and keeps its default camera.
                if (_viewModel.CurrentMerchant != null)
                {
                    SetMarker(_viewModel.CurrentMerchant);
                    ZoomToPoint(_viewModel.CurrentMerchant);
                }
            }
        }

        private void SetMarker(DiscoverMerchant currentMerchant)
        {
            LatLng loc = new LatLng(currentMerchant.Latitude.ToDouble(), currentMerchant.Longitude.ToDouble());
            var marker = new MarkerOptions();
            marker.SetPosition(loc);
            marker.SetTitle(currentMerchant.MerchantName);
            // Uses the app's Pin drawable instead of the default marker.
            marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.Pin));

            _map?.AddMarker(marker);
        }

        private void ZoomToPoint(DiscoverMerchant snappedItem)
        {
            // Centres on the merchant at a fixed zoom level of 12, animated rather than jumped.
            var center = CameraUpdateFactory.NewLatLngZoom(new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble()), 12);
            _map.AnimateCamera(center);
        }

        public override void OnResume()
        {
            base.OnResume();
            MapViewPoint?.OnResume();
            RegisterEvents();
            // The card is refreshed from CurrentMerchant on every resume; with none it keeps its
            // previous contents.
            if (_viewModel.CurrentMerchant != null)
            {
                UpdateCard(_viewModel.CurrentMerchant);
            }
        }

        private void UpdateCard(DiscoverMerchant currentMerchant)
        {
            TextViewName.Text = currentMerchant?.MerchantName;
            // Address elements are joined with ", " into one line for the compact card.
            TextViewAddress.Text = string.Join(", ", currentMerchant.Address);

            // Distance is shown only when it has a value above 0; null or 0 hides both the arrow
            // and the distance text.
            if (currentMerchant.DistanceToOwnLocation.HasValue && currentMerchant.DistanceToOwnLocation > 0)
            {
                // FormatKm formats the distance, and the label string is appended after a space,
                // read from the current activity's resources.
                TextViewDistance.Text = $"{currentMerchant.DistanceToOwnLocation.FormatKm()} {ActivityBase.CurrentActivity.Resources.GetString(Resource.String.DistanceLabel)}";
                ImageViewNearbyArrow.Visibility = ViewStates.Visible;
                TextViewDistance.Visibility = ViewStates.Visible;
            }
            else
            {
                ImageViewNearbyArrow.Visibility = ViewStates.Gone;
                TextViewDistance.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Pausing also shows the bottom app bar again, undoing the hide done in OnStart.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            MapViewPoint?.OnPause();
            UnregisterEvents();
            ((HomeActivity)HomeActivity.CurrentActivity).ShowBottomAppbar();
        }

        /// <summary>
        /// Passing destroy on lets the map view release its map resources.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            MapViewPoint?.OnDestroy();
        }

        /// <summary>
        /// The bottom app bar is hidden while this screen is started, leaving the map and its
        /// button uncovered.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            MapViewPoint?.OnStart();
            ((HomeActivity)HomeActivity.CurrentActivity).HideBottomAppbar();
        }

        public override void OnStop()
        {
            base.OnStop();
            MapViewPoint?.OnStop();
        }

        /// <summary>
        /// The map view writes its own state into the same bundle, which comes back to
        /// MapView.OnCreate in OnCreateView.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            MapViewPoint?.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Low-memory notices go on to the map view so it can free what it can.
        /// </summary>
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            MapViewPoint?.OnLowMemory();
        }
    }
}
