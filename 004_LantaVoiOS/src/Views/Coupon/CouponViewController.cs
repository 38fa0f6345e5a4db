/*
 * Builds a coupon detail screen on a scroll view base, stacking a square header image (with two
 * gradient layers and white title, subtitle and description labels), a QR image, a wallet button,
 * a fixed-height merchants table and a terms label. CreateLayout creates the views and assigns the
 * label fields, and CreateLayoutConstraints sizes everything from the screen width. Both must run
 * before RefreshCouponDetails writes into the labels. A change to CurrentCoupon copies its images
 * and texts into the views, while a change to Merchants reruns the base layout. While the screen
 * is visible, scroll events resize the header image into a stretch effect.
 */
using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using PassKit;
using System;
using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using UIKit;

namespace LantaVo.iOS.Views.Coupon
{
    public class CouponViewController : ScrollViewControllerBase<CouponViewModel>
    {
        // UI elements
        private UIImageView _headerImageView, _qrImageView;

        private GenericLabel _title, _subtitle, _description, _terms;

        private UIStackView _addToAppleWalletView, _merchantsView;

        private UITableView _merchantsTableView;

		// Constants
        private readonly float GradientTopY = 167;

        public CouponViewController()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            ScrollView.DirectionalLockEnabled = true;
            ScrollView.AlwaysBounceVertical = true;
            
            Title = ResourceService.GetString("CouponLableScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;

            // The handler is added on every appearance and removed when the screen disappears.
            ScrollView.Scrolled += ScrollView_Scrolled;

            base.ViewWillAppear(animated);
        }

        public override void ViewWillDisappear(bool animated)
        {
            // This removal pairs with the subscription in ViewWillAppear. Without it, each return
            // to the screen would add another handler, and UpdateImageView would run several times
            // per scroll.
            ScrollView.Scrolled -= ScrollView_Scrolled;

            base.ViewWillDisappear(animated);
        }

        private void ScrollView_Scrolled(object sender, EventArgs e)
        {
            UpdateImageView();
        }

        public override void ViewDidAppear(bool animated)
        {
            var offset = ScrollView.ContentOffset;

            // A negative vertical offset is moved down by 50 points with animation, so -64 becomes
            // -14; a zero or positive offset is left as it is.
            if (offset.Y < 0)
                ScrollView.SetContentOffset(new CGPoint(offset.X, offset.Y + 50), true);

            base.ViewDidAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;
            ScrollView.BackgroundColor = Colors.Background;

            View.BackgroundColor = Colors.Background;
            _headerImageView = CreateHeaderView();
            _qrImageView = CreateCodeView();
            _addToAppleWalletView = CreatePkPassButton();
            _merchantsView = CreateMerchantsTableView();

            _terms = CreateTermsAndConditions();
			// All five views are added directly to View and positioned against it by
			// CreateLayoutConstraints.
			View.AddSubviews(_headerImageView, _qrImageView, _addToAppleWalletView, _merchantsView, _terms);
        }

        protected override void CreateLayoutConstraints()
        {
            // Sizes follow the screen width W. For W = 375, the QR image starts 435 points down
            // and is 255 by 255 points, and the 130 by 34 wallet button sits 60 points below it.
            var width = UIScreen.MainScreen.Bounds.Width;
            // The table gets 54 points per merchant, matching its RowHeight, and 0 when there is
            // no coupon; 4 merchants give 216 points. The count comes from
            // CurrentCoupon.Merchants, not from ViewModel.Merchants.
            var merchants = ViewModel?.CurrentCoupon != null ? ViewModel.CurrentCoupon.Merchants.Count * 54 : 0;

            View.AddConstraints(
                _headerImageView.AtTopOf(View),
                _qrImageView.AtTopOf(View, width + 60),
                _qrImageView.WithSameCenterX(View),
                _qrImageView.Height().EqualTo(width - 120),
                _qrImageView.Width().EqualTo(width - 120),

                _addToAppleWalletView.Below(_qrImageView, 60),
                _addToAppleWalletView.WithSameCenterX(View),
                _addToAppleWalletView.Height().EqualTo(34),
                _addToAppleWalletView.Width().EqualTo(130),

                _merchantsView.Below(_addToAppleWalletView, 60),
                _merchantsView.Width().EqualTo(width),
                _merchantsView.Height().EqualTo(merchants),
                
                _terms.Below(_merchantsView, 60),
                _terms.WithSameWidth(View).Minus(60),
                _terms.WithSameCenterX(View)

                
            );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentCoupon))
            {
                // A null coupon is ignored, so the previous texts and images stay on screen.
                if (ViewModel.CurrentCoupon != null)
                {
                    RefreshCouponDetails();
                }
            }
            else if (e.PropertyName == nameof(ViewModel.Merchants))
            {
                // Update the layout when all information is gathered from the ViewModel
                if (ViewModel.Merchants != null)
                    base.CreateLayout();
                else
                {
                    // With no list, the table's source is detached so it shows no rows. In both
                    // branches the call goes to the base class's CreateLayout, not this override,
                    // so the views created here are kept.
                    _merchantsTableView.Source = null;
                    base.CreateLayout();
                }
            }
            else
            {
                // All other properties go to the base handler.
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        private void RefreshCouponDetails()
        {
            // The links are turned into strings for LoadImage; the header image and the QR image
            // come from separate links.
            var imageUrl = ViewModel.CurrentCoupon.ImageLink.ToString();
            _headerImageView.LoadImage(imageUrl, "image-tool-destinationrules.png");

            var codeUrl = ViewModel.CurrentCoupon.CodeLink.ToString();
            _qrImageView.LoadImage(codeUrl);
            
            // Needs CreateLayout to have run, because the label fields are assigned in
            // CreateHeaderView and CreateTermsAndConditions.
            _title.Text = ViewModel.CurrentCoupon.Title;
            _subtitle.Text = ViewModel.CurrentCoupon.Subtitle;
            _description.Text = ViewModel.CurrentCoupon.Description;
            _terms.Text = ViewModel.CurrentCoupon.Terms;
        }

        private void UpdateImageView()
        {
            // Pins the header to the visible top and grows it by the pull distance. With width 375
            // and offset -50, the frame is 425 high at y -50. At offset 100 it is 275 high at y
            // 100, and from offset 375 on its height stays 0.
            var parallaxRect = _headerImageView.Frame;
            parallaxRect.Size = new CGSize(parallaxRect.Width, Math.Max(View.Bounds.Width - ScrollView.ContentOffset.Y, 0));
            parallaxRect.Y = ScrollView.ContentOffset.Y;
            _headerImageView.Frame = parallaxRect;
        }


        private UIImageView CreateHeaderView()
        {
            var headerImageView = CreateImageWithGradient();

            // Coupon title
            _title = new GenericLabel(FontTypes.Headline1)
            {
                TextColor = UIColor.White,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                TextAlignment = UITextAlignment.Natural
            };
            _title.AddDefaultShadow();

            // Coupon subtitle
            _subtitle = new GenericLabel(FontTypes.ButtonTitle)
            {
                TextColor = UIColor.White,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                TextAlignment = UITextAlignment.Natural
            };
            _subtitle.AddDefaultShadow();

            // Coupon description
            _description = new GenericLabel(FontTypes.SmallParagraph)
            {
                TextColor = UIColor.White,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                TextAlignment = UITextAlignment.Natural
            };
            _description.AddDefaultShadow();

            // The labels are added after the gradient layers are in place, so their layers draw
            // above the gradients.
            headerImageView.AddSubviews(_title, _subtitle, _description);

            // The labels stack up from the bottom: the description sits 15 points above the
            // image's bottom edge, the subtitle 5 points above it and the title 10 points above
            // that. Each label is inset 15 points from the left and is 30 points narrower than the
            // image.
            headerImageView.AddConstraints(
                _title.AtLeftOf(headerImageView, 15),
                _title.WithSameWidth(headerImageView).Minus(30),
                _title.Above(_subtitle, 10),
                _subtitle.AtLeftOf(headerImageView, 15),
                _subtitle.WithSameWidth(headerImageView).Minus(30),
                _subtitle.Above(_description, 5),
                _description.AtLeftOf(headerImageView, 15),
                _description.WithSameWidth(headerImageView).Minus(30),
                _description.AtBottomOf(headerImageView, 15)

                ); ;

            return headerImageView;
        }

        private UIImageView CreateCodeView()
        {
            return new UIImageView
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
        }

        private UIStackView CreatePkPassButton()
        {
            // The button is the only item of a vertical stack view, which the constraints size to
            // 130 by 34 points; no tap handler is attached here.
            var button = new PKAddPassButton(PKAddPassButtonStyle.BlackOutline);

            var productView = new UIStackView(button)
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 4,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            return productView;
        }

        private UIStackView CreateMerchantsTableView()
        {
            // The table starts with no source, so it shows no rows until one is assigned; bouncing
            // is off.
            _merchantsTableView = new UITableView
            {
                TableHeaderView = null,
                BackgroundColor = Colors.Background,
                RowHeight = 54,
                EstimatedRowHeight = 54,
                SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine,
                ClipsToBounds = true,
                Bounces = false,
                Source = null // Empty Datasource
            };

            var merchantsView = new UIStackView(_merchantsTableView)
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 4,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            
            return merchantsView;
        }

        private GenericLabel CreateTermsAndConditions()
        {
            var label = new GenericLabel(FontTypes.SmallParagraph)
            {
                TextColor = Colors.Gray,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                TextAlignment = UITextAlignment.Center
            };
                                
            return label;
        }

        private UIImageView CreateImageWithGradient()
        {
            // The header starts as a square as wide as the scroll view, and UpdateImageView later
            // changes its height and y position.
            var headerImageView = new UIImageView(new CGRect(0, 0, ScrollView.Frame.Width, ScrollView.Frame.Width))
            { ContentMode = UIViewContentMode.ScaleAspectFill, ClipsToBounds = true };

            var gradientLayer = new CAGradientLayer();
            // The bottom gradient runs from GradientTopY to the bottom of View, going from clear
            // to 60 percent black. The top gradient covers 0 to GradientTopY, fading from 35
            // percent black to clear.
            gradientLayer.Frame = new CGRect(0, GradientTopY, View.Bounds.Width, View.Bounds.Height - GradientTopY);

            gradientLayer.Colors = new CGColor[] {
                UIColor.Black.ColorWithAlpha(0).CGColor,
                UIColor.Black.ColorWithAlpha(0.5f).CGColor,
                UIColor.Black.ColorWithAlpha(0.6f).CGColor
            };

            var gradientLayer2 = new CAGradientLayer();
            gradientLayer2.Frame = new CGRect(0, 0, ScrollView.Frame.Width, GradientTopY);

            gradientLayer2.Colors = new CGColor[] {
                UIColor.Black.ColorWithAlpha(0.35f).CGColor,
                UIColor.Black.ColorWithAlpha(0).CGColor
            };

            // Gradient view
            headerImageView.Layer.InsertSublayer(gradientLayer2, 0);
            // Gradient bottom view (from y=167 to view.Height
            headerImageView.Layer.InsertSublayer(gradientLayer, 0);

            return headerImageView;
        }

        private void ShowAddToWalletScreen()
        {
            // Any exception inside, such as from a null KeyWindow, is caught and dropped, so a
            // failure leaves the screen unchanged.
            try
            {
                // The add-pass controller is built from a newly constructed PKPass.
                var uiController = new PKAddPassesViewController(new PKPass());

                // Present on base view controller
                var root = UIApplication.SharedApplication.KeyWindow.RootViewController;

                // Walks to the topmost presented controller, because UIKit does not present from a
                // controller that is already presenting another.
                while (root.PresentedViewController != null)
                    root = root.PresentedViewController;

                root.PresentViewController(uiController, animated: true, completionHandler: null);
            }
            catch (Exception)
            {
            }
        }
    }
}
