/*
 * Shows a screen asking for a selfie, with an icon, a title, a disclaimer and a take-selfie
 * button, on top of the camera handling inherited from FileLoadViewController. Tapping the button
 * calls TakePhoto with the front camera. When the picker returns an image, the base handler
 * dismisses the picker and the image is encoded to a string. That string is stored in
 * FacialRecognitionInfo.Instance.SelfieImage and the view model's ProcessFacialRecognitionCommand
 * runs. CreateLayout builds the controls before calling the base, and CreateLayoutConstraints
 * positions them afterwards, so the controls already exist when the constraints reference them.
 */
using System;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Common;
using LantaVo.Portable.Utilities;
using Foundation;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.ViewModel.Cards;
using UIKit;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public sealed class FacialRecognitionController : FileLoadViewController<FacialRecognitionViewModel>
    {
        private UILabel _mainTitleLabel;
        private UIImageView _icon;
        private UILabel _contentLabel;
        private ScanButtonDark _takeSelfieButton;

        public FacialRecognitionController()
        {
            Title = ResourceService.GetString("ProfileIdentityPassportVerificationText");
        }

        protected override bool RunInitializationOnViewDidLoad() => false;

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            // Forces the shared navigation bar visible on every appearance, whatever state an
            // earlier screen left it in.
            NavigationController.NavigationBar.Hidden = false;
        }

        protected override void ConfigureNavigationBar()
        {
            // The back button callback is inherited, so it can be overridden directly in your childviewcontroller
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            // Controls are created only when View is non-null; the base CreateLayout still runs
            // either way.
            if (View != null)
            {
                View.BackgroundColor = Colors.Background;

                _icon = new UIImageView(UIImage.FromBundle("icon-take-selfie"))
                {
                    TranslatesAutoresizingMaskIntoConstraints = false,
                    ContentMode = UIViewContentMode.ScaleAspectFit
                };

                _mainTitleLabel = new Headline2Label
                {
                    AccessibilityIdentifier = "RefundValidationFacialRecognitionText",
                    TextColor = Colors.RainbowBlue,
                    TextAlignment = UITextAlignment.Center,
                    AdjustsFontSizeToFitWidth = true,
                    Lines = 0,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    Text = ResourceService.GetString("RefundValidationFacialRecognitionText"),
                    TranslatesAutoresizingMaskIntoConstraints = false
                };

                _contentLabel = new SmallParagraphLabel
                {
                    TextColor = Colors.NavigationBarAlmostBlackBackgroundColor,
                    TextAlignment = UITextAlignment.Center,
                    Lines = 0,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    Text = ResourceService.GetString("RefundValidationFacialRecognitionDisclaimerText"),
                    TranslatesAutoresizingMaskIntoConstraints = false,
                };
                _contentLabel.ApplyAllTextAttributes(0.2f, 20);
                _takeSelfieButton = new ScanButtonDark(ResourceService, "GenericButtonTakeSelfie");

                // All four controls are added straight to View, which the constraints below use as
                // their common superview.
                View.AddSubviews(_icon, _mainTitleLabel, _contentLabel, _takeSelfieButton);
            }

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();
            // The 30 here matches the 30-point side insets of the title and the 60 taken off the
            // label width (30 per side), so the button, title and label share the same margins.
            _takeSelfieButton.StretchWidthWith(View, 30);
            // The button is pinned 30 points from the bottom and the label sits 15 points above
            // it, so the label follows the button; the title hangs 20 points under the icon, which
            // is 90 points from the top.
            View.AddConstraints(
                _icon.WithSameCenterX(View),
                _icon.AtTopOf(View, 90),
                _mainTitleLabel.AtLeftOf(View, 30),
                _mainTitleLabel.AtRightOf(View, 30),
                _mainTitleLabel.Below(_icon).Plus(20),
                _takeSelfieButton.AtBottomOf(View, 30),
                _takeSelfieButton.Height().EqualTo(Layout.ButtonStandardHeight),
                _contentLabel.Above(_takeSelfieButton, 15),
                _contentLabel.WithSameWidth(View).Minus(60),
                _contentLabel.WithSameCenterX(View)
            );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // The null checks cover the case where CreateLayout skipped building the controls
            // because View was null.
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

        private void TakeSelfieButtonTouchUpInside(object sender, EventArgs e)
        {
            TakePhoto(true);
        }

        protected override void ImagePicker_FinishedPickingMedia(object sender, UIImagePickerMediaPickedEventArgs e)
        {
            base.ImagePicker_FinishedPickingMedia(sender, e);
            // Prefers the edited image and falls back to the original when the picker returns no
            // edited version.
            var image = e.EditedImage ?? e.OriginalImage;
            var encodedString = image.ConvertToEncodedString(525000f, 700f);

            InvokeOnMainThread(() =>
            {
                // Unsubscribing before subscribing keeps the button handler from being added a
                // second time if it was already attached.
                UnsubscribeEvents();
                SubscribeEvents();
                // The encoded selfie is written to the shared FacialRecognitionInfo instance
                // first, and only then is the command run.
                FacialRecognitionInfo.Instance.SelfieImage = encodedString;
                ViewModel.ProcessFacialRecognitionCommand.ExecuteAndTrack();
            });
        }
    }
}
