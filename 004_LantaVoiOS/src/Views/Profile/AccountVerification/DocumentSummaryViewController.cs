/*
 * Displays a scanned identity document with a disclaimer and Retake and Save buttons, and drives
 * the scan flow through the view model. Retake asks for camera permission. When permission is
 * granted it sets _shownPassportScan and starts ScanDocumentCommand. On the next ViewWillAppear,
 * if ViewModel.CancelPressed is false, it clears the flag and runs ProcessPassportScanCommand. A
 * DocumentImage64 change decodes the image again, Save runs SaveVerificationCommand, and a
 * HasPassportVerified change shows the profile badge and then runs
 * ShowIdentityVerificationCommand.
 */
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Home;
using LantaVo.iOS.Views.More.Common;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountVerification
{
    public class DocumentSummaryViewController : ViewControllerBase<ProfileAccountVerificationPresentationViewModel>
    {
        private UIButton _saveButton;
        private UIButton _retakeButton;
        private UIImageView _documentImage;
        private MoreGenericSectionView _disclaimer;
        private UIView _bottomView;
        /// <summary>
        /// True from the moment the scanner is launched until the next qualifying appearance; it
        /// lets ViewWillAppear tell a return from the scanner apart from any other appearance of
        /// this screen.
        /// </summary>
        private bool _shownPassportScan;

        public DocumentSummaryViewController()
        {
            Title = ResourceService.GetString("ProfileIdentityPassportVerificationText");
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            NavigationController.NavigationBar.Hidden = false;

            // The flag is cleared before the command runs, so later appearances of this screen do
            // not process the same scan a second time.
            if (_shownPassportScan && !ViewModel.CancelPressed)
            {
                _shownPassportScan = false;
                ViewModel.ProcessPassportScanCommand.ExecuteAndTrack(true);
            }
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;
            _bottomView = new UIView();
            
            _bottomView.Frame = new CGRect(0, 350, View.Frame.Width, 200);

            _documentImage = new UIImageView
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false,
                Image = ViewModel.DocumentImage64 == null ? null : ViewModel.DocumentImage64.Base64ToImage()
            };

            _retakeButton = new ScanButton(ResourceService, "CommonLabelRetake");
            _saveButton = new PrimaryButton(ResourceService, "CommonButtonSave");

            _disclaimer = new MoreGenericSectionView(ResourceService.GetString("VerificationScanDisclaimerText"), 100f, false, false, UITextAlignment.Center, 15, UIStackViewAlignment.Leading);

            // All three bottom controls are inset 15 points across _bottomView. Vertically the
            // disclaimer sits 30 below its top, Retake 90 above its bottom and Save 30 above its
            // bottom, so Retake stacks above Save with 60 points between their bottom edges.
            _saveButton.StretchWidthWith(_bottomView, 15);
            _retakeButton.StretchWidthWith(_bottomView, 15);
            _disclaimer.StretchWidthWith(_bottomView, 15);
            _bottomView.AddSubviews(_disclaimer, _retakeButton, _saveButton);

            _bottomView.AddConstraints(
            _disclaimer.AtTopOf(_bottomView, 30),
            _retakeButton.AtBottomOf(_bottomView, 90),
            _retakeButton.Height().EqualTo(Layout.ButtonStandardHeight),
            _saveButton.AtBottomOf(_bottomView, 30),
            _saveButton.Height().EqualTo(Layout.ButtonStandardHeight));

            View.AddSubviews(_documentImage, _bottomView);

            base.CreateLayout();
        }

        private void DrawImageContainer()
        {
            // Repeats the decode from CreateLayout so a new DocumentImage64 replaces the shown
            // image; SetNeedsDisplay marks the view for redraw.
            _documentImage.Image = ViewModel.DocumentImage64 == null ? null : ViewModel.DocumentImage64.Base64ToImage();
            _documentImage.SetNeedsDisplay();
        }
        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            // The image is inset 15 points, placed 40 below the top and 250 tall; the bottom panel
            // is inset 15 points, 250 tall and 30 above the view's bottom.
            _documentImage.StretchWidthWith(View, 15);
            _bottomView.StretchWidthWith(View, 15);

            View.AddConstraints(

            _documentImage.AtTopOf(View, 40),
            _documentImage.Height().EqualTo(250),
            _bottomView.Height().EqualTo(250),
            _bottomView.AtBottomOf(View, 30));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // A handler is attached only when its button exists, so this does nothing for a button
            // that CreateLayout has not yet created; UnsubscribeEvents mirrors the same checks.
            if (_retakeButton != null)
            {
                _retakeButton.TouchUpInside += ScanPassportButtonTouchUpInside;
            }

            if (_saveButton != null)
            {
                _saveButton.TouchUpInside += SaveButtonTouchUpInside;
            }
        }

        private void SaveButtonTouchUpInside(object sender, System.EventArgs e)
        {
            ViewModel.SaveVerificationCommand.ExecuteAndTrack();
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_retakeButton != null)
            {
                _retakeButton.TouchUpInside -= ScanPassportButtonTouchUpInside;
            }

            if (_saveButton != null)
            {
                _saveButton.TouchUpInside -= SaveButtonTouchUpInside;
            }
        }

        private void ScanPassportButtonTouchUpInside(object sender, System.EventArgs e)
        {
            // The view model receives both callbacks and invokes one of them; each callback
            // switches to the main thread itself before touching UIKit or the scan flag.
            ViewModel.RequestCameraPermission(PermissionGranted, PermissionDenied);
        }

        private void PermissionGranted()
        {
            InvokeOnMainThread(() =>
            {
                // The flag is set before the scanner opens so that ViewWillAppear processes the
                // result when this screen shows again.
                _shownPassportScan = true;
                ViewModel.ScanDocumentCommand.ExecuteAndTrack();
            });
        }

        private void PermissionDenied()
        {
            InvokeOnMainThread(() =>
            {
                // The alert offers only a Cancel action, so dismissing it leaves the user on this
                // screen.
                var alert = UIAlertController.Create(ResourceService.GetString("CommonLabelCameraDisabled"), ResourceService.GetString("CommonLabelCameraDisabledDescription"), UIAlertControllerStyle.Alert);
                alert.AddAction(UIAlertAction.Create(ResourceService.GetString("CommonLabelCancel"), UIAlertActionStyle.Cancel, null));
                PresentViewController(alert, true, null);
            });
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.DocumentImage64):
                    DrawImageContainer();
                    break;

                case nameof(ViewModel.HasPassportVerified):
                    HomeViewController.Current.ShowProfileBadge();
                    ViewModel.ShowIdentityVerificationCommand.ExecuteAndTrack();
                    break;

                default:
                    base.PresentationViewModel_PropertyChanged(sender, e);
                    break;
            }
        }
    }
}
