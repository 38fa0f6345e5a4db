/*
 * Shows a requested tax-free form's invoice and lets the user attach a new document to it.
 * SaveDocuments picks the service call from the invoice reference: references starting with INV
 * use UpdateInvoiceAsync with the form references, and any other is saved as an invoice candidate.
 * After a successful save, the reference goes into the local cache that IsRejected consults. The
 * form is then sent for correction through the tff strategy before the screen goes back. Invoice
 * and TaxFreeForm must be set before IsRejected is read or a save runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Services;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Strategies;
using System.Collections.Generic;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.RefundTracker
{
    public class RequestedTffInvoiceDetailsViewModel : ViewModelBase
    {
        private readonly IMarsService _marsService;
        private readonly Traveller _traveller;
        private readonly IDialogService _dialogService;
        private readonly ILocalCache _localCache;
        private readonly ITffStrategy _tffStrategy;
        private RequestedTffInvoice _invoice;
        DocumentId? _invoiceDocumentMultimediaId;
        /// <summary>
        /// Extra key/value details for the invoice; HasItemsToShow reports whether it holds any
        /// entries.
        /// </summary>
        Dictionary<string,string> _additionalInvoiceData;
        public RelayCommand ResetViewModelCommand { get; internal set; }
        public RelayCommand SavePurchaseCommand { get; internal set; }

        public RequestedTffInvoiceDetailsViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IDialogService dialogService, IMarsService marsService,
            ITravellerRepository travellerRepository, ILocalCache localCache, ITffStrategy tffStrategy)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _marsService = marsService;
            _traveller = travellerRepository.Load();
            _dialogService = dialogService;
            _localCache = localCache;
            _tffStrategy = tffStrategy;

            ResetViewModelCommand = new RelayCommand(this, ResetViewModel);
            SavePurchaseCommand = new RelayCommand(this, SavePurchase);
        }
       
        public DocumentId? InvoiceDocumentMultimediaId
        {
            get => _invoiceDocumentMultimediaId;
            set
            {
                if (Equals(value, _invoiceDocumentMultimediaId))
                {
                    return;
                }

                _invoiceDocumentMultimediaId = value;
                RaisePropertyChanged();
            }
        }

        public RequestedTffInvoice Invoice
        {
            get => _invoice;
            set
            {
                if (Equals(value, _invoice))
                {
                    return;
                }

                _invoice = value;
                RaisePropertyChanged();
            }
        }

        public Dictionary<string, string> AdditionalInvoiceData
        {
            get => _additionalInvoiceData;
            set
            {
                if (Equals(value, _additionalInvoiceData))
                {
                    return;
                }

                _additionalInvoiceData = value;
                RaisePropertyChanged();
            }
        }

        public RequestedTff TaxFreeForm { get; set; }

        
        /// <summary>
        /// True only when the invoice has rejection reasons, the form status is not exactly
        /// Corrected, and the reference is not yet in the cache's corrected list. For example, a
        /// rejected invoice reads false right after a successful save adds its reference.
        /// </summary>
        public bool IsRejected => Invoice.RejectionReasons?.Any() == true
                                  && TaxFreeForm.Status != "Corrected"
                                  && !_localCache.CorrectedInvoiceReferences.Contains(Invoice.Reference.Value);

        private void ResetViewModel()
        {
            // Raises PropertyChanged only if an id was set, because of the setter's equality
            // check.
            InvoiceDocumentMultimediaId = null;
        }

        public bool HasItemsToShow()
        {
            // Reads the backing field directly, so it reflects whatever the AdditionalInvoiceData
            // setter last stored.
            return _additionalInvoiceData.HasItems();
        }
        public void ShowUploadAlert()
        {
            // Starts the upload error dialog and returns without waiting for it to close.
            ShowUploadError();
        }

        private async void SavePurchase()
        {
            await DoWorkAsync(SaveDocuments);
        }

        private async Task SaveDocuments()
        {
            bool result;
            // References beginning with INV in any letter case, e.g. inv-42, go through the
            // invoice update; any other is treated as a candidate reference.
            if (Invoice.Reference.Value.StartsWith("INV", StringComparison.CurrentCultureIgnoreCase))
            {
                result = await _marsService.UpdateInvoiceAsync(Invoice.Reference, TaxFreeForm.Reference,
                                                               Invoice.FormReference, Invoice.DocumentId.Value);
            }
            else
            {
                // The candidate path passes DocumentId as it is and names the traveller by the
                // profile loaded in the constructor.
                result = await _marsService.UpdateInvoiceCandidateAsync(Invoice.DocumentId, new TravellerId(_traveller.TravellerProfileId), Invoice.Reference);
            }
            
            if (result)
            {
                // Recorded before CorrectForm, so IsRejected turns false for this invoice even if
                // the form correction then fails.
                _localCache.AddCorrectedInvoiceReference(Invoice.Reference.Value);
                var updateResult = await _tffStrategy.CorrectForm(TaxFreeForm);
                // A failed correction shows the API error, but once the dialog returns the screen
                // still goes back.
                if (updateResult == false)
                {
                    await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                    ResourceService.GetString("CommonErrorTitle"),
                                                    ResourceService.GetString("CommonLabelOk"));
                }
                    
                
                NavigationService.GoBack();
            }
            else
            {
                // When the upload fails, nothing is cached and the user stays on this screen.
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                            ResourceService.GetString("CommonErrorTitle"),
                                            ResourceService.GetString("CommonLabelOk")); 
            }
            
        }

        private async Task ShowUploadError()
        {
            await _dialogService.ShowErrorAsync(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceUploadError"),
                                         ResourceService.GetString("SignUpStep2ErrorTitle"),
                                         ResourceService.GetString("CommonLabelOk"));
        }
        public void ShowCameraPermissionDeniedAlert()
        {
            // Started without awaiting, so the method returns while the dialog is open.
            _dialogService.ShowErrorAsync(ResourceService.GetString("CameraPermissionErrorText"),
                                         ResourceService.GetString("SignUpStep2ErrorTitle"),
                                         ResourceService.GetString("CommonLabelOk"));
        }
    }
}
