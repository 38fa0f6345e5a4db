/*
 * Draws the header above the refund details: a large bold amount centered in a 140-point-high
 * band, with a small uppercase title just beneath it. CreateLayout builds and adds both labels
 * before deferring to the base class, and UpdateAmount fills their text whenever the amount
 * changes.
 */
using System;
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails
{
    public sealed class RefundTrackerDetailsHeaderView : ViewBase
    {
        private SmallParagraphLabel _titleLabel;
        private Headline1Label _amountLabel;

        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Background;
            // Only the height is forced here; the width keeps whatever the frame already had.
            Frame = new CGRect(0, 0, Frame.Width, 140);

            _amountLabel = new Headline1Label
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                TextAlignment = UITextAlignment.Natural,
                Font = UIFont.BoldSystemFontOfSize(40)
            };
            _titleLabel = new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                TextAlignment = UITextAlignment.Natural,
                Lines = 1,
                LineBreakMode = UILineBreakMode.TailTruncation
            };

            AddSubviews(_titleLabel, _amountLabel);
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            this.AddConstraints(
                _amountLabel.AtTopOf(this, 40),
                _amountLabel.WithSameCenterX(this),
                _amountLabel.AtBottomOf(this, 40),

                _titleLabel.Below(_amountLabel, 2),
                _titleLabel.WithSameCenterX(this)
            );
        }

        public void UpdateAmount(string currency, decimal amount, string title, string disclaimer,
            UIColor transactionStateColor)
        {
            // title must be non-null, because ToUpper is called on it directly.
            _titleLabel.Text = title.ToUpper();
            _titleLabel.ApplyAllTextAttributes(-0.2, 20);
            _amountLabel.Text = currency.ToCurrencySymbol() + " " + amount.ConvertAmountToString();
            _amountLabel.ApplyAllTextAttributes(0.4f, 48);
        }
    }
}
