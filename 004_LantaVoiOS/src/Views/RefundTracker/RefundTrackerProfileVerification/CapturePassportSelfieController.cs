/*
 * Shows a selfie capture screen: an image pager for the selfie document type, a loading indicator,
 * a next button and a disclaimer box. ViewDidLoad loads the view model's existing selfie id into
 * the pager on a background task. The pager reports back through the delegate methods here. A
 * successful upload replaces the current traveller's images with one SELFIE image and enables the
 * button, which then runs the verification command. The disclaimer box follows the view model's
 * IsBusy flag, and the pager's failures and camera permission denial are forwarded to view model
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.RefundTracker;
using UIKit;
using static LantaVo.iOS.Statics.Colors;
using static LantaVo.iOS.Statics.Markup;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerProfileVerification
{
    public class CapturePassportSelfieController : AutoScrollViewControllerBase<RefundTrackerVerificationViewModel>, IDocumentImagePagerDelegate
    {
        /// <summary>
        /// The pager holds only a weak reference back to this controller, so it does not keep the
        /// controller alive.
        /// </summary>
        private DocumentImagePagerView _documentImagePager;
        /// <summary>
        /// Created disabled, and enabled only by DocumentsUploaded once an upload returns an id;
        /// nothing here disables it again.
        /// </summary>
        private PrimaryButton _nextPurchaseButton;
        private IndicatorView _indicatorView;
        private VerificationStepBox _verificationStep;

        protected override void ConfigureNavigationBar()
        {
            base.NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        public void DocumentScannedWithResult(DocumentScanResult documentScanResult)
        {
            // Not required here
        }

        public void DocumentsDeleted()
        {
            // Not required here
        }

        public void DocumentsFailedToUpload()
        {
            // An upload failure is passed to the view model's error command; the next button keeps
            // its current state.
            ViewModel.ShowUploadErrorCommand.ExecuteAndTrack(parameter: null, "DocumentsFailedToUpload");
        }

        public void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument)
        {
            // With no id, the traveller's images are left as they were and the button stays as it
            // was.
            if (!documentId.HasValue)
            {
                return;
            }

            // The whole list is replaced, not appended to. For example, an uploaded id of 42
            // leaves exactly one image with MultimediaId 42 and Type SELFIE.
            ViewModel.CurrentTraveller.Images = new List<Image>()
            {
                new Image()
                {
                    MultimediaId = (int)documentId.Value.Value,
                    Type = "SELFIE"
                }
            };

            _nextPurchaseButton.Enabled = true;
        }

        public void UnexpectedExceptionOccurred(Exception e)
        {
            // Logs the exception and hides the indicator; the button and the traveller's images
            // are not touched.
            Console.WriteLine(e);
            _indicatorView.Hidden = true;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("ProfileIdentityInformationTitle");

            // Pager initialisation runs on the thread pool so ViewDidLoad returns at once; it
            // needs _documentImagePager to have been created by Layout before this line runs.
            Task.Run(async () =>
            {
                _documentImagePager.InitWithDocumentId(ViewModel.SelfieMultimediaId);
            });
        }

        public override void ViewWillAppear(bool animated)
        {
            // Shows the navigation bar again every time the screen appears, before the base
            // handling runs.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void CreateLayout()
        {
            // The subviews must exist before the base class continues its layout work with them.
            Layout();
            base.CreateLayout();
        }

        private void Layout()
        {
            ScrollView.BackgroundColor = Background;
            ScrollView.DirectionalLockEnabled = true;

            _documentImagePager = new DocumentImagePagerView(ScanDocumentType.Selfie, false, false, DocumentScanBehaviour.Default)
            {
                Delegate = new WeakReference<IDocumentImagePagerDelegate>(this)
            }.WithAutoLayoutEnabled();

            _indicatorView = new IndicatorView().WithAutoLayoutEnabled();
            _indicatorView.Hidden = true;

            _nextPurchaseButton = new PrimaryButton(ResourceService, "CommonNextStep")
                .WithEnabled(false)
                .WithAutoLayoutEnabled();

            // Hidden at first; PresentationViewModel_PropertyChanged shows it only while the view
            // model is busy.
            _verificationStep = new VerificationStepBox(null, ResourceService.GetString("RefundValidationFacialRecognitionDisclaimerText"), Icons.IconExclamationInCircle)
                                        .WithVisibility(false);

            ContainerView.EmbedSubviews(_documentImagePager, _indicatorView, _nextPurchaseButton, _verificationStep);
        }

        protected override void CreateLayoutConstraints()
        {
            Constraints();
        }

        private void Constraints()
        {
            // The indicator covers the whole root view, not only the scrolling container.
            _indicatorView.StretchWith(View);
            // The pager starts 16 points below the container top and is capped at 300 points tall.
            // The disclaimer sits 70 points above the safe-area bottom and the button 10 points
            // above it, so the disclaimer appears just above the button, both inset 16 points at
            // the sides.
            View?.AddConstraints(
                _documentImagePager.AtTopOf(ContainerView, 16),
                _documentImagePager.AtLeadingOf(ContainerView),
                _documentImagePager.AtTrailingOf(ContainerView),
                _documentImagePager.Height().LessThanOrEqualTo(300),

                _verificationStep.AtBottomOfSafeArea(ContainerView, 70),
                _verificationStep.AtLeadingOf(ContainerView, 16),
                _verificationStep.AtTrailingOf(ContainerView, 16),

                _nextPurchaseButton.AtBottomOfSafeArea(ContainerView, 10),
                _nextPurchaseButton.AtLeadingOf(ContainerView, 16),
                _nextPurchaseButton.AtTrailingOf(ContainerView, 16));
        }

        protected override void SubscribeEvents()
        {
            ViewModel.PropertyChanged += PresentationViewModel_PropertyChanged;

            // If this runs before Layout has created the button, the button is left unwired; the
            // same check in UnsubscribeEvents keeps both paths matched.
            if (_nextPurchaseButton != null)
            {
                _nextPurchaseButton.TouchUpInside += ShowSelfieCaptureButtonOnTouchUpInside;
            }

            base.SubscribeEvents();
        }

        private void ShowSelfieCaptureButtonOnTouchUpInside(object sender, EventArgs e)
        {
            // Despite the handler's name, the button starts the verification processing rather
            // than a new capture.
            ViewModel.ProcessVerificationCommand.ExecuteAndTrack(null, nameof(ShowSelfieCaptureButtonOnTouchUpInside));
        }

        protected override void UnsubscribeEvents()
        {
            ViewModel.PropertyChanged -= PresentationViewModel_PropertyChanged;

            if (_nextPurchaseButton != null)
            {
                _nextPurchaseButton.TouchUpInside -= ShowSelfieCaptureButtonOnTouchUpInside;
            }

            base.UnsubscribeEvents();
        }

        public void CustomScanInvoked()
        {
        }

        public void CameraPermissionDenied()
        {
            ViewModel.ShowCameraPermissionDeniedAlertCommand.ExecuteAndTrack(null, nameof(CameraPermissionDenied));
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.PresentationViewModel_PropertyChanged(sender, e);

            // Only IsBusy is handled: IsBusy true gives Hidden false, so the disclaimer is visible
            // exactly while work is in progress.
            if (e.PropertyName == nameof(ViewModel.IsBusy))
            {
                _verificationStep.Hidden = !ViewModel.IsBusy;
            }
        }
    }
}
