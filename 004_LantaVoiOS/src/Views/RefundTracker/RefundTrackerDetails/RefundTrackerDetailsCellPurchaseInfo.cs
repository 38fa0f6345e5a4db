/*
 * Renders a transaction's purchase details (shop, location, purchase date and total) as a white
 * rounded card inside a table cell. Assigning Transaction is the only thing that builds the card.
 * CreateLayout makes fresh labels from the current transaction and embeds them, then
 * CreateLayoutConstraints pins them into two columns, with titles on the left and values on the
 * right. The card has no fixed height: it follows from the stacked rows, so a long multi-line
 * address makes the cell taller.
 */
using CoreGraphics;
using Foundation;
using UIKit;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails
{
    public sealed class RefundTrackerDetailsCellPurchaseInfo : UITableViewCell
    {
        private UIView _container;
        private UILabel _shopTitle, _shopName;
        private UILabel _locationTitle, _shopAddress;
        private UILabel _dateTitle, _dateValue;
        private UILabel _amountTitle, _amountValue;
        /// <summary>
        /// Resolved from the service locator when the cell is constructed, and used only for the
        /// localized row titles.
        /// </summary>
        private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

        private TransactionInfo _transaction;

        public TransactionInfo Transaction
        {
            get => _transaction;
            // Each assignment rebuilds every label and embeds a fresh container, replacing the
            // previous container and its constraints.
            set
            {
                _transaction = value;
                CreateLayout();
                LayoutIfNeeded();
            }
        }

        /// <summary>
        /// The constructor only stores the transaction and builds no views, so no labels appear
        /// until the Transaction property is assigned.
        /// </summary>
        public RefundTrackerDetailsCellPurchaseInfo(NSString cellId, TransactionInfo transaction) : base(UITableViewCellStyle.Default, cellId)
        {
            _transaction = transaction;
        }

        private void CreateLayout()
        {
            this.WithBackground(Colors.Transparent);
            // Removing the old container also drops its subviews and every constraint that
            // references them, so repeated assignments do not stack cards on top of each other.
            _container?.RemoveFromSuperview();
            _container = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White)
                .WithCornerRadius(8);
            _shopTitle = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.PurchasesLightGray).WithText(_resourceService.GetString("InvoiceDetailsShopName"));
            _shopName = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_17).WithText(Transaction.ShopName);
            _locationTitle = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.PurchasesLightGray).WithText(_resourceService.GetString("CommonLabelLocation"));
            _shopAddress = new UILabel().WithAutoLayoutEnabled().WithText(
                        !Transaction.ShopAddress2.IsNullOrEmpty() ? Transaction.ShopAddressCombinded : Transaction.ShopAddress2)
                    .WithFont(Fonts.Medium_17).WithMultiline(textAlignment: UITextAlignment.Right);
            _dateTitle = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.PurchasesLightGray).WithText(_resourceService.GetString("InvoiceDetailsPurchaseDate"));
            _dateValue = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_17).WithText(Transaction.PurchaseDate);
            _amountTitle = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_16)
                .WithTextColor(Colors.PurchasesLightGray).WithText(_resourceService.GetString("InvoiceDetailsTotalAmount"));
            // The amount reads as the currency symbol, a space, then PurchaseAmount in its default
            // string form.
            _amountValue = new UILabel().WithAutoLayoutEnabled().WithFont(Fonts.Medium_17)
                                        .WithText($"{Transaction.PurchaseCurrency.ToCurrencySymbol()} {Transaction.PurchaseAmount}");
            ContentView.EmbedSubviews(_container.EmbedSubviews(_shopTitle, _shopName, _locationTitle, _shopAddress, _dateTitle,
                                                               _dateValue, _amountTitle, _amountValue));
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // The card is inset 5 points top and bottom and 12 points at the sides of the content
            // view. Each row sits 25 points below the one above it, with 18 points of padding at
            // the card's top and bottom.
            ContentView.AddConstraints(
                _container.AtTopOf(ContentView, 5),
                _container.AtLeadingOf(ContentView, 12),
                _container.AtTrailingOf(ContentView, 12),
                _container.AtBottomOf(ContentView, 5),

                _shopTitle.AtTopOf(_container, 18),
                _shopTitle.AtLeadingOf(_container, 12),

                _shopName.AtTopOf(_container, 18),
                _shopName.AtTrailingOf(_container, 12),

                _locationTitle.Below(_shopTitle, 25),
                _locationTitle.AtLeadingOf(_container, 12),

                _shopAddress.Below(_shopName, 25),
                _shopAddress.AtLeadingOf(_locationTitle, 100),
                _shopAddress.AtTrailingOf(_container, 12),


                _dateTitle.Below(_shopAddress, 25),
                _dateTitle.AtLeadingOf(_container, 12),

                _dateValue.Below(_shopAddress, 25),
                _dateValue.AtTrailingOf(_container, 12),


                _amountTitle.Below(_dateTitle, 25),
                _amountTitle.AtLeadingOf(_container, 12),

                _amountValue.Below(_dateValue, 25),
                _amountValue.AtTrailingOf(_container, 12),
                _amountValue.AtBottomOf(_container, 18));
        }
    }
}
