/*
 * Fixed-height header for the refund list that shows a one-line title above a currency and an
 * amount in large type, with a thin border along its bottom edge. CreateLayout and
 * CreateLayoutConstraints override the ViewBase hooks: the first creates and adds the four
 * subviews before calling the base implementation, and the second pins them to this view.
 * UpdateAmount fills in the texts later and reapplies the text attributes.
 */
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using UIKit;
using Constants = LantaVo.iOS.Statics.Constants;
using LantaVo.iOS.Views.Common.Controls.Buttons;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public sealed class RefundTrackerListHeaderView : ViewBase
    {
        /// <summary>
        /// Height used for the initial frame; the labels are pinned inside it by their top and
        /// bottom constraints.
        /// </summary>
        public static readonly nfloat Height = 138;

        private SmallParagraphLabel _titleLabel;
        private Headline1Label _currencyLabel;
        private Headline1Label _amountLabel;
        private UIView _bottomBorder;

        public RefundTrackerListHeaderView() { }

        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Background;
            // The frame spans the full screen width at the fixed Height, so the view has a size of
            // its own before Auto Layout runs.
            Frame = new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, Height);

            // The title shows one line and truncates at the tail when it is too long.
            _titleLabel = new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                TextAlignment = UITextAlignment.Natural,
                Lines = 1,
                LineBreakMode = UILineBreakMode.TailTruncation
            };

            _currencyLabel = new Headline1Label
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            _amountLabel = new Headline1Label
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                TextAlignment = UITextAlignment.Natural
            };

            _bottomBorder = new UIView
            {
                BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // All four views must be subviews here, because every constraint in
            // CreateLayoutConstraints relates them to this view.
            AddSubviews(_titleLabel, _currencyLabel, _amountLabel, _bottomBorder);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            AddConstraints(
                _titleLabel.AtTopOf(this, Constants.Padding_30),
                _titleLabel.AtLeftOf(this, Constants.Padding_15),
                _titleLabel.AtRightOf(this, Constants.Padding_15)
            );

            // The currency and amount labels both sit Padding_10 below the title and Padding_30
            // above the bottom, so they share one row; the amount follows the currency at
            // Padding_8.
            AddConstraints(
                _currencyLabel.Below(_titleLabel, Constants.Padding_10),
                _currencyLabel.AtLeftOf(this, Constants.Padding_15),
                _currencyLabel.AtBottomOf(this, Constants.Padding_30)
            );

            AddConstraints(
                _amountLabel.Below(_titleLabel, Constants.Padding_10),
                _amountLabel.ToRightOf(_currencyLabel, Constants.Padding_8),
                _amountLabel.AtBottomOf(this, Constants.Padding_30)
            );

            // A 0.5-point line across the full width along the bottom edge.
            AddConstraints(
                _bottomBorder.AtBottomOf(this),
                _bottomBorder.AtLeftOf(this),
                _bottomBorder.WithSameWidth(this),
                _bottomBorder.Height().EqualTo(0.5f)
            );
        }

        /// <summary>
        /// The currency string is shown as given, while the amount is turned into text by
        /// ConvertAmountToString; each label's attributes are applied after its text is set.
        /// </summary>
        public void UpdateAmount(string currency, decimal amount, string title = null)
        {
            // A null title is shown as an empty string, so the title label stays in the layout
            // with no text.
            _titleLabel.Text = title ?? string.Empty;
            _titleLabel.ApplyAllTextAttributes(-0.2, 20f, false);

            _currencyLabel.Text = currency;
            _currencyLabel.ApplyAllTextAttributes(0.4f, 48f, false);

            _amountLabel.Text = amount.ConvertAmountToString();
            _amountLabel.ApplyAllTextAttributes(0.4f, 48f, false);
        }
    }
}
