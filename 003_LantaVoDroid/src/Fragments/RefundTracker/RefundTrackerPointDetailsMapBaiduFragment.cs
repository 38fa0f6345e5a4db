/*
 * Shows one customs or refund point from the view model's CurrentPoint on a Baidu map, with a
 * details card above it. OnCreateView passes creation to the MapView and registers this fragment
 * as the map-loaded callback. OnMapLoaded then adds the pin and zooms to the point. Resume, pause,
 * destroy and save-state calls are passed on to the MapView. OnStart hides the home activity's
 * bottom app bar and OnPause shows it again; both cast the current activity to HomeActivity.
 */
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Com.Baidu.Mapapi.Map;
using Com.Baidu.Mapapi.Model;
using CommonServiceLocator;
using System.Linq;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using MapStatusUpdateFactory = Com.Baidu.Mapapi.Map.MapStatusUpdateFactory;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using LantaVo.Droid.Utils;
using System;
using Color = Android.Graphics.Color;
using Exception = System.Exception;
using Location = Android.Locations.Location;
using Activity = Android.App.Activity;


namespace LantaVo.Droid.Fragments.RefundTracker
{
	public class RefundTrackerPointDetailsMapBaiduFragment : FragmentBase, BaiduMap.IOnMapLoadedCallback
	{
		private LayoutInflater _inflater;
		private BaiduMap _map;
		private RefundTrackerPointDetailsPresentationViewModel _viewModel;

		private MapView _mapViewPoint;
		private MapView MapViewPoint
		{
			get { return _mapViewPoint ?? (_mapViewPoint = _rootView.FindViewById<MapView>(Resource.Id.mapViewPoint)); }
		}

		private TextView _textViewPointType;
		private TextView TextViewPointType
		{
			get { return _textViewPointType ?? (_textViewPointType = _rootView.FindViewById<TextView>(Resource.Id.textView_point_type)); }
		}

		private TextView _textViewDistance;
		private TextView TextViewDistance
		{
			get { return _textViewDistance ?? (_textViewDistance = _rootView.FindViewById<TextView>(Resource.Id.textView_nearby_distance)); }
		}

		private TextView _textViewName;
		private TextView TextViewName
		{
			get { return _textViewName ?? (_textViewName = _rootView.FindViewById<TextView>(Resource.Id.textView_place)); }
		}

		private TextView _textViewAddress;
		private TextView TextViewAddress
		{
			get { return _textViewAddress ?? (_textViewAddress = _rootView.FindViewById<TextView>(Resource.Id.textView_address)); }
		}

		private ImageView _imageViewNearbyArrow;
		private ImageView ImageViewNearbyArrow
		{
			get { return _imageViewNearbyArrow ?? (_imageViewNearbyArrow = _rootView.FindViewById<ImageView>(Resource.Id.imageView_nearby)); }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (_viewModel == null)
			{
				_viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPointDetailsPresentationViewModel>();
			}
			_inflater = inflater;

			if (_rootView == null)
			{
				_rootView = inflater.Inflate(Resource.Layout.fragment_refund_tracker_point_details_map, container, false);
			}

			// The MapView must receive OnCreate before use. The null-conditional calls do nothing
			// if the layout has no map view.
			MapViewPoint?.OnCreate(Application.Context, savedInstanceState);
			MapViewPoint?.Map.SetOnMapLoadedCallback(this);

			return _rootView;
		}

		protected override void RegisterEvents()
		{
		}

		protected override void UnregisterEvents()
		{
		}

		/// <summary>
		/// The marker and zoom wait for this callback, because the map is only ready once it has
		/// loaded. If there is no current point, the map is left unmarked.
		/// </summary>
		public void OnMapLoaded()
		{
			_map = MapViewPoint?.Map;
			if (_map != null && _viewModel.CurrentPoint != null)
			{
				SetMarker(_viewModel.CurrentPoint);
				ZoomToPoint(_viewModel.CurrentPoint);
			}
		}

		private void SetMarker(CustomsAndRefundPointBase currentPoint)
		{
			LatLng latLng = new LatLng(currentPoint.Latitude.ToDouble(), currentPoint.Longitude.ToDouble());
			string name = currentPoint.LocationName;
			BitmapDescriptor icon = BitmapDescriptorFactory.FromResource(Resource.Drawable.cp_icon_mappin_b);
			MarkerOptions markerOptions = new MarkerOptions()
				.InvokePosition(latLng)
				.InvokeTitle(name)
				.InvokeIcon(icon);
			markerOptions.InvokeAnimateType(MarkerOptions.MarkerAnimateType.Grow);
			// The null-conditional means no marker is added if the map is unavailable.
			_map?.AddOverlay(markerOptions);
		}

		private void ZoomToPoint(CustomsAndRefundPointBase snappedItem)
		{
			// Centers the map on the point at zoom level 12.
			Com.Baidu.Mapapi.Map.MapStatusUpdate update = MapStatusUpdateFactory.NewLatLngZoom(new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble()), 12);
			_map.SetMapStatus(update);
		}

		public override void OnResume()
		{
			base.OnResume();
			// The card is refreshed from CurrentPoint on every resume, but only when the map view
			// exists.
			if (MapViewPoint != null)
			{
				MapViewPoint.OnResume();
				UpdateCard(_viewModel.CurrentPoint);
			}
		}

		private void UpdateCard(CustomsAndRefundPointBase currentPoint)
		{
			// A CustomsDesk gets the customs label; any other point type gets the refund
			// department label.
			if(currentPoint is CustomsDesk)
				TextViewPointType.Text = Resources.GetString(Resource.String.refund_tracker_point_type_customs);
			else
				TextViewPointType.Text = Resources.GetString(Resource.String.refund_tracker_point_type_refund_depatrment);

			// The airport location is preferred; LocationName is used only when it is null or
			// empty.
			if (string.IsNullOrEmpty(currentPoint.AirportLocation))
			{
				TextViewName.Text = currentPoint.LocationName;
			}
			else
			{
				TextViewName.Text = currentPoint.AirportLocation;
			}

			TextViewAddress.Text = string.Join(", ", currentPoint.Address);

			// The distance and its arrow are shown only for a positive known distance. The value
			// is converted with MeterToKm and followed by the localized "km" string.
			if (currentPoint.DistanceToOwnLocation != null && currentPoint.DistanceToOwnLocation > 0)
			{
				TextViewDistance.Text = $"{currentPoint.DistanceToOwnLocation.MeterToKm()} {ActivityBase.CurrentActivity.Resources.GetString(Resource.String.km)}";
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
			base.OnPause();
			// Pauses the map with the fragment and restores the bottom app bar hidden in OnStart.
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
			MapViewPoint?.OnSaveInstanceState(outState);
		} 

		public override void OnLowMemory()
		{
			base.OnLowMemory();
		}
	}
}
