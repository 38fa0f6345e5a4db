/*
 * Shows the selected point on an embedded Google MapView, together with a card of its type, name,
 * address and distance, plus a floating button that runs GetMeThereCommand. The fragment forwards
 * each lifecycle callback to the MapView, which a MapView hosted outside a MapFragment requires,
 * and requests the map asynchronously. OnMapReady then places a marker and animates the camera to
 * the point. The card is refilled from the view model's CurrentPoint on each resume. The home
 * activity's bottom app bar is hidden on start and shown again on pause.
 */
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using System;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using Resource = LantaVo.Droid.Resource;

namespace LantaVo.Droid.Fragments.RefundTracker
{
    public class RefundTrackerPointDetailsMapFragment : FragmentBase, IOnMapReadyCallback
    {
        private LayoutInflater _inflater;
        /// <summary>
        /// Null until OnMapReady delivers the map.
        /// </summary>
        private GoogleMap _map;
        private readonly RefundTrackerPointDetailsPresentationViewModel _viewModel;
        /// <summary>
        /// Used only to decide whether the my-location button is enabled.
        /// </summary>
        private readonly IGeoLocationService _geolocationService;
        private MapView _mapViewPoint;

        private TextView _textViewPointType, _textViewDistance, _textViewName, _textViewAddress;
        private ImageView _imageViewNearbyArrow;
        private FloatingActionButton _buttonGetMeThere;

        private MapView MapViewPoint => _mapViewPoint ?? (_mapViewPoint =
                                            _rootView.FindViewById<MapView>(Resource.Id.mapView_Point));

        private TextView TextViewPointType => _textViewPointType ?? (_textViewPointType =
                                                  _rootView.FindViewById<TextView>(Resource.Id
                                                      .textView_PointType));

        private TextView TextViewDistance => _textViewDistance ?? (_textViewDistance =
                                                 _rootView.FindViewById<TextView>(Resource.Id.textView_Distance));

        private TextView TextViewName => _textViewName ?? (_textViewName =
                                             _rootView.FindViewById<TextView>(Resource.Id.textView_Name));

        private TextView TextViewAddress => _textViewAddress ?? (_textViewAddress =
                                                _rootView.FindViewById<TextView>(Resource.Id.textView_Address));

        private ImageView ImageViewNearbyArrow => _imageViewNearbyArrow ?? (_imageViewNearbyArrow =
                                                      _rootView.FindViewById<ImageView>(Resource.Id
                                                          .imageView_NearbyArrow));

        private FloatingActionButton ButtonGetMeThere =>
            _buttonGetMeThere ?? (_buttonGetMeThere =
                _rootView.FindViewById<FloatingActionButton>(Resource.Id.button_GetMeThere));

        public RefundTrackerPointDetailsMapFragment()
        {
            _viewModel = ServiceLocator.Current
                .GetInstance<RefundTrackerPointDetailsPresentationViewModel>();

            _geolocationService = ServiceLocator.Current.GetInstance<IGeoLocationService>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            _inflater = inflater;
            // Inflated once and kept. Later OnCreateView calls reuse the view but still pass saved
            // state to the MapView and request the map again, so OnMapReady runs once per view
            // creation.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.frag_refundtracker_pointdetailsmap, container, false);
            }

            // The null-conditional calls keep a layout without mapView_Point from throwing.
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

        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            if (_map != null)
            {
                // The map toolbar overlay is turned off. The my-location button is offered only
                // when the OS reports location access as authorized.
                _map.UiSettings.MapToolbarEnabled = false;
                _map.UiSettings.MyLocationButtonEnabled = _geolocationService.IsOSGeoLocationAuthorized();

                // With no current point, the map keeps its default camera and gets no marker.
                if (_viewModel.CurrentPoint != null)
                {
                    SetMarker(_viewModel.CurrentPoint);
                    ZoomToPoint(_viewModel.CurrentPoint);
                }
            }
        }

        private void SetMarker(CustomsAndRefundPointBase currentPoint)
        {
            var location = new LatLng(currentPoint.Latitude.ToDouble(), currentPoint.Longitude.ToDouble());
            var markerOptions = new MarkerOptions();
            markerOptions.SetPosition(location);
            markerOptions.SetTitle(currentPoint.LocationName);
            // A green dot marks customs desks and an orange dot marks any other point type.
            markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(currentPoint is CustomsDesk ? Resource.Drawable.Dot_Green_x3 : Resource.Drawable.Dot_Orange_x3));

            _map?.AddMarker(markerOptions);
        }

        private void ZoomToPoint(CustomsAndRefundPointBase snappedItem)
        {
            // Uses a fixed zoom of 12 regardless of point type, centred on the point's converted
            // coordinates.
            var update = CameraUpdateFactory.NewLatLngZoom(
                new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble()), 12);

            // Reached only from OnMapReady after its null check, so _map is set here.
            _map.AnimateCamera(update);
        }

        private void UpdateCard(CustomsAndRefundPointBase currentPoint)
        {
            // Uses the PointType strings, which differ from the Airport and Shop toolbar strings
            // of the details fragment.
            TextViewPointType.Text = currentPoint is CustomsDesk
                ? Resources.GetString(Resource.String.PointTypeAirport)
                : Resources.GetString(Resource.String.PointTypeShop);

            if (string.IsNullOrEmpty(currentPoint.AirportLocation))
            {
                TextViewName.Text = currentPoint.LocationName;
            }
            else
            {
                TextViewName.Text = currentPoint.AirportLocation;
            }

            // Address parts are joined with commas on one line, unlike the one-part-per-line
            // layout of the details fragment.
            TextViewAddress.Text = string.Join(", ", currentPoint.Address);

            // A distance of zero or less hides both the arrow and the distance text.
            if (currentPoint.DistanceToOwnLocation > 0)
            {
                // MeterToKm converts the metre value. The Away suffix is read through the current
                // activity's resources rather than this fragment's.
                TextViewDistance.Text = $"{currentPoint.DistanceToOwnLocation.MeterToKm()} {((Context)ActivityBase.CurrentActivity).Resources.GetString(Resource.String.Away)}";

                ImageViewNearbyArrow.Visibility = ViewStates.Visible;
                TextViewDistance.Visibility = ViewStates.Visible;
            }
            else
            {
                ImageViewNearbyArrow.Visibility = ViewStates.Gone;
                TextViewDistance.Visibility = ViewStates.Gone;
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            MapViewPoint?.OnResume();

            RegisterEvents();

            // The card is refilled on every resume from the current point and does not wait for
            // the map callback.
            UpdateCard(_viewModel.CurrentPoint);
        }

        public override void OnPause()
        {
            base.OnPause();
            MapViewPoint?.OnPause();

            // The cast below assumes the current activity is a HomeActivity; it shows again the
            // bottom app bar that OnStart hid.
            UnregisterEvents();

            (((HomeActivity)ActivityBase.CurrentActivity)).ShowBottomAppbar();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The MapView is destroyed with the fragment, not with its view, matching the view
            // being kept across recreations.
            MapViewPoint?.OnDestroy();
        }

        public override void OnStart()
        {
            base.OnStart();
            // The bottom app bar is hidden for as long as the map screen is started, and OnPause
            // restores it.
            MapViewPoint?.OnStart();

            (((HomeActivity)ActivityBase.CurrentActivity)).HideBottomAppbar();
        }

        public override void OnStop()
        {
            base.OnStop();
            MapViewPoint?.OnStop();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // The MapView stores its own state in the same bundle, which later reaches
            // MapView.OnCreate through OnCreateView.
            MapViewPoint?.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            MapViewPoint?.OnLowMemory();
        }
    }
}
