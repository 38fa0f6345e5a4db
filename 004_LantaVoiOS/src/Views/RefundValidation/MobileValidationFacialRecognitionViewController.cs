/*
 * Shows a screen asking the user for a selfie and hands the captured photo to the refund
 * validation view model. CreateLayout builds an icon, a title, a disclaimer and a button.
 * CreateLayoutConstraints pins the icon and title near the top and the disclaimer just above the
 * button at the bottom. A button tap calls the base class's TakePhoto, and the picked image comes
 * back through ImagePicker_FinishedPickingMedia, which encodes it and stores it in
 * ViewModel.SelfieFaceImage on the main thread. That property change returns through
 * PresentationViewModel_PropertyChanged and runs ProcessFacialRecognitionCommand, so storing the
 * image is what starts recognition.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.RefundValidation;
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class MobileValidationFacialRecognitionViewController : FileLoadViewController<RefundValidationPresentationViewModel>
    {
        private UILabel _mainTitleLabel;
        private UIImageView _icon;
        private UILabel _contentLabel;
        private UIButton _takeSelfieButton;

        public MobileValidationFacialRecognitionViewController() => Title = ResourceService.GetString("RefundValidationCardTitle");

        protected override bool RunInitializationOnViewDidLoad() => false;

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            // Sets the bar visible on every appearance, not only on first load, so it shows even
            // when the screen is returned to with the bar hidden.
            NavigationController.NavigationBar.Hidden = false;
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Statics.Colors.Background;
            _icon = new UIImageView(UIImage.FromBundle("icon-take-selfie"))
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                ContentMode = UIViewContentMode.ScaleAspectFit
            };
            _mainTitleLabel = new Headline2Label
            {
                AccessibilityIdentifier = "RefundValidationFacialRecognitionText",
                TextColor = Statics.Colors.RainbowBlue,
                TextAlignment = UITextAlignment.Center,
                AdjustsFontSizeToFitWidth = true,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString("RefundValidationFacialRecognitionText"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _contentLabel = new SmallParagraphLabel
            {
                TextColor = Statics.Colors.NavigationBarAlmostBlackBackgroundColor,
                TextAlignment = UITextAlignment.Center,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString("RefundValidationFacialRecognitionDisclaimerText"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _takeSelfieButton = new ScanButtonDark(ResourceService, "GenericButtonTakeSelfie");
            _contentLabel.ApplyAllTextAttributes(0.2f, 20f, true);

            // The views are added before the base call and before constraints are made, because
            // Auto Layout constraints between these views and View need them in the same view
            // hierarchy.
            View.AddSubviews(_icon, _mainTitleLabel, _contentLabel, _takeSelfieButton);
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();
            _takeSelfieButton.StretchWidthWith(View, 30);

            View.AddConstraints(
                _icon.WithSameCenterX(View),
                _icon.AtTopOf(View, 90),
                _mainTitleLabel.AtLeftOf(View, 30),
                _mainTitleLabel.AtRightOf(View, 30),
                _mainTitleLabel.Below(_icon).Plus(20),
                _takeSelfieButton.AtBottomOf(View, 30),
                _takeSelfieButton.Height().EqualTo(Statics.Layout.ButtonStandardHeight),

                _contentLabel.Above(_takeSelfieButton, 15),
                _contentLabel.WithSameWidth(View).Minus(60),
                _contentLabel.WithSameCenterX(View)
            );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_takeSelfieButton != null)
            {
                _takeSelfieButton.TouchUpInside += TakeSelfieButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_takeSelfieButton != null)
            {
                _takeSelfieButton.TouchUpInside -= TakeSelfieButtonTouchUpInside;
            }
        }

        private void TakeSelfieButtonTouchUpInside(object sender, EventArgs e) => TakePhoto(true);

        protected override void ImagePicker_FinishedPickingMedia(object sender, UIImagePickerMediaPickedEventArgs e)
        {
            base.ImagePicker_FinishedPickingMedia(sender, e);
            // Prefers the edited image and falls back to the original when the picker returned no
            // edited one.
            var image = e.EditedImage ?? e.OriginalImage;
            var encoded = image.ConvertToEncodedString(525 * 1000, 700);

            InvokeOnMainThread(() =>
            {
                // Removing the handler before adding it leaves exactly one TouchUpInside handler
                // from this class on the button, because removing an unattached handler does
                // nothing; calling SubscribeEvents alone could attach it twice.
                UnsubscribeEvents();
                SubscribeEvents();

                // Setting this property is what leads to PresentationViewModel_PropertyChanged and
                // the recognition command, which is why it happens inside the main-thread block.
                ViewModel.SelfieFaceImage = encoded;
            });
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.PresentationViewModel_PropertyChanged(sender, e);
            // Only SelfieFaceImage changes start recognition; every other property is left to the
            // base handler.
            if (e.PropertyName == nameof(ViewModel.SelfieFaceImage))
            {
                HandleSelfieImageChanged(ViewModel.SelfieFaceImage);
            }
        }

        private void HandleSelfieImageChanged(string imageAsString) => ViewModel.ProcessFacialRecognitionCommand.ExecuteAndTrack();
    }
}
