/*
 * Hosts a document image pager for capturing an identity document and passes the pager's callbacks
 * on to the verification view model. A scan result is stored on the view model and enables the
 * next button, and deleting the scans disables it again. A successful upload replaces the current
 * traveller's document images with one image that carries the returned id. The next button runs
 * the verify-document command. Subviews are built in CreateLayout before the base call, and event
 * handlers are attached and detached in matching Subscribe and Unsubscribe pairs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using UIKit;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutAnchorExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.FluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.UIViewExtensions;
using static LantaVo.iOS.Utilities.Extensions.UIControlExtensions;
using static LantaVo.iOS.Statics.Colors;
using LantaVo.Portable.Identifiers;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerProfileVerification
{
    /// <summary>
    /// Acts as the pager's delegate, so the pager calls the methods below as scanning and uploading
    /// progress.
    /// </summary>
    public class CaptureDocumentViewController : AutoScrollViewControllerBase<RefundTrackerVerificationViewModel>, IDocumentImagePagerDelegate
    {
        private DocumentImagePagerView _documentImagePager;
        private PrimaryButton _nextButton;
        private IndicatorView _indicatorView;

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        public void DocumentScannedWithResult(DocumentScanResult documentScanResult)
        {
            // A null result is ignored, and the button state and the stored scan result stay as
            // they were.
            if (documentScanResult != null)
            {
                ViewModel.DocumentScanResult = documentScanResult;
                _nextButton.Enabled = true;
            }
        }

        public void DocumentsDeleted()
        {
            _nextButton.Enabled = false;
        }

        public void DocumentsFailedToUpload()
        {
            ViewModel.ShowUploadErrorCommand.ExecuteAndTrack();
        }

        public void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument)
        {
            // With a null id the traveller's images are left untouched. Otherwise the existing
            // array is replaced by a single entry, so any earlier images are dropped.
            if (documentId != null)
            {
                ViewModel.CurrentTraveller.Document.Images = new[] { new Image { MultimediaId = documentId.Value.Value } };
            }
        }

        public void UnexpectedExceptionOccurred(Exception e)
        {
            Console.WriteLine(e);
            // Hides the indicator overlay so it no longer covers the screen after the failure.
            _indicatorView.Hidden = true;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("ProfileIdentityInformationTitle");
            // The pager is initialised from the view model's stored multimedia id inside a
            // thread-pool task rather than inline.
            Task.Run(async () =>
            {
                _documentImagePager.InitWithDocumentId(ViewModel.DocumentMultimediaId);
            });
        }

        public override void ViewWillAppear(bool animated)
        {
            // The navigation bar is made visible again before the base appearance logic runs.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void CreateLayout()
        {
            Layout();
            base.CreateLayout();
        }

        private void Layout()
        {
            ScrollView.BackgroundColor = Background;
            ScrollView.DirectionalLockEnabled = true;

            // The pager is set up for the Document scan type, and every scan is always uploaded.
            // It holds this controller through a weak reference, so the pager and the controller
            // do not keep each other alive.
            _documentImagePager = new DocumentImagePagerView(
                ScanDocumentType.Document,
                false,
                true,
                DocumentScanBehaviour.AlwaysUpload)
            {
                Delegate = new WeakReference<IDocumentImagePagerDelegate>(this)
            }.WithAutoLayoutEnabled();

            _indicatorView = new IndicatorView().WithAutoLayoutEnabled();
            _indicatorView.Hidden = true;

            // The button starts enabled only when the traveller already has at least one image. A
            // null Images collection counts as none, so the button starts disabled.
            _nextButton = new PrimaryButton(ResourceService, "CommonNextStep")
                            .WithEnabled(ViewModel.CurrentTraveller.Document.Images?.Any() ?? false)
                            .WithAutoLayoutEnabled();

            ContainerView.EmbedSubviews(_documentImagePager, _indicatorView, _nextButton);
        }

        protected override void CreateLayoutConstraints()
        {
            Constraints();
        }

        private void Constraints()
        {
            // The indicator is stretched over the whole View rather than the container, so while
            // it is shown it covers the scrolling content as well.
            _indicatorView.StretchWith(View);
            View.AddConstraints(
                _documentImagePager.AtTopOf(ContainerView, 16),
                _documentImagePager.AtLeadingOf(ContainerView, 0),
                _documentImagePager.AtTrailingOf(ContainerView, 0),
                _documentImagePager.Height().LessThanOrEqualTo(300),
                _nextButton.AtBottomOfSafeArea(ContainerView, 10),
                _nextButton.AtLeadingOf(ContainerView, 16),
                _nextButton.AtTrailingOf(ContainerView, 16)
            );
        }

        protected override void SubscribeEvents()
        {
            ViewModel.PropertyChanged += PresentationViewModel_PropertyChanged;

            // The handler is attached only if the button has already been created by Layout.
            if (_nextButton != null)
            {
                _nextButton.TouchUpInside += ShowSelfieCaptureButtonOnTouchUpInside;
            }

            base.SubscribeEvents();
        }

        /// <summary>
        /// Despite the handler's name, it only runs the verify-document command.
        /// </summary>
        private void ShowSelfieCaptureButtonOnTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.VerifyDocumentCommand.ExecuteAndTrack();
        }

        protected override void UnsubscribeEvents()
        {
            ViewModel.PropertyChanged -= PresentationViewModel_PropertyChanged;

            if (_nextButton != null)
            {
                _nextButton.TouchUpInside -= ShowSelfieCaptureButtonOnTouchUpInside;
            }

            base.UnsubscribeEvents();
        }

        /// <summary>
        /// Custom scan requests from the pager are deliberately ignored.
        /// </summary>
        public void CustomScanInvoked()
        {
        }

        public void CameraPermissionDenied()
        {
            ViewModel.ShowCameraPermissionDeniedAlertCommand.ExecuteAndTrack();
        }
    }
}
