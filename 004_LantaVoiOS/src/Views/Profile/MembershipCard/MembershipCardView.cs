/*
 * Shows a card 180 points tall and as wide as the screen less 32 points. It holds the current
 * traveller's name above a barcode of their loyalty card id, in a centred vertical stack pinned 5
 * points in from the bottom and sides. The barcode is built from the id when created, so
 * UpdateCurrentTravelerLabels resets the name and swaps in a new barcode view. The optional tap
 * recognizer is attached in the constructor, and UnsubscribeEvents and SubscribeEvents can detach
 * and reattach it.
 */
using CoreAnimation;
using CoreGraphics;
using ObjCRuntime;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Profile.MembershipCard
{
    public class MembershipCardView : UIView
    {
        #region Properties
        readonly ProfileHomePresentationViewModel _viewModel;
        BarcodeView _barcodeView;
        readonly UITapGestureRecognizer _cardTapGestureRecognizer;

        UIStackView _contentCardView;
        UILabel _nameLabel;
        #endregion
        #region Constructors and Deconstructors
        public MembershipCardView(ProfileHomePresentationViewModel viewModel, IResourceService resourceService, UITapGestureRecognizer tapGestureRecognizer = null)
        {
            _cardTapGestureRecognizer = tapGestureRecognizer;
            UserInteractionEnabled = true;
            if (_cardTapGestureRecognizer != null) {
                AddGestureRecognizer(_cardTapGestureRecognizer);
            }

            _viewModel = viewModel;
            TranslatesAutoresizingMaskIntoConstraints = false;
            _nameLabel = new UILabel().WithAutoLayoutEnabled().WithTextColor(UIColor.White).WithFont(Fonts.Bold_20)
                .WithText($"{_viewModel?.CurrentTraveller?.FirstName} {_viewModel?.CurrentTraveller?.LastName}");

            // Screen width minus 42 equals the card width (screen minus 32) less the stack's
            // 5-point insets on each side. On a 375-point screen the card is 343 wide and the
            // barcode 333.
            var barcodeWidth = UIScreen.MainScreen.Bounds.Width - 42;
            // With a null view model or traveller, both strings passed to BarcodeView are null.
            _barcodeView = new BarcodeView(_viewModel?.CurrentTraveller?.LoyaltyCardId, _viewModel?.CurrentTraveller?.FormattedLoyaltyCardId(), (int) barcodeWidth, 80);

            _contentCardView = new UIStackView(new UIView[] { _nameLabel, _barcodeView }) {
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Center,
                Spacing = 16f,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            AddSubview(_contentCardView);

            // The stack is anchored only at the bottom and sides, so any height its content does
            // not use is left above the name.
            this.AddConstraints(
                _contentCardView.WithSameBottom(this).Minus(5),
                _contentCardView.WithSameLeft(this).Plus(5),
                _contentCardView.WithSameRight(this).Minus(5)
            );

            this.AddConstraints(
                this.Height().EqualTo(180),
                this.Width().EqualTo(UIScreen.MainScreen.Bounds.Width - 32)
            );

            Layer.CornerRadius = 8;
            Layer.BackgroundColor = Colors.RainbowBlue.CGColor;
            Layer.MasksToBounds = true;
        }
        #endregion

        #region Public Methods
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

        public void UpdateCurrentTravelerLabels() {
            _nameLabel.Text = _viewModel?.CurrentTraveller?.FirstName + " " + _viewModel?.CurrentTraveller?.LastName;
            var barcodeWidth = UIScreen.MainScreen.Bounds.Width - 42;
            // The previous barcode view is taken out of the stack and replaced by a new one for
            // the current traveller.
            _contentCardView.RemoveArrangedSubview(_barcodeView);
            // RemoveArrangedSubview only stops the stack from arranging the view; it stays a
            // subview until RemoveFromSuperview, so without this call the old barcode would remain
            // on screen.
            _barcodeView.RemoveFromSuperview();
            _barcodeView = new BarcodeView(_viewModel?.CurrentTraveller?.LoyaltyCardId,
                _viewModel?.CurrentTraveller?.FormattedLoyaltyCardId(), (int) barcodeWidth, 80);
            // Appending puts the new barcode after the name label, the only other arranged view,
            // so the original order is kept.
            _contentCardView.AddArrangedSubview(_barcodeView);
        }
        #endregion
    }
}
