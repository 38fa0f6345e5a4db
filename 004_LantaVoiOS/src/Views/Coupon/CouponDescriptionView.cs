/*
 * Shows one coupon's details as a vertical stack of views: a top image, title, subtitle,
 * description, a square promo-code image, the promo code, an Add to Apple Wallet button and a
 * bottom border. CreateLayout builds the subviews once. UpdateCouponInfo clears and rebuilds the
 * subview list and its constraints for each coupon, then starts the image downloads.
 * ImageDownloaded sizes the top image from its aspect ratio once it arrives and tells the table
 * source so the row can be remeasured. A tap on the wallet button is forwarded through
 * AddToWalletClicked.
 */
using CoreGraphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Foundation;
using PassKit;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Common;

namespace LantaVo.iOS.Views.Coupon
{
    public class CouponDescriptionView : ViewBase
    {
        /// <summary>
        /// Raised with the wallet button as sender when the button is tapped; the view only
        /// forwards it and does no wallet work itself.
        /// </summary>
        public event EventHandler AddToWalletClicked;

        /// <summary>
        /// Subviews currently attached by UpdateCouponInfo. They are kept here so the next update
        /// can detach exactly these views.
        /// </summary>
        private readonly List<UIView> _viewList = new List<UIView>();
        /// <summary>
        /// Constraints added by the last UpdateCouponInfo call, kept so they can be removed before
        /// the next coupon is laid out.
        /// </summary>
        private readonly List<FluentLayout> _fluentLayoutConstraints = new List<FluentLayout>();

        private UIImageView _image;
        private UIImageView _promoCodeImage;
        private Headline3Label _title;
        private SubHeadLabel _subtitle;
        private SubHeadLabel _promoCode;
        private ParagraphLabel _body;
        private FootnoteLabel _terms;
        private UIStackView _addToAppleWalletView;
        private UIView _bottomBorder;

        private readonly CouponsViewController _viewController;
        private readonly CouponMerchantsListViewSource _tableViewSource;
        /// <summary>
        /// Height constraint of the top image. It starts at 0 and is set to the scaled image height
        /// in ImageDownloaded; it is null until a coupon has been laid out.
        /// </summary>
        private FluentLayout _topImageViewHeightConstraint;

        public CouponDescriptionView(CouponsViewController viewController, CouponMerchantsListViewSource tableViewSource)
        {
            _viewController = viewController;
            _tableViewSource = tableViewSource;
        }

        /// <summary>
        /// Creates every subview but attaches none of them. Attaching and constraining happens in
        /// UpdateCouponInfo, so the view stays empty until that method is called with a coupon.
        /// </summary>
        protected override void CreateLayout()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            BackgroundColor = Colors.Background;
            _image = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit, TranslatesAutoresizingMaskIntoConstraints = false };
            _title = new Headline3Label { TextColor = Colors.RainbowBlue, Lines = 2, LineBreakMode = UILineBreakMode.TailTruncation };
            _subtitle = new SubHeadLabel { TextColor = Colors.Gray, Lines = 2, LineBreakMode = UILineBreakMode.TailTruncation };
            _body = new ParagraphLabel { TextColor = UIColor.Black.ColorWithAlpha(0.87f), Lines = 0, LineBreakMode = UILineBreakMode.WordWrap };
            _promoCodeImage = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit, TranslatesAutoresizingMaskIntoConstraints = false, BackgroundColor = UIColor.Blue };
            _promoCode = new SubHeadLabel { TextColor = UIColor.Black.ColorWithAlpha(0.87f), Lines = 1, LineBreakMode = UILineBreakMode.TailTruncation };
            _addToAppleWalletView = CreatePkPassButton();
            _terms = new FootnoteLabel { TextColor = UIColor.Black.ColorWithAlpha(0.54f), Lines = 0, LineBreakMode = UILineBreakMode.WordWrap };
            _bottomBorder = new UIView { BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f), TranslatesAutoresizingMaskIntoConstraints = false };

            // Called after all fields are assigned, so any base-class layout work sees the
            // finished subviews.
            base.CreateLayout();
        }

        /// <summary>
        /// Rebuilds the whole view for a coupon. Passing null leaves the view empty, with no
        /// subviews and no constraints.
        /// </summary>
        public void UpdateCouponInfo(LantaVo.Portable.Common.Coupon coupon)
        {
            // Old constraints are removed before the list is cleared, because once cleared there
            // is no record of which constraints to remove.
            RemoveConstraints(_fluentLayoutConstraints);
            _fluentLayoutConstraints.Clear();
            _topImageViewHeightConstraint = null;

            // Also drops any other constraints on this view, so nothing from an earlier layout can
            // conflict with the new chain.
            RemoveConstraints(Constraints);

            _viewList.ForEach(v => v.RemoveFromSuperview());
            _viewList.Clear();

            if (coupon != null)
            {
                _title.Text = coupon.Title;
                _title.ApplyAllTextAttributes(-0.6, 30);
                _subtitle.Text = coupon.Subtitle;
                _body.Text = coupon.Description;
                _body.ApplyAllTextAttributes(-0.5, 24);
                _promoCode.Text = coupon.PromoCode;
                _terms.Text = coupon.Terms;
                _terms.ApplyAllTextAttributes(-0.1, 18);

                _viewList.Add(_image);
                _viewList.Add(_title);
                _viewList.Add(_subtitle);
                _viewList.Add(_body);
                _viewList.Add(_promoCodeImage);
                _viewList.Add(_promoCode);
                _viewList.Add(_addToAppleWalletView);
                _viewList.Add(_bottomBorder);

                // Fixes this view's width to the controller's view width at the moment of the
                // update, since the rows below size themselves from WidthOf(this).
                _fluentLayoutConstraints.Add(this.Width().EqualTo(_viewController.View.Bounds.Width));

                _fluentLayoutConstraints.Add(_image.AtTopOf(this));
                _fluentLayoutConstraints.Add(_image.Width().EqualTo().WidthOf(this));
                // Height starts at 0, so the image takes no space until ImageDownloaded replaces
                // the constant with the scaled height.
                _topImageViewHeightConstraint = _image.Height().EqualTo(0);
                _fluentLayoutConstraints.Add(_topImageViewHeightConstraint);

                _fluentLayoutConstraints.Add(_title.Below(_image, 20));
                _fluentLayoutConstraints.Add(_title.WithSameCenterX(this));
                _fluentLayoutConstraints.Add(_title.Width().EqualTo().WidthOf(this).Minus(30));

                _fluentLayoutConstraints.Add(_subtitle.Below(_title, 10));
                _fluentLayoutConstraints.Add(_subtitle.WithSameCenterX(this));
                _fluentLayoutConstraints.Add(_subtitle.Width().EqualTo().WidthOf(this).Minus(30));

                _fluentLayoutConstraints.Add(_body.Below(_subtitle, 10));
                _fluentLayoutConstraints.Add(_body.WithSameCenterX(this));
                _fluentLayoutConstraints.Add(_body.Width().EqualTo().WidthOf(this).Minus(30));

                _fluentLayoutConstraints.Add(_promoCodeImage.Below(_body, 20));
                _fluentLayoutConstraints.Add(_promoCodeImage.WithSameCenterX(this));
                // Width and height both follow the view width minus 100, so the promo image is
                // square; at a width of 375 it is 275 by 275.
                _fluentLayoutConstraints.Add(_promoCodeImage.Width().EqualTo().WidthOf(this).Minus(100));
                _fluentLayoutConstraints.Add(_promoCodeImage.Height().EqualTo().WidthOf(this).Minus(100));

                _fluentLayoutConstraints.Add(_promoCode.Below(_promoCodeImage, 10));
                _fluentLayoutConstraints.Add(_promoCode.WithSameCenterX(this));

                _fluentLayoutConstraints.Add(_addToAppleWalletView.Below(_promoCode, 30));
                _fluentLayoutConstraints.Add(_addToAppleWalletView.WithSameCenterX(this));
                _fluentLayoutConstraints.Add(_addToAppleWalletView.Width().EqualTo(130));
                _fluentLayoutConstraints.Add(_addToAppleWalletView.Height().EqualTo(34));

                _fluentLayoutConstraints.Add(_bottomBorder.Below(_addToAppleWalletView, 20));
                _fluentLayoutConstraints.Add(_bottomBorder.WithSameCenterX(this));
                _fluentLayoutConstraints.Add(_bottomBorder.Width().EqualTo().WidthOf(this));
                _fluentLayoutConstraints.Add(_bottomBorder.Height().EqualTo(0.5f));

                // The bottom border is the last item in the list. Pinning it to this view's bottom
                // closes the top-to-bottom chain, which lets the view's height come from its
                // content.
                _fluentLayoutConstraints.Add(_viewList.Last().AtBottomOf(this));

                // Subviews are added before the constraints, because constraints between views
                // need them in the same hierarchy.
                AddSubviews(_viewList.ToArray());
                AddConstraints(_fluentLayoutConstraints);

                var imageLink = coupon.ImageLink.ToString();
                var imageLoader = new ImageLoader();
                // The current width is passed to the loader, and ImageDownloaded is the callback
                // that receives the result.
                imageLoader.BeginDownload(imageLink, ImageDownloaded, (int)this.Bounds.Width);

                _promoCodeImage.LoadImage(coupon.CodeLink.ToString(), null);
            }
        }

        /// <summary>
        /// Uses the downloaded image to set the top image's height so it fills the full width
        /// without distortion. If the image is null, the height stays at 0 and the image stays
        /// hidden.
        /// </summary>
        private void ImageDownloaded(Task<UIImage> task)
        {
            var image = task.Result;
            if (image == null)
            {
                return;
            }

            // For example, a 600x300 image in a view 375 wide gives a scale of 0.625, so the
            // height becomes 187.5.
            var scaleFactor = Bounds.Width / image.Size.Width;
            _topImageViewHeightConstraint.Constant = (image.Size.Height * scaleFactor);
            _image.Image = image;
            // Layout is forced on the image and then on this view, so the new height applies
            // before the table source is notified.
            _image.LayoutIfNeeded();
            LayoutIfNeeded();
            // Tells the table source the view's height has changed, so it can update the row that
            // hosts this view.
            _tableViewSource.ImageLoaded();
        }

        /// <summary>
        /// Wraps the PassKit add-pass button in a stack view that is positioned and sized from
        /// outside as one 130x34 unit.
        /// </summary>
        private UIStackView CreatePkPassButton()
        {
            var addToWalletButton = new PKAddPassButton(PKAddPassButtonStyle.BlackOutline);
            var stackView = new UIStackView(new UIView[] { addToWalletButton })
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 4f,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            addToWalletButton.TouchUpInside += Button_TouchUpInside;

            return stackView;
        }

        private void Button_TouchUpInside(object sender, EventArgs e)
        {
            AddToWalletClicked?.Invoke(sender, e);
        }
    }
}
