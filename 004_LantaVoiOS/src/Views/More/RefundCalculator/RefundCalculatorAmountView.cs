/*
 * A panel that shows the refund result. A tappable title carries an info icon, with a small label
 * on its right for the refund in the user's currency. Below the title, a currency symbol and a
 * large amount show the refund in the selected country's currency. CreateLayout builds the
 * subviews and picks spacing by screen size, and CreateLayoutConstraints reads that spacing. Taps
 * on the title are re-raised as InfoButtonClicked, and the two Update methods set the label texts.
 */
using System;
using System.Globalization;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;

namespace LantaVo.iOS.Views.More.RefundCalculator
{
    public class RefundCalculatorAmountView : ViewBase
    {
        /// <summary>
        /// Raised when the title button is tapped; the sender is the button itself.
        /// </summary>
        public event EventHandler InfoButtonClicked;

        public static readonly nfloat Height = 110f;
        readonly nfloat CellSeparatorHeight = 15f;

        ImageOnRightTextButton _titleLabel;
        SmallParagraphLabel _titleRightLabel;
        Headline2Label _amountLabel;
        Headline2Label _currencyLabel;

        nfloat _topSpacing;
        nfloat _midSpacing;

        /// <summary>
        /// These spacings are overwritten in CreateLayout, which picks values by screen size.
        /// </summary>
        public RefundCalculatorAmountView()
        {
            _topSpacing = 40;
            _midSpacing = 15;
        }

        public RefundCalculatorAmountView(CGRect frame) : base(frame) { }

        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Background;

            // The template rendering mode makes the icon draw in the button's tint colour instead
            // of the image's own colours.
            var image = UIImage.FromBundle("icon-help-info").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
            _titleLabel = new ImageOnRightTextButton(ResourceService, "MoreRefundCalculatorLabelTotalSaving", image);
            _titleLabel.TouchUpInside += (object sender, EventArgs e) =>
            {
                // Does nothing when no handler is attached.
                InfoButtonClicked?.Invoke(sender, e);
            };

            _titleRightLabel = new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                TextAlignment = UITextAlignment.Natural,
                Lines = 1,
                LineBreakMode = UILineBreakMode.TailTruncation,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _amountLabel = new Headline2Label
            {
                TextColor = UIColor.Black,
                TextAlignment = UITextAlignment.Natural,
            };

            _currencyLabel = new Headline2Label
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
            };

            AddSubviews(_titleLabel, _titleRightLabel, _currencyLabel, _amountLabel);

            // Smaller screens or zoomed display get tighter spacing, 5 and 5 instead of 40 and 15,
            // so the panel fits in its shorter frame.
            if (IsIPhone5orZoomed)
            {
                _topSpacing = 5;
                _midSpacing = 5;
            }
            else
            {
                _topSpacing = 40;
                _midSpacing = 15;
            }

            // The spacings are assigned before this call, and CreateLayoutConstraints reads them.
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            this.AddConstraints(
                _titleLabel.AtTopOf(this, _topSpacing),
                _titleLabel.AtLeftOf(this, 15),
                _titleLabel.AtRightOf(this, 15)
                );

            this.AddConstraints(
                _titleRightLabel.AtTopOf(this, _topSpacing + 5),
                _titleRightLabel.AtRightOf(_titleLabel)
                );

            this.AddConstraints(
                _currencyLabel.Below(_titleLabel, _midSpacing),
                _currencyLabel.AtLeftOf(this, 15)
                );

            this.AddConstraints(
                _amountLabel.Below(_titleLabel, _midSpacing),
                _amountLabel.ToRightOf(_currencyLabel, 10)
                );
        }

        public void UpdateAmount(string currency, decimal amount)
        {
            // The amount always has two decimals and uses the current culture's group and decimal
            // separators. For example, 1234.5 gives "1,234.50" under en-US and "1.234,50" under
            // de-DE.
            _amountLabel.Text = amount.ToString("#,0.00", CultureInfo.CurrentCulture);
            _amountLabel.ApplyAllTextAttributes(-0.4f, 0f);
            _currencyLabel.Text = currency.ToCurrencySymbol();
        }

        public void UpdateRefundAmount(string currency, decimal? refundAmount)
        {
            // A null amount empties the label. Otherwise the label shows the symbol directly
            // followed by the formatted amount.
            if (refundAmount != null)
            {
                _titleRightLabel.Text = currency.ToCurrencySymbol() + refundAmount.ConvertAmountToString();
                _titleRightLabel.ApplyAllTextAttributes(-0.2, 0f);
            }
            else
            {
                _titleRightLabel.Text = string.Empty;
            }
        }
    }
}
