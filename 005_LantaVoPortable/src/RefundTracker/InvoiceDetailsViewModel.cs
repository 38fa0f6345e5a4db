/*
 * Manages the detail screen for one invoice candidate: it gathers document images, links a
 * document to the candidate, and can delete the candidate. Choosing an image source asks the
 * chooser for camera scanner or photo library, and the image bytes that come back are forwarded
 * through ImagesSelectedEvent to whoever subscribes. Save and delete each call the service with
 * the candidate's reference inside the base class's DoWorkAsync. On success they go back;
 * otherwise they show the generic API error. The traveller is loaded once at construction and
 * supplies the profile id that saves send.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using LantaVo.Portable.Common;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.RefundTracker
{
    public class InvoiceDetailsViewModel : ViewModelBase
    {
        private readonly ITravellerRepository _travellerRepository;
        private readonly IMarsService _marsService;
        /// <summary>
        /// Loaded once in the constructor and kept for the life of this instance; SaveDocuments
        /// sends its TravellerProfileId as the traveller reference.
        /// </summary>
        private readonly Traveller _traveller;
        private readonly IDocumentImageSourceChooser _documentImageSourceChooser;
        private readonly IDocumentImagePicker _documentImagePicker;
        private readonly IDocumentScanner _documentScanner;
        private readonly IDialogService _dialogService;
        private InvoiceCandidate _invoiceCandidate;
        private DocumentId? _invoiceDocumentMultimediaId;
        /// <summary>
        /// Raised with the image bytes that the scanner or picker callback hands back; the
        /// null-conditional invoke means that, with no subscriber, those images go nowhere.
        /// </summary>
        public event EventHandler<IEnumerable<byte[]>> ImagesSelectedEvent;

        public DocumentId? InvoiceDocumentMultimediaId
        {
            get => _invoiceDocumentMultimediaId;
            set
            {
                // Skips the change notification when the same id, or null twice, is assigned.
                if (Equals(value, _invoiceDocumentMultimediaId))
                {
                    return;
                }

                _invoiceDocumentMultimediaId = value;
                RaisePropertyChanged();
            }
        }

        public InvoiceCandidate InvoiceCandidate
        {
            get => _invoiceCandidate;
            set
            {
                // Unlike InvoiceDocumentMultimediaId, this setter raises PropertyChanged on every
                // assignment, even when the same candidate is set again.
                _invoiceCandidate = value;
                RaisePropertyChanged();
            }
        }

        public RelayCommand ResetViewModelCommand { get; internal set; }
        public RelayCommand SavePurchaseCommand { get; internal set; }
        public RelayCommand DeletePurchaseCommand { get; internal set; }
        public RelayCommand ChooseDocumentImageSourceCommand { get; private set; }

        public InvoiceDetailsViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IDialogService dialogService, ITravellerRepository travellerRepository,
            IMarsService marsService, IDocumentImageSourceChooser documentImageSourceChooser,
            IDocumentImagePicker documentImagePicker, IDocumentScanner documentScanner)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _travellerRepository = travellerRepository;
            _marsService = marsService;
            _documentImageSourceChooser = documentImageSourceChooser;
            _documentImagePicker = documentImagePicker;
            _documentScanner = documentScanner;
            _dialogService = dialogService;
            _traveller = travellerRepository.Load();

            ResetViewModelCommand = new RelayCommand(this, ResetViewModel);
            SavePurchaseCommand = new RelayCommand(this, SavePurchase);
            DeletePurchaseCommand = new RelayCommand(this, DeletePurchase);
            ChooseDocumentImageSourceCommand = new RelayCommand(this, ChooseDocumentImageSource);
        }

        private void ChooseDocumentImageSource()
        {
            // The chooser reports the picked source through a callback. The scanner and picker
            // then report images through their own callbacks, which pass them on to
            // ImagesSelectedEvent.
            _documentImageSourceChooser.ChooseDocumentImageSource(src =>
            {
                switch (src)
                {
                    case DocumentImageSource.CameraScanner:
                        _documentScanner.ScanForDocuments(images => ImagesSelectedEvent?.Invoke(this, images));

                        break;
                    case DocumentImageSource.PhotoLibrary:
                        _documentImagePicker.PickImages(images => ImagesSelectedEvent?.Invoke(this, images));

                        break;
                    default:
                        // Any source other than the two handled values throws inside the chooser's
                        // callback, not in this method's own frame.
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        public void OnDocumentImagePagerTap(int currentImageIndex)
        {
        }

        private void ResetViewModel()
        {
            // Clearing raises PropertyChanged only if an id was set, because of the setter's
            // equality check.
            InvoiceDocumentMultimediaId = null;
        }

        /// <summary>
        /// Kept async void so it can be handed to RelayCommand as a parameterless method; the real
        /// work runs through the base DoWorkAsync.
        /// </summary>
        private async void SavePurchase()
        {
            await DoWorkAsync(SaveDocuments);
        }

        private async Task SaveDocuments()
        {
            // Needs both InvoiceDocumentMultimediaId and the candidate to be set, since .Value on
            // a null id throws InvalidOperationException. A true result means the candidate now
            // points at the document, and the screen closes.
            if (await _marsService.UpdateInvoiceCandidateAsync(InvoiceDocumentMultimediaId.Value, new TravellerId(_traveller.TravellerProfileId), _invoiceCandidate.InvoiceReferenceId))
            {
                NavigationService.GoBack();
            }
            else
            {
                // A false result keeps the user on this screen and shows the generic API error
                // with an OK button.
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                     ResourceService.GetString("CommonErrorTitle"),
                                                     ResourceService.GetString("CommonLabelOk"));
            }
        }

        private async void DeletePurchase()
        {
            await DoWorkAsync(DeleteDocuments);
        }
        private async Task DeleteDocuments()
        {
            var reference = _invoiceCandidate.InvoiceReferenceId;
           
            // Deletion is keyed only by the candidate's InvoiceReferenceId; success and failure
            // are handled the same way as in SaveDocuments.
            if (await _marsService.DeleteInvoiceCandidateAsync(_invoiceCandidate.InvoiceReferenceId))
            {
                NavigationService.GoBack();
            }
            else
            {
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                     ResourceService.GetString("CommonErrorTitle"),
                                                     ResourceService.GetString("CommonLabelOk"));
            }
        }

        #region Alert Dialogs
        /// <summary>
        /// Starts the upload error dialog and returns without waiting for it to close.
        /// </summary>
        public void ShowUploadAlert()
        {
            ShowUploadError();
        }

        private async Task ShowUploadError()
        {
            await _dialogService.ShowErrorAsync(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceUploadError"),
                                         ResourceService.GetString("SignUpStep2ErrorTitle"),
                                         ResourceService.GetString("CommonLabelOk"));
        }

        public void ShowCameraPermissionDeniedAlert()
        {
            // The dialog task is started but not awaited, so this method returns while the alert
            // is still showing.
            _dialogService.ShowErrorAsync(ResourceService.GetString("CameraPermissionErrorText"),
                                         ResourceService.GetString("SignUpStep2ErrorTitle"),
                                         ResourceService.GetString("CommonLabelOk"));
        }
        #endregion
    }
}
