/*
 * Shows one invoice candidate's uploaded document in a pager, lets the user add an image by
 * scanning or choosing one, and offers save and delete buttons that run view model commands. The
 * controller is the pager's delegate, held through a weak reference. An upload stores the returned
 * id in ViewModel.InvoiceDocumentMultimediaId and a delete clears it. ViewModelOnPropertyChanged
 * watches that id and enables the save button only while it is non-null. The candidate must be set
 * in the constructor, because ViewDidLoad reads its Index for the title and its first document to
 * initialise the pager.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.RefundTracker;
using UIKit;
using IndicatorView = LantaVo.iOS.Views.Common.Views.IndicatorView;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class InvoiceDetailsViewController : AutoScrollViewControllerBase<InvoiceDetailsViewModel>, IDocumentImagePagerDelegate
    {
        private UILabel _headerLabel;
        private DocumentImagePagerView _documentImagePager;
        private PrimaryButton _savePurchaseButton;
        private DestructiveBorderlessClearImageButton _deletePurchaseButton;
        private IndicatorView _indicatorView;

        public InvoiceDetailsViewController(InvoiceCandidate invoice)
        {
            // ViewDidLoad later reads Index and Documents from this candidate, so it has to be set
            // before the view loads.
            ViewModel.InvoiceCandidate = invoice;
        }

        public void DocumentsDeleted()
        {
            Console.WriteLine("Document deleted");
            // Clearing the id disables the save button through ViewModelOnPropertyChanged.
            ViewModel.InvoiceDocumentMultimediaId = null;
        }

        public void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument)
        {
            // A null documentId also disables the save button. The scan type is not used.
            ViewModel.InvoiceDocumentMultimediaId = documentId;
        }

        public void DocumentScannedWithResult(Portable.Models.Scanner.DocumentScanResult documentScanResult)
        {
            // Nothing to implement here
        }

        public void UnexpectedExceptionOccurred(Exception e)
        {
            Console.WriteLine(e);
            // Hides the overlay indicator, which is stretched over the whole View in
            // CreateLayoutConstraints.
            _indicatorView.Hidden = true;
        }

        public void DocumentsFailedToUpload()
        {
            // InvoiceDocumentMultimediaId is left unchanged here, so the save button keeps its
            // current state.
            ViewModel.ShowUploadAlert();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetFormattedString("InvoiceCandidateCellTitle", ViewModel.InvoiceCandidate.Index);
            // The pager is initialised with the multimedia id of the candidate's first document.
            // Running it in Task.Run means ViewDidLoad returns without waiting for that call.
            Task.Run(async () =>
            {
                await _documentImagePager.InitWithDocumentId(new DocumentId(
                    ViewModel.InvoiceCandidate.Documents.FirstOrDefault()
                             .MultimediaId));
            });
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(
                new UIBarButtonItem(
                    Statics.Icons.IconBack,
                    UIBarButtonItemStyle.Plain,
                    (sender, args) =>
                    {
                        // The reset command runs first, and only then does the screen navigate
                        // back.
                        ViewModel.ResetViewModelCommand.ExecuteAndTrack();
                        OnGoBack();
                    })
                {
                    AccessibilityIdentifier = "CommonButtonBack"
                },
                false);
        }

        protected override void CreateLayout()
        {
            ScrollView.BackgroundColor = Statics.Colors.Background;
            ScrollView.DirectionalLockEnabled = true;

            _headerLabel = new UILabel()
                        .WithAutoLayoutEnabled()
                        .WithText(ResourceService.GetString("InvoiceDetailsUploadedDocumentsHeader"));

            // The pager is set up for invoice documents with scan-or-choose behaviour. Because its
            // Delegate is a WeakReference, the pager does not keep this controller alive.
            _documentImagePager = new DocumentImagePagerView(
                                      ScanDocumentType.Invoice,
                                      false,
                                      true,
                                      DocumentScanBehaviour.ScanOrChooseImage)
                                  {
                                      Delegate = new WeakReference<IDocumentImagePagerDelegate>(this)
                                  }
                                    .WithAutoLayoutEnabled();

            // This sets only the starting enabled state from the current id. Later changes come
            // through ViewModelOnPropertyChanged, which uses the same null test.
            _savePurchaseButton = new PrimaryButton(
                                        ResourceService,
                                        "InvoiceDetailsSavePurchaseButtonTitle")
                                 .WithEnabled(
                                     ViewModel.InvoiceDocumentMultimediaId == null
                                         ? false
                                         : true)
                                 .WithAutoLayoutEnabled();

            _deletePurchaseButton = new DestructiveBorderlessClearImageButton(
                                        ResourceService,
                                        "InvoiceDetailsDeletePurchaseButtonTitle",
                                        Statics.Icons.IconTrash)
                                   .WithAutoLayoutEnabled();

            // The indicator starts hidden; UnexpectedExceptionOccurred hides it again.
            _indicatorView = new IndicatorView().WithAutoLayoutEnabled();
            _indicatorView.Hidden = true;

            ContainerView.EmbedSubviews(
                _headerLabel,
                _documentImagePager,
                _savePurchaseButton,
                _deletePurchaseButton,
                _indicatorView);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // The indicator is stretched over the controller's View rather than the scrolling
            // ContainerView, so it covers the whole screen.
            _indicatorView.StretchWith(View);

            // The views form one vertical chain with 16pt side insets. The header sits 16 below
            // the top, the pager 8 below the header, and the save button at least 40 below the
            // pager, so that gap can grow. The delete button sits 8 below save and is pinned 16
            // from the container bottom, which gives the container its scrollable height.
            View.AddConstraints(_headerLabel.AtLeadingOf(ContainerView, 16), _headerLabel.AtTopOf(ContainerView, 16), _headerLabel.AtTrailingOf(ContainerView, 16), _documentImagePager.Below(_headerLabel, 8), _documentImagePager.AtLeadingOf(ContainerView, 16), _documentImagePager.AtTrailingOf(ContainerView, 16), _savePurchaseButton.BelowGreaterThanEqualTo(_documentImagePager, 40), _savePurchaseButton.AtLeadingOf(ContainerView, 16), _savePurchaseButton.AtTrailingOf(ContainerView, 16), _deletePurchaseButton.Below(_savePurchaseButton, 8), _deletePurchaseButton.AtLeadingOf(ContainerView, 16), _deletePurchaseButton.AtTrailingOf(ContainerView, 16), _deletePurchaseButton.AtBottomOf(ContainerView, 16));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            _savePurchaseButton.TouchUpInside += SaveAction;
            _deletePurchaseButton.TouchUpInside += DeleteAction;

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            // Removing the handler before adding it means repeated SubscribeEvents calls register
            // it only once. UnsubscribeEvents does not remove this handler, so it stays attached.
            ViewModel.ImagesSelectedEvent -= ImagesSelected;
            ViewModel.ImagesSelectedEvent += ImagesSelected;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            _savePurchaseButton.TouchUpInside -= SaveAction;
            _deletePurchaseButton.TouchUpInside -= DeleteAction;

            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ImagesSelected(
                                    object sender,
                                    System.Collections
                                          .Generic.IEnumerable<byte[]> images)
        {
            // Passes the picked images, as byte arrays, on to the pager to display.
            _documentImagePager.SetSelectedImages(images);
        }

        private void ViewModelOnPropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to the document id affect the save button; all other properties are
            // ignored.
            if (e.PropertyName == nameof(ViewModel.InvoiceDocumentMultimediaId))
            {
                _savePurchaseButton.Enabled =
                    ViewModel.InvoiceDocumentMultimediaId == null
                        ? false
                        : true;
            }
        }

        private void SaveAction(object sender, EventArgs e)
        {
            ViewModel.SavePurchaseCommand.ExecuteAndTrack();
        }

        private void DeleteAction(object sender, EventArgs e)
        {
            ViewModel.DeletePurchaseCommand.ExecuteAndTrack();
        }

        public void CustomScanInvoked()
        {
            // When the pager asks for a custom scan, the view model command chooses the image
            // source.
            ViewModel.ChooseDocumentImageSourceCommand.ExecuteAndTrack();
        }

        public void CameraPermissionDenied()
        {
            ViewModel.ShowCameraPermissionDeniedAlert();
        }
    }
}
