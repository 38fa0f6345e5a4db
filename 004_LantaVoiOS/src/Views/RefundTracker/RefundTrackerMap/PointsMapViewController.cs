/*
 * Base controller for full-screen map screens of refund and customs points, with a card strip and
 * an optional directions button. ViewDidLoad makes an MKMapView the controller's view, connects a
 * clustering manager over AllAnnotations and the map delegate, and then calls
 * UpdatePointAnnotations so a subclass can supply the points. While the screen is visible, the
 * navigation and tab bars are hidden and a gradient and a close button are laid over the
 * navigation controller's view; ViewWillDisappear restores the bars. Pins selected on the map are
 * forwarded to the card strip, which UpdateCardList rebuilds from AllAnnotations.
 */
using System;
using System.Collections.Generic;

using CoreAnimation;
using CoreGraphics;
using MapKit;
using UIKit;

using Cirrious.FluentLayouts.Touch;

using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.MapClustering;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;


namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerMap
{
	public abstract class PointsMapViewController<T> : ViewControllerBase<T> where T : ViewModelBase
	{

		private bool _previousNavBarHidden;

		protected CAGradientLayer NavigationBarGradientLayer;
		protected MKMapView Map;
		protected PointsMapDelegate MapDelegate;
		protected FBClusteringManager MapFBClusterController;
		/// <summary>
		/// This same list object is passed to the clustering manager and to each card strip built
		/// by UpdateCardList.
		/// </summary>
		protected List<IMKAnnotation> AllAnnotations = new List<IMKAnnotation>();
		protected CardsListScrollView CardsList;
		protected UIButton _closeButton;
		protected DirectionsButton _directionsButton;

		protected abstract void UpdatePointAnnotations();

		public PointsMapViewController()
		{
		}

		public override void ViewDidLoad()
		{
			MapFBClusterController = new FBClusteringManager(AllAnnotations);

			Map = new MKMapView(UIScreen.MainScreen.Bounds) { MapType = MKMapType.Standard };
			Map.ShowsUserLocation = true;
			Map.UserTrackingMode = MKUserTrackingMode.None;

			MapDelegate = new PointsMapDelegate(MapFBClusterController);
			Map.Delegate = MapDelegate;
			// The map becomes the root view before base.ViewDidLoad runs, so View already refers
			// to the map by then.
			View = Map;
			base.ViewDidLoad();
			// Runs last, once the map, the delegate and the clustering manager all exist.
			UpdatePointAnnotations();
		}

		public override void ViewWillAppear(bool animated)
		{
			// Records the bar's state so that ViewWillDisappear restores it instead of always
			// showing the bar.
			_previousNavBarHidden = NavigationController.NavigationBar.Hidden;
			NavigationController.NavigationBar.Hidden = true;

			// Needs the gradient layer from ConfigureNavigationBar and the button from
			// CreateLayout to exist before this point.
			NavigationController.View.Layer.InsertSublayerBelow(NavigationBarGradientLayer, NavigationController.NavigationBar.Layer);
			NavigationController.View.AddSubview(_closeButton);
			NavigationController.View.BringSubviewToFront(_closeButton);
			NavigationController.View.AddConstraints(
				_closeButton.AtTopOf(NavigationController.View, Layout.CloseButtonTopPadding),
				_closeButton.AtLeftOf(NavigationController.View, Layout.CloseButtonLeftPadding)
				);

			TabBarController.TabBar.Translucent = true;
			TabBarController.TabBar.Hidden = true;

			base.ViewWillAppear(animated);
		}

		public override void ViewWillDisappear(bool animated)
		{
			// Undoes each change made in ViewWillAppear, so the next screen gets its bars back.
			NavigationBarGradientLayer.RemoveFromSuperLayer();
			_closeButton.RemoveFromSuperview();
			NavigationController.NavigationBar.Hidden = _previousNavBarHidden;
			TabBarController.TabBar.Hidden = false;
			TabBarController.TabBar.Translucent = false;

			base.ViewWillDisappear(animated);
		}

		protected override bool RunInitializationOnViewDidLoad()
		{
			return false;
		}

		protected override void ConfigureNavigationBar()
		{
			// A band 120 points tall that fades from 60% black to fully clear; View here is the
			// map, so the band takes the map's width.
			NavigationBarGradientLayer = new CAGradientLayer { Frame = new CGRect(0, 0, View.Bounds.Width, 120) };
			NavigationBarGradientLayer.Colors = new CGColor[] {
				UIColor.Black.ColorWithAlpha(0.6F).CGColor,
				UIColor.Black.ColorWithAlpha(0.4F).CGColor,
				UIColor.Black.ColorWithAlpha(0f).CGColor
			}; ;
			base.ConfigureNavigationBar();
		}

		protected override void CreateLayout()
		{
			_closeButton = new UIButton(UIButtonType.System) { TranslatesAutoresizingMaskIntoConstraints = false };
			_closeButton.SetImage(UIImage.FromBundle("icon-back").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal), UIControlState.Normal);
			_closeButton.ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;

			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			base.CreateLayoutConstraints();

			_closeButton.AddConstraints(
				_closeButton.Width().EqualTo(Layout.ButtonStandardHeight),
				_closeButton.Height().EqualTo(Layout.ButtonStandardHeight)
				);
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			// Each member is checked because it may not exist yet; the directions button, for one,
			// is created only by UpdateCardList with directions.
			if (MapDelegate != null)
			{
				MapDelegate.AnnotationSelected += MapDelegate_AnnotationSelected;
			}

			if (_closeButton != null)
			{
				_closeButton.TouchUpInside += CloseButton_TouchUpInside;
			}

			if (_directionsButton != null)
			{
				_directionsButton.TouchUpInside += DirectionsButton_TouchUpInside;
			}
		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();

			if (MapDelegate != null)
			{
				MapDelegate.AnnotationSelected -= MapDelegate_AnnotationSelected;
			}

			if (_closeButton != null)
			{
				_closeButton.TouchUpInside -= CloseButton_TouchUpInside;
			}

			if (_directionsButton != null)
			{
				_directionsButton.TouchUpInside -= DirectionsButton_TouchUpInside;
			}
		}

		protected void UpdateCardList(bool withDirections = false)
		{
			CardsList?.RemoveFromSuperview();
			// Each call replaces the strip with a new one built from the current AllAnnotations,
			// which also resets its scroll position and its current card.
			CardsList = new CardsListScrollView(this, AllAnnotations, Map, HandleCardTap);
			View.AddSubview(CardsList);

			if(withDirections)
			{
				AddDirectionsButton();
			}
		}

		protected void MapDelegate_AnnotationSelected(object sender, AnnotationSelectedEventArgs e)
		{
			// Scrolls the strip to the card for the pin selected on the map.
			CardsList?.AnnotationSelectedFromMap(e.Annotation);
		}

		/// <summary>
		/// Receives the tapped card's index and does nothing unless a subclass overrides it.
		/// </summary>
		protected virtual void HandleCardTap(int cardIndex)
		{
		}

		void CloseButton_TouchUpInside(object sender, EventArgs e)
		{
			OnGoBack();
		}

		protected virtual void DirectionsButton_TouchUpInside(object sender, EventArgs e)
		{
		}

		private void AddDirectionsButton()
		{
			if (_directionsButton == null)
			{
				_directionsButton = new DirectionsButton { TranslatesAutoresizingMaskIntoConstraints = false };
			}
			else
			{
				// Detaching first keeps the handler attached only once. Removing the view also
				// drops its old constraints, which still refer to the replaced card strip.
				_directionsButton.TouchUpInside -= DirectionsButton_TouchUpInside;
				_directionsButton.RemoveFromSuperview();
			}

			_directionsButton.TouchUpInside += DirectionsButton_TouchUpInside;
			View.AddSubview(_directionsButton);

			// Places the button 15 points above the current card strip and 45 from the right edge,
			// sized 60 by 60.
			View.AddConstraints(
				_directionsButton.Above(CardsList, 15),
				_directionsButton.AtRightOf(View, 45),
				_directionsButton.Height().EqualTo(60),
				_directionsButton.Width().EqualTo(60)
				);
		}
	}
}
