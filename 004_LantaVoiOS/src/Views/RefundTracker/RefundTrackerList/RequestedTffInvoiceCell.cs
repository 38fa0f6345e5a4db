/*
 * Renders one invoice of a refund request as a table row: a title, a line with the document count
 * and relative creation time, and a status badge. The constructor pulls four services from the
 * service locator and builds the views and constraints once. Data arrives through
 * RequestedTffInvoice and RequestedTff, but the views change only when Refresh runs, so both
 * properties must be set before calling it. The badge is hidden for a rejected request. It turns
 * red when corrections are required for an invoice whose reference is not yet in the local cache's
 * corrected list.
 */
using UIKit;
using LantaVo.Portable.Resources;
using System.Linq;
using CommonServiceLocator;
using LantaVo.Portable.Utilities.Formatters;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;
using Cirrious.FluentLayouts.Touch;
using System;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
	public class RequestedTffInvoiceCell : UITableViewCell
	{
		/// <summary>
		/// Reuse identifier, equal to the class name, for registering and dequeuing this cell.
		/// </summary>
		public static string Identifier => nameof(RequestedTffInvoiceCell);

		private readonly IResourceService _resourceService;
		private readonly IPastDateTimeRelativeFormatter _pastDateFormatter;
		private UILabel _titleLabel;
		private UIView _documentDetailsContainer;
		private UILabel _detailLabel;
		private UIImageView _detailIcon;
		private UILabel _statusBadgeLabel;
		private UIView _statusContainer;
		private readonly ITffStatusFormatter _statusFormatter;
		private readonly ILocalCache _localCache;
		/// <summary>
		/// UpdateCell dereferences this and RequestedTff without null checks, so both must be
		/// assigned before Refresh.
		/// </summary>
		public RequestedTffInvoice RequestedTffInvoice { get; set; }
		public RequestedTff RequestedTff { get; set; }

		/// <summary>
		/// The table view calls this native-handle constructor when it creates a registered cell,
		/// so every reused instance has its subviews before any data is bound.
		/// </summary>
		public RequestedTffInvoiceCell(IntPtr handle) : base(handle)
		{
			_resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			_pastDateFormatter = ServiceLocator.Current.GetInstance<IPastDateTimeRelativeFormatter>();
			_statusFormatter = ServiceLocator.Current.GetInstance<ITffStatusFormatter>();
			_localCache = ServiceLocator.Current.GetInstance<ILocalCache>();
			CreateLayout();
		}

		private void CreateLayout()
		{
			Accessory = UITableViewCellAccessory.DisclosureIndicator;

			_titleLabel = new UILabel()
				.WithAutoLayoutEnabled()
				.WithMultiline()
				.WithFont(Fonts.Semibold_17);

			_documentDetailsContainer = new UIView()
				.WithAutoLayoutEnabled();

			_detailLabel = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(string.Empty, Colors.LightGrayCustomized)
				.WithMultiline()
				.WithFont(Fonts.Regular_15);

			_detailIcon = new UIImageView(Icons.IconImageUp)
				.WithTintColor(Colors.LightGrayCustomized)
				.WithContentMode(UIViewContentMode.ScaleAspectFit)
				.WithAutoLayoutEnabled();

			_statusContainer = new UIView()
				.WithBorder(Colors.RequestedTffBadgeColor, 1, 4)
                .WithAutoLayoutEnabled();

            // Starts with the in-progress text; UpdateCell later replaces it with the formatter's
            // output.
            _statusBadgeLabel = new UILabel()
				.WithFont(Fonts.Semibold_12)
				.WithText(_resourceService.GetString("TffStatusInProgress"), Colors.RequestedTffBadgeColor)
				.WithAutoLayoutEnabled();

            ContentView.EmbedSubviews(
				_titleLabel,
				_documentDetailsContainer.EmbedSubviews(
					_detailIcon,
					_detailLabel),
				_statusContainer.EmbedSubviews(
					_statusBadgeLabel));

			CreateLayoutConstraints();
        }

		private void CreateLayoutConstraints()
		{
            // The title stops 90 points short of the trailing edge, leaving room for the badge
            // pinned after it and aligned with its top. The details row sits 8 points below the
            // title and is tied to the bottom edge, so the row height follows the multiline title
            // and detail text.
            ContentView.AddConstraints(

				_titleLabel.AtLeadingOf(ContentView, Constants.Padding.Double),
				_titleLabel.AtTrailingOf(ContentView, 90f),
				_titleLabel.AtTopOf(ContentView, Constants.Padding.Double),

                _statusContainer.ToTrailingOf(_titleLabel),
                _statusContainer.WithSameTop(_titleLabel),

				_statusBadgeLabel.AtTopOf(_statusContainer, 4f),
				_statusBadgeLabel.AtBottomOf(_statusContainer, 4f),
				_statusBadgeLabel.AtLeadingOf(_statusContainer, 4f),
				_statusBadgeLabel.AtTrailingOf(_statusContainer, 4f),

				_documentDetailsContainer.AtLeadingOf(ContentView, Constants.Padding.Double),
				_documentDetailsContainer.Below(_titleLabel, 8f),
				_documentDetailsContainer.AtTrailingOf(ContentView, Constants.Padding.Double),
				_documentDetailsContainer.AtBottomOf(ContentView, Constants.Padding.Double),

				_detailIcon.AtLeadingOf(_documentDetailsContainer),
				_detailIcon.AtTopOf(_documentDetailsContainer),
				_detailIcon.AtBottomOf(_documentDetailsContainer),
				_detailIcon.Width().EqualTo(Constants.Padding.Double),

				_detailLabel.Leading().EqualTo(4f).TrailingOf(_detailIcon),
				_detailLabel.AtTopOf(_documentDetailsContainer),
				_detailLabel.AtBottomOf(_documentDetailsContainer),
				_detailLabel.AtTrailingOf(_documentDetailsContainer));
        }

		private void UpdateCell()
		{
			var created = _pastDateFormatter.Format(RequestedTffInvoice.Created);
			// A missing shop falls back to an indexed resource title built from the invoice's
			// Index.
			_titleLabel.Text = RequestedTffInvoice.Shop?.Name ?? _resourceService.GetFormattedString("InvoiceCandidateCellTitle", RequestedTffInvoice.Index);
			// The zero, singular or plural wording is picked from the invoice's document count.
			var numberDocsText = _resourceService.GetPluralOrSingular("InvoiceCandidateCellZeroDocuments", "InvoiceCandidateCellSingularDocument", "InvoiceCandidateCellPluralDocuments", RequestedTffInvoice.Documents.Count());

			_detailLabel.Text = $"{numberDocsText} • {created}";

			_statusBadgeLabel.Text = _statusFormatter.FormatSubformStatus(RequestedTffInvoice, RequestedTff);
			// Reset first because cells are reused, and a row that showed a rejected request would
			// otherwise leave the badge hidden.
			_statusContainer.Hidden = false;

			if (RequestedTff.Status == "Rejected")
				_statusContainer.Hidden = true;

			// The red style needs rejection reasons on the invoice, a CorrectionRequired request,
			// and an invoice reference absent from the cache's corrected references.
			if (RequestedTffInvoice.RejectionReasons?.Any() == true && RequestedTff.Status == "CorrectionRequired")
			{
                if (!_localCache.CorrectedInvoiceReferences.Contains(RequestedTffInvoice.Reference.Value))
				{
					_statusContainer.WithBorder(Colors.Red, 1, 4);

					_statusBadgeLabel.TextColor = Colors.Red;
					// Returning here keeps the red colours from being overwritten by the default
					// styling below.
					return;
				}
			}

			// Restores the default colours, since a reused cell may still carry red from an
			// earlier invoice.
			_statusBadgeLabel.TextColor = Colors.RequestedTffBadgeColor;
			_statusContainer.WithBorder(Colors.RequestedTffBadgeColor, 1, 4);
		}

		/// <summary>
		/// Public entry point for rebinding; call it after both data properties are assigned.
		/// </summary>
		public void Refresh()
		{
			UpdateCell();
		}
	}
}
