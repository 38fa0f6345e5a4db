/*
 * Backs the detail screen of one refund. OnInit takes the selected transaction from the local
 * cache as the current refund document. Its DocId and PurchaseAmount then key the downloads of the
 * wallet pass, the tax-free form and the invoice. The pass comes from the base class's MarsService
 * and is published through RefundPassFile, while the form and invoice use the second mars service,
 * which only the seven-argument constructor sets. Download failures are tracked, network and
 * unexpected-response errors are shown in error dialogs, and callers get null rather than an
 * exception. The remaining commands track a button click and navigate to refund points, process
 * info, contacts, FAQ or a requested invoice.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker
{
	public class RefundTrackerDetailsPresentationViewModel : RefundTrackerPresentationViewModelBase
	{
		#region Services
		private readonly ILocalCache _localCache;
		/// <summary>
		/// Stays null when the six-argument constructor is used, and DownloadTFF and
		/// DownloadInvoice then return null without trying.
		/// </summary>
		private readonly LantaVo.Portable.Services.IMarsService _marsV2Service;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates every command here, so both constructors expose the same commands.
		/// </summary>
		public RefundTrackerDetailsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ILocalCache localCache, IMarsService marsService) : base(navigationService, trackingService, resourceService, dialogService, marsService)
		{
			_localCache = localCache;

			DownloadPkPassCommand = new RelayCommand(OnDownloadPkPass);
			ShowPkPassDialogCommand = new RelayCommand(OnShowDialog);
			FindRefundPointsCommand = new RelayCommand(FindRefundPoints);
			ShowLantaVoProcessInfoCommand = new RelayCommand(ShowLantaVoProcessInfo);
			ShowContacUsCommand = new RelayCommand(ShowContactUs);
			ShowFaqCommand = new RelayCommand(ShowFaq);
			ShowRequestedTffInvoiceDetailsCommand = new RelayCommand<RequestedTffInvoice>(ShowRequestedTffInvoiceDetails);
		}

		/// <summary>
		/// Chains to the other constructor first, so the commands and local cache are set before
		/// the second service is stored.
		/// </summary>
		public RefundTrackerDetailsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ILocalCache localCache, IMarsService marsService, LantaVo.Portable.Services.IMarsService marsV2Service)
			: this(navigationService, trackingService, resourceService, dialogService, localCache, marsService)
		{
			_marsV2Service = marsV2Service;
		}
		#endregion

		#region Properties
		protected override string PageName
		{
			get
			{
				return TrackingStatics.ScreenName_RefundTrackingDetail;
			}
		}

		private RefundDocument _currentRefundDocument;

		public RefundDocument CurrentRefundDocument
		{ 
			get
			{
				return _currentRefundDocument;
			}
			set
			{
				_currentRefundDocument = value;
				RaisePropertyChanged("CurrentRefundDocument");
			}
		}

		/// <summary>
		/// Holds the last pass that downloaded with content, because GetRefundPassFileAsync assigns
		/// it only on success and never clears it itself.
		/// </summary>
		private Stream _refundPassFile;

		public Stream RefundPassFile
		{
			get
			{
				return _refundPassFile;
			}
			set
			{
				_refundPassFile = value; RaisePropertyChanged("RefundPassFile");
			}
		}
		#endregion

		#region Commands
		public RelayCommand DownloadPkPassCommand { get; private set; }
		public RelayCommand ShowPkPassDialogCommand { get; private set; }
		public RelayCommand FindRefundPointsCommand { get; private set; }
		public RelayCommand ShowLantaVoProcessInfoCommand { get; private set; }
		public RelayCommand ShowContacUsCommand { get; private set; }
		public RelayCommand ShowFaqCommand { get; private set; }
		public RelayCommand<RequestedTffInvoice> ShowRequestedTffInvoiceDetailsCommand { get; private set; }

		/// <summary>
		/// Set by the screen: shows the tax-free form, or adds the refund's pass to the wallet.
		/// Buttons of the screen invoke them.
		/// </summary>
		public Action PresentTaxFree { get; set; }
		public Action PresentRefundPkPass { get; set; }
		#endregion

		/// <summary>
		/// Downloads the current refund's wallet pass; null when it could not be had (the error
		/// has been shown).
		/// </summary>
		public async Task<Stream> DownloadRefundPassFileAsync()
		{
			// With no document, which happens before OnInit or when the cache had no selection,
			// nothing is tracked or requested.
			if (CurrentRefundDocument == null)
			{
				return null;
			}

			// Clearing first makes a failed download return null instead of a pass left over from
			// an earlier call.
			RefundPassFile = null;
			await GetRefundPassFileAsync();
			return RefundPassFile;
		}

		/// <summary>
		/// The current refund's tax-free form as a PDF; null when it could not be had.
		/// </summary>
		public Task<Stream> DownloadTFF()
			=> DownloadDocumentAsync((docId, amount) => _marsV2Service.DownloadTFFAsync(docId, amount));

		/// <summary>
		/// The current refund's invoice as a PDF; null when it could not be had.
		/// </summary>
		public Task<Stream> DownloadInvoice()
			=> DownloadDocumentAsync((docId, amount) => _marsV2Service.DownloadInvoiceAsync(docId, amount));

		/// <summary>
		/// Runs the given download inside DoWorkAsync with the current document's DocId and
		/// PurchaseAmount, and returns whatever stream it produced.
		/// </summary>
		private async Task<Stream> DownloadDocumentAsync(Func<string, decimal, Task<Stream>> download)
		{
			// Checked before DoWorkAsync so that a missing document or service returns null with
			// no dialog.
			if (CurrentRefundDocument == null || _marsV2Service == null)
			{
				return null;
			}

			// Captured by the lambda, so it stays null when the download throws.
			Stream document = null;
			await DoWorkAsync(async () =>
			{
				try
				{
					document = await download(CurrentRefundDocument.DocId, CurrentRefundDocument.PurchaseAmount);
				}
				catch (Exception exc)
				{
					// Any exception here is reported as a network error, whatever its type.
					TrackingService.TrackException(exc.Message, false, exc);
					await DialogService.ShowErrorAsync(
						ResourceService.GetString("CommonErrorNetworkError"),
						ResourceService.GetString("CommonErrorTitle"),
						ResourceService.GetString("CommonLabelOk"),
						null);
				}
			});
			return document;
		}

		private void ShowRequestedTffInvoiceDetails(RequestedTffInvoice invoice)
		{
			// The invoice object is passed unchanged as the navigation parameter.
			NavigationService.Navigate(AppPages.RequestedTffInvoiceDetails, invoice);
		}

		#region public functions
		protected override void OnInit()
		{
			base.OnInit();

			// May be null, and every download then returns null or does nothing.
			CurrentRefundDocument = _localCache.SelectedTransaction;
		}

		protected void OnDownloadPkPass()
		{
			if (CurrentRefundDocument != null)
			{
				// The task is not awaited, so the command returns at once and the screen learns of
				// the pass only through the RefundPassFile change notification.
				DoWorkAsync(GetRefundPassFileAsync, null, false).ConfigureAwait(false);
			}
		}

		protected async void OnShowDialog()
		{
			await DialogService.ShowMessageAsync("This transaction is already in you Apple Wallet", "Already added", ResourceService.GetString("CommonLabelOk"), null, false);
		}

		/// <summary>
		/// Expects CurrentRefundDocument to be non-null, since it is dereferenced without a check,
		/// and both callers check before calling. It asks for the pass in the current language code
		/// and catches every exception, so it never throws to its callers.
		/// </summary>
		private async Task GetRefundPassFileAsync()
		{
			try
			{
				TrackingService.TrackEvent(
						TrackingStatics.Event_ButtonClick,
						TrackingStatics.Parameter_Passbook_TryLoadPkpass,
						"Passbook");

				var docId = CurrentRefundDocument.DocId;
				var amount = CurrentRefundDocument.PurchaseAmount;
				var passStream = await MarsService.GetRefundPassAsync(docId, amount, ResourceService.CurrentLanguageCode);

				// A null or zero-length stream counts as a failure; throwing
				// ApiConnectionFailureException sends it to the first catch, so it gets the same
				// network error dialog as a connection failure.
				if (passStream != null && passStream.Length > 0)
				{
					TrackingService.TrackEvent(
						TrackingStatics.Event_ButtonClick,
						TrackingStatics.Parameter_Passbook_PkPassDownloadSuccess,
						"Passbook");

					RefundPassFile = passStream;
				}
				else
				{
					TrackingService.TrackEvent(
						TrackingStatics.Event_ButtonClick,
						TrackingStatics.Parameter_Passbook_PkPassDownloadError,
						"Passbook");

					throw new ApiConnectionFailureException("Pkpass is null or empty");
				}
			}
			catch (ApiConnectionFailureException exc)
			{
				TrackingService.TrackEvent(
					TrackingStatics.Event_ButtonClick,
					TrackingStatics.Parameter_Passbook_PkPassDownloadError,
					"Passbook");

				TrackingService.TrackException(exc.Message, false, exc);
				await DialogService.ShowErrorAsync(
					ResourceService.GetString("CommonErrorNetworkError"),
					ResourceService.GetString("CommonErrorTitle"),
					ResourceService.GetString("CommonLabelOk"),
					null
				);
			}
			catch (UnexpectedApiResponseException exc)
			{
				TrackingService.TrackEvent(
					TrackingStatics.Event_ButtonClick,
					TrackingStatics.Parameter_Passbook_PkPassDownloadError,
					"Passbook");

				TrackingService.TrackException("Unexpected API response from GetRefundPassAsync", false, exc);
				await DialogService.ShowErrorAsync(
					ResourceService.GetString("CommonErrorApiResponse"),
					ResourceService.GetString("SignUpStep2ErrorTitle"),
					ResourceService.GetString("CommonLabelOk"),
					null
				);
			}
			catch (Exception exc)
			{
				TrackingService.TrackEvent(
					TrackingStatics.Event_ButtonClick,
					TrackingStatics.Parameter_Passbook_PkPassDownloadError,
					"Passbook");

				TrackingService.TrackException("Unexpected API response from GetRefundPassAsync", false, exc);
			}
		}

		private void FindRefundPoints()
		{
			TrackingService.TrackEvent(
				TrackingStatics.Event_ButtonClick,
				TrackingStatics.Parameter_RefundTrackerDetails_ShowRefundPoints,
				"");
			// This method and the three that follow all track a button click with an empty label
			// and then navigate with the parameter false.
			NavigationService.Navigate(NavigationTargets.RefundTrackerPointSearch,false);
		}

		private void ShowLantaVoProcessInfo()
		{
			TrackingService.TrackEvent(
				TrackingStatics.Event_ButtonClick,
				TrackingStatics.Parameter_RefundTrackerDetails_ShowTFSInfo,
				"");
			NavigationService.Navigate(NavigationTargets.MoreTFSProcessInfo, false);
		}

		private void ShowContactUs()
		{
			TrackingService.TrackEvent(
				TrackingStatics.Event_ButtonClick,
				TrackingStatics.Parameter_RefundTrackerDetails_ShowContactUs,
				"");
			NavigationService.Navigate(NavigationTargets.MoreContacts, false);
		}

		private void ShowFaq()
		{
			TrackingService.TrackEvent(
				TrackingStatics.Event_ButtonClick,
				TrackingStatics.Parameter_RefundTrackerDetails_ShowFaq,
				"");
			NavigationService.Navigate(NavigationTargets.MoreFaqSections, false);
		}
		#endregion
	}
}
