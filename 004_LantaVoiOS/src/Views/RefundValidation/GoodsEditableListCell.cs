/*
 * Builds a table row that shows a receipt's number and date beside an editable refund amount, and
 * reports edits back through callbacks. The owner passes a value callback at construction, which
 * receives the parsed amount on every text change. The owner also sets OnEditFinished, which runs
 * when the field stops editing. UpdateCell fills the row from a Receipt; for an ineligible receipt
 * it locks the field, grays it and reveals the ineligible label.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using System;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public sealed class GoodsEditableListCell : UITableViewCell
    {
        private ParagraphLabel _shopName;
        private ParagraphLabel _currencyLabel;
        private FootnoteLabel _purchaseDate;
        private FootnoteLabel _statusText;
        private UITextField _refundAmount;
        /// <summary>
        /// Receives the typed amount already rounded to two decimals, or 0 when the text does not
        /// parse.
        /// </summary>
        private readonly Action<double> _onValueChanged;
        private readonly IResourceService _resourceService;
        /// <summary>
        /// Must be set before editing ends, because the end-of-editing handler invokes it directly.
        /// </summary>
        public Action OnEditFinished { get; set; }

        public GoodsEditableListCell(Action<double> onValueChanged, IResourceService resourceService) : base(UITableViewCellStyle.Default, "GoodsListCell")
        {
            _onValueChanged = onValueChanged;
            _resourceService = resourceService;
            CreateLayout();
        }

        private void CreateLayout()
        {
            _shopName = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f)
            };
            _currencyLabel = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                Text = "SGD"
            };

            _purchaseDate = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            _statusText = new FootnoteLabel
            {
                Text = _resourceService.GetString("CommonLabelIneligible"),
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Hidden = true
            };

            _refundAmount = new UITextField();
            // Placed by frame rather than constraints, on the right half of the content view as
            // measured at construction: a 320-point wide view gives x = 158 and width 160, 4
            // points from the top.
            _refundAmount.Frame = new CGRect(ContentView.Bounds.Width / 2 - 2, 4, ContentView.Bounds.Width / 2, ContentView.Bounds.Height);
            _refundAmount.TextAlignment = UITextAlignment.Right;
            _refundAmount.KeyboardType = UIKeyboardType.DecimalPad;

            _refundAmount.EditingChanged += _refundAmount_EditingChanged;
            _refundAmount.EditingDidEnd += _refundAmount_EditingDidEnd;
            ContentView.AddSubviews(_shopName, _currencyLabel, _purchaseDate, _refundAmount, _statusText);
            ContentView.BackgroundColor = UIColor.White;

            CreateLayoutConstraints();
        }

        /// <summary>
        /// Runs on each text change, so the callback sees partial input. TryParse uses the current
        /// culture; "1.234" reports 1.23, and empty or unparsable text reports 0.
        /// </summary>
        private void _refundAmount_EditingChanged(object sender, EventArgs e)
        {
            if (sender is UITextField refundTextfield)
            {
                if (Double.TryParse(refundTextfield.Text, out double result))
                {
                    _onValueChanged(Math.Round(result, 2));
                }

                else
                {
                    _onValueChanged(0);
                }
            }
        }

        private void _refundAmount_EditingDidEnd(object sender, EventArgs e)
        {
            OnEditFinished();
        }

        private void CreateLayoutConstraints()
        {
            ContentView.AddConstraints(_shopName.AtTopOf(ContentView, 15),
                                        _shopName.AtLeftOf(ContentView, 15),
                                        _currencyLabel.AtRightOf(ContentView, 20),
                                        _currencyLabel.WithSameTop(_shopName),
                                        _purchaseDate.Below(_shopName, 6),
                                        _purchaseDate.AtLeftOf(ContentView, 15),
                                        _purchaseDate.AtBottomOf(ContentView, 15),
                                        _statusText.Below(_refundAmount),
                                        _statusText.AtRightOf(ContentView, 20));
        }

        public void UpdateCell(Receipt receipt)
        {
            if (receipt == null)
            {
                return;
            }

            _shopName.Text = receipt.ReceiptNumber;
            _shopName.ApplyAllTextAttributes();
            // Eligible receipts show the edited amount, whose Value must be set or the access
            // throws; ineligible ones show their ineligible amount instead.
            var value = receipt.IsElegible ? receipt.EditedExportAmount.Value : receipt.UnelegibleAmount;
            // N2 gives two decimals with group separators; under an English culture 1234.5 becomes
            // "1,234.50".
            _refundAmount.Text = value.ToString("N2");
            _refundAmount.Enabled = receipt.IsElegible;

            if (!_refundAmount.Enabled)
            {
                _refundAmount.TextColor = UIColor.Gray;
                _statusText.Hidden = false;
            }

            if (receipt.ReceiptDateLocal.HasValue)
            {
                _purchaseDate.Text = Utilities.Extensions.DateTimeExtensions.DateTimeToString(receipt.ReceiptDateLocal);
                _purchaseDate.ApplyAllTextAttributes();
            }
        }
    }
}
