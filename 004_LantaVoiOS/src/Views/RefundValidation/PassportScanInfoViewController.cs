/*
 * Explains the passport scan step and drives it. A button asks for camera permission, a granted
 * permission starts document scanning, and the scan is processed when this screen appears again.
 * The _shownPassportScan flag carries state between those steps: PermissionGranted sets it and
 * ViewWillAppear consumes it. A denied permission shows an alert that offers to open the
 * permission settings. The layout places an icon and title near the top and the scan button along
 * the bottom.
 */
using LantaVo.Portable.Utilities;
using System;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundValidation;
using LantaVo.Portable.Common;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using CoreGraphics;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class PassportScanInfoViewController : ViewControllerBase<RefundValidationPresentationViewModel>
    {
        private UILabel _mainTitleLabel;
        private UIImageView _icon;
        private UIButton _passportScanButton;

        /// <summary>
        /// True from the moment scanning is started until an appearance that runs
        /// ProcessPassportScanCommand. It is not cleared by an appearance that has CancelPressed
        /// set, so it stays true until a later appearance without a cancel.
        /// </summary>
        private bool _shownPassportScan = false;

        public PassportScanInfoViewController() => Title = ResourceService.GetString("RefundValidationCardTitle");

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override bool RunInitializationOnViewDidLoad() => false;

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            NavigationController.NavigationBar.Hidden = false;

            // Runs processing only on an appearance that follows a started scan the user did not
            // cancel. The flag is cleared before the command, so later appearances of this screen
            // do not process the same scan a second time.
            if (_shownPassportScan && !ViewModel.CancelPressed)
            {
                _shownPassportScan = false;
                ViewModel.ProcessPassportScanCommand.ExecuteAndTrack();
            }
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Statics.Colors.Background;

            _icon = new UIImageView(UIImage.FromBundle("icon-passport-scan"))
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                ContentMode = UIViewContentMode.ScaleAspectFit,
            };

            _mainTitleLabel = new Headline2Label
            {
                AccessibilityIdentifier = "RefundValidationScanPassportLabelText",
                TextColor = Statics.Colors.RainbowBlue,
                TextAlignment = UITextAlignment.Center,
                AdjustsFontSizeToFitWidth = true,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString("RefundValidationScanPassportLabelText"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _passportScanButton = new ScanButtonDark(ResourceService, "GenericButtonScanPassport");

            View.AddSubviews(_icon, _mainTitleLabel, _passportScanButton);
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();
            _passportScanButton.StretchWidthWith(View, 30);

            View.AddConstraints(

                _icon.WithSameCenterX(View),
                _icon.AtTopOf(View, 60),

                _mainTitleLabel.AtLeftOf(View, 30),
                _mainTitleLabel.AtRightOf(View, 30),
                _mainTitleLabel.Below(_icon).Plus(20),

                _passportScanButton.AtBottomOf(View, 30),
                _passportScanButton.Height().EqualTo(Statics.Layout.ButtonStandardHeight)
            );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_passportScanButton != null)
            {
                _passportScanButton.TouchUpInside += ScanPassportButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_passportScanButton != null)
            {
                _passportScanButton.TouchUpInside -= ScanPassportButtonTouchUpInside;
            }
        }

        /// <summary>
        /// RequestCameraPermission is called on every tap, and the answer comes back through
        /// PermissionGranted or PermissionDenied below.
        /// </summary>
        private void ScanPassportButtonTouchUpInside(object sender, EventArgs e) => ViewModel.RequestCameraPermission(PermissionGranted, PermissionDenied);

        /// <summary>
        /// Both callbacks wrap their work in InvokeOnMainThread, so the flag, the commands and the
        /// alert run on the main thread whatever thread the permission result arrives on.
        /// </summary>
        private void PermissionGranted() => InvokeOnMainThread(() =>
        {
            // The flag is set before the scan command runs, so it is already true when
            // ViewWillAppear next runs for this screen.
            _shownPassportScan = true;
            ViewModel.ScanDocumentCommand.ExecuteAndTrack();
        });

        private void PermissionDenied() => InvokeOnMainThread(() =>
        {
            UIAlertController actionSheetAlert = UIAlertController.Create(ResourceService.GetString("CommonLabelCameraDisabled"), ResourceService.GetString("CommonLabelCameraDisabledDescription"), UIAlertControllerStyle.Alert);

            // The Settings action only runs OpenPermissionsSettingsCommand. The Cancel action
            // below has no handler, and choosing it simply dismisses the alert.
            actionSheetAlert.AddAction(UIAlertAction.Create(ResourceService.GetString("ProfileHomeLabelSettings"), UIAlertActionStyle.Default, (obj) =>
            {
                ViewModel.OpenPermissionsSettingsCommand.ExecuteAndTrack();
            }));

            actionSheetAlert.AddAction(UIAlertAction.Create(ResourceService.GetString("CommonLabelCancel"), UIAlertActionStyle.Cancel, null));

            PresentViewController(actionSheetAlert, true, null);
        });
    }
}
