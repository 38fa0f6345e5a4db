/*
 * Builds a table cell for one refund transaction: a top row with a coloured status dot, status
 * text and a disclosure arrow, a thin separator line, then the shop name with the refund amount
 * beside it and the purchase amount below. The constructor creates every subview once and pins
 * them with FluentLayout constraints. UpdateCell later fills the text and colours from a
 * TransactionInfo, and HighlightCell swaps the white background for a pale tint.
 */
using System;
using Dawn;
using Foundation;
using UIKit;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Utilities;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public sealed class RefundTrackerListItemCell : UITableViewCell
    {
        #region Field Declaration

        UIImageView _stateIndicatorImage;
        UIImageView _disclosureIndicatorImage;
        SmallParagraphLabel _stateIndicatorLabel;
        UIView _lineSeparator;
        ParagraphLabel _shopName;
        FootnoteLabel _purchaseAmount;
        ParagraphTitleLabel _refundAmount;

        #endregion

        #region Constructor

        /// <summary>
        /// The cellId goes to the base constructor as the reuse identifier; the Default style's own
        /// labels are left unused because all content lives in ContentView.
        /// </summary>
        public RefundTrackerListItemCell(
            NSString cellId)
            : base(UITableViewCellStyle.Default, cellId)
        {
            CreateLayout();
        }

        #endregion

        #region Private methods

        void CreateLayout()
        {
            // AlwaysTemplate makes the image draw in the view's TintColor rather than its own
            // colours, so UpdateCell can recolour the dot for each transaction state.
            UIImage imgStateIndicator = UIImage.FromBundle("small_circle.png").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);

            _stateIndicatorImage = new UIImageView(imgStateIndicator)
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _stateIndicatorLabel = new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            // Also a template image, so the arrow takes the fixed 24% black tint set just below.
            UIImage imgDisclosureIndicator = UIImage.FromBundle("icon-nextcell").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);

            _disclosureIndicatorImage = new UIImageView(imgDisclosureIndicator)
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false,
                TintColor = UIColor.Black.ColorWithAlpha(0.24f)
            };

            _lineSeparator = new UIView
            {
                BackgroundColor = UIColor.Black.ColorWithAlpha((nfloat)0.15f),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _shopName = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f)
            };

            _purchaseAmount = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            _refundAmount = new ParagraphTitleLabel();

            // The views are added before CreateLayoutConstraints runs because constraints that
            // relate two views need both of them in the same view hierarchy.
            ContentView.AddSubviews(_stateIndicatorImage, _stateIndicatorLabel, _disclosureIndicatorImage, _lineSeparator, _shopName, _refundAmount, _purchaseAmount);
            ContentView.BackgroundColor = UIColor.White;
            CreateLayoutConstraints();
        }

        void CreateLayoutConstraints()
        {
            // Both icons are fixed at 10 by 10 points, and ScaleAspectFit keeps the artwork's
            // proportions inside that box.
            _stateIndicatorImage.AddConstraints(new[]
               {
                 _stateIndicatorImage.Height().EqualTo(10f),
                 _stateIndicatorImage.Width().EqualTo(10f)
               }
            );

            _disclosureIndicatorImage.AddConstraints(new[]
               {
                 _disclosureIndicatorImage.Height().EqualTo(10f),
                 _disclosureIndicatorImage.Width().EqualTo(10f)
               }
            );

            _lineSeparator.AddConstraints(
               _lineSeparator.Height().EqualTo(0.5f)
            );

            // Vertically the constraints form one unbroken chain from top to bottom: status label
            // 8 from the top, separator 10 below it, shop name 20 below that, purchase amount 6
            // below the shop name, and 28 above the bottom edge, so the content's heights settle
            // the cell's height. The refund amount shares the shop name's row and is pinned only
            // to its top and to the right edge.
            ContentView.AddConstraints(new[]
               {  
                 _stateIndicatorImage.AtLeftOf(ContentView, 15f),
                 _stateIndicatorImage.AtTopOf(ContentView, 15f),
                 _stateIndicatorLabel.ToRightOf(_stateIndicatorImage, 9f),
                 _stateIndicatorLabel.AtTopOf(ContentView, 8f),
                 _disclosureIndicatorImage.AtRightOf(ContentView, 15f),
                 _disclosureIndicatorImage.AtTopOf(ContentView, 15f),
                 _lineSeparator.Below(_stateIndicatorLabel, 10f),
                 _lineSeparator.WithSameLeft(ContentView),
                 _lineSeparator.WithSameRight(ContentView),
                 _shopName.Below(_lineSeparator, 20f),
                 _shopName.AtLeftOf(ContentView, 15f),
                 _refundAmount.Below(_lineSeparator, 20f),
                 _refundAmount.AtRightOf(ContentView, 15f),
                 _purchaseAmount.Below(_shopName, 6f),
                 _purchaseAmount.AtLeftOf(ContentView, 15f),
                 _purchaseAmount.AtRightOf(ContentView, 15f),
                 _purchaseAmount.AtBottomOf(ContentView, 28)
               }
            );
        }
        #endregion

        #region Public methods

        public void UpdateCell(TransactionInfo refundDocument)
        {
            // The same state colour tints the dot and the refund amount text, so both always
            // match.
            _stateIndicatorImage.TintColor = refundDocument.GetTransactionStateColor();
            _stateIndicatorLabel.Text = refundDocument.TransactionStatus;
            _stateIndicatorLabel.ApplyAllTextAttributes(- 0.2, 20, false);
            _shopName.Text = refundDocument.ShopName;
            _shopName.ApplyAllTextAttributes(-0.4, 24, false);
            _refundAmount.TextColor = refundDocument.GetTransactionStateColor();
            // If RefundCurrency is null, the ?. gives null and string concatenation treats null as
            // empty, so only the formatted amount is shown with no currency symbol.
            _refundAmount.Text = refundDocument.RefundCurrency?.ToCurrencySymbol() + refundDocument.RefundAmount.ConvertAmountToString();
            _refundAmount.ApplyAllTextAttributes(-0.4, 24, false);
            _purchaseAmount.Text = refundDocument.PurchaseCurrency?.ToCurrencySymbol() + refundDocument.PurchaseAmount.ConvertAmountToString();
            _purchaseAmount.ApplyAllTextAttributes(-0.1, 18, false);
        }

        public void HighlightCell()
        {
            // The components are bytes from 0 to 255, so this is a fully opaque pale cream that
            // replaces the white set in CreateLayout.
            ContentView.BackgroundColor = UIColor.FromRGBA(245, 245, 220, 255);
        }
        #endregion
    }
}
