/*
 * Builds one table cell for a refund transaction. It shows a status label with a coloured badge
 * and a description, a customs-office button for refunded transactions, and the purchase total.
 * Below that come a barcode of the document id, the spaced document code, an Add to Wallet button
 * and a download button. UpdateCell stores the view model and transaction, then CreateLayout
 * discards the previous container and rebuilds every subview from that stored state.
 * CreateLayoutConstraints then pins the subviews into one vertical chain, and button taps call
 * back into the stored view model.
 */
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using Foundation;
using PassKit;
using System;
using System.Runtime.InteropServices;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails
{
    public sealed class RefundTrackerDetailsCellGenericInfoState : UITableViewCell
    {
        private readonly IResourceService _resourceService;
        private RefundTrackerDetailsPresentationViewModel _viewModel;
        private UIView _container;
        private TffStatusBadge _statusBadge;
        private UILabel _statusTitle, _totalAmountTitle, _totalAmount;
        private UIButton _findCustoms;
        private ParagraphLabel _transactionStatusDescription;
        private UIButton _downloadTff;
        private UIImageView _barCodeView;
        private PKAddPassButton _pkAddPassButton;
        private UILabel _docId;
        private TransactionInfo _refundDocument;
        private bool _shouldAddToWallet;

        /// <summary>
        /// Used when the cell is created from a native handle, so the resource service comes from
        /// the service locator.
        /// </summary>
        public RefundTrackerDetailsCellGenericInfoState(IntPtr handle) : base(handle) => _resourceService =
            ServiceLocator.Current.GetInstance<IResourceService>();

        /// <summary>
        /// Takes the resource service directly instead of resolving it through the service locator.
        /// </summary>
        public RefundTrackerDetailsCellGenericInfoState(IResourceService resourceService) : base() => _resourceService =
            resourceService;

        /// <summary>
        /// Creates a default-style cell under the given reuse id and resolves the resource service
        /// from the service locator.
        /// </summary>
        public RefundTrackerDetailsCellGenericInfoState(NSString cellId) : base(UITableViewCellStyle.Default, cellId) =>
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

        public static string Identifier => "RefundDocumentCell";

        public void UpdateCell(TransactionInfo refundDocument, RefundTrackerDetailsPresentationViewModel viewModel,
            bool shouldAddToWallet)
        {
            // The view model is stored before the null check, so a null document keeps the new
            // view model but leaves the previous layout and data on screen.
            _viewModel = viewModel;
            if (refundDocument is null) return;
            _refundDocument = refundDocument;
            _shouldAddToWallet = shouldAddToWallet;
            // CreateLayout reads _refundDocument and _shouldAddToWallet, so both must be assigned
            // before this call.
            CreateLayout();
            // Resolves the new constraints at once, so the cell has its final layout before it is
            // returned.
            LayoutIfNeeded();
        }

        private void CreateLayout()
        {
            // Removing the old container also removes its subviews and the constraints that
            // reference them, so repeated updates on a reused cell do not stack layouts.
            _container?.RemoveFromSuperview();
            // The transaction state colour is used only to tint the status badge.
            var color = _refundDocument.GetTransactionStateColor();
            this.WithBackground(Colors.Transparent);

            _container = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White)
                .WithCornerRadius(8);

            _statusTitle = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("CommonLabelStatus"))
                .WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.PurchasesLightGray);

            _statusBadge = new TffStatusBadge(_resourceService.GetString(_refundDocument
                .TransactionStatusEnum), color);

            _transactionStatusDescription = new ParagraphLabel()
                .WithText(_refundDocument.TransactionStatusDescription, UIColor.Black.ColorWithAlpha(0.87f))
                .WithMultiline();
            _findCustoms = new PrimaryButton()
                .WithAutoLayoutEnabled()
                .WithTitle(_resourceService.GetString("FindCustomsOffice"))
                .WithTitleEdgeInsets(0, 0, 0, 15)
                .WithImage(Icons.IconRightArrowWhite, UIControlState.Normal);

            // Forcing right-to-left puts the arrow image after the title, and the 15-point right
            // title inset keeps them apart.
            _findCustoms.SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
            _findCustoms.TitleLabel.WithFont(Fonts.Semibold_16);
            // Shown only when TxnStatus is Refunded; while hidden it keeps its 50-point height
            // constraint, so the space stays reserved.
            _findCustoms.Hidden = !(_refundDocument.TxnStatus ==
                                    Portable.RefundTracker.Services.DataModel.RefundTransactionStatus.Refunded);
            // Each rebuild creates a new button, so tap handlers do not pile up on one instance;
            // the command runs with a null parameter and the tag "CreateLayout".
            _findCustoms.TouchUpInside += (_, _) =>
                _viewModel.FindRefundPointsCommand.ExecuteAndTrack(null, nameof(CreateLayout));

            _totalAmountTitle = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("InvoiceDetailsTotalAmount"))
                .WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.PurchasesLightGray);

            // Joins the currency symbol, a space and the amount as formatted by its default
            // ToString, for example "€ 120.5".
            _totalAmount = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText($"{_refundDocument.PurchaseCurrency.ToCurrencySymbol()} {_refundDocument.PurchaseAmount}")
                .WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.DetailsTableValueTextColor);

            // Dots in the delimited code become spaces, so "12.34.56" shows as "DOC ID: 12 34 56".
            _docId = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText("DOC ID: " + _refundDocument.DocIdentifierDelimitedCode.Replace(".", " "))
                .WithTextColor(Colors.DetailsTableValueTextColor);
            _docId.Font = UIFont.BoldSystemFontOfSize(16);

            // The container was just created and has no frame yet, so the width passed here is 0.
            // The drawn size comes from ScaleToFill and the 5-point side constraints.
            _barCodeView = new UIImageView()
                .WithImage(_refundDocument.DocId.ToBarcodeImage((int)_container.Frame.Width, 70))
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleToFill);

            _pkAddPassButton = new PKAddPassButton(PKAddPassButtonStyle.BlackOutline).WithAutoLayoutEnabled();
            _pkAddPassButton.TouchUpInside += (_, _) => _viewModel.PresentRefundPkPass();
            // When hidden, the constraint below the doc id also uses a 0 gap instead of 24.
            _pkAddPassButton.Hidden = !_shouldAddToWallet;

            _downloadTff = new OutlineButton(_resourceService.GetString("DownloadTFF"))
                .WithAutoLayoutEnabled()
                .WithTitleColor(Colors.RainbowBlue)
                .WithTitleEdgeInsets(0, 15, 0, 0)
                .WithImage(Icons.IconDownload, UIControlState.Normal);

            _downloadTff.TitleLabel.WithFont(Fonts.Semibold_16).WithBreakMode(UILineBreakMode.WordWrap);
            _downloadTff.HorizontalAlignment = UIControlContentHorizontalAlignment.Center;
            _downloadTff.ImageView.TintColor = Colors.RainbowBlue;
            _downloadTff.ImageView.Image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate)
                .ApplyTintColor(Colors.RainbowBlue);
            _downloadTff.TouchUpInside += (_, _) => _viewModel.PresentTaxFree();
            // Shown only when the transaction is eligible for late printing, which also sets its
            // spacing and bottom margin.
            _downloadTff.Hidden = !_refundDocument.LatePrintingEligibility;

            // All subviews must be in the hierarchy before the constraints that relate them are
            // added, which is why CreateLayoutConstraints runs last.
            ContentView.EmbedSubviews(_container.EmbedSubviews(_statusTitle, _statusBadge,
                _transactionStatusDescription, _findCustoms,
                _totalAmountTitle, _totalAmount, _barCodeView, _docId, _pkAddPassButton, _downloadTff));
            CreateLayoutConstraints();
        }

        /// <summary>
        /// Top-to-bottom chain: status row, description, customs button, total row, barcode, doc
        /// id, wallet button, download button. The download button is pinned to the container
        /// bottom, so the chain sets the cell height. Without wallet and download, both gaps are 0
        /// and the bottom margin is 10; with late printing eligible, the gap is 24 and the margin
        /// is 20.
        /// </summary>
        private void CreateLayoutConstraints() => ContentView.AddConstraints(
            _container.AtTopOf(ContentView, 5),
            _container.AtLeadingOf(ContentView, 12),
            _container.AtTrailingOf(ContentView, 12),
            _container.AtBottomOf(ContentView, 5),

            _statusTitle.AtLeadingOf(_container, 16),
            _statusTitle.AtTopOf(_container, 16),

            _statusBadge.AtTopOf(_container, 16),
            _statusBadge.AtTrailingOf(_container, 16),

            _transactionStatusDescription.Below(_statusTitle, 20),
            _transactionStatusDescription.AtLeadingOf(_container, 16),
            _transactionStatusDescription.AtTrailingOf(_container, 16),

            _findCustoms.Below(_transactionStatusDescription, 20),
            _findCustoms.AtLeadingOf(_container, 16),
            _findCustoms.AtTrailingOf(_container, 16),
            _findCustoms.Height().EqualTo(50),

            _totalAmountTitle.Below(_findCustoms, 20),
            _totalAmountTitle.AtLeadingOf(_container, 16),

            _totalAmount.Below(_findCustoms, 20),
            _totalAmount.AtTrailingOf(_container, 16),

            _barCodeView.Below(_totalAmountTitle, 32),
            _barCodeView.AtLeadingOf(_container, 5),
            _barCodeView.AtTrailingOf(_container, 5),

            _docId.Below(_barCodeView, 8),
            _docId.WithSameCenterX(_container),

            _pkAddPassButton.Below(_docId, _shouldAddToWallet ? 24 : 0),
            _pkAddPassButton.WithSameCenterX(_container),

            _downloadTff.Below(_pkAddPassButton, _refundDocument.LatePrintingEligibility ? 24 : 0),
            _downloadTff.AtBottomOf(_container, _refundDocument.LatePrintingEligibility ? 20 : 10f),
            _downloadTff.WithSameCenterX(_container),
            _downloadTff.AtLeadingOf(_container, 16),
            _downloadTff.AtTrailingOf(_container, 16)
        );
    }
}
