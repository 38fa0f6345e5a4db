/*
 * Provides the shared screen for merchant maps: a full-screen clustered map, a card strip along
 * the bottom, an optional directions button and a close button laid over the navigation
 * controller's view. ViewDidLoad builds the clustering manager over AllAnnotations, makes the map
 * the view, then calls UpdateMerchantAnnotations, where the subclass here rebuilds the annotations
 * and calls UpdateCardList. Map selections flow from MerchantsMapDelegate through
 * MapDelegate_AnnotationSelected to the card strip. Card taps and directions taps go to virtual
 * hooks that subclasses override.
 */
using System;
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using MapKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.MapClustering;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using UIKit;


namespace LantaVo.iOS.Views.Discover.DiscoverMerchantMap
{
    public abstract class MerchantsMapViewController<T> : ViewControllerBase<T> where T : ViewModelBase
    {
        /// <summary>
        /// Navigation bar visibility from before this screen appeared, restored when it disappears.
        /// </summary>
        private bool _previousNavBarHidden;

        protected CAGradientLayer NavigationBarGradientLayer;
        protected MKMapView Map;
        protected MerchantsMapDelegate MapDelegate;
        protected FBClusteringManager MapFBClusterController;

        protected CardsListScrollView CardsList;
        /// <summary>
        /// Passed to the clustering manager and to every card strip; card indexes are positions in
        /// this list.
        /// </summary>
        protected List<IMKAnnotation> AllAnnotations = new List<IMKAnnotation>();
        protected UIButton _closeButton;
        protected DirectionsButton _directionsButton;

        public MerchantsMapViewController()
        {
        }

        public override void ViewDidLoad()
        {
            // Built first because the map delegate is constructed with it.
            MapFBClusterController = new FBClusteringManager(AllAnnotations);

            Map = new MKMapView(UIScreen.MainScreen.Bounds);
            Map.MapType = MKMapType.Standard;

            Map.ShowsUserLocation = true;
            Map.UserTrackingMode = MKUserTrackingMode.None;
            MapDelegate = new MerchantsMapDelegate(MapFBClusterController);
            Map.Delegate = MapDelegate;
            // The map becomes the view before base.ViewDidLoad runs, so base setup that uses View
            // works on the map.
            View = Map;

            base.ViewDidLoad();
            UpdateMerchantAnnotations();
        }

        public override void ViewWillAppear(bool animated)
        {
            _previousNavBarHidden = NavigationController.NavigationBar.Hidden;
            NavigationController.NavigationBar.Hidden = true;

            // The gradient and close button go on the navigation controller's view, not this one,
            // so they sit above the hidden bar; ViewWillDisappear removes them again.
            NavigationController.View.Layer.InsertSublayerBelow(NavigationBarGradientLayer, NavigationController.NavigationBar.Layer);
            NavigationController.View.AddSubview(_closeButton);
            NavigationController.View.BringSubviewToFront(_closeButton);
            NavigationController.View.AddConstraints(
                _closeButton.AtTopOf(NavigationController.View, Layout.CloseButtonTopPadding),
                _closeButton.AtLeftOf(NavigationController.View, Layout.CloseButtonLeftPadding));

            // Hides the tab bar while this screen shows; ViewWillDisappear shows it again and
            // turns translucency off.
            TabBarController.TabBar.Translucent = true;
            TabBarController.TabBar.Hidden = true;

            base.ViewWillAppear(animated);
        }

        public override void ViewWillDisappear(bool animated)
        {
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
            // A 120-point band fading from 60% black to transparent across the top of the screen.
            NavigationBarGradientLayer = new CAGradientLayer()
            {
                Frame = new CGRect(0, 0, View.Bounds.Width, 120),
                Colors = new CGColor[] { UIColor.Black.ColorWithAlpha(0.6f).CGColor, UIColor.Black.ColorWithAlpha(0.4f).CGColor, UIColor.Black.ColorWithAlpha(0).CGColor }
            };

            base.ConfigureNavigationBar();
        }

        protected override void CreateLayout()
        {
            _closeButton = new UIButton(UIButtonType.System) { TranslatesAutoresizingMaskIntoConstraints = false };
            _closeButton.SetImage(UIImage.FromBundle("icon-back").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate), UIControlState.Normal);
            _closeButton.ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            _closeButton.AddConstraints(
                _closeButton.Width().EqualTo(Layout.ButtonStandardHeight),
                _closeButton.Height().EqualTo(Layout.ButtonStandardHeight));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            if (MapDelegate != null)
            {
                MapDelegate.AnnotationSelected += MapDelegate_AnnotationSelected;
            }
            if (_closeButton != null)
            {
                _closeButton.TouchUpInside += CloseButton_TouchUpInside;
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
        }

        protected void UpdateCardList(bool withDirections = false)
        {
            // A strip's cards are fixed when it is built, so the old strip is dropped and a new
            // one is built from the current AllAnnotations.
            CardsList?.RemoveFromSuperview();
            CardsList = new CardsListScrollView(this, AllAnnotations, Map, HandleCardTap);
            View.AddSubview(CardsList);
            if (withDirections)
            {
                AddDirectionsButton();
            }
        }

        private void AddDirectionsButton()
        {
            // The button is reused across calls. Its handler is detached and the button removed
            // before being added again, so one tap runs the handler once however often this runs.
            if (_directionsButton == null)
            {
                _directionsButton = new DirectionsButton() { TranslatesAutoresizingMaskIntoConstraints = false };
            }
            else
            {
                _directionsButton.TouchUpInside -= DirectionsButton_TouchUpInside;
                _directionsButton.RemoveFromSuperview();
            }

            _directionsButton.TouchUpInside += DirectionsButton_TouchUpInside;

            View.AddSubview(_directionsButton);
			// Placed 15 points above the card strip and 45 from the right edge, 60 by 60 points.
			View.AddConstraints(
				_directionsButton.Above(this.CardsList, 15),
                _directionsButton.AtRightOf(View, 45),
				_directionsButton.Height().EqualTo(60),
				_directionsButton.Width().EqualTo(60));
		}

        /// <summary>
        /// Keeps the card strip in step with map taps; before the first strip exists the event is
        /// ignored.
        /// </summary>
        protected void MapDelegate_AnnotationSelected(object sender, AnnotationSelectedEventArgs e)
        {
            if (CardsList != null)
            {
                CardsList.AnnotationSelectedFromMap(e.Annotation);
            }
        }

        /// <summary>
        /// Receives the tapped card's index, which is the annotation's position in AllAnnotations.
        /// </summary>
        protected virtual void HandleCardTap(int cardIndex)
        {
        }
        
        private void CloseButton_TouchUpInside(object sender, EventArgs e)
        {
            OnGoBack();
        }

        protected virtual void DirectionsButton_TouchUpInside(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called at the end of ViewDidLoad after the map and delegate exist.
        /// </summary>
        protected abstract void UpdateMerchantAnnotations();
    }
}
