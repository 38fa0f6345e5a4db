/*
 * Shows one requested tax-free-form invoice as a header, a pager of its document images and a
 * table of shop and purchase details. When the view model reports the invoice as rejected, it also
 * shows a table of rejection reasons and a save button. CreateLayout and CreateLayoutConstraints
 * branch on the same IsRejected flag, so the views one layout method creates are the ones the
 * matching constraint method pins. ViewWillAppear stores a details dictionary on the view model;
 * when a PropertyChanged for it arrives, the details table is refilled on the main thread. Pager
 * callbacks come back through IDocumentImagePagerDelegate, and an upload of a new document enables
 * saving and records its id on the invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.RefundTracker.InvoiceDetails;
using LantaVo.iOS.Views.RefundTracker.InvoiceRejectionReasons;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Services.Invoice;
using UIKit;
using UserNotifications;

using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.FluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.UIViewExtensions;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker
{
	public class RequestedTffInvoiceDetailsViewController : AutoScrollViewControllerBase<RequestedTffInvoiceDetailsViewModel>, IDocumentImagePagerDelegate
	{
		/// <summary>
		/// Bottom inset, in points, given to both tables' content and layout margins.
		/// </summary>
		private static readonly nfloat _contentInsetHeight = 48f;
		private UILabel _headerLabel;

		private UITableView _rejectionReasonsTableView;
		private DocumentImagePagerView _documentImagePager;
		private UITableView _invoiceDetailsTableView;
		private InvoiceDetailsTableViewSource _source;
		private PrimaryButton _savePurchaseButton;
		private IndicatorView _indicatorView;

		/// <summary>
		/// TaxFreeForm is set only by this overload; the other one leaves it as the view model
		/// already holds it.
		/// </summary>
		public RequestedTffInvoiceDetailsViewController(RequestedTffInvoice invoice, RequestedTff taxFreeForm)
		{
			ViewModel.Invoice = invoice;
			ViewModel.TaxFreeForm = taxFreeForm;
		}

		public RequestedTffInvoiceDetailsViewController(RequestedTffInvoice invoice)
		{
			ViewModel.Invoice = invoice;
		}

		/// <summary>
		/// Scan results need no handling here, so this callback is deliberately empty.
		/// </summary>
		public void DocumentScannedWithResult(DocumentScanResult documentScanResult)
		{
		}

		public void DocumentsDeleted()
		{
		}

		public void DocumentsFailedToUpload()
		{
			ViewModel.ShowUploadAlert();
		}

		/// <summary>
		/// A null id is ignored, leaving both the button state and the stored id untouched.
		/// </summary>
		public void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument)
		{
			if (documentId.HasValue)
			{
				if (_savePurchaseButton != null)
				{
					// The new id is compared before it is stored below; comparing afterwards would
					// always find them equal. If the invoice holds document A and A is uploaded
					// again, saving stays disabled; if B is uploaded, it is enabled.
					_savePurchaseButton.Enabled = ViewModel.Invoice.DocumentId != documentId.Value;
				}

				ViewModel.Invoice.DocumentId = documentId.Value;
			}
		}

		public void UnexpectedExceptionOccurred(Exception e)
		{
			Console.WriteLine(e);
			// Hides the loading indicator so it does not stay on screen after the failure.
			_indicatorView.Hidden = true;
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// Uses the shop name when there is one, otherwise a formatted resource title built
			// from the invoice index.
			Title = ViewModel.Invoice?.Shop?.Name ?? ResourceService.GetFormattedString("InvoiceCandidateCellTitle", ViewModel.Invoice.Index);

			// The pager loads the invoice's first document on a background task that ViewDidLoad
			// does not wait for, so the view appears before the images.
			_ = Task.Run(async () => 
			{	
				await _documentImagePager.InitWithDocumentId(new DocumentId(ViewModel.Invoice.Documents.FirstOrDefault().MultimediaId));
			});
		}

		public override void ViewWillAppear(bool animated)
		{
			NavigationController.NavigationBar.Hidden = false;

			// Rebuilt on every appearance, before base runs, so the details reflect the current
			// invoice.
			ViewModel.AdditionalInvoiceData = GetAdditionalInvoiceData();

			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetHidesBackButton(false, false);
			NavigationItem.SetLeftBarButtonItem(new UIBarButtonItem(Statics.Icons.IconBack, UIBarButtonItemStyle.Plain, (s, args) =>
			{
				// The view model is reset before navigating back.
				ViewModel.ResetViewModelCommand.ExecuteAndTrack();
				OnGoBack();
			}) { AccessibilityIdentifier = "CommonButtonBack" }, false);
		}

		protected override void CreateLayout()
		{
			// The rejected layout adds the reasons table and the save button; the plain layout has
			// neither.
			if (ViewModel.IsRejected) 
			{
				LayoutWithRejections();
			}
			else
			{
				Layout();
			}

			base.CreateLayout();
		}

		private void LayoutWithRejections()
		{
			ScrollView.BackgroundColor = Statics.Colors.Background;

			ScrollView.DirectionalLockEnabled = true;

			_headerLabel = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(ResourceService.GetString("InvoiceDetailsUploadedDocumentsHeader").ToUpper())
				.WithTextColor(Statics.Colors.GrayBlueTextColor);

			_rejectionReasonsTableView = new UITableView(CGRect.Empty, UITableViewStyle.InsetGrouped)
			{
				AccessibilityIdentifier = "RejectionReasonsTableView",
				SeparatorStyle = UITableViewCellSeparatorStyle.None,
				ContentInset = new UIEdgeInsets(0, 0, _contentInsetHeight, 0),
				LayoutMargins = new UIEdgeInsets(0, 0, _contentInsetHeight, 0)
			}
				.WithAutoLayoutEnabled()
				.WithBackground(Statics.Colors.Background)
				.WithRegisteredCell(typeof(UITableViewCell), "DefaultCell");

			_rejectionReasonsTableView.Source = new InvoiceRejectionReasonsViewSource(ViewModel.Invoice.RejectionReasons);
			// Scrolling is off because the outer scroll view scrolls; the table's height is fixed
			// from its row count in ConstraintsWithRejections.
			_rejectionReasonsTableView.ScrollEnabled = false;

			// Same pager as in Layout, but with both boolean options false instead of true.
			_documentImagePager = new DocumentImagePagerView(ScanDocumentType.Invoice, false, false, DocumentScanBehaviour.SelectFromGalleryOnly) 
			{ 
				Delegate = new WeakReference<IDocumentImagePagerDelegate>(this) 
			}.WithAutoLayoutEnabled();

			_savePurchaseButton = new PrimaryButton(ResourceService, "InvoiceDetailsSavePurchaseButtonTitle").WithAutoLayoutEnabled();
			// Stays disabled until DocumentsUploaded reports a document id different from the
			// invoice's current one.
			_savePurchaseButton.Enabled = false;

			_invoiceDetailsTableView = new UITableView(CGRect.Empty, UITableViewStyle.InsetGrouped)
			{
				AccessibilityIdentifier = "InvoiceDetailsTableView",
				SeparatorStyle = UITableViewCellSeparatorStyle.None,
				SeparatorInset = UIEdgeInsets.Zero,
				ContentInset = new UIEdgeInsets(0, 0, _contentInsetHeight, 0),
				LayoutMargins = new UIEdgeInsets(0, 0, _contentInsetHeight, 0)
			}
				.WithAutoLayoutEnabled()
				.WithBackground(Statics.Colors.Background)
				.WithRegisteredFooterHeaderCell(typeof(InvoiceDetailsTableHeaderView), InvoiceDetailsTableHeaderView.Identifier)
				.WithRegisteredCell(typeof(DetailTableCell), DetailTableCell.Identifier);

			_invoiceDetailsTableView.ScrollEnabled = false;

			_indicatorView = new IndicatorView().WithAutoLayoutEnabled();

			_indicatorView.Hidden = true;

			ContainerView.EmbedSubviews(_headerLabel, _rejectionReasonsTableView, _documentImagePager, _invoiceDetailsTableView, _savePurchaseButton, _indicatorView);
		}

		private void ConstraintsWithRejections()
		{
			// The indicator covers the whole View, not only the scrolling content.
			_indicatorView.StretchWith(View);

			// The save button has no bottom constraint; it sits 10 points below the details table,
			// inside the 90-point gap left above the container's bottom.
			View.AddConstraints(
				_headerLabel.AtLeadingOf(ContainerView, 16),
				_headerLabel.AtTopOf(ContainerView, 16),
				_headerLabel.AtTrailingOf(ContainerView, 16),

				_rejectionReasonsTableView.Below(_headerLabel, 8),
				_rejectionReasonsTableView.AtLeadingOf(ContainerView, 0),
				_rejectionReasonsTableView.AtTrailingOf(ContainerView, 0),
				_rejectionReasonsTableView.Height().EqualTo(40 * ViewModel.Invoice.RejectionReasons.Count()),

				_documentImagePager.Below(_rejectionReasonsTableView, 0),
				_documentImagePager.AtLeadingOf(ContainerView, 0),
				_documentImagePager.AtTrailingOf(ContainerView, 0),

				_invoiceDetailsTableView.Below(_documentImagePager, 16),
				_invoiceDetailsTableView.AtLeadingOf(ContainerView, 0),
				_invoiceDetailsTableView.AtTrailingOf(ContainerView, 0),
				_invoiceDetailsTableView.AtBottomOf(ContainerView, 90),

				_savePurchaseButton.Below(_invoiceDetailsTableView, 10),
				_savePurchaseButton.AtLeadingOf(ContainerView, 16),
				_savePurchaseButton.AtTrailingOf(ContainerView, 16)
			);
		}

		private void Layout()
		{
			ScrollView.BackgroundColor = Statics.Colors.Background;

			ScrollView.DirectionalLockEnabled = true;

			_headerLabel = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(ResourceService.GetString("InvoiceDetailsUploadedDocumentsHeader").ToUpper())
				.WithTextColor(Statics.Colors.GrayBlueTextColor);

			// Unlike the rejected layout, the pager here is created with both boolean options
			// true.
			_documentImagePager = new DocumentImagePagerView(ScanDocumentType.Invoice, true, true, DocumentScanBehaviour.SelectFromGalleryOnly) 
			{ 
				Delegate = new WeakReference<IDocumentImagePagerDelegate>(this) 
			}.WithAutoLayoutEnabled();

			_invoiceDetailsTableView = new UITableView(CGRect.Empty, UITableViewStyle.InsetGrouped)
			{
				AccessibilityIdentifier = "InvoiceDetailsTableView",
				SeparatorStyle = UITableViewCellSeparatorStyle.None,
				SeparatorInset = UIEdgeInsets.Zero,
				ContentInset = new UIEdgeInsets(0, 0, _contentInsetHeight, 0),
				LayoutMargins = new UIEdgeInsets(0, 0, _contentInsetHeight, 0)
			}
				.WithAutoLayoutEnabled()
				.WithBackground(Statics.Colors.Background)
				.WithRegisteredFooterHeaderCell(typeof(InvoiceDetailsTableHeaderView), InvoiceDetailsTableHeaderView.Identifier)
				.WithRegisteredCell(typeof(DetailTableCell), DetailTableCell.Identifier);

			_indicatorView = new IndicatorView().WithAutoLayoutEnabled();

			_indicatorView.Hidden = true;

			ContainerView.EmbedSubviews(_headerLabel, _documentImagePager, _invoiceDetailsTableView, _indicatorView);
		}

		protected override void CreateLayoutConstraints()
		{
			if (ViewModel.IsRejected)
			{
				ConstraintsWithRejections();

				return;
			}

			Constraints();
		}

		private void Constraints()
		{
			_indicatorView.StretchWith(View);

			// The pager may not exceed 260 points, and the details table ends 16 points above the
			// container's bottom.
			View.AddConstraints(
				_headerLabel.AtLeadingOf(ContainerView, 16),
				_headerLabel.AtTopOf(ContainerView, 16),
				_headerLabel.AtTrailingOf(ContainerView, 16),
				_documentImagePager.Below(_headerLabel, 8),
				_documentImagePager.AtLeadingOf(ContainerView, 0),
				_documentImagePager.AtTrailingOf(ContainerView, 0),
				_documentImagePager.Height().LessThanOrEqualTo(260),
				_invoiceDetailsTableView.Below(_documentImagePager, 16),
				_invoiceDetailsTableView.AtLeadingOf(ContainerView, 0),
				_invoiceDetailsTableView.AtTrailingOf(ContainerView, 0),
				_invoiceDetailsTableView.AtBottomOf(ContainerView, 16)
			);
		}

		protected override void SubscribeEvents()
		{
			ViewModel.PropertyChanged += PresentationViewModel_PropertyChanged;

			// The save button only exists in the rejected layout, so it is null otherwise.
			if (_savePurchaseButton != null)
			{
				_savePurchaseButton.TouchUpInside += SavePurchaseButtonOnTouchUpInside;
			}

			base.SubscribeEvents();
		}

		private void SavePurchaseButtonOnTouchUpInside(object sender, EventArgs e)
		{
			ViewModel.SavePurchaseCommand.ExecuteAndTrack();
		}

		protected override void UnsubscribeEvents()
		{
			ViewModel.PropertyChanged -= PresentationViewModel_PropertyChanged;

			if (_savePurchaseButton != null)
			{
				// Detaches the same handler attached in SubscribeEvents, so repeated appearances
				// do not stack handlers.
				_savePurchaseButton.TouchUpInside -= SavePurchaseButtonOnTouchUpInside;
			}

			base.UnsubscribeEvents();
		}

		protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Property changes may be raised off the main thread, and UIKit views must be touched
			// on it.
			InvokeOnMainThread(() =>
			{
				// Only the details-data change is handled here; every other property falls through
				// to the base handler.
				if (e.PropertyName == nameof(ViewModel.AdditionalInvoiceData))
				{
					UpdateInvoiceDetailsTable();
				}
				else
				{
					base.PresentationViewModel_PropertyChanged(sender, e);
				}
			});
		}

		private void UpdateInvoiceDetailsTable()
		{
			// With nothing to show, the source is removed and the table collapses to zero height;
			// otherwise it gets a fresh source over the current data and a fixed 270-point height.
			if (!ViewModel.HasItemsToShow())
			{
				_invoiceDetailsTableView.Source = null;
				_invoiceDetailsTableView.ReloadData();

				// Each call adds a new height constraint; earlier ones are not removed here.
				View.AddConstraints(
					_invoiceDetailsTableView.Height().EqualTo(0)
				);
			}
			else
			{
				_source = new InvoiceDetailsTableViewSource(ViewModel.AdditionalInvoiceData);
				_invoiceDetailsTableView.Source = _source;
				_invoiceDetailsTableView.ReloadData();

				View.AddConstraints(
					_invoiceDetailsTableView.Height().EqualTo(270)
				);
			}

			// Applies the new height at once rather than on the next layout pass.
			View.LayoutIfNeeded();
		}

		/// <summary>
		/// Keys are localized labels and values are display strings. Shop rows appear only when a
		/// shop is set, and purchase rows only when purchase data is set, so an invoice with
		/// neither yields an empty dictionary. Dictionary.Add throws if two labels resolve to the
		/// same text.
		/// </summary>
		private Dictionary<string, string> GetAdditionalInvoiceData()
		{
			var additionalData = new Dictionary<string, string>();

			if (ViewModel.Invoice.Shop != null)
			{
				additionalData.Add(ResourceService.GetString("InvoiceDetailsShopName"), ViewModel.Invoice.Shop.Name);
				additionalData.Add(ResourceService.GetString("CommonLabelLocation"), ViewModel.Invoice.Shop.GetFullAddress());
			}

			if (ViewModel.Invoice.PurchaseData != null)
			{
				// Formats the date as a two-digit day, full month name and four-digit year using
				// the current culture.
				additionalData.Add(ResourceService.GetString("InvoiceDetailsPurchaseDate"), ViewModel.Invoice.PurchaseData.PurchaseDate.ToString("dd MMMM yyyy"));
				additionalData.Add(ResourceService.GetString("InvoiceDetailsTotalAmount"), ViewModel.Invoice.PurchaseData.GetTotalAmount());
			}

			return additionalData;
		}

		/// <summary>
		/// Custom scanning needs no handling on this screen, so this callback is empty.
		/// </summary>
		public void CustomScanInvoked()
		{
		}

		public void CameraPermissionDenied()
		{
			ViewModel.ShowCameraPermissionDeniedAlert();
		}
	}
}
