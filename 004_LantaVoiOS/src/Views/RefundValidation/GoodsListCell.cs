/*
 * Builds a read-only summary row for one CasTransaction: shop name, issue date and a
 * currency-prefixed total. The row also shows either an ineligible label or an Edit link in the
 * same spot. UpdateCell stores the transaction, so tapping Edit can publish it as the shared
 * SelfValidationInfo.CasTransactionEdited before running the injected command. The link is shown
 * only for eligible transactions and enabled only for selected ones. Early-refunded transactions
 * get an extra refunded line.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public sealed class GoodsListCell : UITableViewCell
    {
        private ParagraphLabel _shopName;
        private FootnoteLabel _purchaseDate;
        private FootnoteLabel _statusText;
        private FootnoteLabel _refundedText;
        private ParagraphTitleLabel _refundAmount;
        private UIButton _editButton;
        private readonly IResourceService _resourceService;
        private readonly RelayCommand _command;
        /// <summary>
        /// Set by UpdateCell; the edit handler publishes whichever transaction the row last
        /// displayed.
        /// </summary>
        private CasTransaction _currentTransaction;

        public GoodsListCell(IResourceService resourceService,RelayCommand command) : base(UITableViewCellStyle.Default, "GoodsListCell")
        {
            _resourceService = resourceService;
            _command = command;
            CreateLayout();
        }

        private void CreateLayout()
        {
            _shopName = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f)
            };
     

            _purchaseDate = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            _statusText = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            _refundedText = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            // Stays hidden until UpdateCell decides from eligibility whether the link or the
            // ineligible label shows.
            _editButton = new LinkButton(_resourceService, "CommonEdit")
            {
                Hidden = true
            };
           _editButton.TouchUpInside += _editButton_TouchUpInside;
            
            _refundAmount = new ParagraphTitleLabel();


            ContentView.AddSubviews(_shopName, _purchaseDate, _refundAmount, _statusText, _editButton, _refundedText);
            ContentView.BackgroundColor = UIColor.White;

            CreateLayoutConstraints();
        }

        private void _editButton_TouchUpInside(object sender, EventArgs e)
        {
            // Set before the command runs, so whatever the command opens finds this transaction in
            // the shared slot; the handler's name is passed as the tracking label.
            Portable.Models.RefundValidation.SelfValidationInfo.Instance.CasTransactionEdited = _currentTransaction;
            _command.ExecuteAndTrack(null,nameof(_editButton_TouchUpInside));

        }

        private void CreateLayoutConstraints()
        {
            ContentView.AddConstraints(_shopName.AtTopOf(ContentView, 15),
                                        _shopName.AtLeftOf(ContentView, 15),
                                        _refundAmount.AtTopOf(ContentView, 15),
                                        _refundAmount.AtRightOf(ContentView, 15),
                                        _statusText.Below(_refundAmount, 6),
                                        _statusText.AtRightOf(ContentView, 15),
                                        _editButton.Below(_refundAmount, 6),
                                        _editButton.AtRightOf(ContentView, 15),
                                        _purchaseDate.Below(_shopName, 6),
                                        _purchaseDate.AtLeftOf(ContentView, 15),
                                        _refundedText.Below(_purchaseDate,6),
                                        _refundedText.AtLeftOf(ContentView,15),
                                        _refundedText.AtBottomOf(ContentView,15)
                                        );
        }

        public void UpdateCell(CasTransaction casTransaction)
        {
            // casTransaction must not be null, because its members are read without a check.
            _currentTransaction = casTransaction;
            _shopName.Text = casTransaction.ShopName1.WithEllipsis();
            _shopName.ApplyAllTextAttributes();

            // The symbol derived from the ISO code comes first, then the sum with two decimals; a
            // symbol "$" and a sum of 12.5 give "$12.50".
            _refundAmount.Text = casTransaction.CurrencyIsoCode.ToCurrencySymbol() + casTransaction.ReceiptSum.ToString("N2");
            _refundAmount.ApplyAllTextAttributes();

            if (casTransaction.IssuingDateLocal.HasValue)
            {
                _purchaseDate.Text = Utilities.Extensions.DateTimeExtensions.DateTimeToString(casTransaction.IssuingDateLocal);
                _purchaseDate.ApplyAllTextAttributes();
            }

            _statusText.Text = _resourceService.GetString("CommonLabelIneligible");
            _statusText.ApplyAllTextAttributes();
            _statusText.Hidden = casTransaction.IsEligible;

            var text = _resourceService.GetString("CommonEdit");
            _editButton.TitleLabel.Text = text;
            // Ties the link to the label: eligible rows hide the label and show Edit, and
            // ineligible rows show the label and hide Edit.
            _editButton.Hidden = !_statusText.Hidden;
            // A shown link still stays disabled unless the transaction is selected.
            _editButton.Enabled = casTransaction.IsSelected;

            // Non-early refunds get empty text, which leaves the bottom line blank rather than
            // hidden.
            if (!casTransaction.IsEarlyRefund)
            {
                _refundedText.Text = string.Empty;
            }

            else
            {
                _refundedText.Text = _resourceService.GetString("RefundValidationRefundedText");
            }
        }

    }
}
