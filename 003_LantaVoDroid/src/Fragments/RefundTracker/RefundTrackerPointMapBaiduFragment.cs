/*
 * Shows customs and refund points from a list view model on a Baidu map, next to a horizontal card
 * list that snaps to one card at a time. The Baidu MapView gets create, resume, pause, destroy and
 * save-state calls forwarded by hand from the fragment lifecycle. Once the map has loaded, every
 * point is wrapped as a cluster item, given a marker and framed by the camera. On resume the
 * helper objects are created first, then events are hooked and the list is built when points
 * exist. A clicked cluster item scrolls the list to its point, and a card snapping into place
 * while the list is idle zooms the map to that point.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Google.Maps.Android.Clustering;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils.Map;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using Fragment = Android.Support.V4.App.Fragment;

using CommonServiceLocator;
using AlertDialog = Android.App.AlertDialog;
using Com.Baidu.Mapapi.Map;
using Com.Baidu.Mapapi.Model;
using Java.Lang;
using Math = System.Math;

namespace LantaVo.Droid.Fragments.RefundTracker
{
	/// <summary>
	/// Implementing IOnMapLoadedCallback lets OnMapLoaded run once the Baidu map has finished
	/// loading.
	/// </summary>
	public class RefundTrackerPointMapBaiduFragment : FragmentBase, BaiduMap.IOnMapLoadedCallback
	{

		private LayoutInflater _inflater;
		private BaiduMap _map;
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
		private Android.Gms.Maps.Model.CameraPosition _lastKnownCameraPosition;
		private IGeoLocationService _geolocationService;

		#region Lifecycle Methods
		
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Services are resolved once per fragment instance, even if the view is created again.
			if (_viewModel == null)
			{
				_viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPointListPresentationViewModel>();
				_geolocationService = ServiceLocator.Current.GetInstance<IGeoLocationService>();
			}

			_inflater = inflater;
			if (_rootView == null)
			{
				_rootView = inflater.Inflate(Resource.Layout.fragment_refund_tracker_points_map_baidu, container, false);
			}

			// The MapView needs its lifecycle calls forwarded; the null-conditional covers a root
			// that lacks the map view.
			MapViewPoints?.OnCreate(Android.App.Application.Context, savedInstanceState);
			// Registers this fragment so OnMapLoaded runs after the map is ready.
			MapViewPoints?.Map.SetOnMapLoadedCallback(this);

			_boundingBoxPadding = Resources.GetDimensionPixelSize(Resource.Dimension.activity_horizontal_margin);

			return _rootView;
		}
		#endregion

		#region Attributes

		private Com.Baidu.Mapapi.Map.MapView _mapViewPoints;

		private MapView MapViewPoints
		{
			get
			{
				// Uses _rootView?. so access before inflation returns null without caching,
				// letting a later access retry the lookup.
				return _mapViewPoints ?? (_mapViewPoints = _rootView?.FindViewById<MapView>(Resource.Id.mapViewTracker));
			}
		}

		private  RecyclerView _recyclerViewPoints;

		private RecyclerView RecyclerViewPoints
		{
			get
			{
				return _recyclerViewPoints ?? (_recyclerViewPoints = _rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewPoints));
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Both listeners are created in CreateMapHelpers, so this must run after it, as OnResume
		/// does; otherwise the subscriptions throw on null.
		/// </summary>
		protected override void RegisterEvents()
		{
			_clusterClickListener.OnClusterClicked += OnClusterClicked;
			_clusterItemClickListener.OnClusterItemClicked += OnClusterItemClicked;
		}

		protected override void UnregisterEvents()
		{
			_clusterClickListener.OnClusterClicked -= OnClusterClicked;
			_clusterItemClickListener.OnClusterItemClicked -= OnClusterItemClicked;
		}

		public void OnMapLoaded()
		{
			// The map is fetched here, so ZoomToPoint and ZoomToItems need the map to have loaded
			// first.
			_map = MapViewPoints?.Map;

			if (_map != null)
			{
				if (_viewModel?.Points != null)
				{
					_map.UiSettings.CompassEnabled = true;
					// Each view model point is wrapped as a cluster item so the whole set can
					// share the ZoomToItems path with cluster clicks.
					var items = _viewModel?.Points.Select(p => new ClusterCustomsAndRefundPoint(p)).ToArray();
					ZoomToItems(items);
				}
			}
		}

		/// <summary>
		/// Sets the marker.
		/// </summary>
		/// <param name="currentPoint">Current point.</param>
		private void SetMarker(CustomsAndRefundPointBase currentPoint)
		{
			var latLng = new LatLng(currentPoint.Latitude.ToDouble(), currentPoint.Longitude.ToDouble());
			string markerTitle = currentPoint.LocationName;
			var bitmapDescriptor = BitmapDescriptorFactory.FromResource(Resource.Drawable.baidu);
			var markerOptions = new MarkerOptions()
				.InvokePosition(latLng)
				.InvokeTitle(markerTitle)
				.InvokeIcon(bitmapDescriptor);
			markerOptions.InvokeAnimateType(MarkerOptions.MarkerAnimateType.Grow);
			_map?.AddOverlay(markerOptions);
		}

		/// <summary>
		/// Called when [cluster item clicked].
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void OnClusterItemClicked(object sender, object e)
		{
			// IndexOf finds the wrapped point's position in the same list the adapter shows, so
			// list index and map item line up.
			var clusterCustomsAndRefundPoint = (ClusterCustomsAndRefundPoint)e;
			var position = _viewModel.Points.IndexOf(clusterCustomsAndRefundPoint.Point);
			_customLinearSmoothScroller.TargetPosition = position;
			_listLayoutManager.StartSmoothScroll(_customLinearSmoothScroller);
		}
		
		/// <summary>
		/// Called when [cluster clicked].
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="cluster">Cluster.</param>
		private void OnClusterClicked(object sender, ICluster cluster)
		{
			var items = cluster.Items;
			ZoomToItems(items);
		}

		/// <summary>
		/// Include all points in bounds and execute animation
		/// </summary>
		/// <param name="itemList">Item list.</param>
		private void ZoomToItems(System.Collections.ICollection itemList)
		{
			// A single item zooms in close on its point; any other count, including zero, builds
			// bounds around all items and animates to them.
			if (itemList.Count == 1)
			{
				foreach (ClusterCustomsAndRefundPoint currentItem in itemList)
				{
					SetMarker(currentItem.Point);
					ZoomToPoint(currentItem.Point);
				}
			}
			else
			{
				var boundsBuilder = new LatLngBounds.Builder();
				foreach (ClusterCustomsAndRefundPoint currentItem in itemList)
				{
					SetMarker(currentItem.Point);
					// Bounds use the cluster item's Position, while markers and single-point zooms
					// read Latitude and Longitude from the wrapped point.
					boundsBuilder.Include(new LatLng(currentItem.Position.Latitude, currentItem.Position.Longitude));
				}

				{
					var cameraUpdate = MapStatusUpdateFactory.NewLatLngBounds(boundsBuilder.Build());
					_map.AnimateMapStatus(cameraUpdate);
				}
			}
		}

		/// <summary>
		/// Renders the list.
		/// </summary>
		private void RenderList()
		{
			// The list is only set up while _lastKnownCameraPosition is null.
			if (_lastKnownCameraPosition == null)
			{
				_listLayoutManager = new CustomLinearLayoutManager(Activity)
				{
					HorizontalScrollingEnabled = true,
					VerctialScrollingEnabled = false,
					Orientation = LinearLayoutManager.Horizontal,
				};

				RecyclerViewPoints.HasFixedSize = true;
				RecyclerViewPoints.SetLayoutManager(_listLayoutManager);

				// _snapHelper comes from CreateMapHelpers, which OnResume calls before RenderList.
				_snapHelper.AttachToRecyclerView(RecyclerViewPoints);

				_pointAdapter = new CustomsAndRefundPointsAdapter(_viewModel.Points)
				{
					ItemClick = CardItemOnClicked
				};

				RecyclerViewPoints.SetAdapter(_pointAdapter);
				// With one point there is nothing to scroll to, so horizontal scrolling is turned
				// off.
				if (_viewModel.Points.Count == 1)
				{
					_listLayoutManager.HorizontalScrollingEnabled = false;
				}
			}
		}

		/// <summary>
		/// Cards the item on clicked.
		/// </summary>
		/// <param name="position">Position.</param>
		private void CardItemOnClicked(int position)
		{
			// Positions outside the list are ignored rather than passed to the details command.
			if (position >= 0 && position < _viewModel.Points.Count)
			{
				var item = _viewModel.Points[position];
				_viewModel.ShowPointDetailsCommand.Execute(item);
			}
		}

		/// <summary>
		/// Creates the map helpers.
		/// </summary>
		private void CreateMapHelpers()
		{
			// Each helper is created only once and reused on later resumes, so the handlers added
			// and removed always target the same listener instances.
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
				_snapHelper = new CustomLinearSnapHelper
				{
					SnappedItemFound = SnappedItemFound
				};
			}
		}

		/// <summary>
		/// Snappeds the item found.
		/// </summary>
		/// <param name="view">View.</param>
		private void SnappedItemFound(View view)
		{
			// Zooming waits until scrolling has stopped; FindFirstCompletelyVisibleItemPosition
			// can return -1 when no card is fully visible, which the range check drops.
			if (RecyclerViewPoints.ScrollState == RecyclerView.ScrollStateIdle)
			{
				var firstVisibleIndex = _listLayoutManager.FindFirstCompletelyVisibleItemPosition();
				if (firstVisibleIndex >= 0 && firstVisibleIndex < _viewModel.Points.Count)
				{
					var snappedItem = _viewModel.Points[firstVisibleIndex];
					ZoomToPoint(snappedItem);
				}
			}
		}

		/// <summary>
		/// Zooms to point
		/// </summary>
		/// <param name="snappedItem">Snapped item.</param>
		private void ZoomToPoint(CustomsAndRefundPointBase snappedItem)
		{
			// Fixed zoom level 21 for a single point, used both for snapped cards and for one-item
			// clusters.
			var cameraUpdate = MapStatusUpdateFactory.NewLatLngZoom(new LatLng(snappedItem.Latitude.ToDouble(), snappedItem.Longitude.ToDouble()), 21f);
			_map.AnimateMapStatus(cameraUpdate);
		}

		public override void OnResume()
		{
			base.OnResume();
			MapViewPoints?.OnResume();

			// Order matters: helpers must exist before RegisterEvents and RenderList use them.
			CreateMapHelpers();

			RegisterEvents();

			// The list is built only when the view model has points.
			if (_viewModel.Points.HasItems())
			{
				RenderList();
			}
		}

		public override void OnPause()
		{
			base.OnPause();
			MapViewPoints?.OnPause();

			// Shows the home activity's bottom bar again, undoing the hide done in OnStart.
			UnregisterEvents();
			((HomeActivity)ActivityBase.CurrentActivity).ShowBottomAppbar();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			MapViewPoints?.OnDestroy();
		}

		public override void OnStart()
		{
			// Hides the home activity's bottom bar while this map screen is visible; OnPause shows
			// it again.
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
			// Forwards the saved state to the MapView, matching the bundle it receives in
			// OnCreateView.
			MapViewPoints?.OnSaveInstanceState(outState);
		}

		public override void OnLowMemory()
		{
			base.OnLowMemory();
		}

		#endregion
	}
}
