/*
 * Builds one table row for a refund transaction. UpdateCell stores the view model and the
 * transaction. CreateLayout then discards any previous container and builds every subview again
 * from the transaction's shop name, status, amounts, barcode and document ID, and
 * CreateLayoutConstraints pins those subviews with fluent Auto Layout constraints. Information
 * boxes go into a vertical stack depending on the transaction status, its payment-method flag and
 * the current screen, and their buttons call back into the view model. The wallet button is
 * visible only when the transaction reports that its pass can be downloaded, and a tap forwards
 * the document ID and purchase amount to the view model's wallet action.
 */
using System;
using CommonServiceLocator;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using Foundation;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Constants = LantaVo.iOS.Statics.Constants;
using PKAddPassButton = PassKit.PKAddPassButton;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    /// <summary>
    /// Represents the cell for a <see cref="TransactionInfo"/> object to be displayed in a list.
    /// </summary>
    public class RefundDocumentCell : UITableViewCell
    {
        /// <summary>
        /// Resolves display strings such as the status badge text and the information box captions;
        /// every constructor sets it.
        /// </summary>
        private readonly IResourceService _resourceService;
        /// <summary>
        /// Read in CreateLayout to get the current screen name; the handle and cell-ID constructors
        /// resolve it from the service locator.
        /// </summary>
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Set on every UpdateCell call, even when the transaction is null, and used by the
        /// information-box callbacks and the wallet button handler.
        /// </summary>
        private RefundTrackerPresentationViewModel _viewModel;
        private UIView _container;
        private UILabel _purchaseAmount;

        private UIImageView _rightArrow;
        private TffStatusBadge _statusBadge;
        private UILabel _title;
        private UILabel _refundAmount;
        private UIStackView _informationContainer;
        private UIImageView _barCodeView;
        private PKAddPassButton _pkAddPassButton;
        private UILabel _docId;
        /// <summary>
        /// Transaction currently shown; a null UpdateCell leaves this and the existing layout
        /// unchanged.
        /// </summary>
        private TransactionInfo _refundDocument;
        /// <summary>
        /// Cached result of CanDownloadPkPass for the current transaction; it controls both the
        /// wallet button's visibility and the spacing around it.
        /// </summary>
        private bool _canDownloadPkPass;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public RefundDocumentCell(IntPtr handle)
            : base(handle)
        {
            // The native-handle constructor has no parameters to inject, so both services come
            // from the global service locator.
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public RefundDocumentCell(IResourceService resourceService)
        {
            _resourceService = resourceService;
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public RefundDocumentCell(NSString cellId)
            : base(UITableViewCellStyle.Default, cellId)
        {
            // Creates a default-style cell under the given reuse identifier and resolves both
            // services the same way as the handle constructor.
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
        }

        /// <summary>
        /// Identifies the cell so it can be reused.
        /// </summary>
        public static string Identifier { get; } = "RefundDocumentCell";
        /// <summary>
        /// Updates the cell with the corresponding information.
        /// </summary>
        /// <param name="refundDocument">Refund Document to show.</param>
        public void UpdateCell(TransactionInfo refundDocument, RefundTrackerPresentationViewModel viewModel)
        {
            // The view model is stored before the null check, so it is replaced even when no
            // transaction is given.
            _viewModel = viewModel;
            if (refundDocument != null)
            {
                _refundDocument = refundDocument;
                // Evaluated once per update so that CreateLayout and CreateLayoutConstraints agree
                // on whether the wallet button is visible.
                _canDownloadPkPass = _refundDocument.CanDownloadPkPass();
                CreateLayout();
                // Forces an immediate layout pass so the rebuilt views and the new constraints
                // take effect straight away.
                LayoutIfNeeded();
            }
        }

        /// <summary>
        /// Creates the content inside the container.
        /// </summary>
        private void CreateLayout()
        {
            // Computed once and shared by the status badge and the refund amount label, so both
            // show the same state colour.
            var statusColor = _refundDocument.GetTransactionStateColor();

            this.WithBackground(Colors.Transparent);
            // Removing the previous container from the content view also removes the UIKit
            // constraints that reference it, so repeated updates of a reused cell leave no old
            // views or constraints behind.
            _container?.RemoveFromSuperview();
            _container = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White)
                .WithCornerRadius(Constants.Padding_8);

            _title = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(_refundDocument.ShopName)
                .WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.DetailsTableValueTextColor)
                .WithMultiline();

            // The status enum is itself the resource key of the display text.
            _statusBadge = new TffStatusBadge(_resourceService.GetString(_refundDocument.TransactionStatusEnum), statusColor);

            _rightArrow = new UIImageView(Icons.ArrowRight)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFit);

            // The text is the currency symbol, a space and the amount's default string; for
            // example, a symbol "€" with amount 125.50 gives "€ 125.50".
            _purchaseAmount = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText($"{_refundDocument.PurchaseCurrency.ToCurrencySymbol()} {_refundDocument.PurchaseAmount}")
                .WithFont(Fonts.Medium_13)
                .WithTextColor(Colors.DetailsTableValueTextColor);

            // Same format as the purchase amount, but in the refund currency and coloured by
            // transaction state.
            _refundAmount = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText($"{_refundDocument.RefundCurrency.ToCurrencySymbol()} {_refundDocument.RefundAmount}")
                .WithFont(Fonts.Medium_13)
                .WithTextColor(statusColor);

            _informationContainer = new UIStackView()
                .WithVerticalAxis()
                .WithSpacing(Constants.Padding_5)
                .WithAutoLayoutEnabled();

            // The document ID is drawn as a 300 by 70 barcode image, which is then stretched to
            // whatever width the constraints give the view.
            _barCodeView = new UIImageView()
                .WithAutoLayoutEnabled()
                .WithImage(_refundDocument.DocId.ToBarcodeImage(300, 70))
                .WithContentMode(UIViewContentMode.ScaleToFill);

            _pkAddPassButton = new PKAddPassButton(PassKit.PKAddPassButtonStyle.BlackOutline)
                .WithAutoLayoutEnabled();

            // A new button is created on every layout, so each button carries exactly one
            // subscription to this handler.
            _pkAddPassButton.TouchUpInside += ClickAction;
            // The button is hidden rather than left out, so the vertical chain down to the
            // container's bottom stays intact; its spacing changes in CreateLayoutConstraints
            // instead.
            _pkAddPassButton.Hidden = !_canDownloadPkPass;

            // Dots in the delimited code become spaces; for example, "12.345.678" is shown as "DOC
            // ID: 12 345 678".
            _docId = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText($"DOC ID: {_refundDocument.DocIdentifierDelimitedCode.Replace(".", " ")}")
                .WithFont(Fonts.Regular_13)
                .WithTextColor(Colors.DetailsTableValueTextColor);

            // A transaction waiting for a customs check gets a box whose action navigates to the
            // refund tracker point list.
            if (_refundDocument.TxnStatus == RefundTransactionStatus.P18CustomsPointCheckPending)
            {
                _informationContainer.AddArrangedSubview(new TaxFreeFormInformationBox(_resourceService.GetString("CustomerValidationBeforeLeaving"), _resourceService.GetString("FindCustomsOffice"), () =>
                {
                    _viewModel.NavigateToRefundTrackerPointList();
                }));
            }

            var currentScreen = _navigationService.CurrentScreenName;
            // The payment-setup box appears only when a payment method can still be assigned and
            // the current page is not RefundTrackerCompleted; when both conditions in this method
            // hold, the two boxes stack in the order they were added.
            if (_refundDocument.IsPaymentMethodAssignable && currentScreen != AppPages.RefundTrackerCompleted)
            {
                _informationContainer.AddArrangedSubview(new TaxFreeFormInformationBox(
                _resourceService.GetString("PaymentInfoMissing"),
                _resourceService.GetString("SetUpPayment"),
                () =>
                {
                    // Passes this transaction to the view model's verification redirect command.
                    _viewModel.RedirectAccordingVerificationCommand.ExecuteAndTrack(_refundDocument);
                }));
            }

            // Each update embeds a new container into the content view; the container from the
            // previous update was removed before this one was built.
            ContentView.EmbedSubviews(new UIView[]
            {
                _container.EmbedSubviews(new UIView[]
                {
                    _title,
                    _statusBadge,
                    _purchaseAmount,
                    _refundAmount,
                    _rightArrow,
                    _informationContainer,
                    _barCodeView,
                    _docId,
                    _pkAddPassButton
                })
            });

            // The constraints relate views that must share an ancestor, so they are added only
            // after EmbedSubviews has placed everything in the content view.
            CreateLayoutConstraints();
        }

        /// <summary>
        /// The null-conditional call does nothing when AppleWalletAction is not set.
        /// </summary>
        private void ClickAction(object sender, EventArgs e)
        {
            _viewModel.AppleWalletAction?.Invoke(_refundDocument.DocId, _refundDocument.PurchaseAmount);
        }

        /// <summary>
        /// The title, status badge, information stack, barcode, document ID and wallet button form
        /// one vertical chain down to the container's bottom, and that chain sets the cell's
        /// height; the two amount labels and the arrow sit at the top right.
        /// </summary>
        private void CreateLayoutConstraints()
        {
            // The title is capped at the container width minus Padding_100 so it wraps before
            // reaching the amounts. When no pass can be downloaded, the hidden wallet button's top
            // and bottom spacing drop from Padding_24 to Padding_0.
            ContentView.AddConstraints(new[]
            {
                // Container

                _container.AtTopOf(ContentView, Constants.Padding_5),
                _container.AtLeadingOf(ContentView),
                _container.AtTrailingOf(ContentView),
                _container.AtBottomOf(ContentView, Constants.Padding_5),

                // Title
                _title.AtLeadingOf(_container, Constants.Padding_16),
                _title.AtTopOf(_container, Constants.Padding_16),
                _title.Width()
                    .LessThanOrEqualTo()
                    .WidthOf(_container)
                    .Minus(Constants.Padding_100),

                // State
                _statusBadge.Below(_title, Constants.Padding_4),
                _statusBadge.AtLeadingOf(_container, Constants.Padding_12),

                // Amount
                _purchaseAmount.AtTopOf(_container, Constants.Padding_16),
                _purchaseAmount.AtTrailingOf(_rightArrow, Constants.Padding_25),
                _refundAmount.Below(_purchaseAmount, Constants.Padding_4),
                _refundAmount.AtTrailingOf(_rightArrow, Constants.Padding_25),

                _rightArrow.AtTopOf(_container, Constants.Padding_30),
                _rightArrow.AtTrailingOf(_container, Constants.Padding_17),

                _informationContainer.Below(_statusBadge, Constants.Padding_12),
                _informationContainer.AtLeadingOf(_container, Constants.Padding_16),
                _informationContainer.AtTrailingOf(_container, Constants.Padding_16),

                _barCodeView.Below(_informationContainer, Constants.Padding_32),
                _barCodeView.AtLeadingOf(_container, Constants.Padding_22),
                _barCodeView.AtTrailingOf(_container, Constants.Padding_22),

                _docId.Below(_barCodeView, Constants.Padding_8),
                _docId.WithSameCenterX(_container),

                _pkAddPassButton.Below(_docId, _canDownloadPkPass ? Constants.Padding_24 : Constants.Padding_0),
                _pkAddPassButton.AtBottomOf(_container, _canDownloadPkPass ? Constants.Padding_24 : Constants.Padding_0),
                _pkAddPassButton.WithSameCenterX(_container)
            });
        }

        /// <inheritdoc/>
        public override void PrepareForReuse()
        {
            // Detaches the information boxes added by the last update from the stack before the
            // cell is reused.
            foreach (var subView in _informationContainer.ArrangedSubviews)
            {
                subView.RemoveFromSuperview();
            }
        }
    }
}
