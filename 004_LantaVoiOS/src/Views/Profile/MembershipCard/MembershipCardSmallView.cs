/*
 * Draws a fixed 343 by 194 point card with a logo, a background pattern clipped at the edges, an
 * upper-case shop tax free label, and the current traveller's name and formatted loyalty card id.
 * The constructor builds and constrains every subview from the view model.
 * UpdateCurrentTravelerLabels later rereads CurrentTraveller to refresh the two text labels. Each
 * layout pass runs LayoutGradient, which swaps in a horizontal gradient layer tracked in
 * _gradientLayer. The optional tap recognizer is attached in the constructor, and SubscribeEvents
 * and UnsubscribeEvents attach or detach that same instance; they do nothing when it is null.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Profile.MembershipCard {
    public class MembershipCardSmallView : UIView {
        #region Properties
        readonly ProfileHomePresentationViewModel _viewModel;
        UIImageView _titleImage;
        UIImageView _backgroundPatternImage;
        UIStackView _labelStackView;
        UIStackView _shopTaxFreeLabelStackView;
        UILabel _nameLabel;
        UILabel _idLabel;
        UILabel _shopTaxFreeLabel;
        readonly UITapGestureRecognizer _cardTapGestureRecognizer;
        /// <summary>
        /// Holds the gradient inserted by the last LayoutGradient call so the next call can remove
        /// it; it is null before the first call.
        /// </summary>
        CAGradientLayer _gradientLayer;
        #endregion

        #region Constructors and Deconstructors
        public MembershipCardSmallView(ProfileHomePresentationViewModel viewModel, IResourceService resourceService, UITapGestureRecognizer tapGestureRecognizer = null)
        {
            _cardTapGestureRecognizer = tapGestureRecognizer;
            UserInteractionEnabled = true;
            // The recognizer is optional; with null, nothing on the card handles taps even though
            // UserInteractionEnabled is set.
            if (_cardTapGestureRecognizer != null) {
                AddGestureRecognizer(_cardTapGestureRecognizer);
            }

            _viewModel = viewModel;
            TranslatesAutoresizingMaskIntoConstraints = false;

            _titleImage = new UIImageView(UIImage.FromBundle("icon-cardlogo")) {
                TranslatesAutoresizingMaskIntoConstraints = false,
                ContentMode = UIViewContentMode.TopLeft,
            };

            _backgroundPatternImage = new UIImageView(UIImage.FromBundle("icon-cardlogopattern")) {
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            // With no current traveller, both null-conditional reads give null, which
            // concatenation treats as empty, so the label shows a single space.
            _nameLabel = new UILabel() {
                Text = _viewModel.CurrentTraveller?.FirstName + " " + _viewModel.CurrentTraveller?.LastName,
                BackgroundColor = UIColor.Clear,
                LineBreakMode = UILineBreakMode.TailTruncation,
                Lines = 1,
                Font = FontTypes.Paragraph,
                TextColor = UIColor.White,
            };
            _nameLabel.AddDefaultShadow();

            // Null when there is no current traveller, which leaves the label empty.
            _idLabel = new UILabel() {
                Text = _viewModel.CurrentTraveller?.FormattedLoyaltyCardId(),
                BackgroundColor = UIColor.Clear,
                LineBreakMode = UILineBreakMode.TailTruncation,
                Lines = 1,
                Font = FontTypes.Paragraph,
                TextColor = UIColor.White,
                Alpha = 0.6f,
            };
            _idLabel.AddDefaultShadow();

            _labelStackView = new UIStackView(new UIView[] { _nameLabel, _idLabel }) {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 8f,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _shopTaxFreeLabel = new UILabel() {
                Text = resourceService.GetString("ProfileShopTaxFree").ToUpper(),
                BackgroundColor = UIColor.Clear,
                LineBreakMode = UILineBreakMode.TailTruncation,
                Lines = 1,
                Font = Fonts.Regular_17,
                TextColor = UIColor.White,
                Alpha = 0.6f,
            };
            _shopTaxFreeLabel.AddDefaultShadow();

            _shopTaxFreeLabelStackView = new UIStackView(new UIView[] { _shopTaxFreeLabel }) {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 8f,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // Adding order sets the stacking: the pattern image goes last, so it draws over the
            // logo and both label stacks.
            AddSubview(_titleImage);
            AddSubview(_labelStackView);
            AddSubview(_shopTaxFreeLabelStackView);
            AddSubview(_backgroundPatternImage);

            this.AddConstraints(
                _titleImage.WithSameTop(this).Plus(15),
                _titleImage.WithSameLeft(this).Plus(16.5f));

            // Top -15 and right +48 push the pattern past the card's top and right edges;
            // MasksToBounds further down clips the overflow to the rounded card.
            this.AddConstraints(
                _backgroundPatternImage.WithSameTop(this).Minus(15),
                _backgroundPatternImage.WithSameRight(this).Plus(48));

            this.AddConstraints(
                _shopTaxFreeLabelStackView.WithSameTop(this).Plus(22),
                _shopTaxFreeLabelStackView.WithSameRight(this).Minus(19)
            );

            this.AddConstraints(
                _labelStackView.WithSameBottom(this).Minus(24),
                _labelStackView.WithSameLeft(this).Plus(21),
                _labelStackView.WithSameRight(this).Minus(21)
            );

            // The card fixes its own size, so its superview only has to position it.
            this.AddConstraints(
                this.Height().EqualTo(194),
                this.Width().EqualTo(343)
            );

            Layer.CornerRadius = 14;
            // Clips the gradient layer and the overflowing pattern image to the 14-point rounded
            // corners.
            Layer.MasksToBounds = true;
        }
        #endregion
        #region Overrides
        /// <summary>
        /// The gradient is rebuilt on each layout pass so it matches the current Bounds. Each call
        /// inserts a new layer and removes the one inserted by the previous call.
        /// </summary>
        public override void LayoutSubviews() {
            base.LayoutSubviews();
            LayoutGradient();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Reattaches the recognizer given to the constructor; it pairs with UnsubscribeEvents,
        /// which detaches that same instance.
        /// </summary>
        public void SubscribeEvents() {
            if (_cardTapGestureRecognizer != null) {
                AddGestureRecognizer(_cardTapGestureRecognizer);
            }
        }

        public void UnsubscribeEvents() {
            if (_cardTapGestureRecognizer != null) {
                RemoveGestureRecognizer(_cardTapGestureRecognizer);
            }
        }

        /// <summary>
        /// Rereads CurrentTraveller, so call it after the view model's traveller changes; null is
        /// handled the same way as in the constructor.
        /// </summary>
        public void UpdateCurrentTravelerLabels() {
            _nameLabel.Text = _viewModel.CurrentTraveller?.FirstName + " " + _viewModel.CurrentTraveller?.LastName;
            _idLabel.Text = _viewModel.CurrentTraveller?.FormattedLoyaltyCardId();
        }

        /// <summary>
        /// The gradient runs left to right, from x 0 to x 1 at mid height, and is inserted below
        /// the logo's layer. The logo was the first subview added, so this places the gradient
        /// behind every subview. The frame copies Bounds at the time of the call, so it fits only
        /// the size current then.
        /// </summary>
        public void LayoutGradient() {
            _gradientLayer?.RemoveFromSuperLayer();
            CAGradientLayer gradient = new CAGradientLayer();
            gradient.StartPoint = new CGPoint(0, 0.5f);
            gradient.EndPoint = new CGPoint(1, 0.5f);
            gradient.Frame = this.Bounds;
            gradient.Colors = new[] { UIColor.FromRGB(0, 26, 110).CGColor, UIColor.FromRGB(21, 27, 73).CGColor };
            Layer.InsertSublayerBelow(gradient, _titleImage.Layer);
            _gradientLayer = gradient;
        }
        #endregion
    }
}
