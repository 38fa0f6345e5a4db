/*
 * Shows one requested tax-free form as a fixed-height white card: the shop name on the left, the
 * total amount near the right, and an arrow at the right edge. Setting Invoice builds the labels
 * from that invoice and then adds their constraints; the constructor alone creates no content.
 * TaxFreeFormCellIdentifier gives callers a reuse identifier for this cell.
 */
using CoreGraphics;
using Foundation;
using UIKit;
using LantaVo.Portable.Services.Invoice;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails
{
    public sealed class RefundTrackerDetailsTaxFreeFormCell : UITableViewCell
    {
        private UIView _container;
        private UILabel _shopName;
        private UILabel _amountValue;
        private UIImageView _invoiceArrow;
        private RequestedTffInvoice _requestedTffInvoice;

        public static string TaxFreeFormCellIdentifier => "TaxFreeFormCellIdentifier";

        public RequestedTffInvoice Invoice
        {
            get => _requestedTffInvoice;

            set
            {
                _requestedTffInvoice = value;
                CreateLayout();
                LayoutIfNeeded();
            }
        }

        public RefundTrackerDetailsTaxFreeFormCell(NSString cellId) : base(UITableViewCellStyle.Default, cellId)
        {
        }

        private void CreateLayout()
        {
            this.WithBackground(Colors.Transparent);
            _container = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White)
                .WithCornerRadius(8);
            _shopName = new UILabel()
                .WithAutoLayoutEnabled()
                .WithMultiline(textAlignment: UITextAlignment.Natural)
                .WithFont(Fonts.Medium_17)
                .WithText(Invoice.Shop.Name);
            _amountValue = new UILabel()
                .WithAutoLayoutEnabled()
                .WithFont(Fonts.Medium_17)
                .WithText(Invoice.PurchaseData.GetTotalAmount() ?? "");
            _invoiceArrow = new UIImageView(Icons.ArrowRight).WithAutoLayoutEnabled().WithContentMode(UIViewContentMode.ScaleAspectFit);

            ContentView.EmbedSubviews(_container.EmbedSubviews(_shopName, _amountValue, _invoiceArrow));
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            ContentView.AddConstraints(
                _container.AtTopOf(ContentView, 5),
                _container.AtLeadingOf(ContentView, 12),
                _container.AtTrailingOf(ContentView, 12),
                _container.AtBottomOf(ContentView, 5),
                _container.Height().EqualTo(70),

                _shopName.WithSameCenterY(_container),
                _shopName.AtLeadingOf(_container, 12),
                _shopName.AtTrailingOf(_container, 100),

                _amountValue.WithSameCenterY(_container),
                _amountValue.AtTrailingOf(_container, 40),


                _invoiceArrow.WithSameCenterY(_container),
                _invoiceArrow.AtTrailingOf(_container, 20));
        }
    }
}
